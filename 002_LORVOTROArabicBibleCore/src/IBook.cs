using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines Book object contract
    /// </summary>
    public interface IBook:IBookRecord
    {
        #region Properties

        /// <summary>
        /// Gets the version to which this book belongs to
        /// </summary>
        IBibleVersion Version { get; }

        /// <summary>
        /// Gets the testment to which this book belongs to
        /// </summary>
        ITestament Testament { get; }

        /// <summary>
        /// Gets the book's type collection
        /// </summary>
        List<IBookType> BookTypeCollection { get; }

        /// <summary>
        /// Gets the books chapters 
        /// </summary>
        List<IChapter> ChapterCollection { get; }

        #endregion
        #region Public Methods


        /// <summary>
        /// Gets the chapter with the desired number
        /// </summary>
        /// <param name="chapterNumber"></param>
        /// <returns></returns>
        IChapter GetChapter(int chapterNumber);


        /// <summary>
        /// Returns true if the passed bookType book type, false otherwise
        /// </summary>
        /// <param name="bookTypeId"></param>
        /// <returns></returns>
        bool IsOfBookType(int bookTypeId);

        #endregion

    }
}
