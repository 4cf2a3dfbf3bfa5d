namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a book record
    /// </summary>
    public interface IBookRecord
    {
        /// <summary>
        /// Gets the book's id
        /// </summary>
        int Id { get; }


        /// <summary>
        /// Gets the book's language id
        /// </summary>
        int LanguageId { get; }


        /// <summary>
        /// Gets the book's testament id
        /// </summary>
        int TestamentId { get; }


        /// <summary>
        /// Gets the book's name in its language
        /// </summary>
        string Name { get; }


        /// <summary>
        /// Gets the book's abbreviation
        /// </summary>
        string Abbreviation { get; }

        /// <summary>
        /// Gets the book's display name in its language
        /// </summary>
        string DisplayName { get; }


        /// <summary>
        /// Gets the book's number of chapters
        /// </summary>
        int ChapterCount { get; }

    }
}
