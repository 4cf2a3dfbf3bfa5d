/*
 * Holds settable inputs for building objects: a Unity configuration file path, an encryption key
 * and an XPath navigator over configuration.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public interface IObjectFactoryInfo
    {
        string UnityConfigFilePath { get; set; }
        string EncryptionKey { get; set; }
        System.Xml.XPath.XPathNavigator ConfigNavigator { get; set; }
    }
}
