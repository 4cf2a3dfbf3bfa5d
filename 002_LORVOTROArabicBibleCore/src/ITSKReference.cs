/*
 * Locates one verse by book, chapter and verse, and holds cross-references both for the whole
 * verse and for its individual words.
 */
namespace LORVOTRO.ArabicBible.Core
{
    using System.Collections.Generic;

    public interface ITSKReference
    {
        int BookId { get; set; }
        int Chapter { get; set; }
        int Verse { get; set; }
        List<IBCVReference> BCVReferences { get; }
        List<ITSKWord> Words { get; }
        bool HasReferences();
    }
}
