/*
 * Runs a search over one version, limited by book type and search type, and builds suggestions for
 * the text typed so far within a given character limit.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Searches a version's text.
    /// </summary>
    public interface IBibleSearcher
    {
        List<IVerse> Search(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType);

        List<string> GetSearchSuggest(IBibleVersion version, IBookType bookType, string textToFind, int maxReturnCharacters);
    }
}
