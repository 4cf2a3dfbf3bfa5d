using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the cross references of a chapter.
    /// </summary>
    public interface ITSKDataSource
    {
        List<ITSKReference> GetTSK(int bookId, int chapterNumber);
    }
}
