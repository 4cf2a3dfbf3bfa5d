using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the commentaries of a chapter.
    /// </summary>
    public interface ICommentariesDataAdapter
    {
        List<ICommentary> GetCommentaries(int bookId, int chapterNumber);
    }
}
