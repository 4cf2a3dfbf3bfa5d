/*
 * Declares the search results screen. It holds the search inputs: version, book type, text, search
 * type and a read-only no-diacritics flag. It raises events for loading, paging left or right and
 * clicking a page link. It receives calls that show the found verses, list the page links, display
 * a count and set or enable the page navigators.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface ISearchResultView
	{
        event EventHandler ViewLoaded;
        event EventHandler LeftNavigation;
        event EventHandler RightNavigation;
        event EventHandler SearchPageLinkClicked;

        IObjectFactoryInfo ObjectFactoryInfo { get; }
        IBibleVersion Version { get; set; }
        IBookType BookType { get; set; }
        string TextToFind { get; set; }
        ISearchType SearchType { get; set; }
        bool SearchResultNoDiacritics { get; }
        
        void ShowSearchResult(List<IVerse> searchResult);
        void ShowSearchPages(int pages);
        void DisplaySearchCounter(string countText);
        void SetLeftPageNavigatorText(string navigatorText);
        void SetRightPageNavigatorText(string navigatorText);
        void EnableLeftPageNavigator(bool enabled);
        void EnableRightPageNavigator(bool enabled); 
        void HighlightSearchPage(int pageNubmer);

        void SetLanguageSpecificItems();
    }
}
