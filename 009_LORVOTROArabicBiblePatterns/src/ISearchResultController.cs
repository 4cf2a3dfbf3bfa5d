/*
 * Exposes only the page number that a search result controller is currently on.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ISearchResultController
	{
		int CurrentPage { get; }
	}
}
