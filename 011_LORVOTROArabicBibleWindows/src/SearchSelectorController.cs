using System;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// Runs text searches for the search selector view and passes the results straight back to that
    /// view.
    /// </summary>
    public class SearchSelectorController : SearchSelectorControllerBase, ISearchSelectorController
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchSelectorController"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public SearchSelectorController(ISearchSelectorView view)
        {
            _view = view;
            _bibleDataSource = ObjectFactory.GetBibleDataSource();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Searches the bible database.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="bookType">Type of the book.</param>
        /// <param name="textToFind">The text to find.</param>
        /// <param name="searchType">Type of the search.</param>
        public void SearchBible(Core.IBibleVersion version, Core.IBookType bookType, string textToFind, Core.ISearchType searchType)
        {
            // A new searcher is taken for each search rather than being kept as a field.
            IBibleSearcher bibleSearcher = ObjectFactory.GetBibleSearcher();
            // Diacritics are stripped from the query before searching. The version, book type and
            // search type pass through unchanged.
            _view.ProcessSearchResult(bibleSearcher.Search(version, bookType, CYRITRA.Common.Helpers.AppHelper.RemoveDiacritics(textToFind), searchType));
        }
        #endregion
    }
}
