using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    ///  Defines BibleVersion object contract
    /// </summary>
    public interface IBibleVersion : IVersionRecord
    {
        /// <summary>
        /// Gets the bible version language object
        /// </summary>
        ILanguage Language { get; }


        /// <summary>
        /// Gets all bible books objects collection
        /// </summary>
        List<IBook> BookCollection { get; }
                

        /// <summary>
        /// Gets a collection of books by the desired testament id
        /// </summary>
        /// <param name="testamentId"></param>
        /// <returns></returns>
        List<IBook> GetBooks(int testamentId);


        /// <summary>
        /// Gets a collection of all books in the bible
        /// </summary>
        /// <returns></returns>
        List<IBook> GetBooks();


        /// <summary>
        /// Gets the reference to the desired book by its id
        /// </summary>
        /// <param name="bookId"></param>
        /// <returns></returns>
        IBook GetBook(int bookId);

    }
}
