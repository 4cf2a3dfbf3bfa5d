namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Text direction given both as a flag and as an HTML dir value.
    /// </summary>
    public interface ILanguageDirection
    {
        /// <summary>
        /// Gets the Right To Left flag
        /// </summary>
        bool RightToLeft { get; }
      
        /// <summary>
        /// Gets the html direction of a set of text
        /// </summary>
        string HTMLDirection { get; }
    }
}
