using System.Collections.Generic;
namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines Chapter object contract
    /// </summary>
    public interface IChapter
    {
        #region Properties
        /// <summary>
        /// Gets the Book to which this chapter belongs to
        /// </summary>
        IBook Book { get; }


        /// <summary>
        /// Gets the chapter number
        /// </summary>
        int Number { get; }


        /// <summary>
        /// Gets the chapter's verse collection
        /// </summary>
        List<IVerse> VerseCollection { get; }


        /// <summary>
        /// Gets or Sets the Chapter's Commentary collection
        /// </summary>
        List<ICommentary> CommentaryCollection { get; set; }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Gets the desired verse
        /// </summary>
        /// <param name="verseNumber"></param>
        /// <returns></returns>
        IVerse GetVerse(int verseNumber);
        #endregion Methods
    }
}
