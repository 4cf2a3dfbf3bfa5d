/*
 * Base controller for a testament, book, version and chapter selector control. Subclasses supply
 * DataBind; the shared code fills the view with displayable versions and the books of the selected
 * testament, and provides handlers for selector events. Each handler returns at once while the
 * view is Busy and sets Busy during its own work, so its own view updates cannot re-enter the
 * handlers. Rejecting a version change leaves the status DoNotBubble instead of Ready, and
 * MessageAlert carries the rejection text to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common;

namespace LORVOTRO.ArabicBible.Patterns
{
    public abstract class TBVSelecterController : ITBVSelecterController
    {
        #region Data Members
        //defaults
        protected int _defaultTestamentId = 2;
        /// <summary>
        /// Checked by InitializeView only when the view allows several versions; otherwise version
        /// id 1 alone is checked.
        /// </summary>
        protected List<int> _defaultVersionIds = new List<int>() { 1, 3 };
        //data members
        protected IBibleDataSource _bibleDataSource;
        protected IIntroductionsDataSource _introDataSource;
        protected ITBVSelecterUserControlView _view;
        #endregion

        #region ITBVSelecterController Implementation

        public abstract void DataBind(ITBVDataSources dataSources);
        public abstract void DataBind(ITBVDataSources dataSources, int defaultTestamentId, List<int> defaultVersionIds);
        #endregion

        /// <summary>
        /// Order matters: the testament is set before ShowBooks reads it through GetBooks.
        /// </summary>
        protected void InitializeView()
        {
            _view.Status = ViewStatus.Busy;
            _view.SelectedTestamentId = _defaultTestamentId;
            _view.ShowVersions(GetDisplayableVersions());
            if (_view.MultipleVersionsCheckedEnabled)
            {
                foreach (int id in _defaultVersionIds)
                {
                    _view.CheckVersion(id);
                }
            }
            else
            {
                _view.CheckVersion(1);
            }
            ShowBooks();
            _view.Status = ViewStatus.Ready;
        }

        protected void ShowBooks()
        {
            // Selects the first book and shows its chapter count; a null or empty book list leaves
            // the current books and chapters as they are.
            List<IBook> books = GetBooks();
            if (books != null && books.Count > 0)
            {
                _view.ShowBooks(books);
                _view.SelectedBookId = books[0].Id;
                _view.ShowChapters(_view.SelectedBook.ChapterCount);
            }
        }

        protected void OnTestamentChanged(object sender, EventArgs e)
        {
            // Ignores events raised while the view is Busy, including those caused by this
            // controller's own updates.
            if (_view.Status == ViewStatus.Busy) { return; }
            _view.Status = ViewStatus.Busy;
            // Resets to chapter 1 before reloading the books, since ShowBooks selects the first
            // book of the new testament.
            _view.SelectChapter(1);
            ShowBooks();
            _view.Status = ViewStatus.Ready;
        }

        protected void OnBookChanged(object sender, EventArgs e)
        {
            if (_view.Status == ViewStatus.Busy) { return; }
            _view.Status = ViewStatus.Busy;
            // A new book starts at chapter 1 with its own chapter count.
            _view.SelectChapter(1);
            _view.ShowChapters(_view.SelectedBook.ChapterCount);
            _view.Status = ViewStatus.Ready;
        }

        protected void OnVersionChanged(object sender, EventArgs e)
        {
            if (_view.Status == ViewStatus.Busy) { return; }
            _view.Status = ViewStatus.Busy;
            // The event carries the index of the clicked version at position 0.
            int currentIndex = ((e as CustomEventArguments<string, int>))[0];
            _view.SelectVersionIndex(-1);
            // If the click unchecked the last version, it is checked again and the user is
            // alerted. The status is left at DoNotBubble, so StudyController.GetViewStatus ignores
            // this change, while the Busy checks here still let the next event through.
            if (_view.SelectedVersions.Count == 0)
            {
                _view.CheckVersionIndex(currentIndex);
                AlertSubsriber("Sorry. At least one version has to be checked.");
                _view.Status = ViewStatus.DoNotBubble;
            }
            else
            {
                // In single-version mode the clicked index is checked. The layout then follows the
                // language direction of the first selected version.
                ProcessMultipleVersionsChecked(currentIndex);
                _view.SetLanguageSpecificItems(GetLanguageDirection());
                _view.ShowChapters(_view.SelectedBook.ChapterCount);
                _view.Status = ViewStatus.Ready;
            }
        }

        protected void ProcessMultipleVersionsChecked(int index)
        {
            if (!_view.MultipleVersionsCheckedEnabled)
            {
                _view.CheckVersionIndex(index);
            }        
        }

        protected void OnChapterClicked(object sender, EventArgs e)
        {
            if (_view.Status == ViewStatus.Busy) { return; }
            _view.Status = ViewStatus.Busy;
            // The chapter number arrives at position 0 of the event arguments.
            int chapter = ((e as CustomEventArguments<string, int>))[0];
            _view.SelectChapter(chapter);
            _view.Status = ViewStatus.Ready;
        }

        protected ILanguageDirection GetLanguageDirection()
        {
            // Returns null when no version is selected; OnVersionChanged calls this only after
            // making sure one is.
            if (_view.SelectedVersions.Count > 0)
            {
                return _view.SelectedVersions[0].Language.Direction;
            }
            return null;
        }

        protected List<IBibleVersion> GetDisplayableVersions()
        {
            List<IBibleVersion> displayableVersions = new List<IBibleVersion>();
            // to exclude the ones that are invisible.
            foreach (IBibleVersion version in _bibleDataSource.BibleVersionCollection)
            {
                // Skips versions marked not displayable and versions with a null or empty book
                // collection.
                if (version.Displayable && HasBooks(version))
                {
                    displayableVersions.Add(version);
                }
            }

            // Sorts by LanguageId; OrderBy is stable, so versions with the same language keep the
            // data source's order.
            var result = displayableVersions.OrderBy((v) => v.LanguageId).ToList<IBibleVersion>();
            return result;
        }

        private bool HasBooks(IBibleVersion version)
        {
            return version.BookCollection != null && version.BookCollection.Count > 0;
        }

        #region Event
        public event LORVOTRO.ArabicBible.Delegates.AlertSubscriber MessageAlert;
        /// <summary>
        /// Raises MessageAlert only when someone has subscribed.
        /// </summary>
        protected void AlertSubsriber(string message) { if (MessageAlert != null) { MessageAlert(message); } }
        #endregion
        /// <summary>
        /// Default source of books: version id 1 in the selected testament; subclasses may override
        /// it.
        /// </summary>
        protected virtual List<IBook> GetBooks() { return _bibleDataSource.GetBooks(1, _view.SelectedTestamentId); }
    }
}
