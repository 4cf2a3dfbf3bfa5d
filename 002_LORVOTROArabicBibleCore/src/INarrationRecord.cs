/*
 * Gives the title and narration text for one verse, located by version, book, chapter and verse.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public interface INarrationRecord
    {
        int VersionId { get; }
        int BookId { get; }
        int Chapter { get; }
        int Verse { get; }
        string Title { get; }
        string Narration { get; }
    }
}
