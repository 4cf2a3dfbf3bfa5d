using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents the Bible Commentary
    /// </summary>
    public class Commentary : ICommentary
    {
        #region Members
        /// <summary>
        /// Language and book are kept both as ids and as names, because callers may read either.
        /// </summary>
        protected int _languageId;
        protected int _bookId;
        protected int _chapter;
        protected int _authorId;
        protected int _publisherId;
        protected XPathNavigator _commentaryDetails;
        protected string _language = string.Empty;
        protected string _title = string.Empty;
        protected string _book = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of Commentary class
        /// </summary>
        /// <param name="language"></param>
        /// <param name="languageId"></param>
        /// <param name="title"></param>
        /// <param name="book"></param>
        /// <param name="bookId"></param>
        /// <param name="chapter"></param>
        /// <param name="authorId"></param>
        /// <param name="publisherId"></param>
        /// <param name="commentaryDetails"></param>
        public Commentary(string language,
            int languageId,
            string title,
            string book,
            int bookId,
            int chapter,
            int authorId,
            int publisherId,
            XPathNavigator commentaryDetails)
        {
            // The navigator is kept by reference. HasSummary queries it relative to its current
            // node.
            _language = language;
            _languageId = languageId;
            _title = title;
            _book = book;
            _bookId = bookId;
            _chapter = chapter;
            _authorId = authorId;
            _publisherId = publisherId;
            _commentaryDetails = commentaryDetails;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets the language name
        /// </summary>
        public string Language
        {
            get { return _language; }
        }

        /// <summary>
        /// Gets the language id
        /// </summary>
        public int LanguageId
        {
            get { return _languageId; }
        }

        /// <summary>
        /// Gets the commentary's title
        /// </summary>
        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Gets the book name
        /// </summary>
        public string Book
        {
            get { return _book; }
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
        public int Chapter
        {
            get { return _chapter; }
        }

        /// <summary>
        /// Gets the author id
        /// </summary>
        public int AuthorId
        {
            get
            {
                return _authorId;
            }
        }

        /// <summary>
        /// Gets the publisher id
        /// </summary>
        public int PublisherId
        {
            // Ids only. Author and publisher objects have to be looked up elsewhere.
            get { return _publisherId; }
        }


        /// <summary>
        /// Gets the commentary in XPathNavigator format
        /// </summary>
        public XPathNavigator CommentaryDetails
        {
            get { return _commentaryDetails; }
        }

        #endregion

        /// <summary>
        /// Returns true if the commentary is a summary as well as a commentary, false otherwise
        /// </summary>
        /// <returns></returns>
        public bool HasSummary()
        {
            // See if there's a summary sibling under the same commentray root element
            XPathNavigator summaryDetails = CommentaryDetails.SelectSingleNode("summary/details");

            // A "summary/details" node holding only whitespace counts as no summary. A null
            // CommentaryDetails cannot be queried here.
            return summaryDetails != null && !string.IsNullOrEmpty(summaryDetails.Value.Trim());
        }

    }
}
