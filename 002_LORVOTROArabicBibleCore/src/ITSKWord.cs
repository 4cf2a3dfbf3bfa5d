/*
 * Describes one word with its text for each version, keyed by an integer, and its own list of
 * references.
 */
namespace LORVOTRO.ArabicBible.Core
{
    using System.Collections.Generic;

    public interface ITSKWord
    {
        IDictionary<int, string> VersionWordText { get; }
        List<IBCVReference> BCVReferences { get; }
        bool HasReferences();
    }
}
