/*
 * Serves book introductions held as XML documents, loading each book's document from an adapter
 * once and caching it by book id. It answers whether a book has an introduction, in which
 * languages, and by which authors. Language and author ids read from the XML are turned into
 * objects through a separately assigned Bible data source. Every lookup goes through the adapter,
 * so an instance built with the parameterless constructor needs _dataAdapter assigned before use.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Commentaries
{
    public class IntroductionsDataSource : IIntroductionsDataSource
    {
        #region Constructors

        public IntroductionsDataSource()
        {
            _introCollection = new Dictionary<int, XPathDocument>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the cache exists before the adapter is
        /// stored.
        /// </summary>
        public IntroductionsDataSource(IIntroductionsDataAdapter dataAdapter) : this()
        {
            _dataAdapter = dataAdapter;
        }

        #endregion

        #region Public Members

#region Public Properties

        public IBibleDataSource BibleDataSource
        {
            get { return _bibleDataSource; }
            set { _bibleDataSource = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Asks the adapter directly, without reading or filling the cache.
        /// </summary>
        public bool BookHasIntro(int bookId)
        {
            return _dataAdapter.BookHasIntro(bookId);
        }

        public bool BookHasIntro(int languageId, int bookId)
        {
            XPathDocument intro = GetIntroduction(bookId);
            if (intro != null)
            {
                if (intro.CreateNavigator().SelectSingleNode("//introduction[@languageId=" + languageId + "]") != null)
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Returns null when the Bible data source is unset, the book has no document, or the
        /// document has no introduction elements. Languages the data source does not recognise are
        /// skipped, and duplicates are dropped, so two introductions in language 1 give one entry.
        /// A missing or non-numeric languageId makes int.Parse throw.
        /// </summary>
        public List<ILanguage> GetInroLanguages(int bookId)
        {
            List<ILanguage> languages = null;

            // Return null if the bibleDataSource object have not been
            // initialized.
            if (_bibleDataSource == null)
            {
                return null;
            }

            XPathDocument intro = GetIntroduction(bookId);
            // A book with no introduction has no languages.
            if (intro == null)
            {
                return null;
            }
            XPathNavigator intros = intro.CreateNavigator();

            XPathNodeIterator languageNodes = intros.Select("//introduction");

            if (languageNodes != null && languageNodes.Count > 0)
            {
                languages = new List<ILanguage>();
                foreach (XPathNavigator languageElement in languageNodes)
                {
                    ILanguage language =
                        _bibleDataSource.GetLanguage(
                            int.Parse(languageElement.GetAttribute("languageId", string.Empty)));
                    if (language != null && !languages.Contains(language))
                    {
                        languages.Add(language);
                    }
                }

            }

            return languages;

        }

        public List<ILanguage> GetInroLanguages(IBook book)
        {
            return GetInroLanguages(book.Id);
        }

        /// <summary>
        /// Adds the author of each introduction in the requested language. Unlike the language
        /// lookup, this method does not check the Bible data source for null, skip null authors or
        /// remove duplicates.
        /// </summary>
        public List<IAuthor> GetIntroAuthors(int bookId, int languageId)
        {
            List<IAuthor> authors = null;
            XPathDocument intro = GetIntroduction(bookId);
            // A book with no introduction has no authors.
            if (intro == null)
            {
                return null;
            }
            XPathNavigator intros = intro.CreateNavigator();

            XPathNodeIterator authorNodes = intros.Select("//introduction");

            if (authorNodes != null && authorNodes.Count > 0)
            {
                authors = new List<IAuthor>();
                foreach (XPathNavigator authorElement in authorNodes)
                {
                    if (int.Parse(authorElement.GetAttribute("languageId", string.Empty)) == languageId)
                    {
                        authors.Add(_bibleDataSource.GetAuthor(int.Parse(authorElement.GetAttribute("authorId", string.Empty))));
                    }
                }
            }

            // An empty result becomes null, so callers get null both when there is no document and
            // when no introduction matches the language.
            if (authors != null && authors.Count > 0)
            {
                return authors;
            }

            return null;
        }

        public List<IAuthor> GetIntroAuthors(IBook book, ILanguage language)
        {
            return GetIntroAuthors(book.Id, language.Id);
        }

        #endregion

        /// <summary>
        /// On the first call for a book id, the adapter's result is stored even if it is null, so a
        /// book without an introduction is not requested again.
        /// </summary>
        public XPathDocument GetIntroduction(int bookId)
        {
            if (!_introCollection.ContainsKey(bookId))
            {
                _introCollection.Add(bookId, _dataAdapter.GetIntroduction(bookId));
            }

            return _introCollection[bookId];
        }
#endregion

        #region Class Members

        protected IBibleDataSource _bibleDataSource;
        /// <summary>
        /// Per-book cache filled only by GetIntroduction; entries are never removed.
        /// </summary>
        protected IDictionary<int, XPathDocument> _introCollection;
        protected IIntroductionsDataAdapter _dataAdapter;

        #endregion
    }
}
