using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Provides information about a specific book in the Bible
    /// </summary>
    public class Book : BookRecord, IBook
    {
        #region Private Members

        protected IBibleVersion _version;
        protected ITestament _testament;
        private List<IBookType> _bookTypeCollection = null;
        protected List<IChapter> _chapterCollection;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of Book class that is
        /// fully configured with the passed parameters
        /// </summary>
        /// <param name="version"></param>
        /// <param name="testament"></param>
        /// <param name="bookRrecord"></param>
        /// <param name="chapterCollection"></param>
        /// <param name="bookTypeCollection"></param>
        public Book(IBibleVersion version,
                    ITestament testament,
                    IBookRecord bookRrecord,
                    List<IChapter> chapterCollection,
                    List<IBookType> bookTypeCollection)
        {
            // Book fields are copied from the record, so later changes to the record are not seen
            // here.
            _version = version;
            _testament = testament;
            _id = bookRrecord.Id;
            _languageId = bookRrecord.LanguageId;
            _testamentId = bookRrecord.TestamentId;
            _abbreviation = bookRrecord.Abbreviation;
            _name = bookRrecord.Name;
            _displayName = bookRrecord.DisplayName;
            _chapterCount = bookRrecord.ChapterCount;

            // The chapter and book type lists are kept by reference.
            _chapterCollection = chapterCollection;
            _bookTypeCollection = bookTypeCollection;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the version of the Bible to which this book belongs
        /// </summary>
        public IBibleVersion Version
        {
            get { return _version; }
        }


        /// <summary>
        /// Gets the testament to which this book belongs
        /// </summary>
        public ITestament Testament
        {
            get { return _testament; }
        }


        /// <summary>
        /// Gets the book's chapter collection 
        /// </summary>
        public List<IChapter> ChapterCollection
        {
            get { return _chapterCollection; }
        }
        
        /// <summary>
        /// Gets the book's type collection 
        /// </summary>
        public List<IBookType> BookTypeCollection
        {
            get { return _bookTypeCollection; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the chapter with the desired number
        /// </summary>
        /// <param name="chapterNumber"></param>
        /// <returns></returns>
        public IChapter GetChapter(int chapterNumber)
        {
            // Matches on Chapter.Number, not on the list position. An absent number returns null.
            for (int i = 0; i < _chapterCollection.Count; i++)
            {
                if(_chapterCollection[i].Number == chapterNumber)
                {
                    return _chapterCollection[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Returns true if the passed bookType book type, false otherwise
        /// </summary>
        /// <param name="bookTypeId"></param>
        /// <returns></returns>
        public bool IsOfBookType(int bookTypeId)
        {
            // Looks for a type with the given id among this book's own types.
            foreach (IBookType bookType in BookTypeCollection)
            {
                if(bookType.Id == bookTypeId)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Handles ArabicBible book string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // DisplayName is expected to hold two parts split by '-'. They come back swapped, so
            // "A - B" becomes "B - A".
            string[] bookName = _displayName.Split('-');

            return string.Format("{0} - {1}", bookName[1].Trim(), bookName[0].Trim());
        }
    }
}
