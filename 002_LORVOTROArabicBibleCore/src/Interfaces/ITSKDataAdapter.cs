using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the cross references of a chapter.
    /// </summary>
    public interface ITSKDataAdapter
    {
        List<ITSKReference> GetChapterTSK(int bookId, int chapterNumber);
    }
}
