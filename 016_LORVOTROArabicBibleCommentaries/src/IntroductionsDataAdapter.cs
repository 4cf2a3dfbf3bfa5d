/*
 * Loads per-book introductions as XPath documents from files in a data folder. Each method
 * resolves the folder through the base class's GetDataFolderPath with the stored path, and gets
 * the file name for a book id from CoreHelper; GetIntroductions scans that folder and loads every
 * book whose file name starts with a number.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using CYRITRA.Common.Interfaces;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.DataAccess;

namespace LORVOTRO.ArabicBible.Commentaries
{
    public class IntroductionsDataAdapter : FileDataAdapterBase, IIntroductionsDataAdapter
    {

        #region Constructors

        public IntroductionsDataAdapter() : base()
        {
        }

        public IntroductionsDataAdapter(IFileReader fileReader) : base()
        {
            _fileReader = fileReader;
        }

        /// <summary>
        /// Chains to the reader constructor, so both the reader and the folder path are stored.
        /// </summary>
        public IntroductionsDataAdapter(IFileReader fileReader, string dataFolderPath) : this(fileReader)
        {
            _dataFolderPath = dataFolderPath;
        }

        #endregion Constructors

        #region IIntroductionsDataAdapter Members

        public bool BookHasIntro(int bookId)
        {
            return File.Exists(CoreHelper.GetIntroductionFileName(GetDataFolderPath(_dataFolderPath), bookId));
        }

        public XPathDocument GetIntroduction(int bookId)
        {
            return ReadFromFile(CoreHelper.GetIntroductionFileName(GetDataFolderPath(_dataFolderPath), bookId), false);
        }

        public IDictionary<int, XPathDocument> GetIntroductions()
        {
            IDictionary<int, XPathDocument> introductionsDictionary = new Dictionary<int, XPathDocument>();
            DirectoryInfo dataDirectory = new DirectoryInfo(GetDataFolderPath(_dataFolderPath));
            foreach (FileInfo fileInfo in dataDirectory.GetFiles())
            {
                int bookId;
                // Only the first two characters are parsed, so a file named "05..." yields book id
                // 5; names without leading digits are skipped.
                if (int.TryParse(fileInfo.Name.Substring(0, 2), out bookId))
                {
                    // The document is loaded from the introduction file name rebuilt from the id,
                    // not from fileInfo; two files sharing a prefix make Add throw.
                    introductionsDictionary.Add(bookId, GetIntroduction(bookId));
                }
            }
            return introductionsDictionary;
        }
        #endregion IIntroductionsDataAdapter Members

    }
}
