/*
 * Drives an introductions view. It reacts to the view's load and selection events by filling
 * language and author lists from an introductions data source, and lets the view ask for the
 * matching introduction XML. Both data sources are created only when the view raises ViewLoaded,
 * so the public lookups need the view to have loaded first. Each handler marks the view Busy while
 * it works. Handlers return early unless the view and its testament/book selector are both Ready,
 * so events raised by the controller's own updates are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using LORVOTRO.ArabicBible;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;


namespace LORVOTRO.ArabicBible.Patterns
{
    public class IntroductionsController : IIntroductionsController
    {
        protected IBibleDataSource _bibleDataSource;
        protected IIntroductionsDataSource _introDataSource;

        protected IIntroductionsView _view;


        /// <summary>
        /// Only subscribes to ViewLoaded here; the other view events are wired in OnViewLoaded,
        /// once the data sources exist.
        /// </summary>
        public IntroductionsController(IIntroductionsView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
        }


        public XPathNavigator GetIntroduction()
        {
            XPathNavigator n = _introDataSource.GetIntroduction(_view.TBVSelecter.SelectedBookId).CreateNavigator();
            XPathExpression expr = XPathExpression.Compile(
                "//introduction[@authorId=" + _view.SelectedAuthor.Id.ToString() +
                " and @languageId=" + _view.SelectedLanguage.Id.ToString() + "]");
            return n.SelectSingleNode(expr);
        }


        public IAuthor GetAuthor(int authorId)
        {
            return _bibleDataSource.GetAuthor(authorId);
        }


        public IPublisher GetPublisher(int publisherId)
        {
            return _bibleDataSource.GetPublisher(publisherId);
        }


        /// <summary>
        /// When the book has no introduction languages (null or empty), the view's list and
        /// selection are left unchanged. Otherwise the first language is selected.
        /// </summary>
        protected void ProcessLanguages()
        {
            List<ILanguage> languages = _introDataSource.GetInroLanguages(_view.TBVSelecter.SelectedBookId);

            if ((languages != null) && (languages.Count > 0))
            {
                _view.DisplayLanguages(languages);
                _view.SelectedLanguage = languages[0];
                _view.SetLanguageSpecificItems();
            }
        }


        /// <summary>
        /// Uses the language selected by ProcessLanguages, so it must run after it. The first
        /// author is selected, and an empty result leaves the view untouched.
        /// </summary>
        protected void ProcessAuthors()
        {
            List<IAuthor> authors = _introDataSource.GetIntroAuthors(_view.TBVSelecter.SelectedBook, _view.SelectedLanguage);

            if ((authors != null) && (authors.Count > 0))
            {
                _view.DisplayAuthors(authors);
                _view.SelectedAuthor = authors[0];
            }
        }


        /// <summary>
        /// Order matters. The data sources must exist before the selector is bound, and the Busy
        /// status keeps the change handlers from reacting to the selections made during setup.
        /// </summary>
        protected void OnViewLoaded(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            LORVOTROObjectFactory objFactory;
            if (_view.ObjectFactoryInfo != null)
            {
                objFactory = new LORVOTROObjectFactory(_view.ObjectFactoryInfo);
            }
            else
            {
                objFactory = new LORVOTROObjectFactory();
            }
            _bibleDataSource = objFactory.GetBibleDataSource();
            _introDataSource = objFactory.GetIntroductionsDataSource();
            _introDataSource.BibleDataSource = _bibleDataSource;

            InitTBVSelecter();

            _view.LanguageChanged += new EventHandler(OnLanguageChanged);
            _view.AuthorChanged += new EventHandler(OnAuthorChanged);

            InitializeView();

            // Cleared so that later InitializeView calls, made on book or testament changes, do
            // not apply the start-up language again.
            _view.InitialArguments = null;
            _view.Status = ViewStatus.Ready;
        }


        private void InitTBVSelecter()
        {
            _view.TBVSelecter.TestamentChanged += new EventHandler(OnTestamentChanged);
            _view.TBVSelecter.BookChanged += new EventHandler(OnBookChanged);

            _view.TBVSelecter.BibleDataSource = _bibleDataSource;
            _view.TBVSelecter.IntroductionDataSource = _introDataSource;
            _view.TBVSelecter.DataBind();

            // Initial arguments override the selector's default testament and book. They are
            // applied after DataBind so the lists they select from are filled.
            if (_view.InitialArguments != null)
            {
                _view.TBVSelecter.SelectedTestamentId = _view.InitialArguments.TestamentId;
                _view.TBVSelecter.SelectedBookId = _view.InitialArguments.BookId;
            }
        }


        /// <summary>
        /// Runs languages, then authors, then the introduction display, because each step reads the
        /// selection made by the one before it.
        /// </summary>
        protected void InitializeView()
        {
            _view.Status = ViewStatus.Busy;

            ProcessLanguages();

            if (_view.InitialArguments != null)
            {
                _view.SelectedLanguage = _view.InitialArguments.Language;
                // The change handler skips while Busy, so the language's own items are set here.
                _view.SetLanguageSpecificItems();
            }

            ProcessAuthors();
            _view.DisplayIntro();

            _view.Status = ViewStatus.Ready;
        }


        protected void OnTestamentChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            InitializeView();
        }


        protected void OnBookChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            InitializeView();
        }


        protected void OnLanguageChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            _view.Status = ViewStatus.Busy;

            _view.SetLanguageSpecificItems();
            ProcessAuthors();
            _view.DisplayIntro();

            _view.Status = ViewStatus.Ready;
        }


        protected void OnAuthorChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            _view.Status = ViewStatus.Busy;

            _view.DisplayIntro();

            _view.Status = ViewStatus.Ready;
        }


        /// <summary>
        /// Combines the view's and the selector's status. Ready needs both to be Ready, and Busy on
        /// either side wins over DoNotBubble. For example, a Ready view with a Busy selector gives
        /// Busy.
        /// </summary>
        protected ViewStatus GetViewStatus()
        {
            if ((_view.Status == ViewStatus.Ready) && (_view.TBVSelecter.Status == ViewStatus.Ready))
                return ViewStatus.Ready;

            if ((_view.Status == ViewStatus.Busy) || (_view.TBVSelecter.Status == ViewStatus.Busy))
                return ViewStatus.Busy;

            if ((_view.Status == ViewStatus.DoNotBubble) || (_view.TBVSelecter.Status == ViewStatus.DoNotBubble))
                return ViewStatus.DoNotBubble;

            return _view.Status;
        }
    }
}
