/*
 * Shows the references from the TSK data source next to the chapter picked in a testament, book,
 * version and chapter selector, and turns verse-range strings into verse lists. With the view
 * constructor, ViewLoaded creates the Bible and TSK data sources and the configuration adapter
 * from the object factory. It then binds the selector, applies any initial arguments and builds
 * the view once. Every later selector change, whether version, testament, book or chapter,
 * rebuilds the view in full through InitializeView.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class TSKController : ITSKController
    {
        protected ITSKView _view;
        protected IBibleDataSource _bibleDataSource;
        protected IConfigurationAdapter _configAdapter;
        protected ITSKDataSource _tskDataSource;

        #region Constructors
        /// <summary>
        /// No view events are wired here; GetVerses still needs _bibleDataSource, which only
        /// OnViewLoaded assigns.
        /// </summary>
        public TSKController(IConfigurationAdapter configAdapter)
        {
            _configAdapter = configAdapter;
        }

        public TSKController(ITSKView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
        }
        #endregion

        #region ITSKController implementation

        /// <summary>
        /// Verse range formats:  "1", "1,3,5", "1-9,12-25,65"
        /// </summary>
        public List<IVerse> GetVerses(int versionId, int bookId, int chapter, string verseRange)
        {
            List<IVerse> verses = new List<IVerse>();
            // Each comma-separated part is either one verse or an inclusive start-end range.
            // "1-3,7" yields verses 1, 2, 3 and 7 in that order, and "5-3" yields none. Duplicates
            // such as "1,1" are added twice. A non-numeric part, including an empty one from "1,",
            // makes int.Parse throw.
            string[] ranges = verseRange.Split(',');
            for (int rangeCounter = 0; rangeCounter < ranges.Length; rangeCounter++)
            {
                string[] temp = ranges[rangeCounter].Split('-');
                if (temp.Length > 1)
                {
                    // Only the first two pieces are used, so anything after a second dash is
                    // ignored.
                    int startVerse = int.Parse(temp[0]);
                    int endVerse = int.Parse(temp[1]);
                    for (int verseCounter = startVerse; verseCounter <= endVerse; verseCounter++)
                    {
                        AddVerse(versionId, bookId, chapter, verseCounter, verses);
                    }
                }
                else //assuming only one verse number is available for this range.
                {
                    AddVerse(versionId, bookId, chapter, int.Parse(ranges[rangeCounter]), verses);
                }
            }

            return verses;
        }

        private void AddVerse(int versionId, int bookId, int chapter, int verse,  List<IVerse> verseList)
        {
            // Walks from version to book to chapter to verse; a verse returned as null is skipped
            // rather than added.
            IVerse foundVerse = _bibleDataSource.GetVersion(versionId).GetBook(bookId).GetChapter(chapter).GetVerse(verse);
            if (foundVerse != null)
            {
                verseList.Add(foundVerse);
            }
        }

        #endregion
        #region Event Implementation

        protected void OnViewLoaded(object sender, EventArgs e)
        {
            // Busy covers setup; Ready is set again after InitializeView, which also sets it
            // itself.
            _view.Status = ViewStatus.Busy;
            LORVOTROObjectFactory objectFactory = _view.ObjectFactoryInfo != null ? new LORVOTROObjectFactory(_view.ObjectFactoryInfo) : new LORVOTROObjectFactory();
            _bibleDataSource = objectFactory.GetBibleDataSource();
            _tskDataSource = objectFactory.GetTSKDataSource();
            _configAdapter = objectFactory.GetConfigurationAdapter();
            InitTBVSelecter();
            InitializeView();
            _view.Status = ViewStatus.Ready;
        }

        private void InitTBVSelecter()
        {
            _view.TBVSelecter.BibleDataSource = _bibleDataSource;
            _view.TBVSelecter.DataBind();
            // Initial arguments are applied before the handlers are attached, so they do not
            // trigger InitializeView; OnViewLoaded runs it once afterwards.
            if (_view.InitialArguments != null)
            {
                _view.TBVSelecter.CheckVersion(_view.InitialArguments.VersionId);
                _view.TBVSelecter.SelectedTestamentId = _view.InitialArguments.TestamentId;
                _view.TBVSelecter.SelectedBookId = _view.InitialArguments.BookId;
                _view.TBVSelecter.SelectChapter(_view.InitialArguments.ChapterNumber);
            }

            _view.TBVSelecter.VersionChanged += new EventHandler(OnVersionChanged);
            _view.TBVSelecter.TestamentChanged += new EventHandler(OnTestamentChanged);
            _view.TBVSelecter.BookChanged += new EventHandler(OnBookChanged);
            _view.TBVSelecter.ChapterChanged += new EventHandler(OnChapterChanged);
        }
        #endregion

        protected void InitializeView()
        {
            _view.Status = ViewStatus.Busy;
            _view.ShowTitle();
            // Takes the chapter text from the first selected version. References are looked up by
            // book id and chapter only, so they stay the same across versions.
            IChapter chapter = _view.TBVSelecter.SelectedVersions[0].GetBook(_view.TBVSelecter.SelectedBookId).GetChapter(_view.TBVSelecter.SelectedChapter);
            List<ITSKReference> tskReferences = _tskDataSource.GetTSK(_view.TBVSelecter.SelectedBookId, _view.TBVSelecter.SelectedChapter);
            _view.ShowReferences(chapter, tskReferences);
            _view.Status = ViewStatus.Ready;
        }

        #region TBVSelecter Events

        /// <summary>
        /// All four selector events rebuild the whole view; no change is handled incrementally.
        /// </summary>
        protected void OnVersionChanged(object sender, EventArgs e)
        {
            InitializeView();
        }

        protected void OnTestamentChanged(object sender, EventArgs e)
        {
            InitializeView();
        }

        protected void OnBookChanged(object sender, EventArgs e)
        {
            InitializeView();
        }

        protected void OnChapterChanged(object sender, EventArgs e)
        {
            InitializeView();
        }
        #endregion
    }
}
