using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the word explanations of the verses.
    /// </summary>
    public interface IDictionaryDataSource
    {
        void LoadDictionary();

        bool ChapterHasDictionary(int versionId, int bookId, int chapterNumber);

        List<IDictionaryRecord> GetVerseDictionay(int versionId, int bookId, int chapterNumber, int verseNumber);
    }
}
