using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    ///  BibleVersion object - Inherits from VersionRecord class
    ///  Represents actual bible version
    /// </summary>
    public class BibleVersion : VersionRecord, IBibleVersion
    {
        /// <summary>
        /// Protected Members
        /// </summary>
        protected ILanguage _language;
        /// <summary>
        /// The book list is kept by reference, and the lookups below scan it in order.
        /// </summary>
        protected List<IBook> _bookCollection;

 
        /// <summary>
        /// Initializes new instance of BibleVersion class
        /// </summary>
        /// <param name="language">Bible version's language</param>
        /// <param name="id">Version Id</param>
        /// <param name="name">Version name</param>
        /// <param name="bookCollection">bible books collection</param>
        public BibleVersion(ILanguage language,
                            int id,
                            string name,
                            string abbreviation,
                            string nativeName,
                            bool displayable,
                            bool searchable,
                            List<IBook> bookCollection)
        {
            // The language id is taken from the language object, so a null language cannot be
            // passed here.
            _language = language;
            _id = id;
            _name = name;
            _languageId = language.Id;
            _abbreviation = abbreviation;
            _nativeName = nativeName;
            _displayable = displayable;
            _searchable = searchable;
            _bookCollection = bookCollection;
        }


        /// <summary>
        /// Initializes new instance of BibleVersion class
        /// </summary>
        /// <param name="language"></param>
        /// <param name="versionRecord"></param>
        /// <param name="bookCollection"></param>
        public BibleVersion(ILanguage language, 
                            IVersionRecord versionRecord,
                            List<IBook> bookCollection)
        {
            // Here the language id comes from the record, not from the language object passed in.
            _language = language;
            _id = versionRecord.Id;
            _languageId = versionRecord.LanguageId;
            _abbreviation = versionRecord.Abbreviation;
            _name = versionRecord.Name;
            _nativeName = versionRecord.NativeName;
            _displayable = versionRecord.Displayable;
            _searchable = versionRecord.Searchable;
            _bookCollection = bookCollection;
        }


        /// <summary>
        /// Gets the version's language
        /// </summary>
        public ILanguage Language
        {
            get { return _language; }
        }


        /// <summary>
        /// Gets the books collection
        /// </summary>
        public List<IBook> BookCollection
        {
            get { return _bookCollection; }
        }


        /// <summary>
        /// Gets books by testament id
        /// </summary>
        /// <param name="testamentId"></param>
        /// <returns>List of book that belong to the passed testament id</returns>
        public List<IBook> GetBooks(int testamentId)
        {
            // A new list is returned each time. It keeps the version's book order and is empty
            // when no book matches.
            List<IBook> bookCollection = new List<IBook>();


            //Retrieve books that belong to the passed testament
            for (int i = 0; i < BookCollection.Count; i++)
            {
                IBook book = BookCollection[i];

                // Each book needs a non-null Testament for this comparison.
                if (book.Testament.Id == testamentId)
                {
                    bookCollection.Add(book);
                }
            }

            return bookCollection;
        }

        /// <summary>
        /// Gets a collection of all the book belonging to this version
        /// </summary>
        /// <returns></returns>
        public List<IBook> GetBooks()
        {
            // This returns the version's own list, so changes to it affect the version.
            return BookCollection;
        }


        /// <summary>
        /// Gets a reference of the desired book object
        /// </summary>
        /// <param name="bookId">book id</param>
        /// <returns>Book's object</returns>
        public IBook GetBook(int bookId)
        {
            // Returns the first book with a matching id, or null when there is none.
            for (int i = 0; i < BookCollection.Count; i++)
            {
                if (BookCollection[i].Id == bookId)
                {
                    return BookCollection[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Handles the object's string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // If arabic version, display native name in Arabic, otherwise, display it in English    
            if (_language.Name.ToLower() == "arabic")
            {
                // For Arabic the language name comes first, for example "L-V". For other languages
                // the version name comes first, "V-L".
                return _language.NativeName + "-" + _nativeName;
            }
            else
            {
                return _nativeName + "-" + _language.NativeName;
            }
        }
    }
}
