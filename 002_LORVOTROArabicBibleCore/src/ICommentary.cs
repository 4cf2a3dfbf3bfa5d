using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Commentary on one chapter of a book, with its text held as XML.
    /// </summary>
    public interface ICommentary
    {
        #region Properties

        /// <summary>
        /// Gets the language name
        /// </summary>
        string Language { get; }


        /// <summary>
        /// Gets the language id
        /// </summary>
        int LanguageId { get; }


        /// <summary>
        /// Gets the commentary's title
        /// </summary>
        string Title { get; }


        /// <summary>
        /// Gets the book name
        /// </summary>
        string Book { get; }


        /// <summary>
        /// Gets the book id
        /// </summary>
        int BookId { get; }


        /// <summary>
        /// Gets the chapter number
        /// </summary>
        int Chapter { get; }


        /// <summary>
        /// Gets the commentary's author id
        /// </summary>
        int AuthorId { get; }


        /// <summary>
        /// Gets the commentary's publisher id
        /// </summary>
        int PublisherId { get; }
                

        /// <summary>
        /// Gets the commentary in XPathNavigator format
        /// </summary>
        XPathNavigator CommentaryDetails { get; }

        #endregion
        /// <summary>
        /// Returns true if the commentary is a summary as well as a commentary, false otherwise
        /// </summary>
        /// <returns></returns>
        bool HasSummary();
    }
}
