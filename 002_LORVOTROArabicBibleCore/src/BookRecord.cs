namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a book record
    /// </summary>
    public class BookRecord: IBookRecord
    {
        /// <summary>
        /// Fields are protected so that Book can fill them from another record, because the
        /// properties have no setters.
        /// </summary>
        protected int _id;
        protected int _languageId;
        protected int _testamentId;
        protected int _chapterCount;
        protected string _abbreviation = string.Empty;
        protected string _name = string.Empty;
        protected string _displayName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the BookRecord class
        /// </summary>
        public BookRecord()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BookRecord class
        /// </summary>
        /// <param name="name">Book's name in the specefied language</param>
        /// <param name="chapterCount">Number of chapters in the book</param>
        public BookRecord(int id,
                    int languageId,
                    int testamentId,
                    string abbreviation,
                    string name,
                    string displayName,
                    int chapterCount)
        {
            // Values are stored as passed. Only the parameterless constructor keeps the
            // empty-string defaults for the text fields.
            _id = id;
            _languageId = languageId;
            _testamentId = testamentId;
            _abbreviation = abbreviation;
            _name = name;
            _displayName = displayName;
            _chapterCount = chapterCount;
        }

        /// <summary>
        /// Gets the book's id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the book's language id
        /// </summary>
        public int LanguageId
        {
            get { return _languageId; }
        }


        /// <summary>
        /// Gets the book's testament id
        /// </summary>
        public int TestamentId
        {
            get { return _testamentId; }
        }
        /// <summary>
        /// Gets the book's abbreviation
        /// </summary>
        public string Abbreviation
        {
            get { return _abbreviation; }
        }


        /// <summary>
        /// Gets the book's name in its language
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the book's display name in its language
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
        }

        /// <summary>
        /// Gets the book's number of chapters
        /// </summary>
        public int ChapterCount
        {
            get { return _chapterCount; }
        }
    }
}
