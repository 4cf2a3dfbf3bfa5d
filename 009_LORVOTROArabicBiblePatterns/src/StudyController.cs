/*
 * Manages per-chapter study notes stored as RTF files and keeps a study view in step with its
 * testament, book and chapter selector. With the view constructor, ViewLoaded builds the data
 * source and configuration adapter, binds the selector, applies any initial arguments and shows
 * the selected chapter's notes. Selector changes reload the file only when both the view and the
 * selector report Ready. A chapter change first asks the view to save the current notes.
 * GetStudyFile resolves, and if needed creates, the file for a book and chapter.
 */
using System;
using System.Diagnostics;
using System.IO;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class StudyController : IStudyController
    {
        protected IStudyView _view;
        protected IBibleDataSource _bibleDataSource;
        protected IConfigurationAdapter _configAdapter;

        /// <summary>
        /// Minimal RTF document written when no template file exists in the study folder.
        /// </summary>
        protected const string _rtfTemplateString = @"{\rtf1\fbidis\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset178 Traditional Arabic;}}\viewkind4\uc1\pard\ltrpar\qr\lang12289\f0\rtlch\fs40\par }";

        /// <summary>
        /// For callers that only need GetStudyFile; no view events are wired.
        /// </summary>
        public StudyController(IConfigurationAdapter configAdapter)
        {
            _configAdapter = configAdapter;
        }

        /// <summary>
        /// The configuration adapter is left unset here and assigned in OnViewLoaded.
        /// </summary>
        public StudyController(IStudyView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
        }

        #region StudyController implementation
        public string GetStudyFile(string bookName, int chapter)
        {
            // Stays empty if building the path fails, so the logged message may then show an empty
            // path.
            string result = string.Empty;
            try
            {
                // The folder is the application's default path plus the configured study folder.
                // The file name is the book name followed by AppHelper.Get2DigitNumber of the
                // chapter, with its extension set to rtf.
                string path = Path.Combine(AppHelper.GetDefaultPath(), _configAdapter.GetConfigEntry("Global", "Paths", "StudyFolder"));
                string fileName = bookName + AppHelper.Get2DigitNumber(chapter);
                fileName = Path.ChangeExtension(fileName, "rtf");
                result = Path.Combine(path, fileName);
                // An existing file is returned untouched. Otherwise the configured template is
                // copied, or, without a template, the built-in RTF text is written, so on success
                // the returned path names an existing file.
                if (!File.Exists(result))
                {
                    string templatePath = Path.Combine(path, _configAdapter.GetConfigEntry("Global", "FileNames", "StudyTemplate"));
                    if (File.Exists(templatePath))
                    {
                        File.Copy(templatePath, result);
                    }
                    else
                    {
                        using (StreamWriter sw = new StreamWriter(result))
                        {
                            sw.WriteLine(_rtfTemplateString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is written to the Windows event log under the ArabicBible source,
                // and a failure of logging itself is dropped. Callers then receive an empty string
                // rather than an exception.
                try
                {
                    System.Diagnostics.EventLog.WriteEntry("ArabicBible", string.Format(@"GetStudyFile(). Unable to access ""{0}"". {1}", result, ex.Message));
                }
                catch { }
                result = string.Empty;
            }

            return result;
        }
        #endregion
        #region Event Implementation

        protected void OnViewLoaded(object sender, EventArgs e)
        {
            // Busy makes GetViewStatus ignore selector events while the view is being set up.
            _view.Status = ViewStatus.Busy;
            LORVOTROObjectFactory objectFactory = _view.ObjectFactoryInfo != null ? new LORVOTROObjectFactory(_view.ObjectFactoryInfo) : new LORVOTROObjectFactory();
            _bibleDataSource = objectFactory.GetBibleDataSource();
            _configAdapter = objectFactory.GetConfigurationAdapter();
            InitTBVSelecter();
            InitializeView();
            _view.Status = ViewStatus.Ready;
        }

        private void InitTBVSelecter()
        {
            _view.TBVSelecter.BibleDataSource = _bibleDataSource;
            _view.TBVSelecter.DataBind();
            // Initial arguments are applied before the handlers below are attached, so setting
            // testament, book and chapter here cannot trigger a reload.
            if (_view.InitialArguments != null)
            {
                _view.TBVSelecter.SelectedTestamentId = _view.InitialArguments.TestamentId;
                _view.TBVSelecter.SelectedBookId = _view.InitialArguments.BookId;
                _view.TBVSelecter.SelectChapter(_view.InitialArguments.Chapter);
            }

            _view.TBVSelecter.TestamentChanged += new EventHandler(OnTestamentChanged);
            _view.TBVSelecter.BookChanged += new EventHandler(OnBookChanged);
            _view.TBVSelecter.ChapterChanged += new EventHandler(OnChapterChanged);
        }
        #endregion

        /// <summary>
        /// Shows the notes file for the selector's current book display name and chapter; an empty
        /// path from GetStudyFile is passed to the view as is.
        /// </summary>
        protected void InitializeView()
        {
            _view.Status = ViewStatus.Busy;
            _view.ShowStudyNotes(GetStudyFile(_view.TBVSelecter.SelectedBook.DisplayName, _view.TBVSelecter.SelectedChapter));
            _view.Status = ViewStatus.Ready;
        }

        #region TBVSelecter Event Handlers
        protected void OnTestamentChanged(object sender, EventArgs e)
        {
            ProcessTestamentBookChapterChange();
        }

        protected void OnBookChanged(object sender, EventArgs e)
        {
            ProcessTestamentBookChapterChange();
        }

        protected void OnChapterChanged(object sender, EventArgs e)
        {
            // Saves the notes shown now before the reload replaces them with the new chapter's
            // file.
            _view.SaveStudyNotes();
            ProcessTestamentBookChapterChange();
        }
        #endregion

        #region Event Handlers Common Code
        protected void ProcessTestamentBookChapterChange()
        {
            // Changes are ignored while either side is Busy or DoNotBubble, for example those
            // raised while OnViewLoaded is running.
            if (GetViewStatus() != ViewStatus.Ready) { return; }
            InitializeView();
        }
        
        protected ViewStatus GetViewStatus()
        {
            // Combines both statuses: Ready only if both are Ready, otherwise Busy wins over
            // DoNotBubble. A Ready view with a DoNotBubble selector gives DoNotBubble.
            if (_view.Status == ViewStatus.Ready && _view.TBVSelecter.Status == ViewStatus.Ready)
            {
                return ViewStatus.Ready;
            }
            if (_view.Status == ViewStatus.Busy || _view.TBVSelecter.Status == ViewStatus.Busy)
            {
                return ViewStatus.Busy;
            }
            if (_view.Status == ViewStatus.DoNotBubble || _view.TBVSelecter.Status == ViewStatus.DoNotBubble)
            {
                return ViewStatus.DoNotBubble;
            }
            //Should not get here
            return _view.Status;
        }
        #endregion
    }
}
