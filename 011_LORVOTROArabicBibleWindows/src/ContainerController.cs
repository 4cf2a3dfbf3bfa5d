/*
 * Runs the main MDI container window of a Windows Forms Bible application. InitializeView shows a
 * splash screen that receives progress text through the Notify event, loads the Bible data source
 * and dictionary, and fills the view's search lists. It then either restores the previous session
 * from layout.xml or opens a single read form. OnViewClosing writes that same file: the container
 * geometry plus one element per child form. LoadFromIniFile reads the file back and dispatches on
 * each element's name to an Init method that parses attributes and opens the form. An optional
 * update check runs on a worker thread and shares a completion flag with a UI timer that shows the
 * result.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Windows.Properties;
using CYRITRA.Common.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Delegates;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// Owns the container view and every child form it opens, and cross-wires study-notes events
    /// between read and study children so that a save in one reaches the others.
    /// </summary>
    public class ContainerController : IContainerController
    {
        /// <summary>
        /// Shared by OnViewClosing, which writes the layout, and LoadFromIniFile, which reads it,
        /// both under AppHelper.GetDefaultPath(); restore only finds what closing wrote while both
        /// use this name.
        /// </summary>
        protected const string _initFileName = "layout.xml";
        /// <summary>
        /// Lower bounds that AdjustContainerPosition applies only to a restored, non-maximized
        /// container; for example a saved width of 600 becomes 911 and a saved left of 10 becomes
        /// 44.
        /// </summary>
        protected const int _containerMinLeft = 44;
        protected const int _containerMinTop = 58;
        protected const int _containerMinWidth = 911;
        protected const int _containerMinHeight = 753;

        #region Properties
        /// <summary>
        /// Supplies ParentContainer, the MDI parent that every form here is opened into, together
        /// with the status display and the update model.
        /// </summary>
        protected IContainerView _view;

        /// <summary>
        /// Created by ShowSplashScreen, subscribed to Notify and disposed by HideSplashScreen, so
        /// it is only meaningful while InitializeView runs.
        /// </summary>
        protected FormSplash _splash;
        /// <summary>
        /// Assigned in InitializeView rather than in the constructor, so GetSearchableVersions,
        /// InitSearchResultForm and GetIntroArguments depend on InitializeView having run first.
        /// </summary>
        protected IBibleDataSource _bibleDataSource;
        protected IBibleSearcher _bibleSearcher;
        protected Thread _checkForUpdatesThread;
        protected System.Windows.Forms.Timer _checkUpdatesAvailableTimer;
        /// <summary>
        /// Set to true by the worker thread in CheckUpdates' finally block and read by timer_Tick
        /// on the UI thread; it is the only completion signal between the two.
        /// </summary>
        protected bool _checkUpdatesCompleted;
        /// <summary>
        /// Counts timer ticks; timer_Tick stops the timer once this passes 360.
        /// </summary>
        protected int _checkUpdatesCompletedAttempts;
        #endregion

        #region Events
        /// <summary>
        /// Carries the progress text sent by NotifySubscriber during startup; ShowSplashScreen
        /// attaches the splash screen's ShowStatus to it.
        /// </summary>
        public event AlertSubscriber Notify;
        #endregion

        #region Constructors
        public ContainerController(IContainerView view)
        {
            _view = view;
            // Saving the layout is tied to the view closing, which produces the file that the next
            // InitializeView restores from.
            _view.ViewClosing += new EventHandler(OnViewClosing);
            _bibleSearcher = ObjectFactory.GetBibleSearcher();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Initializes the view.
        /// </summary>
        public void InitializeView()
        {
            _view.Status = ViewStatus.Busy;
            // The container is shown before the splash because the splash is made an MDI child of
            // it and is centred using its ClientSize.
            _view.ParentContainer.Show();

            ShowSplashScreen();

            // These messages reach the splash only because ShowSplashScreen has already subscribed
            // it to Notify.
            NotifySubscriber("Loading Bible database...");
            _bibleDataSource = ObjectFactory.GetBibleDataSource();
            NotifySubscriber("Loading Bible dictionary...");
            ObjectFactory.GetBibleDictionary(); // Enforce loading dictionary
            // Only versions whose Searchable flag is set are listed; see GetSearchableVersions.
            _view.ShowSearchableVersions(GetSearchableVersions());
            _view.ShowSearchTypes(_bibleDataSource.GetSearchTypes());
            _view.ShowBookTypes(_bibleDataSource.GetBookTypes());

            // Short-circuit: when restoring is disabled, LoadFromIniFile never runs. Otherwise a
            // read form opens only when it returns false, meaning no file, no Container node, no
            // recognised form element, or an exception.
            if (!Settings.Default.RestorePreviousSession || !LoadFromIniFile())
            {
                OpenReadForm();
            }

            // The splash is hidden only after every restored or default form has been opened.
            HideSplashScreen();
            _view.Status = ViewStatus.Idle;
            // The check runs on its own thread and only sets a flag and the model; the timer,
            // which ticks on the UI thread, is what hides the status and shows the result.
            if (Settings.Default.CheckForUpdatesOnStart)
            {
                _view.ShowStatus("Checking for updates...");
                _checkForUpdatesThread = new Thread(CheckUpdates);
                _checkForUpdatesThread.Start();
                StartCheckForUpdatesTimer();
            }
        }

        /// <summary>
        /// Opens the search results form.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="bookType">Type of the book.</param>
        /// <param name="textToFind">The text to find.</param>
        /// <param name="searchType">Type of the search.</param>
        public void SearchBible(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType)
        {
            // Whitespace-only text opens no form; a null textToFind would throw on Trim, so
            // callers must pass a string.
            if (textToFind.Trim() != String.Empty)
            {
                ApplicationHelper.OpenForm(ObjectFactory.GetSearchResultForm(version, bookType, textToFind, searchType), _view.ParentContainer);
            }
        }

        /// <summary>
        /// Retrieves search suggestions.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="bookType">Type of the book.</param>
        /// <param name="textToFind">The text to find.</param>
        /// <returns></returns>
        public List<string> SearchSuggest(IBibleVersion version, IBookType bookType, string textToFind)
        {
            List<string> suggestionList = _bibleSearcher.GetSearchSuggest(version, bookType, textToFind, 30);

            return suggestionList;
        }

        /// <summary>
        /// Opens the read form.
        /// </summary>
        public void OpenReadForm()
        {
            FormRead readForm = ObjectFactory.GetReadForm();
            // Wiring runs before OpenForm, so the new form is paired with the read and study
            // children that are already open.
            this.WireEditorEvents(readForm);
            ApplicationHelper.OpenForm(readForm, _view.ParentContainer);
        }

        /// <summary>
        /// Opens the intro from.
        /// </summary>
        public void OpenIntroFrom()
        {
            ApplicationHelper.OpenForm(ObjectFactory.GetIntroForm(), _view.ParentContainer);
        }

        /// <summary>
        /// Opens the kamous form.
        /// </summary>
        public void OpenKamousForm()
        {
            ApplicationHelper.OpenForm(ObjectFactory.GetKamousForm(), _view.ParentContainer);
        }

        /// <summary>
        /// Opens the TSK form.
        /// </summary>
        public void OpenTSKForm()
        {
            FormTSK tskForm = ObjectFactory.GetTSKForm();
            // When the active child is a read view, the TSK form starts at that view's first
            // selected version and its testament, book and chapter; otherwise it gets no initial
            // arguments. SelectedVersions needs at least one entry.
            if (_view.ParentContainer.ActiveMdiChild is IReadView)
            {
                IReadView readView = _view.ParentContainer.ActiveMdiChild as IReadView;
                ITSKViewArguments tskViewArguments = new TSKViewArguments(readView.TBVSelecter.SelectedVersions[0].Id,
                    readView.TBVSelecter.SelectedTestamentId, readView.TBVSelecter.SelectedBookId, readView.TBVSelecter.SelectedChapter);
                tskForm.InitialArguments = tskViewArguments;
            }

            ApplicationHelper.OpenForm(tskForm, _view.ParentContainer);
        }

        /// <summary>
        /// Opens the promises form.
        /// </summary>
        public void OpenPromisesForm()
        {
            ApplicationHelper.OpenForm(ObjectFactory.GetPromisesForm(), _view.ParentContainer);
        }

        /// <summary>
        /// Opens the study form.
        /// </summary>
        public void OpenStudyForm()
        {
            FormStudy studyForm = ObjectFactory.GetStudyForm();
            this.WireEditorEvents(studyForm);
            // Same rule as OpenTSKForm, but the study arguments carry no version, only testament,
            // book and chapter.
            if (_view.ParentContainer.ActiveMdiChild is IReadView)
            {
                IReadView readView = _view.ParentContainer.ActiveMdiChild as IReadView;
                IStudyViewArguments studyViewArguments = new StudyViewArguments(readView.TBVSelecter.SelectedTestamentId,
                    readView.TBVSelecter.SelectedBookId, readView.TBVSelecter.SelectedChapter);
                studyForm.InitialArguments = studyViewArguments;
            }
            ApplicationHelper.OpenForm(studyForm, _view.ParentContainer);
        }

        /// <summary>
        /// Opens the updates form.
        /// </summary>
        public void OpenUpdatesForm()
        {
            FormUpdates updatesForm = ObjectFactory.GetUpdatesForm();
            // Passes whatever model the view currently holds, which CheckUpdates sets only after a
            // successful check.
            updatesForm.DataUpdateModel = _view.DataUpdateModel;
            ApplicationHelper.OpenForm(updatesForm, _view.ParentContainer);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Gets the searchable versions.
        /// </summary>
        /// <returns></returns>
        private List<IBibleVersion> GetSearchableVersions()
        {
            List<IBibleVersion> searchableVersions = new List<IBibleVersion>();
            // Keeps the data source's order and drops versions whose Searchable flag is not set.
            foreach (IBibleVersion version in _bibleDataSource.BibleVersionCollection)
            {
                if (version.Searchable)
                {
                    searchableVersions.Add(version);
                }
            }

            return searchableVersions;
        }

        /// <summary>
        /// Shows the splash screen.
        /// </summary>
        private void ShowSplashScreen()
        {
            _splash = new FormSplash();
            _splash.RightToLeft = RightToLeft.No;
            _splash.MdiParent = _view.ParentContainer;
            Notify += _splash.ShowStatus;
            _splash.Show();
            // Places the splash one of its own heights above vertical centre. For example, a
            // client height of 800 and a splash height of 200 give (800-200)/2-200 = 100; a width
            // of 1000 and a splash width of 400 give a left of 300.
            _splash.Top = (((_splash.MdiParent.ClientSize.Height - _splash.Height) / 2)) - _splash.Height;
            _splash.Left = (_splash.MdiParent.ClientSize.Width - _splash.Width) / 2;
            // Processes pending messages so the splash paints before the blocking loads in
            // InitializeView begin.
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the splash screen.
        /// </summary>
        private void HideSplashScreen()
        {
            // A fresh splash is created on each ShowSplashScreen call, so this one is disposed
            // rather than kept.
            _splash.Hide();
            _splash.Dispose();
        }

        /// <summary>
        /// Cross-wires the given view with every open read or study child. A form opened later
        /// wires itself to all existing ones, so every pair ends up connected in both directions.
        /// </summary>
        private void WireEditorEvents(IStudyNotesView view)
        {
            foreach (Form frm in _view.ParentContainer.MdiChildren)
            {
                if (frm is IReadView)
                {
                    WireEditorEvents(view, frm as IReadView);
                }
                else if (frm is IStudyView)
                {
                    WireEditorEvents(view, frm as IStudyView);
                }
            }
        }

        private void WireEditorEvents(IStudyNotesView view1, IStudyNotesView view2)
        {
            // Both directions are subscribed. For example, with read form A open, opening study
            // form B makes a save in A call B.OnStudyNotesSaved and a save in B call
            // A.OnStudyNotesSaved.
            view1.StudyNotesSaved += view2.OnStudyNotesSaved;
            view2.StudyNotesSaved += view1.OnStudyNotesSaved;
        }
        #endregion

        #region Event handlers
        private void OnViewClosing(object sender, EventArgs e)
        {
            // Any failure while writing the layout is caught, so closing the view goes on without
            // a saved layout.
            try
            {
                // The file is overwritten on each close and encoded as UTF-8.
                using (XmlTextWriter textWriter = new XmlTextWriter(Path.Combine(AppHelper.GetDefaultPath(), _initFileName), Encoding.UTF8))
                {
                    // The resulting shape is Views > Container > Forms > one element per child.
                    // Forms is nested inside Container because Container is not closed before
                    // Forms starts.
                    textWriter.WriteStartElement("Views");

                    #region Write Container size
                    textWriter.WriteStartElement("Container");
                    // Writes the enum name, for example "Maximized", which SetFormPosition
                    // compares case-insensitively on restore.
                    textWriter.WriteAttributeString("state", _view.ParentContainer.WindowState.ToString());
                    textWriter.WriteAttributeString("left", _view.ParentContainer.Left.ToString());
                    textWriter.WriteAttributeString("top", _view.ParentContainer.Top.ToString());
                    textWriter.WriteAttributeString("width", _view.ParentContainer.Width.ToString());
                    textWriter.WriteAttributeString("height", _view.ParentContainer.Height.ToString());
                    #endregion

                    textWriter.WriteStartElement("Forms");

                    // Children are written in MdiChildren order, and LoadFromIniFile reopens them
                    // in that same document order.
                    foreach (Form frm in _view.ParentContainer.MdiChildren)
                    {
                        // Children that do not implement IFormView are not saved, and each saved
                        // child writes its own element and attributes.
                        if (frm is IFormView)
                        {
                            ((IFormView)frm).WriteArguments(textWriter);
                        }
                    }

                    // These three calls close Forms, Container and Views in that order, matching
                    // the nesting above.
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            }
        }
        #endregion

        #region Load settings

        /// <summary>
        /// Returns true only if at least one recognised form element was processed; restoring the
        /// container geometry alone does not count as a restored session.
        /// </summary>
        private bool LoadFromIniFile()
        {
            bool sessionRestored = false;
            try
            {
                string fileName = Path.Combine(AppHelper.GetDefaultPath(), _initFileName);
                if (File.Exists(fileName))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, XmlDocument fetches no external DTDs or entities while
                    // loading the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(fileName);

                    // The "//" queries find Container and Forms at any depth, so they match the
                    // nesting that OnViewClosing writes.
                    XmlNode nodeContainer = xmlDoc.SelectSingleNode("//Container");
                    if (nodeContainer != null)
                    {
                        SetFormPosition(nodeContainer, _view.ParentContainer);
                        // The minimum bounds are applied only when not maximized, because a
                        // maximized window's stored size is not used.
                        if (_view.ParentContainer.WindowState != FormWindowState.Maximized)
                        {
                            AdjustContainerPosition();
                        }

                        XmlNode nodeForms = xmlDoc.SelectSingleNode("//Forms");
                        // Elements with other names are skipped. An exception in any Init call,
                        // such as a missing attribute or a bad number, ends the loop, and forms
                        // opened before it stay open.
                        foreach (XmlNode nodeArguments in nodeForms.ChildNodes)
                        {
                            if (nodeArguments.Name == "Read")
                            {
                                InitReadForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "SearchResult")
                            {
                                InitSearchResultForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "Study")
                            {
                                InitStudyForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "Intro")
                            {
                                InitIntroForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "Kamous")
                            {
                                InitKamousForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "Promises")
                            {
                                InitPromisesForm(nodeArguments);
                                sessionRestored = true;
                            }
                            else if (nodeArguments.Name == "TSK")
                            {
                                InitTSKForm(nodeArguments);
                                sessionRestored = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // A partial restore still reports false, so InitializeView also opens a default
                // read form beside the forms already restored.
                sessionRestored = false;
            }

            return sessionRestored;
        }

        /// <summary>
        /// Starts the check for updates timer.
        /// </summary>
        private void StartCheckForUpdatesTimer()
        {
            _checkUpdatesAvailableTimer = new System.Windows.Forms.Timer();
            // Polls every 5000 ms.
            _checkUpdatesAvailableTimer.Interval = 5000; // 5 seconds
            _checkUpdatesAvailableTimer.Tick += timer_Tick;
            _checkUpdatesAvailableTimer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Check for updates will stop after 30 minutes
            if (++_checkUpdatesCompletedAttempts > 360)
            {
                // 360 ticks at 5 s each is 1800 s. After the timer stops here, nothing is shown,
                // even if the check finishes later.
                _checkUpdatesAvailableTimer.Stop();
            }

            // Once the worker has finished, the timer stops, the "Checking for updates..." status
            // is hidden and the message is built on the UI thread.
            if (_checkUpdatesCompleted)
            {
                _checkUpdatesAvailableTimer.Stop();
                _view.HideStatus();
                ShowAvailableUpdates();
            }
        }

        /// <summary>
        /// Used internally in a new thread to check for updates.
        /// </summary>
        private void CheckUpdates()
        {
            try
            {
                // Runs on the worker thread started in InitializeView; the model is only published
                // to the view after CheckForUpdates returns without throwing.
                FTPDataUpdateModel ftpDataModel = FTPDataFactory.GetFTPDataModel();
                FTPCheckForUpdates checkForUpdates = new FTPCheckForUpdates();
                checkForUpdates.CheckForUpdates(ftpDataModel);
                _view.DataUpdateModel = ftpDataModel;
                
            }
            catch
            {
            }
            finally
	        {
                // Set in finally so the timer stops polling whether the check succeeded or threw;
                // after a failure the view keeps its previous DataUpdateModel.
                _checkUpdatesCompleted = true;
                _checkForUpdatesThread.Abort();
	        }
        }

        /// <summary>
        /// Shows the available updates.
        /// </summary>
        private void ShowAvailableUpdates()
        {
            string availableUpdatesMessage = string.Empty;
            // With no model or no folder list, the message stays empty and nothing is shown.
            if (_view.DataUpdateModel != null && _view.DataUpdateModel.DataFolders != null)
            {
                foreach (FTPDataFolder dataFolder in _view.DataUpdateModel.DataFolders)
                {
                    if (dataFolder.IsUpdateAvailable)
                    {
                        // Each flagged folder name is followed by "\n\r"; for example, folders A
                        // and B give "A\n\rB\n\r".
                        availableUpdatesMessage += dataFolder.FolderName + "\n\r";
                    }
                }
            }

            // The header and the extra lines from FTPDataFactory.GetMessages are added only when
            // at least one folder has an update.
            if (!String.IsNullOrEmpty(availableUpdatesMessage))
            {
                availableUpdatesMessage = "Updates available for the following:\n\r" + availableUpdatesMessage;
                foreach (string message in FTPDataFactory.GetMessages())
                {
                    availableUpdatesMessage += ("\n\r" + message);
                }
                _view.ShowAvailableUpdatesMessage(availableUpdatesMessage);
            }
        }
        #endregion

        #region Init forms
        /// <summary>
        /// Inits the read form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitReadForm(XmlNode nodeArguments)
        {
            // The arguments are parsed before the form is created, so a bad attribute throws
            // before any form opens and is caught by LoadFromIniFile.
            FormRead readForm = ObjectFactory.GetReadForm(GetReadArguments(nodeArguments));
            this.WireEditorEvents(readForm);
            OpenFormAndSetPosition(nodeArguments, readForm);
        }
        
        /// <summary>
        /// Inits the search result form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitSearchResultForm(XmlNode nodeArguments)
        {
            // An empty search text skips this form without an error, but a missing textToFind
            // attribute throws.
            string textToFind = nodeArguments.Attributes["textToFind"].Value.Trim();
            if (!String.IsNullOrEmpty(textToFind))
            {
                FormSearchResult searchResultForm =
                    ObjectFactory.GetSearchResultForm(_bibleDataSource.GetVersion(Int32.Parse(nodeArguments.Attributes["versionId"].Value)), 
                    _bibleDataSource.GetBookType(Int32.Parse(nodeArguments.Attributes["bookTypeId"].Value)), textToFind,
                    _bibleDataSource.GetSearchType(Int32.Parse(nodeArguments.Attributes["searchTypeId"].Value)));
                OpenFormAndSetPosition(nodeArguments, searchResultForm);
            }
        }

        /// <summary>
        /// Inits the study form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitStudyForm(XmlNode nodeArguments)
        {
            // Unlike the read and intro forms, study and kamous forms receive their arguments
            // through InitialArguments after they are created.
            IStudyViewArguments studyViewArguments = GetStudyArguments(nodeArguments);
            FormStudy studyForm = ObjectFactory.GetStudyForm();
            studyForm.InitialArguments = studyViewArguments;
            this.WireEditorEvents(studyForm);
            OpenFormAndSetPosition(nodeArguments, studyForm);
        }

        /// <summary>
        /// Inits the intro form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitIntroForm(XmlNode nodeArguments)
        {
            FormIntroduction introForm = ObjectFactory.GetIntroForm(GetIntroArguments(nodeArguments));
            OpenFormAndSetPosition(nodeArguments, introForm);
        }

        /// <summary>
        /// Inits the kamous form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitKamousForm(XmlNode nodeArguments)
        {
            IKamousViewArguments kamousViewArguments = GetKamousArguments(nodeArguments);
            FormKamous kamousForm = ObjectFactory.GetKamousForm();
            kamousForm.InitialArguments = kamousViewArguments;
            OpenFormAndSetPosition(nodeArguments, kamousForm);
        }

        /// <summary>
        /// Inits the promises form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitPromisesForm(XmlNode nodeArguments)
        {
            IPromisesViewArguments promisesViewArguments = GetPromisesArguments(nodeArguments);
            // GetPromisesArguments returns null when promiseIds is empty; the form is skipped, yet
            // LoadFromIniFile still counts the element as restored.
            if (promisesViewArguments != null)
            {
                FormPromises promisesForm = ObjectFactory.GetPromisesForm();
                promisesForm.InitialArguments = promisesViewArguments;
                OpenFormAndSetPosition(nodeArguments, promisesForm);
            }
        }

        /// <summary>
        /// Inits the TSK form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        private void InitTSKForm(XmlNode nodeArguments)
        {
            ITSKViewArguments tskViewArguments = GetTSKArguments(nodeArguments);
            if (tskViewArguments != null)
            {
                FormTSK tskForm = ObjectFactory.GetTSKForm();
                tskForm.InitialArguments = tskViewArguments;
                OpenFormAndSetPosition(nodeArguments, tskForm);
            }
        }

        /// <summary>
        /// Gets the read arguments.
        /// </summary>
        /// <param name="nodeArguments">The node.</param>
        /// <returns></returns>
        private IReadViewArguments GetReadArguments(XmlNode nodeArguments)
        {
            IReadViewArguments readViewArguments = new ReadViewArguments();

            // Parses a comma-separated list, for example "1,3" gives [1, 3]; an empty or
            // non-numeric item makes Int32.Parse throw.
            string[] customTranslationNameArr = nodeArguments.Attributes["versionIds"].Value.Split(',');
            readViewArguments.VersionIds = new List<int>();
            foreach (string versionId in customTranslationNameArr)
            {
                readViewArguments.VersionIds.Add(Int32.Parse(versionId));
            }
            readViewArguments.TestamentId = Int32.Parse(nodeArguments.Attributes["testamentId"].Value);
            readViewArguments.BookId = Int32.Parse(nodeArguments.Attributes["bookId"].Value);
            readViewArguments.ChapterNumber = Int32.Parse(nodeArguments.Attributes["chapter"].Value);

            return readViewArguments;
        }

        /// <summary>
        /// Gets the study arguments.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <returns></returns>
        private IStudyViewArguments GetStudyArguments(XmlNode nodeArguments)
        {
            StudyViewArguments studyViewArguments = new StudyViewArguments();
            studyViewArguments.TestamentId = Int32.Parse(nodeArguments.Attributes["testamentId"].Value);
            studyViewArguments.BookId = Int32.Parse(nodeArguments.Attributes["bookId"].Value);
            studyViewArguments.Chapter = Int32.Parse(nodeArguments.Attributes["chapter"].Value);

            return studyViewArguments;
        }

        /// <summary>
        /// Gets the intro arguments.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <returns></returns>
        private IIntroViewArguments GetIntroArguments(XmlNode nodeArguments)
        {
            IntroViewArguments introViewArguments = new IntroViewArguments();
            introViewArguments.TestamentId = Int32.Parse(nodeArguments.Attributes["testamentId"].Value);
            introViewArguments.BookId = Int32.Parse(nodeArguments.Attributes["bookId"].Value);
            introViewArguments.Language = _bibleDataSource.GetLanguage(Int32.Parse(nodeArguments.Attributes["languageId"].Value));

            return introViewArguments;
        }

        /// <summary>
        /// Gets the kamous arguments.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <returns></returns>
        private IKamousViewArguments GetKamousArguments(XmlNode nodeArguments)
        {
            KamousViewArguments kamousViewArguments = new KamousViewArguments();
            kamousViewArguments.LetterNumber = Int32.Parse(nodeArguments.Attributes["letterNumber"].Value);
            kamousViewArguments.WordIndex = Int32.Parse(nodeArguments.Attributes["wordIndex"].Value);

            return kamousViewArguments;
        }

        /// <summary>
        /// Gets the promises arguments.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <returns></returns>
        private IPromisesViewArguments GetPromisesArguments(XmlNode nodeArguments)
        {
            IPromisesViewArguments promisesViewArguments = null;
            // promiseIds is checked before versionId is read, so an empty list never needs a valid
            // versionId.
            string promiseIds = nodeArguments.Attributes["promiseIds"].Value;
            if (!String.IsNullOrEmpty(promiseIds))
            {
                promisesViewArguments = new PromisesViewArguments();

                string[] promiseNameArr = promiseIds.Split(',');
                promisesViewArguments.PromiseIds = new List<int>();
                promisesViewArguments.VersionId = Int32.Parse(nodeArguments.Attributes["versionId"].Value);
                foreach (string promiseName in promiseNameArr)
                {
                    promisesViewArguments.PromiseIds.Add(Int32.Parse(promiseName));
                }
            }

            return promisesViewArguments;
        }

        /// <summary>
        /// Gets the TSK result arguments.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <returns></returns>
        private ITSKViewArguments GetTSKArguments(XmlNode nodeArguments)
        {
            TSKViewArguments tskViewArguments = new TSKViewArguments();
            tskViewArguments.VersionId = Int32.Parse(nodeArguments.Attributes["versionId"].Value);
            tskViewArguments.TestamentId = Int32.Parse(nodeArguments.Attributes["testamentId"].Value);
            tskViewArguments.BookId = Int32.Parse(nodeArguments.Attributes["bookId"].Value);
            tskViewArguments.ChapterNumber = Int32.Parse(nodeArguments.Attributes["chapter"].Value);

            return tskViewArguments;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Opens the form and sets position.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <param name="form">The form.</param>
        private void OpenFormAndSetPosition(XmlNode nodeArguments, Form form)
        {
            // The position is applied after OpenForm, so the saved geometry is the last thing set
            // on the form.
            ApplicationHelper.OpenForm(form, _view.ParentContainer);
            this.SetFormPosition(nodeArguments, form);
        }

        /// <summary>
        /// Sets the position of the form.
        /// </summary>
        /// <param name="nodeArguments">The node arguments.</param>
        /// <param name="form">The form.</param>
        private void SetFormPosition(XmlNode nodeArguments, Form form)
        {
            // Maximized takes priority; any other saved state, Minimized included, applies the
            // saved bounds and leaves the window state unchanged.
            if (nodeArguments.Attributes["state"].Value.Equals("Maximized", StringComparison.OrdinalIgnoreCase))
            {
                form.WindowState = FormWindowState.Maximized;
            }
            else // Not maximized
            {
                // Left is raised to at least 22 and top to at least 29, so a saved left of -50
                // becomes 22; width and height are taken as saved.
                form.Left = Math.Max(Int32.Parse(nodeArguments.Attributes["left"].Value), 22);
                form.Top = Math.Max(Int32.Parse(nodeArguments.Attributes["top"].Value), 29);
                form.Width = Int32.Parse(nodeArguments.Attributes["width"].Value);
                form.Height = Int32.Parse(nodeArguments.Attributes["height"].Value);
            }
        }

        /// <summary>
        /// Adjusts the container position. 
        /// If the container size is smaller than the min width or less than the the min height, it adjusts them.
        /// This can happens if the container is minimized and closed and the min size was adjusted.
        /// </summary>
        private void AdjustContainerPosition()
        {
            // Each value is only raised, never lowered: a height of 900 stays 900, while 500
            // becomes 753.
            _view.ParentContainer.Left = Math.Max(_view.ParentContainer.Left, _containerMinLeft);
            _view.ParentContainer.Top = Math.Max(_view.ParentContainer.Top, _containerMinTop);
            _view.ParentContainer.Width = Math.Max(_view.ParentContainer.Width, _containerMinWidth);
            _view.ParentContainer.Height = Math.Max(_view.ParentContainer.Height, _containerMinHeight);
        }

        /// <summary>
        /// Notifies the subscriber.
        /// </summary>
        /// <param name="message">The message.</param>
        private void NotifySubscriber(string message)
        {
            // Before ShowSplashScreen subscribes, Notify has no handlers and is null, so the check
            // avoids invoking it.
            if (Notify != null)
            {
                Notify(message);
            }
        }
        #endregion
    }
}
