/*
 * Declares a search selector screen that shows version, search type and book type choices,
 * processes found verses and raises DisplaySearchResult.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Delegates;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface ISearchSelectorView
	{
		void ShowVersions(List<IBibleVersion> bibleVersions);
		void ShowSearchTypes(List<ISearchType> searchTypes);
		void ShowBookTypes(List<IBookType> bookTypes);
		void ProcessSearchResult(List<IVerse> searchResult);

		event SearchResultProcessor DisplaySearchResult;
	}
}
