using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.DataAccess
{
    public class BibleDataSource : IBibleDataSource
    {
        #region Declaraions

        protected IBibleDataAdapter _bibleDataAdapter;

        protected List<IAuthor> _authors;

        protected List<IPublisher> _publishers;

        private List<IBookType> _bookTypes;

        protected bool _dataLoaded;

        protected IDictionary<int, ILanguage> _languages;

        protected IDictionary<string, ITestament> _testamentCollection;

        protected List<IBibleVersion> _versionCollection;

        protected List<IBookRecord> _bookRecords;        

        #endregion

        #region Constructors

        /// <summary>
        /// The adapter must be set through the property or LoadData(adapter) before LoadData() is
        /// called.
        /// </summary>
        public BibleDataSource()
        {
        }

        public BibleDataSource(IBibleDataAdapter bibleDataAdapter)
        {
            _bibleDataAdapter = bibleDataAdapter;
        }

        #endregion

        #region Properties

        public IBibleDataAdapter BibleDataAdapter
        {
            get{ return _bibleDataAdapter; }
            set{ _bibleDataAdapter = value; }
        }

        public List<IBibleVersion> BibleVersionCollection
        {
            get { return _versionCollection; }
        }

        #endregion

        #region Main Methods

        public void LoadData()
        {
            // Loading happens once per instance; calling LoadData(adapter) again after a load
            // changes the adapter but does not reload anything.
            if (_dataLoaded)
                return;

            // Book types must be loaded before LoadDataSource, because LoadBooks reads _bookTypes
            // for each new book.
            _bookTypes = _bibleDataAdapter.GetBookTypes();
            _authors = _bibleDataAdapter.GetAuthors();
            _publishers = _bibleDataAdapter.GetPublishers();

            LoadDataSource();

            _dataLoaded = true;
        }

        public void LoadData(IBibleDataAdapter bibleDataAdapter)
        {
            _bibleDataAdapter = bibleDataAdapter;
            LoadData();
        }

        /// <summary>
        /// Before LoadData runs, _languages is null and this throws; afterwards unknown ids give
        /// null.
        /// </summary>
        public ILanguage GetLanguage(int languageId)
        {
            if (!_languages.ContainsKey(languageId))
                return null;

            return _languages[languageId];
        }

        /// <summary>
        /// Linear search; the first version with a matching id wins.
        /// </summary>
        public ILanguage GetLanguageByVersionId(int versionId)
        {
            for (var i = 0; i < _versionCollection.Count; i++)
            {
                if (_versionCollection[i].Id == versionId)
                    return _versionCollection[i].Language;
            }

            return null;
        }

        public IBibleVersion GetVersion(int versionId)
        {
            for (var i = 0; i < _versionCollection.Count; i++)
            {
                if (_versionCollection[i].Id == versionId)
                    return _versionCollection[i];
            }

            return null;
        }

        /// <summary>
        /// Each level returns null when the step above it finds nothing, so a missing version, book
        /// or chapter all give null.
        /// </summary>
        public IBook GetBook(int versionId, int bookId)
        {
            IBibleVersion version = GetVersion(versionId);

            if (version == null)
                return null;

            return version.GetBook(bookId);
        }

        public IChapter GetChapter(int versionId, int bookId, int chapterNumber)
        {
            IBook book = GetBook(versionId, bookId);

            if (book == null)
                return null;

            return book.GetChapter(chapterNumber);
        }

        public IVerse GetVerse(int versionId, int bookId, int chapterNumber, int verseNumber)
        {
            IChapter chapter = GetChapter(versionId, bookId, chapterNumber);

            if (chapter == null)
                return null;

            return chapter.GetVerse(verseNumber);
        }

        /// <summary>
        /// A new list is built on every call, so callers may change it without affecting later
        /// calls.
        /// </summary>
        public List<ISearchType> GetSearchTypes()
        {
            List<ISearchType> searchTypes = new List<ISearchType>();
            searchTypes.Add(new SearchType(1, "Exact", "بحث دقيق - Exact Search"));
            searchTypes.Add(new SearchType(2, "AllWords", "كل الكلمات - All Words"));
            searchTypes.Add(new SearchType(3, "AnyWord", "أي كلمة - Any Word"));
            searchTypes.Add(new SearchType(4, "Partial", "بحث جزئي - Partial Search"));

            return searchTypes;
        }

        /// <summary>
        /// Ids 1 to 4 match the fixed list; any other id gives null.
        /// </summary>
        public ISearchType GetSearchType(int searchTypeId)
        {
            List<ISearchType> searchTypes = GetSearchTypes();

            foreach (ISearchType searchType in searchTypes)
            {
                if (searchType.Id == searchTypeId)
                    return searchType;
            }

            return null;
        }

        public List<IBookType> GetBookTypes()
        {
            return _bookTypes;
        }

        /// <summary>
        /// Null when the version id is unknown; otherwise the version decides how testamentId
        /// filters its books.
        /// </summary>
        public List<IBook> GetBooks(int versionId, int testamentId)
        {
            IBibleVersion version = GetVersion(versionId);

            if (version != null)
                return version.GetBooks(testamentId);

            return null;
        }

        /// <summary>
        /// Only the books of the first version in load order for this language are returned.
        /// </summary>
        public List<IBook> GetAllBooks(int languageId)
        {
            IBibleVersion version = GetVersionFromLanuage(languageId);

            if (version != null)
                return version.GetBooks();

            return null;
        }

        /// <summary>
        /// Throws before LoadData, when _bookTypes is still null.
        /// </summary>
        public IBookType GetBookType(int bookTypeId)
        {
            foreach (IBookType type in _bookTypes)
            {
                if (type.Id == bookTypeId)
                    return type;
            }

            return null;
        }

        public List<IAuthor> GetAuthors()
        {
            return _authors;
        }

        /// <summary>
        /// Null when authors were never loaded, are empty, or none has this id.
        /// </summary>
        public IAuthor GetAuthor(int authorId)
        {
            if (_authors != null && _authors.Count > 0)
            {
                foreach (IAuthor author in _authors)
                {
                    if (author.Id == authorId)
                        return author;
                }
            }

            return null;
        }

        public List<IPublisher> GetPublishers()
        {
            return _publishers;
        }

        public IPublisher GetPublisher(int publisherId)
        {
            if (_publishers != null && _publishers.Count > 0)
            {
                foreach (IPublisher publisher in _publishers)
                {
                    if (publisher.Id == publisherId)
                        return publisher;
                }
            }

            return null;
        }

        #endregion

        #region Private Methods

        private void LoadDataSource()
        {
            // Order matters: versions look up _languages, and narrations need testaments, book
            // records and versions to already exist.
            LoadLanguages();
            LoadTestaments();
            LoadBookRecords();
            LoadVersions();
            LoadNarrations();

            // Book records are only needed while books are built; releasing them afterwards means
            // GetBookRecord must not be called after loading.
            _bookRecords = null;
        }


        /// <summary>
        /// Build the languages collection and store it in the dictionary _languages
        /// </summary>
        private void LoadLanguages()
        {
            _languages = new Dictionary<int, ILanguage>();

            List<ILanguage> languages = _bibleDataAdapter.GetLanguages();

            foreach (ILanguage language in languages)
            {
                // Dictionary.Add throws on a duplicate language id, so language ids from the
                // adapter must be unique.
                _languages.Add(language.Id, language);
            }
        }


        /// <summary>
        /// Build the testaments collection and store it in the dictionary _testamentCollection
        /// </summary>
        private void LoadTestaments()
        {
            _testamentCollection = new Dictionary<string, ITestament>();

            List<ITestament> testaments = _bibleDataAdapter.GetTestaments();

            foreach (ITestament testament in testaments)
            {
                // Keys are unique per language and testament pair; a repeated pair throws.
                _testamentCollection.Add(GetTestamentCollectionKey(testament.LanguageId, testament.Id), testament);
            }
        }

        /// <summary>
        /// BookRecord contains general information about a book in a particular bible version
        /// This information does not change between different verions which contain this same book
        /// Because of this fact book information is stored one time for each language
        /// </summary>
        private void LoadBookRecords()
        {
            _bookRecords = _bibleDataAdapter.GetBooks();
        }


        /// <summary>
        /// Create the version collection
        /// </summary>
        private void LoadVersions()
        {
            _versionCollection = new List<IBibleVersion>();

            List<IVersionRecord> versions = _bibleDataAdapter.GetVersions();

            foreach (IVersionRecord item in versions)
            {
                // Throws KeyNotFoundException when a version names a language id that the adapter
                // did not return.
                _versionCollection.Add(new BibleVersion(_languages[item.LanguageId], item, new List<IBook>()));
            }
        }

        /// <summary>
        /// Create version, books, chapters, and verses from narrations
        /// For every version get its narrations and loop thru them
        /// </summary>
        private void LoadNarrations()
        {
            //Current book and chapter Ids
            int currentBookId = 0;
            int currentChapterNumber = 0;

            foreach (IBibleVersion currentVersion in _versionCollection)
            {
                // Counters restart for each version so the first narration of every version starts
                // a new book.
                currentBookId = 0;
                currentChapterNumber = 0;

                List<INarrationRecord> narrations = _bibleDataAdapter.GetNarrations(currentVersion.Id);

                // A version with no narrations keeps an empty book collection.
                if (narrations != null && narrations.Count > 0)
                {
                    foreach (INarrationRecord narration in narrations)
                    {
                        LoadBooks(narration, currentVersion, ref currentBookId, ref currentChapterNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Load books; a new book is added to version as soon as a new book id is discovered
        /// This method must be executed BEFORE loading chapters
        /// </summary>
        /// <param name="narration"></param>
        /// <param name="currentVersion"></param>
        private void LoadBooks(INarrationRecord narration, IBibleVersion currentVersion , 
                                   ref int currentBookId, ref int currentChapterNumber)
        {
            // Book ids are compared only to the previous narration, so grouping depends on the
            // adapter's ordering. Starting currentBookId at 0 means a narration whose BookId is 0
            // never opens a book, and the first LoadChapters call would then index an empty
            // collection.
            if (narration.BookId != currentBookId)
            {
                currentBookId = narration.BookId;
                // Resetting the chapter here makes chapter 1 of the next book register as new even
                // if the previous book also ended on chapter 1.
                currentChapterNumber = 0;

                IBook book = new Book(currentVersion,
                                      GetTestament(currentVersion.LanguageId, narration.BookId),
                                      GetBookRecord(currentVersion.LanguageId, narration.BookId),
                                      new List<IChapter>(), 
                                     GetBookTypes(narration.BookId));
                currentVersion.BookCollection.Add(book);
            }
            // The new book, if any, was just appended, so the last entry is always the book this
            // narration belongs to. Narrations must arrive grouped by book; if a book id reappears
            // after another book, a second Book with the same id is appended.
            LoadChapters(narration, currentVersion.BookCollection[currentVersion.BookCollection.Count-1], ref currentChapterNumber);
        }


        /// <summary>
        /// Load chapters; a new chapter is added to book as soon as a new chapter number is discovered
        /// This method must be executed BEFORE loading verses
        /// </summary>
        /// <param name="narration"></param>
        /// <param name="currentBook"></param>
        private void LoadChapters(INarrationRecord narration, IBook currentBook, ref int currentChapterNumber)
        {
            // Like books, chapters are detected only by change from the previous narration, so
            // verses of one chapter must be contiguous within a book.
            if (currentChapterNumber != narration.Chapter)
            {
                currentChapterNumber = narration.Chapter;

                IChapter chapter = new Chapter(currentBook, 
                                               narration.Chapter,
                                                new List<IVerse>());

                currentBook.ChapterCollection.Add(chapter);
            }

            LoadVerses(narration, currentBook.ChapterCollection[currentBook.ChapterCollection.Count-1]);
        }


        /// <summary>
        /// Load verses; add verse to last chapter added
        /// </summary>
        /// <param name="narration"></param>
        /// <param name="chapter"></param>
        private void LoadVerses(INarrationRecord narration, IChapter chapter)
        {
            IVerse verse = new Verse(chapter, 
                                     narration.Verse,
                                     narration.Title, 
                                     narration.Narration);

            chapter.VerseCollection.Add(verse);
        }

     
        #region Utility

        /// <summary>
        /// Return a BookRecord object that corresponds to passed language id and book id
        /// </summary>
        private IBookRecord GetBookRecord(int languageId, int bookId)
        {
            foreach (IBookRecord book in _bookRecords)
            {
                if (book.LanguageId == languageId && book.Id == bookId)
                    return book;
            }

            // Null when no record matches both language and book, and the Book is then created
            // with a null record.
            return null;
        }

        /// <summary>
        /// Returns the testament of the passed language that contains the passed bookId
        /// </summary>
        /// <param name="languageId"></param>
        /// <param name="bookId"></param>
        /// <returns></returns>
        private ITestament GetTestament(int languageId, int bookId)
        {
            string key = GetTestamentCollectionKey(languageId, GetTestamentId(bookId));

            // Returns null rather than throwing when the language has no record for this
            // testament, so a Book may be built with a null testament.
            if (!_testamentCollection.ContainsKey(key))
                return null;

            return _testamentCollection[key];
        }

        /// <summary>
        /// The testaments collection is a dictionary
        /// The key to this collection is formed by passing the language Id and the testament number
        /// </summary>
        /// <param name="languageId"></param>
        /// <param name="testamentId"></param>
        /// <returns></returns>
        private string GetTestamentCollectionKey(int languageId, int testamentId)
        {
            // For example, language 3 and testament 2 give the key "3.2".
            return languageId.ToString() + "." + testamentId.ToString();
        }

        /// <summary>
        /// Currently only tow testaments, old, id == 1 and new, id == 2
        /// </summary>
        /// <param name="bookId"></param>
        /// <returns></returns>
        private int GetTestamentId(int bookId)
        {
            // Book ids 40 and above map to testament 2, everything below (including 0 or negative
            // ids) to testament 1; book 39 gives 1 and book 40 gives 2.
            if (bookId >= 40)
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// Reurns all the types that includes the passed bookId
        /// </summary>
        /// <param name="bookId"></param>
        /// <returns></returns>
        private List<IBookType> GetBookTypes(int bookId)
        {
            List<IBookType> bookTypes = new List<IBookType>();

            foreach (IBookType bookType in _bookTypes)
            {
                // A book can belong to several types, so every matching type is collected; the
                // result is empty, not null, when none match.
                if (bookType.BookIds.Contains(bookId))
                    bookTypes.Add(bookType);
            }

            return bookTypes;
        }

        /// <summary>
        /// Return the first version with matching language Id
        /// </summary>
        /// <param name="languageId"></param>
        /// <returns></returns>
        private IBibleVersion GetVersionFromLanuage(int languageId)
        {
            for(var i = 0; i < _versionCollection.Count; i++)
            {
                if (_versionCollection[i].Language.Id == languageId)
                    return _versionCollection[i];
            }
            return null;
        }
        #endregion
        #endregion
    }
}
