namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents the audio files of a chapter in the Bible
    /// </summary>
    public class ChapterAudio : IChapterAudio
    {
        #region Private Members
        /// <summary>
        /// Audio file names for one chapter in one language. A file that is not supplied stays an
        /// empty string, not null.
        /// </summary>
        protected int _bookId = 0;
        protected int _chapter = 0;
        protected string _language = string.Empty;
        protected string _wmaFile = string.Empty;
        protected string _mp3File = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of ChapterAudio 
        /// </summary>
        /// <param name="language">Language name</param>
        /// <param name="bookId">Book Id</param>
        /// <param name="chapter">Chapter number in the book</param>
        public ChapterAudio(string language, int bookId, int chapter)
        {
            // Base constructor. The other constructors chain to it, so language, book and chapter
            // are always set the same way.
            _language = language;
            _bookId = bookId;
            _chapter = chapter;
        }

        /// <summary>
        /// Initializes a new instance of ChapterAudio 
        /// </summary>
        /// <param name="language">Language name</param>
        /// <param name="bookId">Book Id</param>
        /// <param name="chapter">Chapter number in the book</param>
        /// <param name="wmaFile"></param>
        public ChapterAudio(string language, int bookId, int chapter, string wmaFile)
            : this(language, bookId, chapter)
        {
            // Sets only the WMA file. Mp3File keeps its empty default.
            _wmaFile = wmaFile;
        }


        /// <summary>
        /// Initializes a new instance of ChapterAudio 
        /// </summary>
        /// <param name="language">Language name</param>
        /// <param name="bookId">Book Id</param>
        /// <param name="chapter">Chapter number in the book</param>
        /// <param name="wmaFile"></param>
        /// <param name="mp3File"></param>
        public ChapterAudio(string language, int bookId, int chapter, string wmaFile, string mp3File)
            : this(language, bookId, chapter, wmaFile)
        {
            // Chains through the WMA constructor, so both files are set.
            _mp3File = mp3File;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the language name
        /// </summary>
        public string language
        {
            // The lowercase name matches IChapterAudio.language. Renaming it breaks the interface.
            get { return _language; }
        }

        /// <summary>
        /// Gets the book's id
        /// </summary>
        public int BookId
        {
            get { return _bookId; }
        }

        /// <summary>
        /// Gets the chapter number in the book
        /// </summary>
        public int Chapter
        {
            get { return _chapter; }
        }

        /// <summary>
        /// Gets or sets the WMA file that holds the audio audio
        /// </summary>
        public string WmaFile
        {
            get { return _wmaFile; }
            set { _wmaFile = value; }
        }

        /// <summary>
        /// Gets/Sets the MP3 file that holds the audio data
        /// </summary>
        public string Mp3File
        {
            get { return _mp3File; }
            set { _mp3File = value; }
        }

        #endregion
    }
}
