/*
 * Opens manifest resources embedded in an assembly and returns them as a stream, an XPath
 * navigator or an editable XmlDocument. The assembly is either the one containing this class, one
 * loaded by name, or the caller's assembly. Every public overload builds the name as namespace
 * plus "." plus resource name, for example "A.B" and "c.xml" give "A.B.c.xml". Each overload
 * funnels into the private GetResourceStream. The document overloads then parse the text through
 * LoadResource.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace CYRITRA.Common
{
    /// <summary>
    /// This class provides mechanism to load a embedded resource.
    /// </summary>

    public class ResourceLoader
    {
        #region ResourceLoader static methods
        public static XPathNavigator GetResourceNavigator(string resourceName)
        {
            XPathDocument xDoc;
            
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The name prefix is the namespace of whichever type GetTypes lists first in the
            // assembly that contains this class.
            string nameSpace = executingAssembly.GetTypes()[0].Namespace;
            
            xDoc = new XPathDocument(GetResourceStream(executingAssembly, nameSpace + "." + resourceName));
            return xDoc.CreateNavigator();
        }

        public static XPathNavigator GetResourceNavigator(string assemblyName, string nameSpace, string resourceName)
        {
            XPathDocument xDoc;
            // Assembly.Load resolves a display name such as "MyLib", not a file path.
            Assembly assemblyObj = Assembly.Load(assemblyName);
            xDoc = new XPathDocument(GetResourceStream(assemblyObj, nameSpace + "." + resourceName));
            return xDoc.CreateNavigator();
        }

        public static XPathNavigator GetCallingAssemblyResourceNavigator(string nameSpace, string resourceName)
        {
            XPathDocument xDoc;
            
            // GetCallingAssembly is evaluated inside this method, so it names the assembly of the
            // code that called this overload.
            xDoc = new XPathDocument(GetResourceStream(Assembly.GetCallingAssembly(), nameSpace + "." + resourceName));
            return xDoc.CreateNavigator();
        }

        /// <summary>
        /// The returned stream is open and the caller must dispose it.
        /// </summary>
        public static Stream GetResourceStream(string resourceName)
        {
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string nameSpace = executingAssembly.GetTypes()[0].Namespace;
            return GetResourceStream(executingAssembly, nameSpace + "." + resourceName);
        }

        public static Stream GetResourceStream(string assemblyName, string nameSpace, string resourceName)
        {
            Assembly assemblyObj = Assembly.Load(assemblyName);
            return GetResourceStream(assemblyObj, nameSpace + "." + resourceName);
        }

        public static Stream GetCallingAssemblyResourceStream(string nameSpace, string resourceName)
        {
            return GetResourceStream(Assembly.GetCallingAssembly(), nameSpace + "." + resourceName);
        }

        public static XmlDocument GetResourceDocument(string resourceName)
        {
            // The navigator's OuterXml re-serializes the parsed XML, which LoadResource parses
            // again into a mutable XmlDocument.
            return LoadResource(GetResourceNavigator(resourceName).OuterXml);
        }

        public static XmlDocument GetResourceDocument(string assemblyName, string nameSpace, string resourceName)
        {
            return LoadResource(GetResourceNavigator(assemblyName, nameSpace, resourceName).OuterXml);
        }

        public static XmlDocument GetCallingAssemblyResourceDocument(string nameSpace, string resourceName)
        {
            // This overload reads the raw text instead, and the using block disposes the resource
            // stream once it has been read.
            using (StreamReader reader = new StreamReader(GetResourceStream(Assembly.GetCallingAssembly(), nameSpace + "." + resourceName)))
            {
                return LoadResource(reader.ReadToEnd());
            }
        }

        public static XmlDocument LoadResource(string xmlResource)
        {
            XmlDocument requestedSOAPResourceDOM = null;

            try
            {
                // An empty string gives a null result rather than an exception.
                if (xmlResource != string.Empty)
                {
                    requestedSOAPResourceDOM = new XmlDocument();
                    // Without a resolver, external DTDs and entities referenced in the XML are not
                    // fetched.
                    requestedSOAPResourceDOM.XmlResolver = null;
                    requestedSOAPResourceDOM.LoadXml(xmlResource);
                }
            }
            catch (Exception e)
            {
                // Parse errors reach callers as CustomException, with the original exception kept
                // as the inner one.
                throw new CYRITRA.Common.CustomException("Common.ResourceLoader.LoadResourceInDOM()", "Unable to load resource in XML document.", e);
            }
            return requestedSOAPResourceDOM;
        }

        private static Stream GetResourceStream(Assembly assembly, string resourceName)
        {
            Stream resourceStream = null;

            try
            {
                resourceStream = assembly.GetManifestResourceStream(resourceName);
                // GetManifestResourceStream returns null for an unknown name. The
                // ArgumentException thrown here is caught just below, so callers see it only as
                // the inner exception of CustomException.
                if (resourceStream == null)
                {
                    throw new ArgumentException("Resource '" + resourceName + "' not found in " + assembly.FullName);
                }
            }
            catch (Exception e)
            {
                throw new CYRITRA.Common.CustomException("Common.ResourceLoader.GetResourceStream()","Unable to load resource in Stream.", e);
            }
            return resourceStream;
        }
        #endregion
    }
}
