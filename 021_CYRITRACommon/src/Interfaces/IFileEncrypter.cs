using System.IO;

namespace CYRITRA.Common.Interfaces
{
    /// <summary>
    /// Decrypts data files with its key.
    /// </summary>
    public interface IFileEncrypter
    {
        string EncryptionKey { set; }

        Stream DecryptFile(string inputFilename);
    }
}
