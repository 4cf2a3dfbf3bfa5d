using System.Xml.XPath;

namespace CYRITRA.Common.Interfaces
{
    /// <summary>
    /// Reads entries of the application's configuration document.
    /// </summary>
    public interface IConfigurationAdapter
    {
        XPathNavigator ConfigNavigator { get; set; }

        string GetConfigEntry(string group, string section, string key);

        XPathNavigator GetConfigSection(string group, string section);
    }
}
