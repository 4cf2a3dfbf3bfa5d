/*
 * Declares a controller that sets up the search selector view and runs a Bible search from four
 * chosen criteria.
 */
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface ISearchSelectorController
	{
        void InitializeView();
		void SearchBible(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType);
    }
}
