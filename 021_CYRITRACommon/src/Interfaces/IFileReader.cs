using System.IO;

namespace CYRITRA.Common.Interfaces
{
    /// <summary>
    /// Opens plain and encrypted data files as text.
    /// </summary>
    public interface IFileReader
    {
        IFileEncrypter Encrypter { get; set; }

        StreamReader Read(string fileFullName);

        StreamReader ReadEncrypted(string fileFullName);
    }
}
