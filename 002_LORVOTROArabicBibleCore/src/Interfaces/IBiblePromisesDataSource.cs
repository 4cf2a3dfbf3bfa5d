/*
 * Gives the promises of a version, the versions that have promises, and a book name or verse text
 * by reference. Its BibleDataSource is set from outside.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the Bible promises and their verses.
    /// </summary>
    public interface IBiblePromisesDataSource
    {
        IBibleDataSource BibleDataSource { get; set; }

        void LoadDataSource();

        List<IPromise> GetBiblePromises(int versionId);

        List<IBibleVersion> GetPromiseVersions();

        string GetBookName(int versionId, int bookId);

        string GetNarration(int versionId, int bookId, int chapter, int verse);
    }
}
