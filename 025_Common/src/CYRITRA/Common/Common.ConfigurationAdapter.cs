/*
 * Reads settings from an XML configuration document through an XPath navigator, which must be
 * supplied by the constructor or the property before any lookup. Lookups address elements under
 * /configuration/{group}/{section}, whose setting children carry key, value and friendlyName
 * attributes. Each public lookup swallows exceptions and returns an empty string, a possibly
 * partial dictionary, or null.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Xml;
using CYRITRA.Common.Interfaces;
using System.Xml.XPath;


namespace CYRITRA.Common
{
	public class ConfigurationAdapter : IConfigurationAdapter
	{
		#region Protected Variables

		protected XPathNavigator _configNavigator;

		#endregion

		#region Constructors
		
		public ConfigurationAdapter()
		{

		}

		public ConfigurationAdapter(XPathNavigator configNavigator)
		{
			this._configNavigator = configNavigator;
		}
		#endregion
		#region Props

		public XPathNavigator ConfigNavigator
		{
			get { return _configNavigator; }
			set { _configNavigator = value; }
		}

		#endregion

		/// <summary>
		/// Get the value of a key in a configuration file.
		/// </summary>
		public string GetConfigEntry(string group, string section, string key)
		{
			string keyValue = string.Empty;
			string xPath = string.Empty;

			try
			{
        // The stored key attribute is lowercased in XPath and compared with the trimmed,
        // lowercased key, so " MaxSize" matches key="maxsize". The translate call only folds A to
        // Z.
        xPath = "/configuration/" + group + "/" + section + "/setting[translate(@key, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')=" + ToXPathLiteral(key.Trim().ToLower()) + "]";
				XPathNavigator configSection = _configNavigator.SelectSingleNode(xPath);
        
				keyValue = (configSection == null) ? string.Empty : configSection.GetAttribute("value", "");

			}
			catch
			{
			}
			return keyValue;
		}

		public StringDictionary GetKeyFriendlyNamePair(string group, string section)
		{
			StringDictionary keyPairValues = null;
			try
			{
				keyPairValues = new StringDictionary();

				// If the section is missing, GetConfigSection returns null, Select then throws,
				// and the catch returns the empty dictionary created above.
				XPathNodeIterator nodeIt = this.GetConfigSection(group, section).Select("setting");

				foreach (XPathNavigator settingNode in nodeIt)
				{
					if (!string.IsNullOrEmpty(settingNode.GetAttribute("key", "")))
					{
						// StringDictionary keys are case-insensitive, so a later setting whose key
						// differs only in case makes Add throw, and the result keeps only the
						// entries added before it.
						keyPairValues.Add(settingNode.GetAttribute("key", ""), settingNode.GetAttribute("friendlyName", ""));
					}

				}

			}
			catch
			{
			}
			return keyPairValues;
		}

		public XPathNavigator GetConfigSection(string group, string section)
		{
			string xPath = string.Empty;
			XPathNavigator configSection = null;

			try
			{
				xPath = "/configuration/" + group + "/" + section;
				configSection = _configNavigator.SelectSingleNode(xPath);
			}
			catch
			{
		    return null;
			}

			return configSection;

		}

		protected string GetAttributeValue(XmlNode parentNode, string attributeName)
		{
			var retVal = string.Empty;
			if ((parentNode != null) && (parentNode.Attributes[attributeName] != null))
			{
				retVal = parentNode.Attributes[attributeName].Value;
			}
			return retVal;
		}

		private static string ToXPathLiteral(string value)
		{
			if (!value.Contains("'"))
			{
				return "'" + value + "'";
			}
			if (!value.Contains("\""))
			{
				return "\"" + value + "\"";
			}
			// A value holding both quote kinds is split at each single quote, so a'b"c becomes
			// concat('a', "'", 'b"c').
			return "concat('" + value.Replace("'", "', \"'\", '") + "')";
		}
	}

}
