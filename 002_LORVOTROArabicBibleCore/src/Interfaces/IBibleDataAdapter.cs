/*
 * Reads each kind of Bible record as a list. Only narrations take an argument, a version id; every
 * other list is asked for without parameters.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the Bible's records from their store.
    /// </summary>
    public interface IBibleDataAdapter
    {
        List<ILanguage> GetLanguages();

        List<ITestament> GetTestaments();

        List<IVersionRecord> GetVersions();

        List<IBookRecord> GetBooks();

        List<INarrationRecord> GetNarrations(int versionId);

        List<IBookType> GetBookTypes();

        List<IAuthor> GetAuthors();

        List<IPublisher> GetPublishers();
    }
}
