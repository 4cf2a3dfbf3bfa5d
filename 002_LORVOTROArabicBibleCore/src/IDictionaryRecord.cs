namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents dictionary record
    /// </summary>
    public interface IDictionaryRecord
    {
        /// <summary>
        /// Gets the bible version id
        /// </summary>
        int VersionId { get; }


        /// <summary>
        /// Gets the book id
        /// </summary>
        int BookId { get; }


        /// <summary>
        /// Gets the chapter number 
        /// </summary>
        int ChapterNumber { get; }

        /// <summary>
        /// Gets the verse number
        /// </summary>
        int VerseNumber { get; }


        /// <summary>
        /// Gets the dictionary word
        /// </summary>
        string DictionaryWord { get; }


        /// <summary>
        /// Gets the word's descriptive explanation
        /// </summary>
        string WordExplanation { get; }

    }
}
