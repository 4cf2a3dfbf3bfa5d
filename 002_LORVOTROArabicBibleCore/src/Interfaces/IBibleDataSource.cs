/*
 * Holds the loaded Bible, read through BibleDataAdapter, and answers lookups by id for languages,
 * versions, books, single verses, search and book types, authors and publishers.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the loaded Bible: versions, books, verses and the lookup lists.
    /// </summary>
    public interface IBibleDataSource
    {
        IBibleDataAdapter BibleDataAdapter { get; }

        List<IBibleVersion> BibleVersionCollection { get; }

        void LoadData();

        ILanguage GetLanguage(int languageId);

        ILanguage GetLanguageByVersionId(int versionId);

        IBibleVersion GetVersion(int versionId);

        IBook GetBook(int versionId, int bookId);

        /// <summary>
        /// A verse is addressed by its version, book, chapter and verse numbers together.
        /// </summary>
        IVerse GetVerse(int versionId, int bookId, int chapterNumber, int verseNumber);

        List<ISearchType> GetSearchTypes();

        ISearchType GetSearchType(int searchTypeId);

        List<IBookType> GetBookTypes();

        IBookType GetBookType(int bookTypeId);

        List<IBook> GetBooks(int versionId, int testamentId);

        /// <summary>
        /// GetBooks narrows the books by version and testament; GetAllBooks narrows them by
        /// language.
        /// </summary>
        List<IBook> GetAllBooks(int languageId);

        IAuthor GetAuthor(int authorId);

        IPublisher GetPublisher(int publisherId);
    }
}
