/*
 * Converts objects to and from XML text with XmlSerializer. UTF-8 byte arrays in a memory stream
 * carry the data between strings and the serializer, and the two private helpers do that string
 * and byte conversion for each direction.
 */
namespace CYRITRA.Common.Helpers
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public class XmlSerializationHelper
    {
        /// <summary>
        /// Any exception, such as one for a type XmlSerializer cannot handle, is caught and turned
        /// into string.Empty.
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            MemoryStream memoryStream = null;
            try
            {
                memoryStream = new MemoryStream();

                XmlSerializer xs = new XmlSerializer(typeof(T));
                using (XmlTextWriter xmlTextWriter =
                    new XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    xs.Serialize(xmlTextWriter, obj);
                    memoryStream = (MemoryStream)xmlTextWriter.BaseStream;

                    return UTF8ByteArrayToString(memoryStream.ToArray());
                }
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (memoryStream != null)
                    memoryStream.Dispose();
            }
        }

        /// <summary>
        /// Unlike SerializeObject, this method catches no errors: malformed XML or an unexpected
        /// root raises InvalidOperationException from Deserialize, and null xml fails in the byte
        /// conversion.
        /// </summary>
        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));

            using (MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(xml)))
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(memoryStream))
                {
                    return (T)xs.Deserialize(xmlTextReader);
                }
            }
        }

        private static string UTF8ByteArrayToString(byte[] characters)
        {
            // A default UTF8Encoding replaces invalid byte sequences instead of throwing.
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        private static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
    }
}
