/*
 * The main window's requests to its controller: set up the view, run a search or fetch suggestions
 * for the search bar, and open each child window offered in the File menu.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// What the main window asks of its controller.
    /// </summary>
    public interface IContainerController
    {
        /// <summary>
        /// Program calls this once, after setting Controller and before Application.Run; an
        /// exception thrown here ends the program with a message.
        /// </summary>
        void InitializeView();

        void SearchBible(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType);

        List<string> SearchSuggest(IBibleVersion version, IBookType bookType, string textToFind);

        void OpenReadForm();

        void OpenIntroFrom();

        void OpenKamousForm();

        void OpenTSKForm();

        void OpenPromisesForm();

        void OpenStudyForm();

        void OpenUpdatesForm();
    }
}
