namespace LORVOTRO.ArabicBible.Core
{
  /// <summary>
  /// Represents book, chapter, verse reference
  /// </summary>
  public interface IBCVReference
  {
    /// <summary>
    /// Gets/Sets the book'd id
    /// </summary>
    int BookId { get; set; }

    /// <summary>
    /// Gets/Sets the chapter number
    /// </summary>
    int Chapter { get; set; }

    /// <summary>
    /// Gets/Sets the verses comma seperated list or ranges
    /// </summary>
    string VerseRange { get; set; }
  }
}
