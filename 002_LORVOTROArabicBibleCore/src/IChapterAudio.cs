namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines the chapter audio object
    /// </summary>
    public interface IChapterAudio
    {
        /// <summary>
        /// Gets the language name
        /// </summary>
        string language { get; }
        /// <summary>
        /// Gets the book id
        /// </summary>
        int BookId { get; }

        /// <summary>
        /// Gets the chapter number
        /// </summary>
        int Chapter { get; }

        /// <summary>
        /// Gets or sets the WMA file
        /// </summary>
        string WmaFile { get; set; }

        /// <summary>
        /// Gets or Sets the MP3 file
        /// </summary>
        string Mp3File { get; set; }
    }
}
