using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents one or veres in a chapter that are related to a specific promise
    /// </summary>
    public class PromiseVerse : IPromiseVerse
    {
        /// <summary>
        /// Initializes a new instance of the promise verse
        /// </summary>
        public PromiseVerse()
        {

        }

        /// <summary>
        /// Initializes a new instance of the promise verse
        /// </summary>
        /// <param name="promiseId"></param>
        /// <param name="id">The id of the record as stored in our db</param>
        /// <param name="bookId"></param>
        /// <param name="chapter"></param>
        /// <param name="verses"></param>
        public PromiseVerse(int id, int promiseId, int bookId, int chapter, List<int> verses)
        {
            // Verses lists verse numbers within a single chapter. The list is kept by reference.
            Id = id;
            PromiseId = promiseId;
            BookId = bookId;
            Chapter = chapter;
            Verses = verses;
        }

        #region Properties

        /// <summary>
        /// Gets the id of the promise verse in our internal db
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the promise id in our db
        /// </summary>
        public int PromiseId { get; private set; }

        /// <summary>
        /// Gets the book id where the promise takes place
        /// </summary>
        public int BookId { get; private set; }

        /// <summary>
        /// Gets the chapter id where the promise takes place
        /// </summary>
        public int Chapter { get; private set; }

        /// <summary>
        /// Gets the verses where the promise takes place
        /// </summary>
        public List<int> Verses { get; private set; }
        #endregion
    }
}
