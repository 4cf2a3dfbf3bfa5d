/*
 * Drives the Bible reading view. Once the view has loaded, it builds every data source from the
 * object factory and binds the testament/book/version/chapter selector. It then loads, into
 * _chapterList, the current chapter of each selected version. GoToChapter rebuilds that list and
 * attaches dictionary items and commentaries to it, then refreshes the commentary authors, the
 * chapter arrows and the narration display. Most public helpers read that shared list or the
 * selector's current state. Change handlers go through GetViewStatus, so selections made while the
 * controller is Busy do not start a reload.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using CYRITRA.Common.Interfaces;

using LORVOTRO.ArabicBible;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;


namespace LORVOTRO.ArabicBible.Patterns
{
    public class ReadController : IReadController
    {
        #region Members
        protected IReadView _view;
        protected IBibleDataSource _bibleDataSource;

        protected IConfigurationAdapter _configAdapter;

        protected IDictionaryDataSource _bibleDictionary;

        protected IBibleAudio _bibleAudio;
        
        protected ICommentariesDataSource _commentariesDataSource;
        protected IIntroductionsDataSource _introDataSource;
        
        /// <summary>
        /// One entry per selected version for the current book and chapter, in selection order. An
        /// entry can be null, and every reader skips null entries.
        /// </summary>
        protected List<IChapter> _chapterList;
        protected IStudyController _studyController;
        #endregion

        #region Events
        public event Delegates.AlertSubscriber MessageAlert;
        #endregion

        #region Constructor
        public ReadController(IReadView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Get MaxVerseCount from all books and testaments
        /// </summary>
        /// <returns>MaxVerseCount</returns>
        public int GetMaxVerseCount()
        {
            int maxVerseCount = 0;

            foreach (IChapter iChapter in _chapterList)
            {
                if ((iChapter != null) && (iChapter.VerseCollection.Count > maxVerseCount))
                {
                    maxVerseCount = iChapter.VerseCollection.Count;
                }
            }

            return maxVerseCount;
        }


        /// <summary>
        /// Given the autor ID of a commentary return the details.
        /// </summary>
        /// <param name="authorId"></param>
        /// <returns></returns>
        public XPathNavigator GetCommentaryDetails(int authorId)
        {
            foreach (IChapter iChapter in _chapterList)
            {
                if (iChapter != null)
                {
                    if (iChapter.CommentaryCollection != null)
                    {
                        foreach (ICommentary commentary in iChapter.CommentaryCollection)
                        {
                            if (commentary.AuthorId == authorId)
                            {
                                return commentary.CommentaryDetails;
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Given a verse and a commentary resturn the start and end verses of the commentary
        /// that caontains this verse.
        /// </summary>
        /// <param name="verse"></param>
        /// <param name="commentary"></param>
        /// <param name="startVerse"></param>
        /// <param name="endVerse"></param>
        public void GetCommentaryVerseRange(IVerse verse, ICommentary commentary, out int startVerse, out int endVerse)
        {
            startVerse = 0;
            endVerse = 0;

            XPathExpression expr;
            expr = XPathExpression.Compile(".//comments/comment/verses/verse[@number=" + verse.Number.ToString() + "]/..");
            XPathNavigator verses = commentary.CommentaryDetails.SelectSingleNode(expr);
            if (verses != null)
            {
                int.TryParse(verses.SelectSingleNode(XPathExpression.Compile("verse[1]/@number")).Value, out startVerse);
                int.TryParse(verses.SelectSingleNode(XPathExpression.Compile("verse[last()]/@number")).Value, out endVerse);
                if (startVerse != verse.Number)
                {
                    startVerse = 0;
                    endVerse = 0;
                }
            }
        }


        /// <summary>
        /// Filter out all chapter commentaries ensuring that all selected commentary authors are reprtesented and that all commentries have a summary 
        /// </summary>
        /// <returns></returns>
        public List<ICommentary> GetCommentariesWithSummary()
        {
            List<ICommentary> commentariesWithSummary = new List<ICommentary>();
            if (_view.SelectedCommentaryAuthors != null && _view.SelectedCommentaryAuthors.Count > 0)
            {
                foreach (ICommentary commentary in _commentariesDataSource.GetCommentaries(_view.TBVSelecter.SelectedBookId, _view.TBVSelecter.SelectedChapter))
                {
                    if (IsAuthorInList<List<IAuthor>>(GetAuthor(commentary.AuthorId), _view.SelectedCommentaryAuthors) && commentary.HasSummary())
                    {
                        commentariesWithSummary.Add(commentary);
                    }
                }
            }
            return commentariesWithSummary;
        }


        /// <summary>
        /// Given group / section / key return the value from reader.config
        /// </summary>
        /// <param name="group"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetConfigEntry(string group, string section, string key)
        {
            if (_configAdapter == null)
            {
                return string.Empty;
            }
            return _configAdapter.GetConfigEntry(group, section, key);
        }


        /// <summary>
        /// Given Language name, and chapter name return the location which may be an MP3 or WMA location
        /// </summary>
        /// <param name="language"></param>
        /// <param name="bookId"></param>
        /// <param name="chapter"></param>
        /// <returns></returns>
        public string GetAudioFile(string language, int bookId, int chapter)
        {
            if (_bibleAudio == null)
            {
                return String.Empty;
            }

            string audioLocation = string.Empty;
            
            IChapterAudio chapterAudio = _bibleAudio.GetAudio(language, bookId, chapter);

            if (chapterAudio != null)
            {
                if (!String.IsNullOrEmpty(chapterAudio.WmaFile))
                {
                    audioLocation = chapterAudio.WmaFile;
                }

                if (!String.IsNullOrEmpty(chapterAudio.Mp3File))
                {
                    audioLocation = chapterAudio.Mp3File;
                }
            }

            return audioLocation;
        }


        /// <summary>
        /// Given the chapter specified each bible version likely will have an audio file.  
        /// Return the list of all files found.
        /// </summary>
        /// <returns>Returns list of chapter audio for each version attached to this view</returns>
        public List<IChapterAudio> GetChapterAudio()
        {
            List<IChapterAudio> chapterAudioList = null;
            if (_bibleAudio != null)
            {
                chapterAudioList = new List<IChapterAudio>();
                foreach (IBibleVersion iBibleVersion in _view.TBVSelecter.SelectedVersions)
                {
                    IChapterAudio chapterAudio = _bibleAudio.GetAudio(iBibleVersion.Language.Name, _view.TBVSelecter.SelectedBookId, _view.TBVSelecter.SelectedChapter);
                    if (chapterAudio != null && (!String.IsNullOrEmpty(chapterAudio.WmaFile) || !String.IsNullOrEmpty(chapterAudio.Mp3File)))
                    {
                        chapterAudioList.Add(chapterAudio);
                    }
                }
            }
            return chapterAudioList;
        }


        /// <summary>
        /// Given a language id and a book Id check to see if there is an intro available.
        /// </summary>
        /// <param name="bookId"></param>
        /// <returns></returns>
        public bool BookHasIntro(int bookId)
        {
            // More than one version could have an intro, if we find one stop and return true.
            if (_introDataSource != null)
            {
                foreach (IBibleVersion iBibleVersion in _view.TBVSelecter.SelectedVersions)
                {
                    if (_introDataSource.BookHasIntro(iBibleVersion.LanguageId, bookId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        public IAuthor GetAuthor(int authorId)
        {
            return _bibleDataSource.GetAuthor(authorId);
        }


        /// <summary>
        /// Return an IPublisher object given the publisher ID
        /// </summary>
        /// <param name="publisherId"></param>
        /// <returns></returns>
        public IPublisher GetPublisher(int publisherId)
        {
            return _bibleDataSource.GetPublisher(publisherId);
        }
        #endregion

        #region Event handling
        #region View events
        /// <summary>
        /// Events are attached before the selector is bound. The Busy status set here makes the
        /// handlers skip anything the binding and the initial selections raise. InitMemberObjects
        /// must come before InitTBVVariables, because the selector needs its data source and lists
        /// first.
        /// </summary>
        protected virtual void OnViewLoaded(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            AttachEvents();

            InitMemberObjects();
            InitTBVVariables();

            _view.ShowStudyNotes(_studyController.GetStudyFile(_view.TBVSelecter.SelectedBook.DisplayName, _view.TBVSelecter.SelectedChapter));

            InitializeRead();

            _view.Status = ViewStatus.Ready;
        }


        protected void AttachEvents()
        {
            _view.TBVSelecter.TestamentChanged += new EventHandler(OnTestamentChanged);
            _view.TBVSelecter.BookChanged += new EventHandler(OnBookChanged);
            _view.TBVSelecter.VersionChanged += new EventHandler(OnVersionChanged);
            _view.TBVSelecter.ChapterChanged += new EventHandler(OnChapterLinkClicked);
            _view.LeftNavigation += new EventHandler(OnLeftNavigation);
            _view.RightNavigation += new EventHandler(OnRightNavigation);
        }


        protected void InitMemberObjects()
        {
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
            _configAdapter = objFactory.GetConfigurationAdapter();
            _bibleDictionary = objFactory.GetBibleDictionary();
            _bibleAudio = objFactory.GetBibleAudio();
            _commentariesDataSource = objFactory.GetCommentariesDataSource();
            _introDataSource = objFactory.GetIntroductionsDataSource();

            _studyController = new StudyController(_configAdapter);

            // The selector gets the data source before DataBind, which reads from it.
            _view.TBVSelecter.BibleDataSource = _bibleDataSource;

            if (_view.ShowArabicOnly == true)
            {
                // Allow to show only Arabic Bible in Read view
                // because commentary aren't synchronized for all the versions
                _view.TBVSelecter.DataBind(2, new List<int>() { 1 });
            }
            else
            {
                _view.TBVSelecter.DataBind();
            }
        }


        private void InitTBVVariables()
        {
            // The checked versions are cleared first, so only the start-up version ids remain
            // checked. The text direction is then taken from the first selected version, which
            // needs at least one id to match a version.
            if (_view.InitialArguments != null)
            {
                // Version ids to check:
                _view.TBVSelecter.ClearCheckedVersions();
                foreach (int id in _view.InitialArguments.VersionIds)
                {
                    _view.TBVSelecter.CheckVersion(id);
                }
                // Set languages direction from the first language, assumption is all selected will have same dir:
                _view.TBVSelecter.SetLanguageSpecificItems(_view.TBVSelecter.SelectedVersions[0].Language.Direction);
                
                // Testament and Book and chapter Ids:
                _view.TBVSelecter.SelectedTestamentId = _view.InitialArguments.TestamentId;
                _view.TBVSelecter.SelectedBookId = _view.InitialArguments.BookId;
                _view.TBVSelecter.SelectChapter(_view.InitialArguments.ChapterNumber);
            }
        }


        /// <summary>
        /// With no version selected, nothing is loaded and the view keeps its current content.
        /// </summary>
        protected void InitializeRead()
        {
            if (AtLeastOneVersionSelected())
            {
                _view.SetLanguageSpecificItems();
                GoToChapter();
            }
        }


        protected virtual void OnTestamentChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            // A new testament or book always opens at chapter 1, before the study notes and the
            // chapter are loaded.
            _view.TBVSelecter.SelectChapter(1);
            ProcessTestamentBookChapterChange();
        }


        protected virtual void OnBookChanged(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            _view.TBVSelecter.SelectChapter(1);
            ProcessTestamentBookChapterChange();
        }


        protected virtual void OnVersionChanged(object sender, EventArgs e)
        {
            // A DoNotBubble status swallows this version change and resets the view to Ready, so
            // only the next change triggers a reload.
            if (GetViewStatus() == ViewStatus.DoNotBubble)
            {
                _view.Status = ViewStatus.Ready;
                return;
            }
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            InitializeRead();
        }


        protected virtual void OnChapterLinkClicked(object sender, EventArgs e)
        {
            if (GetViewStatus() != ViewStatus.Ready)
                return;

            // The current chapter's notes are saved before ProcessTestamentBookChapterChange loads
            // the notes of the newly selected chapter.
            _view.SaveStudyNotes();
            ProcessTestamentBookChapterChange();
        }


        private void ProcessTestamentBookChapterChange()
        {
            _view.ShowStudyNotes(_studyController.GetStudyFile(_view.TBVSelecter.SelectedBook.DisplayName, _view.TBVSelecter.SelectedChapter));

            GoToChapter();
        }


        /// <summary>
        /// SetChapterList must run first because every later step reads _chapterList.
        /// PopulateCommentaries must also precede ShowCommentarieAuthors, which reads the
        /// commentary collections it fills.
        /// </summary>
        protected void GoToChapter()
        {
            _view.Status = ViewStatus.Busy;

            SetChapterList();
            PopulateDictionary();
            PopulateCommentaries();
            ShowCommentarieAuthors();
            ProcessNavigation();
            
            _view.ShowNarrations(_chapterList);

            _view.Status = ViewStatus.Ready;
        }


        protected void SetChapterList()
        {
            _chapterList = new List<IChapter>();
            foreach (IBibleVersion version in _view.TBVSelecter.SelectedVersions)
            {
                _chapterList.Add(version.GetBook(_view.TBVSelecter.SelectedBookId).GetChapter(_view.TBVSelecter.SelectedChapter));
            }
        }


        // Dictionary items are stored seperatly, check if there is a dictioanry and retrieve
        protected void PopulateDictionary()
        {
            foreach (IChapter chapter in _chapterList)
            {
                if (chapter != null && _bibleDictionary.ChapterHasDictionary(chapter.Book.Version.Id, chapter.Book.Id, chapter.Number) )
                {
                    foreach (IVerse verse in chapter.VerseCollection)
                    {
                        // Verses that already have dictionary items keep them, so returning to a
                        // chapter does not fetch its items again.
                        if (verse.DictionaryItems == null)
                        {
                            verse.DictionaryItems = _bibleDictionary.GetVerseDictionay(chapter.Book.Version.Id, chapter.Book.Id, chapter.Number, verse.Number);
                        }
                    }
                }
            }
        }


        protected void PopulateCommentaries()
        {
            foreach (IChapter chapter in _chapterList)
            {
                if (chapter != null)
                {
                    chapter.CommentaryCollection = _commentariesDataSource.GetCommentaries(
                        chapter.Book.Version.Language.Id, chapter.Book.Id, chapter.Number);
                }
            }
        }


        /// <summary>
        /// The previous author lists are read before DisplayCommentaryAuthors replaces them. When
        /// commentary links are hidden and nothing was selected, null is passed as the selection.
        /// </summary>
        protected void ShowCommentarieAuthors()
        {
            List<IAuthor> previouslySelectedAuthors = _view.SelectedCommentaryAuthors;
            List<IAuthor> previousAuthors = _view.AllCommentaryAuthors;
            List<IAuthor> currentAuthors = GetCommentaryAuthors();
            List<IAuthor> authorsToShowAsSelected = null;
            if (_view.HideCommentaryLinks == false || ((previouslySelectedAuthors != null) && (previouslySelectedAuthors.Count > 0)))
            {
                authorsToShowAsSelected = GetAuthorsToSelect(currentAuthors, previousAuthors, previouslySelectedAuthors);
            }

            _view.DisplayCommentaryAuthors(currentAuthors, authorsToShowAsSelected);
        }


        /// <summary>
        /// An author is selected if it was selected before or, when links are shown, if it is new
        /// to the list. For example, with previous {A, B}, selected {A} and current {A, C}, shown
        /// links give {A, C} and hidden links give {A}. No current authors gives null.
        /// </summary>
        protected List<IAuthor> GetAuthorsToSelect(List<IAuthor> currentAuthors, List<IAuthor> previousAuthors, List<IAuthor> previouslySelectedAuthors)
        {
            List<IAuthor> authorsToSelect = null;
            if (currentAuthors != null && currentAuthors.Count > 0)
            {
                authorsToSelect = new List<IAuthor>();
                foreach (IAuthor author in currentAuthors)
                {
                    if ((_view.HideCommentaryLinks == false && IsAuthorInList<List<IAuthor>>(author, previousAuthors) == false) ||
                        (IsAuthorInList<List<IAuthor>>(author, previouslySelectedAuthors)))
                    {
                        authorsToSelect.Add(author);
                    }
                }
            }
            return authorsToSelect;
        }


        /// <summary>
        /// Adds one entry per commentary without removing duplicates, so an author with
        /// commentaries in several versions appears more than once.
        /// </summary>
        protected List<IAuthor> GetCommentaryAuthors()
        {
            List<IAuthor> authors = new List<IAuthor>();
            foreach (IChapter chapter in _chapterList)
            {
                if (chapter != null)
                {
                    if (chapter.CommentaryCollection != null)
                    {
                        foreach (ICommentary commentary in chapter.CommentaryCollection)
                        {
                            authors.Add(GetAuthor(commentary.AuthorId));
                        }
                    }
                }
            }
            return authors;
        }


        /// <summary>
        /// Compares authors by Id only. A null list gives false.
        /// </summary>
        private bool IsAuthorInList<T>(IAuthor author, T authorsList) where T : System.Collections.IEnumerable
        {
            if (authorsList != null)
            {
                foreach (IAuthor item in authorsList)
                {
                    if (author.Id == item.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// For example, chapter 1 of 5 enables only the next-chapter arrow, and chapter 5 of 5
        /// enables only the previous-chapter arrow.
        /// </summary>
        protected void ProcessNavigation()
        {
            // Disable both navigations by default
            _view.EnableLeftChapterNavigation(false);
            _view.EnableRightChapterNavigation(false);
            
            // Check first chapter
            if (_view.TBVSelecter.SelectedChapter > 1)
            {
                EnablePrevChapterNav();
            }

            // Check last chapter
            if (_view.TBVSelecter.SelectedChapter < _view.TBVSelecter.SelectedBook.ChapterCount)
            {
                EnableNextChapterNav();
            }
        }


        /// <summary>
        /// In right-to-left text the next chapter is on the left, so the arrows are swapped.
        /// </summary>
        protected void EnableNextChapterNav()
        {
            if (_view.LanguageDirection.RightToLeft)
            {
                _view.EnableLeftChapterNavigation(true);
            }
            else
            {
                _view.EnableRightChapterNavigation(true);
            }
        }


        protected void EnablePrevChapterNav()
        {
            if (_view.LanguageDirection.RightToLeft)
            {
                _view.EnableRightChapterNavigation(true);
            }
            else
            {
                _view.EnableLeftChapterNavigation(true);
            }
        }


        // Navigation is relative to the language direction
        protected void OnRightNavigation(object sender, EventArgs e)
        {
            // The right arrow means the previous chapter in right-to-left text and the next
            // chapter otherwise. For example, at chapter 4, right-to-left goes to 3.
            int chapter = 0;
            
            if (_view.LanguageDirection.RightToLeft)
            {
                chapter = _view.TBVSelecter.SelectedChapter - 1;
            }
            else
            {
                chapter = _view.TBVSelecter.SelectedChapter + 1;
            }
            SelectChapter(chapter);
        }


        // Navigation is relative to the language direction
        protected void OnLeftNavigation(object sender, EventArgs e)
        {
            int chapter = 0;

            if (_view.LanguageDirection.RightToLeft)
            {
                chapter = _view.TBVSelecter.SelectedChapter + 1;
            }
            else
            {
                chapter = _view.TBVSelecter.SelectedChapter - 1;
            }
            SelectChapter(chapter);
        }


        protected void SelectChapter(int chapter)
        {
            // Changes the selector's chapter and reloads the chapter directly, without checking
            // the view status.
            _view.TBVSelecter.SelectChapter(chapter);
            GoToChapter();
        }
        #endregion

        #region Utility
        protected bool AtLeastOneVersionSelected()
        {
            return (_view.TBVSelecter.SelectedVersions.Count > 0) ? true : false;
        }


        protected List<IBibleVersion> GetDisplayableVersions()
        {
            List<IBibleVersion> versions = new List<IBibleVersion>();

            foreach (IBibleVersion version in _bibleDataSource.BibleVersionCollection)
            {
                if (version.Displayable)
                {
                    versions.Add(version);
                }
            }
            return versions;
        }


        /// <summary>
        /// Raises MessageAlert only when it has subscribers.
        /// </summary>
        protected void NotifyClient(string message)
        {
            if (MessageAlert != null)
            {
                MessageAlert(message);
            }
        }


        /// <summary>
        /// Same combination as the introductions controller: Ready needs both the view and the
        /// selector to be Ready. Busy on either side wins over DoNotBubble, and any other mix
        /// returns the view's own status.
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

        #endregion
        #endregion
    }
}
