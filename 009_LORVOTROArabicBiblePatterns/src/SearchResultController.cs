/*
 * Shows a Bible search result page by page, 30 verses per page, and drives the paging controls of
 * an ISearchResultView. The constructor only wires view events. OnViewLoaded builds the
 * configuration adapter, searcher and data source from the object factory, sets the navigator
 * texts, runs the search once and shows page 1. Later page-link and left/right events change
 * _currentPage, then rebuild the headers and the visible page from the stored _searchResult. In
 * right-to-left languages the left control moves forward and the right control moves back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class SearchResultController : ISearchResultController
    {
        protected ISearchResultView _view;
        protected IBibleDataSource _bibleDataSource;
        protected List<IVerse> _searchResult;
        protected IConfigurationAdapter _configAdapter;
        protected IBibleSearcher _bibleSearcher;
        /// <summary>
        /// Page size used by every page calculation; with 30, a result of 45 verses spans pages 1
        /// and 2.
        /// </summary>
        protected int _recordsPerPage = 30;
        /// <summary>
        /// One-based page index; page 1 covers indices 0 to 29 of _searchResult.
        /// </summary>
        protected int _currentPage = 1;

        #region Constructors
        /// <summary>
        /// Only subscribes to view events; the collaborators stay null until ViewLoaded fires, so
        /// the other handlers depend on OnViewLoaded having run first.
        /// </summary>
        public SearchResultController(ISearchResultView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
            _view.LeftNavigation += new EventHandler(OnLeftNavigation);
            _view.RightNavigation += new EventHandler(OnRightNavigation);
            _view.SearchPageLinkClicked += new EventHandler(OnSearchPageLinkClicked);
        }
        #endregion 

        #region ISearchResultController implementation
        public int CurrentPage { get{return _currentPage;}}
        #endregion

        #region View Implementation
        protected void OnViewLoaded(object sender, EventArgs e)
        {
            // Uses the view's factory info when it has one, otherwise a default factory. The
            // adapter must exist before InitializePageNavigators reads its texts, and the searcher
            // before SetSearchResult.
            LORVOTROObjectFactory objectFactory = _view.ObjectFactoryInfo != null ? new LORVOTROObjectFactory(_view.ObjectFactoryInfo) : new LORVOTROObjectFactory();
            _configAdapter = objectFactory.GetConfigurationAdapter();
            _bibleSearcher = objectFactory.GetBibleSearcher();
            _bibleDataSource = objectFactory.GetBibleDataSource();
            InitializePageNavigators();
            _view.SetLanguageSpecificItems();
            SetSearchResult();
            // A null result shows an empty view; the paging steps below dereference _searchResult
            // and run only when it exists.
            if (_searchResult != null)
            {
                ProcessSearchResult();
                _view.ShowSearchPages(GetNumberOfPages());
                _view.HighlightSearchPage(_currentPage);
            }
            else
            {
                _view.ShowSearchResult(null);
            }            
        }

        protected void SetSearchResult()
        {
            // Searches with the version, book type, text and search type held by the view. The
            // list is kept for all later page changes, so paging never repeats the search.
            _searchResult = _bibleSearcher.Search(_view.Version, _view.BookType, _view.TextToFind, _view.SearchType);
        }

        protected int GetNumberOfPages()
        {
            // Ceiling division: 45 hits give 45/30 = 1 with remainder 15, so 2 pages; 60 hits give
            // exactly 2; an empty list gives 0.
            int result = _searchResult.Count / _recordsPerPage;
            return _searchResult.Count % _recordsPerPage > 0 ? result + 1 : result;
        }

        /// <summary>
        /// Refreshes navigators and counter first, then hands the view the verses of _currentPage.
        /// </summary>
        protected void ProcessSearchResult()
        {
            ProcessHeaders();
            _view.ShowSearchResult(GetPageResult());
        }

        protected void ProcessHeaders()
        {
            // Both navigators are disabled, then re-enabled only as the page allows. With 45 hits,
            // page 1 enables next only (1*30 < 45), and page 2 enables previous only (2*30 is not
            // below 45).
            _view.EnableLeftPageNavigator(false);
            _view.EnableRightPageNavigator(false);
            if (_currentPage > 1)
            {
                EnablePrevPageNav();
            }
            if (_currentPage * _recordsPerPage < _searchResult.Count)
            {
                EnableNextPageNav();
            }
            SetProgressCounterText();
        }

        protected void SetProgressCounterText()
        {
            // Builds the text "last-shown label total". It is the number of the last verse on this
            // page, then the configured counter text for the version's language, then the hit
            // count. With 45 hits, page 1 reads "30 label 45" and page 2 reads "45 label 45"; 20
            // hits read "20 label 20".
            int counter2 = 0;
            string temp = _configAdapter.GetConfigEntry("Search", "SearchCounterText", _view.Version.Language.Name.ToLower());
            temp += " " + _searchResult.Count.ToString();
            if (_searchResult.Count <= _recordsPerPage)
            {
                counter2 = _searchResult.Count;
            }
            else
            {
                counter2 = Math.Min(_currentPage * _recordsPerPage, _searchResult.Count);
            }
            _view.DisplaySearchCounter(counter2.ToString() + " " + temp);
        }

        /// <summary>
        /// Gets x number of results where x = _recordsPerPage
        /// </summary>
        protected List<IVerse> GetPageResult()
        {
            List<IVerse> pageResult = new List<IVerse>();
            // This is the zero-based start index, (page - 1) * 30, so page 2 starts at 30.
            int currentPage = (_currentPage * _recordsPerPage) - _recordsPerPage;
            if (_searchResult != null && _searchResult.Count > 0)
            {
                // Stops at the page end or the list end, so the last page of 45 hits holds indices
                // 30 to 44, which is 15 verses. A page past the end yields an empty list.
                for (int i = currentPage; i < Math.Min(currentPage + _recordsPerPage, _searchResult.Count); i++)
                {
                    var result = _searchResult[i];

                    // Unless the view asks for results without diacritics, an Arabic hit is
                    // replaced by the verse with the same book, chapter and number fetched for
                    // version id 1. Other languages keep the found verse. The language name is
                    // lower-cased before comparing.
                    if (!_view.SearchResultNoDiacritics && _view.Version.Language.Name.ToLower() == "arabic")
                    {
                        pageResult.Add(_bibleDataSource.GetVerse(1, result.Chapter.Book.Id, result.Chapter.Number, result.Number));
                    }
                    else
                    {
                        pageResult.Add(_searchResult[i]);
                    }
                }
            }
            return pageResult;
        }

        protected void InitializePageNavigators()
        {
            // In right-to-left layouts the left control gets the next-page text and the right
            // control the previous-page text. Both start disabled; ProcessHeaders enables them
            // once a result exists.
            if (_view.Version.Language.Direction.RightToLeft)
            {
                _view.SetLeftPageNavigatorText(_configAdapter.GetConfigEntry("Search", "NextPageText", _view.Version.Language.Name.ToLower()));
                _view.SetRightPageNavigatorText(_configAdapter.GetConfigEntry("Search", "PrevPageText", _view.Version.Language.Name.ToLower()));
            }
            else
            {
                _view.SetLeftPageNavigatorText(_configAdapter.GetConfigEntry("Search", "PrevPageText", _view.Version.Language.Name.ToLower()));
                _view.SetRightPageNavigatorText(_configAdapter.GetConfigEntry("Search", "NextPageText", _view.Version.Language.Name.ToLower()));
            }
            _view.EnableLeftPageNavigator(false);
            _view.EnableRightPageNavigator(false);
        }
        #endregion

        #region Events Implementation

        protected void OnSearchPageLinkClicked(object sender, EventArgs e)
        {
            // Expects the event to carry the chosen page number at index 0 of
            // ICustomEventArguments<string, int>; the page is used as given.
            ICustomEventArguments<string, int> args = e as ICustomEventArguments<string, int>;
            _currentPage = args[0];
            ProcessHeaders();
            _view.ShowSearchResult(GetPageResult());
        }

        protected void OnLeftNavigation(object sender, EventArgs e)
        {
            // In a right-to-left layout the left control means next, so it increments; otherwise
            // it decrements. The view then shows and highlights the new page.
            _currentPage = _view.Version.Language.Direction.RightToLeft ? ++_currentPage : --_currentPage;
            ProcessSearchResult();
            _view.HighlightSearchPage(_currentPage);
        }

        protected void OnRightNavigation(object sender, EventArgs e)
        {
            // Mirror of OnLeftNavigation: the right control goes back in a right-to-left layout
            // and forward otherwise.
            _currentPage = _view.Version.Language.Direction.RightToLeft ? --_currentPage : ++_currentPage;
            ProcessSearchResult();
            _view.HighlightSearchPage(_currentPage);
        }

        protected void EnableNextPageNav()
        {
            // Maps the logical next and previous actions to the physical controls chosen in
            // InitializePageNavigators.
            if (_view.Version.Language.Direction.RightToLeft) { _view.EnableLeftPageNavigator(true); }
            else { _view.EnableRightPageNavigator(true); }
        }

        protected void EnablePrevPageNav()
        {
            if (_view.Version.Language.Direction.RightToLeft) { _view.EnableRightPageNavigator(true); }
            else { _view.EnableLeftPageNavigator(true); }        
        }
        
        protected string GetNarration(IVerse verse)
        {
            return verse.Narration;
        }

        protected string GetArabicNarrationWithDiacritics(IVerse verse)
        {
            // Looks up the verse with the same book, chapter and number in version id 1 and
            // returns its narration, the same lookup GetPageResult does for Arabic hits.
            return _bibleDataSource.GetVerse(1, verse.Chapter.Book.Id, verse.Chapter.Number, verse.Number).Narration;
        }
        #endregion
    }
}
