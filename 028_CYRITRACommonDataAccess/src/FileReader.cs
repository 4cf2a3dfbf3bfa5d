using System.IO;
using System.Text;
using CYRITRA.Common.Interfaces;

namespace CYRITRA.Common.DataAccess
{
    public class FileReader : IFileReader
    {
        protected IFileEncrypter _encrypter = null;
        protected Encoding _fileEncoding = Encoding.UTF8;

        public FileReader(){}

        public FileReader(IFileEncrypter encrypter)
        {
            _encrypter = encrypter;
        }

        public FileReader(Encoding fileEncoding)
        {
            _fileEncoding = fileEncoding;
        }

        /// <summary>
        /// Chains to the encrypter constructor, then overrides the UTF-8 default.
        /// </summary>
        public FileReader(IFileEncrypter encrypter, Encoding fileEncoding)
            : this(encrypter)
        {
            _fileEncoding = fileEncoding;
        }

        public Encoding FileEncoding { get { return _fileEncoding; } set { _fileEncoding = value; } }

        public IFileEncrypter Encrypter { get { return _encrypter; } set { _encrypter = value; } }

        public StreamReader Read(string fileFullName)
        {
            // Returns null for a missing file instead of throwing. The file can still vanish
            // between the check and the open.
            return (File.Exists(fileFullName))
                ? new StreamReader(fileFullName, _fileEncoding)
                : null;
        }

        /// <summary>
        /// Returns null when no encrypter is set or the file is missing. The reader uses
        /// StreamReader's default encoding detection, not FileEncoding.
        /// </summary>
        public StreamReader ReadEncrypted(string fileFullName)
        {
            return (_encrypter != null && File.Exists(fileFullName))
                ? new StreamReader(_encrypter.DecryptFile(fileFullName))
                : null;
        }
    }
}
