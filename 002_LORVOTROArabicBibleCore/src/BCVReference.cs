namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents book,chapter,verse reference
    /// </summary>
    public class BCVReference : IBCVReference
    {
        /// <summary>
        /// Initializes new BCVReference object with the passed parameters
        /// </summary>
        /// <param name="bookId">book's id</param>
        /// <param name="chapter">chapter reference</param>
        /// <param name="verseRange">verses</param>
        public  BCVReference(int bookId,int chapter, string verseRange)
        {
            // VerseRange stays the raw text form. It may hold a comma-separated list or ranges,
            // and nothing parses it here.
            BookId = bookId;
            Chapter = chapter;
            VerseRange = verseRange;
        }

        /// <summary>
        /// Gets/Sets the book's id
        /// </summary>
        public int BookId { get; set; }

        /// <summary>
        /// Gets/Sets the chapter number
        /// </summary>
        public int Chapter { get; set; }

        /// <summary>
        /// Gets/Sets the verses comma seperated list or ranges
        /// </summary>
        public string VerseRange { get; set; }
    }
}
