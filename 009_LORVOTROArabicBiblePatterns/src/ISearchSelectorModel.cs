/*
 * Supplies the three option lists a search selector offers: Bible versions, search types and book
 * types.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ISearchSelectorModel
	{
		List<IBibleVersion> GetVersions();
		List<ISearchType> GetSearchTypes();
		List<IBookType> GetBookTypes();
	}
}
