/*
 * Fills a search selector view with the data source's versions, search types and book types.
 * Subclasses must set _view and _bibleDataSource before calling InitializeView, since this base
 * class assigns neither.
 */
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public abstract class SearchSelectorControllerBase
    {
        #region Data Members
        protected ISearchSelectorView _view;
        protected IBibleDataSource _bibleDataSource;
        #endregion

        #region Controller Implementation
        public virtual void InitializeView()
        {
            _view.ShowVersions(_bibleDataSource.BibleVersionCollection);
            _view.ShowSearchTypes(_bibleDataSource.GetSearchTypes());
            _view.ShowBookTypes(_bibleDataSource.GetBookTypes());
        }
        #endregion

    }
}
