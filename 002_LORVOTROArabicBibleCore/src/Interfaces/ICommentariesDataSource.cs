/*
 * Gives the commentaries of a chapter, either for a chosen language or with no language given, and
 * exposes the adapter they are read through.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the commentaries of a chapter.
    /// </summary>
    public interface ICommentariesDataSource
    {
        ICommentariesDataAdapter CommentariesDataAdapter { get; }

        List<ICommentary> GetCommentaries(int languageId, int bookId, int chapterNumber);

        List<ICommentary> GetCommentaries(int bookId, int chapterNumber);
    }
}
