/*
 * Answers a search selector's requests for versions, book types and search types by reading each
 * one directly from _bibleDataSource and returning the lists it gives.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class SearchSelectorModel : ISearchSelectorModel
    {
        protected IBibleDataSource _bibleDataSource;

        public SearchSelectorModel(IBibleDataAdapter bibleDataAdapter)
        {

        }

        public List<IBibleVersion> GetVersions()
        {
            return _bibleDataSource.BibleVersionCollection;
        }    

        public List<IBookType> GetBookTypes()
        {
            return _bibleDataSource.GetBookTypes();
        }

        public List<ISearchType> GetSearchTypes()
        {
            return _bibleDataSource.GetSearchTypes();
        }
    }
}
