namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents dictionary record
    /// </summary>
    public class DictionaryRecord : IDictionaryRecord
    {
        /// <summary>
        /// Dictionary word linked to one verse of one version. Values are fixed at construction.
        /// </summary>
        protected int _versionId = 0;
        protected int _bookId = 0;
        protected int _chapterNumber = 0;
        protected int _verseNumber = 0;
        protected string _dictionaryWord = string.Empty;
        protected string _wordExplanation = string.Empty;

        /// <summary>
        /// Initializes a new instance of the DictionaryRecord
        /// </summary>
        /// <param name="versionId"></param>
        /// <param name="bookId"></param>
        /// <param name="chapterNumber"></param>
        /// <param name="verseNumber"></param>
        /// <param name="dictionayWord"></param>
        /// <param name="wordExplanation"></param>
        public DictionaryRecord(int versionId, int bookId, int chapterNumber, int verseNumber, string dictionayWord, string wordExplanation)
        {
            // The word and its explanation are stored as passed, with no check for null.
            _versionId = versionId;
            _bookId = bookId;
            _chapterNumber = chapterNumber;
            _verseNumber = verseNumber;
            _dictionaryWord = dictionayWord;
            _wordExplanation = wordExplanation;
        }

        /// <summary>
        /// Gets the bible version id
        /// </summary>
        public int VersionId
        {
            get { return _versionId; }
        }

        /// <summary>
        /// Gets the book id
        /// </summary>
        public int BookId
        {
            get { return _bookId; }
        }


        /// <summary>
        /// Gets the chapter number
        /// </summary>
        public int ChapterNumber
        {
            get { return _chapterNumber; }
        }

        /// <summary>
        /// Gets the verse number
        /// </summary>
        public int VerseNumber
        {
            get { return _verseNumber; }
        }

        /// <summary>
        /// Gets the dicitonary word
        /// </summary>
        public string DictionaryWord
        {
            get { return _dictionaryWord; }
        }

        /// <summary>
        /// Gets the word's explanation
        /// </summary>
        public string WordExplanation
        {
            get { return _wordExplanation; }
        }
    }
}
