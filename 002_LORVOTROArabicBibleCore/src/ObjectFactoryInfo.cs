using System.Xml.XPath;


namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Settings for building the object factory: the path of the Unity configuration file, a key
    /// string, and a navigator over an XML configuration.
    /// </summary>
    public class ObjectFactoryInfo : IObjectFactoryInfo
    {
        protected XPathNavigator _configNavigator;
        protected string _unityConfigFilePath= string.Empty;
        protected string _encryptionKey = string.Empty;

        /// <summary>
        /// Initialize new object with the passed parameter
        /// </summary>
        /// <param name="unityConfigFilePath"></param>
        /// <param name="encryptionKey"></param>
        /// <param name="configNavigator"></param>
        public ObjectFactoryInfo(string unityConfigFilePath, string encryptionKey, XPathNavigator configNavigator)
        {
            // All three values are stored as passed, and each can be replaced later through its
            // setter.
            _unityConfigFilePath = unityConfigFilePath;
            _encryptionKey = encryptionKey;
            _configNavigator = configNavigator;
        }

        /// <summary>
        /// Gets or Sets the unity configuration file path
        /// </summary>
        public string UnityConfigFilePath
        {
            get { return _unityConfigFilePath; }
            set { _unityConfigFilePath = value; }
        }

        /// <summary>
        /// Gets or Sets the file encryption key
        /// </summary>
        public string EncryptionKey
        {
            get { return _encryptionKey; }
            set { _encryptionKey = value; }
        }

        /// <summary>
        /// Gets or Sets the xml file navigator object
        /// </summary>
        public XPathNavigator ConfigNavigator
        {
            get { return _configNavigator; }
            set { _configNavigator = value; }
        }

    }
}
