/*
 * Shows one chapter of the Bible side by side in every selected version inside an embedded
 * browser, with commentary links, dictionary pop-ups, chapter summaries, audio and a study-notes
 * editor around it. A read controller created on load supplies verses, commentaries, authors,
 * publishers and config entries, and ShowNarrations is the main entry: it runs title, book
 * features, chapter features, highlight, HTML rendering and scrolling in that order. The generated
 * HTML carries element ids and attributes such as 'v.chapter.verse', 'trCmnt.verse.author' and the
 * 'cmnt' anchors, which the click handlers read back to fetch commentary, run it through an XSLT
 * transform and pass it to page scripts. Shared state includes the highlighted verse, the initial
 * arguments that are cleared after the first render, the note-changed flag, and the open or closed
 * state of the selection panel, which a timer animates.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;
using CYRITRA.Common;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Helpers.Windows;
using System.Web;

namespace LORVOTRO.ArabicBible.Windows
{
	public class FormRead : Form, IReadView, IStudyNotesView, IFormView
	{
		/// <summary>
		/// True when the controller reports an introduction for the selected book; the title's hand
		/// cursor and its click that opens the intro form both depend on it.
		/// </summary>
		protected bool _bookHasIntro;
		protected IReadController _controller;
		protected IReadViewArguments _initialArguments;
		/// <summary>
		/// Verse number drawn with the highlighted CSS class and scrolled to; 0 means no verse is
		/// highlighted.
		/// </summary>
		protected int _highlightedVerse;
		protected bool _rendered;
		protected IObjectFactoryInfo _objectFactoryInfo;
		protected IConfigurationAdapter _configAdapter;
		protected System.Windows.Forms.Timer TBVPanelTimer;
		protected ViewStatus _status;
		/// <summary>
		/// Set by every TextChanged of the notes editor and cleared after each load or save;
		/// leaving the editor saves only while it is set.
		/// </summary>
		protected bool _noteTextChanged;
		/// <summary>
		/// Set once the summary browser has been prepared; until then the summary button does
		/// nothing.
		/// </summary>
		protected bool _canShowChapterSummary;

		private System.ComponentModel.IContainer components;
		private Panel pnlTBVSelection;
		private Panel pnlHeader;
		private Panel pnlRightNav;
		private Panel pnlLeftNav;
		private Label lblTitle;
		private PictureBox imgRightNav;
		private PictureBox imgLeftNav;
		private Panel pnlOpenClose;
		private PictureBox picOpenClose;
		private Label lblGrpCommenatryAuthorsTitle;
		private GroupBox grpCommentaryAuthors;
		private CheckedListBox lstCommentaryAuthors;
		private Panel pnlCommentaryAuthors;
		private Panel pnlChapterFeaturs;
		private Panel pnlBody;
		private WebBrowser readBrowser;
		private LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter tbvSelecter1;
		private Panel pnlFeatureItems;
		private SplitContainer splitContainer1;
		private PictureBox imgEditor;
		private Panel pnlBookFeatures;
		private Panel pnlEditorBody;
		private Panel pnlEditorHeader;
		private PictureBox imgEditorClose;
		private Button btnAudio;
		private CYRITRA.Common.Windows.TextEditorControl textEditorControl1;
		private Button btnChapterSummary;
		private SplitContainer splitContainer2;
		private Panel pnlSummaryBottom;
		private WebBrowser chapterSummaryBrowser;
		private FlowLayoutPanel pnlSummaryTop;

		/// <summary>
		/// True while the selection panel is open. The next timer run then closes it, and the paint
		/// handler shows the left-to-right arrow.
		/// </summary>
		protected bool showCloseArrow = true;
		/// <summary>
		/// Pixels the selection panel grows or shrinks on each timer tick.
		/// </summary>
		protected int _openCloseOffset = 50;

		public FormRead()
		{
			InitializeComponent();
			// The configuration adapter is needed before load because image, XSLT and wait-text
			// paths are all read through it.
			_configAdapter = ObjectFactory.GetConfigurationAdapter();
		}

		public FormRead(IReadViewArguments formArguments)
			: this()
		{
			// These arguments pick the verse to highlight on the first render only, since
			// ShowNarrations sets them to null once it is done.
			_initialArguments = formArguments;
		}

		public event EventHandler ViewLoaded;
		public event EventHandler LeftNavigation;
		public event EventHandler RightNavigation;
		public event EventHandler StudyNotesSaved;

		#region IReadView implementation

		public IObjectFactoryInfo ObjectFactoryInfo
		{
			get { return _objectFactoryInfo; }
		}

		public ITBVSelecterUserControlView TBVSelecter
		{
			get	{ return tbvSelecter1; }
		}

		public IReadViewArguments InitialArguments
		{
			get { return _initialArguments; }
			set { _initialArguments = value; }
		}

		public List<IAuthor> SelectedCommentaryAuthors
		{
			// Both author properties copy the list box items into a new list, so callers cannot
			// change the list box through them.
			get { return GetAuthorsList(lstCommentaryAuthors.CheckedItems); }
		}

		public List<IAuthor> AllCommentaryAuthors
		{
			get { return GetAuthorsList(lstCommentaryAuthors.Items); }
		}

		public ViewStatus Status
		{
			get { return _status; }
			set 
			{
				// The status is passed on to the selector control, and the author ItemCheck
				// handler reads it to decide whether to call the page script.
				_status = value;
				tbvSelecter1.Status = value;
			}
		}

		public ILanguageDirection LanguageDirection
		{
			get 
			{
				// Null when no version is selected; otherwise the direction of the first selected
				// version's language, which SetLanguageSpecificItems uses for both browsers.
				if (tbvSelecter1.SelectedVersions.Count <= 0) return null;

				return tbvSelecter1.SelectedVersions[0].Language.Direction; 
			}
		}

		public bool ShowArabicOnly
		{
			get { return Properties.Settings.Default.ShowArabicOnly; }
		}

		public bool HideCommentaryLinks
		{
			get { return Properties.Settings.Default.HideCommentaryLinks; }
		}

		public void ShowNarrations(List<IChapter> chapterList)
		{
			// The order matters. The highlight must be set before rendering because
			// RenderNarrations picks each verse's CSS class from it, and scrolling must follow
			// rendering because the 'v.chapter.verse' spans exist only afterwards.
			ShowTitle();
			ProcessBookFeatures();
			ProcessChapterFeatures();
			SetHighlightedVerse();
			RenderNarrations(chapterList);
			ScrollBrowser();
			// Cleared so that later renders, for example after chapter navigation, do not
			// highlight the verse from the arguments again.
			_initialArguments = null;
			Application.DoEvents();
		}

		public void DisplayCommentaryAuthors(
            List<IAuthor> authorsList,
            List<IAuthor> authorsToSelect)
        {
			lstCommentaryAuthors.Items.Clear();
			// The authors panel is hidden for a null or empty list, but the list box is cleared in
			// every case.
			pnlCommentaryAuthors.Visible = ((authorsList != null) && (authorsList.Count > 0));
			if (authorsList != null)
			{
				// Items are checked by index while they are added, so this counter must match the
				// position of the item just added.
				int itemIndex = 0;
				foreach (IAuthor author in authorsList)
				{
					lstCommentaryAuthors.Items.Add(author);
					if (IsAuthorInList(author, authorsToSelect))
						lstCommentaryAuthors.SetItemChecked(itemIndex, true);

					itemIndex++;
				}

				// Resize the checkbox list based on the number of authors
				lstCommentaryAuthors.Height = lstCommentaryAuthors.Items.Count * 20;

				// position the authors panel below the versions panel.
				this.pnlCommentaryAuthors.Top = this.tbvSelecter1.Bottom + 10;
			}

			Application.DoEvents();
		}

		public void EnableLeftChapterNavigation(bool enabled)
		{
			// The arrow is both disabled and hidden, so at the first or last chapter nothing is
			// left to click.
			imgLeftNav.Enabled = enabled;
			imgLeftNav.Visible = enabled;
		}

		public void EnableRightChapterNavigation(bool enabled)
		{
			imgRightNav.Enabled = enabled;
			imgRightNav.Visible = enabled;
		}

		public void SetLanguageSpecificItems()
		{
			if (tbvSelecter1.SelectedVersions.Count > 0)
			{
				// Both browsers take the 'dir' of the first selected version; with no version
				// selected the bodies keep their previous direction.
				readBrowser.Document.Body.SetAttribute("dir", LanguageDirection.HTMLDirection);
				chapterSummaryBrowser.Document.Body.SetAttribute("dir", LanguageDirection.HTMLDirection);
			}
		}

		public void ShowStudyNotes(string fileName)
		{
			// An empty or blank file name stands for no access to notes: the permission RTF from
			// the embedded resources is shown, the editor is disabled and the notes pane is
			// collapsed.
			if (string.IsNullOrEmpty(fileName.Trim()))
			{
				// not authorized
				using (StreamReader reader = new StreamReader(
					CYRITRA.Common.ResourceLoader.GetCallingAssemblyResourceStream("LORVOTRO.ArabicBible.Windows", "PermissionError.rtf")))
				{
					textEditorControl1.RichTextBox.Rtf = reader.ReadToEnd();
				}
				textEditorControl1.Enabled = false;
				ShowHideStudyNotes(true);
			}
			else
			{
				textEditorControl1.Enabled = true;
				LoadRichTextBoxFile(fileName);
				// Reset after the load, which raises TextChanged.
				_noteTextChanged = false;
				// The notes pane opens only when the loaded file has non-blank text; an empty
				// notes file keeps it collapsed.
				ShowHideStudyNotes(string.IsNullOrEmpty(textEditorControl1.RichTextBox.Text.Trim()));
			}
		}

		public void SaveStudyNotes()
		{
			textEditorControl1.Save();
		}

		public void OnStudyNotesSaved(object sender, EventArgs e)
		{
			// The sender's arguments carry the saved file name under "fileName", as built in
			// OnEditorFileSaved.
			string fileName = (e as ICustomEventArguments<string, string>)["fileName"];
			// Only a view that has the same file loaded reloads it, so edits saved from another
			// view show up here without losing a different file.
			if (fileName == textEditorControl1.LoadedFile)
			{
				LoadRichTextBoxFile(fileName);
				_noteTextChanged = false;
			}
		}

		#endregion

		#region		Writing State information

		/// <summary>
		/// Writes view specific arguments
		/// </summary>
		public void WriteArguments(XmlTextWriter writer)
		{
			// Writes a single "Read" element holding the comma-joined selected version ids, the
			// testament, book and chapter, followed by the form position.
			writer.WriteStartElement("Read");
			writer.WriteAttributeString("versionIds", GetDelimitedVersionIds(","));
			writer.WriteAttributeString("testamentId", tbvSelecter1.SelectedTestamentId.ToString());
			writer.WriteAttributeString("bookId", tbvSelecter1.SelectedBookId.ToString());
			writer.WriteAttributeString("chapter", tbvSelecter1.SelectedChapter.ToString());

			ApplicationHelper.WriteFormPosition(writer, this);

			writer.WriteEndElement();
		}

		#endregion

		#region Screen handlers

		#region Form event handlers

		private void FormRead_Load(object sender, EventArgs e)
		{
			textEditorControl1.Toolbar.Left = 0;
			// The controller is created with this form as its view, so the alert subscription and
			// the timer are in place before the browsers load.
			_objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
			_controller = ObjectFactory.GetReadController(this);
			_controller.MessageAlert += new AlertSubscriber(OnMessageAlert);
			InitOpenCloseTimer();

			// Load the default navigation page.
			ApplicationHelper.GetDefaultHtmlFile(_configAdapter);
			// Both browsers are sent to a blank page so that each has a Document to write the
			// default HTML into.
			readBrowser.Navigate("about:blank");
			chapterSummaryBrowser.Navigate("about:blank");
			InitializeReadDocument();
		}

		private List<IAuthor> GetAuthorsList(ICollection listItems)
		{
			List<IAuthor> list = new List<IAuthor>();
			// Each item is cast to IAuthor, which works for both the full Items collection and the
			// CheckedItems collection.
			foreach (IAuthor author in listItems)
			{
				list.Add(author);
			}

			return list;
		}

		private void OnMessageAlert(string message)
		{
			// The controller raises its alerts through this handler, and the message is shown in a
			// plain message box.
			MessageBox.Show(message);
		}

		/// <summary>
		/// processes link clicks in the browsers
		/// </summary>
		private void readBrowser_OnDocumentClick(Object sender, HtmlElementEventArgs e)
		{
			// Get detailed event info.
			HtmlElement elem = readBrowser.Document.GetElementFromPoint(e.MousePosition);
			// Anchors that this code handles get ReturnValue false, so the browser does not follow
			// their href and leave the written document.
			e.BubbleEvent = true;
			string tagName = elem.TagName;

			// If the tag is an anchor, we want to do something special.
			if (tagName.ToUpper() == "A")
			{
				e.ReturnValue = false;
				// Commentary anchors carry the id 'cmnt' and the publisher links 'cmntPubUrl';
				// both ids are written into the HTML by AppendCommentaryLinks or by the commentary
				// transform.
				if (elem.Id == "cmnt")
				{
					ProcessCommentaryLinkClick(elem);
				}
				else if (elem.Id == "cmntPubUrl")
				{
					ProcessPublisherUrl(elem);
				}
			}
			if (tagName.ToUpper() == "SPAN")
			{
				if (elem.Id == "cmntVerseRange")
				{
					e.ReturnValue = false;
					// A click on the verse-range span inside a commentary link is sent to the
					// enclosing anchor, which carries the verse and author attributes.
					ProcessCommentaryLinkClick(elem.Parent);
				}
			}
		}

		#endregion

		/// <summary>
		/// Prepares the html rendering of the bible text.
		/// </summary>
		private void InitializeReadDocument()
		{
			// Nothing happens until the blank page has produced a Document; then the default HTML
			// is written and ViewLoaded is raised.
			if (readBrowser.Document != null)
			{
				if (Properties.Settings.Default.ShowArabicOnly)
				{
					// With the Arabic-only setting on, every version is unchecked and only version
					// 1 is checked before the view reports that it has loaded.
					TBVSelecter.ClearCheckedVersions();
					TBVSelecter.CheckVersion(1);
				}

				this.InitializeSummaryDocument();
				readBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(_configAdapter));
				readBrowser.Document.Click += new HtmlElementEventHandler(readBrowser_OnDocumentClick);
				if (ViewLoaded != null)
				{
					ViewLoaded(this, null);
				}
			}
		}

		#endregion

		private void SetHighlightedVerse()
		{
			// Reset to 0 on each call; a verse is highlighted only when the selected book and
			// chapter are the ones named in the initial arguments.
			_highlightedVerse = 0;
			if (_initialArguments != null)
			{
				if ((this.tbvSelecter1.SelectedBookId == _initialArguments.BookId) &&
					(this.tbvSelecter1.SelectedChapter == _initialArguments.ChapterNumber))
				_highlightedVerse = _initialArguments.VerseNumber;
			}
		}

		/// <summary>
		/// Renders the chapter in the body of the readBrowser HTML browser.
		/// </summary>
		private void RenderNarrations(List<IChapter> chapterList)
		{
			IVerse verse = null;
			bool hasCommentary;
			StringBuilder sb = new StringBuilder();

			// Version count as a string; the separator row uses it as its colspan so that it spans
			// every version column.
			string chapterWidth = chapterList.Count.ToString();
			sb.Append("<table width='100%' border='0'>");
			// Integer split of the table width, for example 3 versions give '33' percent per cell
			// and 1 version gives '100'.
			string tdWidth = (100 / chapterList.Count).ToString();	// width of the <td> tag to accommodate all versions

            string helpImagePath = Path.Combine(
                ApplicationHelper.GetImagesFilesPath(_configAdapter), "iconhelp.gif");
			// One table row per verse index up to the controller's largest verse count across the
			// versions, so versions with fewer verses still line up by index.
			for (int verseIndex = 0; verseIndex < _controller.GetMaxVerseCount(); verseIndex++)
			{
				hasCommentary = false;

				// A title row is added above the verse row when any version has a non-blank title
				// at this index, so titles in different versions stay level.
				if (HasTitle(chapterList, verseIndex))
				{
					sb.Append("<tr>");
					foreach (IChapter versionSpecificChapter in chapterList)
					{
						// A version that lacks this verse gets an empty cell.
						if (versionSpecificChapter.VerseCollection[verseIndex] == null)
						{
							// A version without this verse gets an empty cell so the columns stay
							// aligned.
							sb.Append("<td></td>");
							continue;
						}
						verse = versionSpecificChapter.VerseCollection[verseIndex];
						string language = versionSpecificChapter.Book.Version.Language.Name.ToLower();
						string textDir = versionSpecificChapter.Book.Version.Language.Direction.HTMLDirection;
						string verseTextClass = (verse.Number == _highlightedVerse ?
							_controller.GetConfigEntry("Read", "HighlightedTextCSSClass", language) :
							_controller.GetConfigEntry("Read", "ReadTextCSSClass", language));

						sb.Append("<td class='" + verseTextClass + "' dir='" + textDir + "'>" +
							"<div class='title'>" + verse.Title + "</div>" +
							"</td>");
					}
					sb.Append("</tr>");
				}
				// In the verse row a version without the verse gets a '---' cell.
				sb.Append("<tr>");
				foreach (IChapter versionSpecificChapter in chapterList)
				{
					if (versionSpecificChapter.VerseCollection[verseIndex] == null)
						sb.Append("<td>---</td>");
					else
					{
						verse = versionSpecificChapter.VerseCollection[verseIndex];

						// 'chapter.verse', for example '3.16'. The span id 'v.3.16' is what
						// ScrollToVerse looks for.
						string verseId = versionSpecificChapter.Number.ToString() + "." + verse.Number.ToString();
						string language = versionSpecificChapter.Book.Version.Language.Name.ToLower();
						string textDir = versionSpecificChapter.Book.Version.Language.Direction.HTMLDirection;
						string verseTextClass = (verse.Number == _highlightedVerse ?
							_controller.GetConfigEntry("Read", "HighlightedTextCSSClass", language) :
							_controller.GetConfigEntry("Read", "ReadTextCSSClass", language));
						string verseNumberClass = _controller.GetConfigEntry("Read", "VerseNumberCSSClass", language);

						sb.Append("<td");
						sb.Append(" valign='top' width='" + tdWidth + "%'");
						sb.Append(" dir='" + textDir + "'");
						sb.Append(" class='" + verseTextClass + "'>");

						sb.Append("<span id='v." + verseId + "' class='" + verseNumberClass + "'>");
						// Arabic verses show their number in Arabic numerals, and every other
						// language shows the plain number.
						if (verse.Chapter.Book.Version.Language.Name == "Arabic")
						{
							sb.Append(CYRITRA.Common.Helpers.AppHelper.ConvertToArabicNumerals(verse.Number.ToString()));
						}
						else
						{
							sb.Append(verse.Number.ToString());
						}
						sb.Append("</span> ");

						sb.Append(verse.Narration);

						if (verse.DictionaryItems != null)
						{
							// The vv attribute 'versionId.verse' matches the id suffix of the
							// hidden 'dictionary_' div that AppendDictionarySection writes below
							// the table.
							sb.Append(" <img class='dictionaryImage' src='" +
								helpImagePath + "' vv='" + versionSpecificChapter.Book.Version.Id.ToString() + "." +
								verse.Number.ToString() + "'" + " onMouseOver=\"JavaScript:showDictionary(this);\" " +
								"onMouseOut=\"JavaScript:hideDictionary(this);\"></img> ");
						}

						// OR-ing keeps the flag true once any version in this row has a commentary
						// link.
						hasCommentary |= AppendCommentaryLinks(versionSpecificChapter, verse, sb);
						sb.Append("</td>");
					}
				}
				sb.Append("</tr>");

				if (hasCommentary)
				{
					// The hidden commentary rows are keyed by the number of the verse last placed
					// in this row.
					AppendCommentaryContainner(chapterList, verse.Number, sb);
				}

				// The separator line is drawn only when more than one version is shown.
				if (chapterList.Count > 1)
					sb.Append("<tr><td colspan='" + chapterWidth + "' width='100%' class='LighGreenHorizontalLine'></td></tr>");
			}

			sb.Append("</table>");

			// Append the dictionary items here
			AppendDictionarySection(chapterList, sb);

			// Write the HTML to the browser.
			ApplicationHelper.WriteToBrowser(readBrowser.Document, sb.ToString());
		}

		private bool HasTitle(List<IChapter> chapterList, int index)
		{
			foreach (IChapter versionSpecificChapter in chapterList)
			{
				// A missing verse at this index is skipped rather than treated as having a title.
				if (versionSpecificChapter.VerseCollection[index] != null &&
					!string.IsNullOrWhiteSpace(versionSpecificChapter.VerseCollection[index].Title))
					return true;
			}
			return false;
		}

		private void ScrollBrowser()
		{
			// With no highlighted verse the page goes back to the top, so a new chapter never
			// opens part way down.
			if (_highlightedVerse > 0)
				ScrollToVerse(_highlightedVerse);
			else
				readBrowser.Document.Body.ScrollTop = 0;
		}

		private void ScrollToVerse(int verseNumber)
		{
			// construct the span id as 'chapter.verse'
			HtmlElement elem =
				readBrowser.Document.GetElementById(
					"v." + tbvSelecter1.SelectedChapter.ToString() + "." + verseNumber.ToString());
			// When no span with that id exists the scroll position is left unchanged.
			if (elem != null)
				elem.ScrollIntoView(true);
		}

		private void ShowTitle()
		{
			this.lblTitle.Text = ApplicationHelper.GetFormattedBookName(
				this.tbvSelecter1.SelectedBook.DisplayName,
				"[" + this.tbvSelecter1.SelectedChapter.ToString() + "]");
			this.Text = "Read - " + this.lblTitle.Text;

			// Recenters the header panel because the title text, and so the label width, has
			// changed.
			AdjustBookFeaturesPanel();
		}

		/// <summary>
		/// raises the LeftNavigation event
		/// </summary>
		private void imgLeftNav_Click(object sender, EventArgs e)
		{
			if (LeftNavigation != null)
				LeftNavigation(this, e);
		}

		/// <summary>
		/// raises the RightNavigation event
		/// </summary>
		private void imgRightNav_Click(object sender, EventArgs e)
		{
			if (RightNavigation != null) 
				RightNavigation(this, e);
		}

		/// <summary>
		/// Performs the action of toggling the view of the selected commentary author rendering.
		/// </summary>
		private void lstCommentaryAuthors_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Check toggles made while loading, including those made by DisplayCommentaryAuthors,
			// do not reach the page script.
			if (_status != ViewStatus.ReadyForReading) return;

			lstCommentaryAuthors.SelectedIndex = -1;
			// ItemCheck fires before the check state changes, so the script is told only which
			// author was toggled and how many verse rows exist.
			IAuthor elem = (IAuthor)lstCommentaryAuthors.Items[e.Index];
			readBrowser.Document.InvokeScript("showHideCommentaryAuthors",
				new object[2] { elem.Id.ToString(), _controller.GetMaxVerseCount() });
		}

		private void lstCommentaryAuthors_MouseUp(object sender, MouseEventArgs e)
		{
			// Runs after the click has settled, so the chapter features are rebuilt from what the
			// controller returns now.
			ProcessChapterFeatures();
		}

		private void ProcessChapterFeatures()
		{

			List<IChapterAudio> audioList = _controller.GetChapterAudio();
			List<ICommentary> commentariesWithSummary = _controller.GetCommentariesWithSummary();
			bool commentaryExists = ((commentariesWithSummary != null) && (commentariesWithSummary.Count > 0));
			// This only ever collapses the summary panel: it stays collapsed if it already was and
			// is forced collapsed when no summary exists. The summary button is the only thing
			// that expands it.
			this.splitContainer2.Panel1Collapsed = this.splitContainer2.Panel1Collapsed || !commentaryExists;

			// The features strip is shown when the chapter has audio or a summary, and each button
			// follows its own condition.
			if (((audioList != null) && (audioList.Count > 0)) || commentaryExists)
			{
				pnlChapterFeaturs.Visible = true;
				btnAudio.Visible = ((audioList != null) && (audioList.Count > 0));
				btnChapterSummary.Visible = commentaryExists;
				AlignFeatureControls();
				// Centers the items in the strip, for example (599 - 105) / 2 = 247 with both
				// buttons shown.
				pnlFeatureItems.Left = (pnlChapterFeaturs.Width - pnlFeatureItems.Width) / 2;
				ShowChapterSummaries(commentariesWithSummary);
			}
			else
			{
				pnlChapterFeaturs.Visible = false;
			}
		}

		private void AlignFeatureControls()
		{
			Control prevCtrl = null;
			foreach (Control ctrl in pnlFeatureItems.Controls)
			{
				// Controls are visited in the order they were added: summary, then audio. With the
				// designer widths of 60 and 40 the summary sits at 0, the audio at 60 + 5 = 65,
				// and the panel ends up 105 wide. A hidden summary leaves the audio button at 0
				// and the panel 40 wide.
				if (prevCtrl == null)
					ctrl.Left = 0;
				else
					ctrl.Left = prevCtrl.Width + 5;

				// Only visible controls become the reference for the next position and set the
				// panel width, so hidden buttons take no space.
				if (ctrl.Visible)
				{
					prevCtrl = ctrl;
					pnlFeatureItems.Width = prevCtrl.Right;
				}
            }
		}

		private void ProcessBookFeatures()
		{
			imgEditor.Left = 5;
			lblTitle.AutoSize = true;
			_bookHasIntro = _controller.BookHasIntro(tbvSelecter1.SelectedBookId);
			// An orange title marks a book with an introduction that can be clicked; otherwise the
			// title is dark blue.
			this.lblTitle.ForeColor = _bookHasIntro ?
				ColorTranslator.FromHtml("#cc6600") : ColorTranslator.FromHtml("#003366");
			this.lblTitle.Left = this.imgEditor.Left + this.imgEditor.Width + 5;

			AdjustBookFeaturesPanel();
		}

		private void AdjustBookFeaturesPanel()
		{
			// With the designer sizes, 23 + 103 + 15 = 141 wide, centered as (599 - 141) / 2 =
			// 229.
			pnlBookFeatures.Width = imgEditor.Width + lblTitle.Width + 15;
			pnlBookFeatures.Left = (pnlHeader.Width - pnlBookFeatures.Width) / 2;

			Application.DoEvents();
		}

		private void OnBookTitleMouseEnter(object sender, EventArgs e)
		{
			if (!_bookHasIntro) return;
			lblTitle.Cursor = Cursors.Hand;
		}

		private void OnBookTitleMouseLeave(object sender, EventArgs e)
		{
			if (!_bookHasIntro) return;
			lblTitle.Cursor = Cursors.Default;
		}

		private void OnBookTitleLinkClicked(object sender, EventArgs e)
		{
			// The intro form is opened for the selected testament and book, in the language of the
			// first selected version, as a child of this form's MDI parent.
			if (!_bookHasIntro) return;

			ApplicationHelper.OpenForm(ObjectFactory.GetIntroForm(
				new IntroViewArguments(
					tbvSelecter1.SelectedTestamentId,
					tbvSelecter1.SelectedBookId,
					tbvSelecter1.SelectedVersions[0].Language)),
				this.MdiParent);
		}

		private void AppendDictionarySection(List<IChapter> chapterList, StringBuilder sb)
		{
			// Append the hidden dictionary item
			foreach (IChapter versionSpecificChapter in chapterList)
			{
				foreach (IVerse verse in versionSpecificChapter.VerseCollection)
				{
					// Only verses that have dictionary items get a hidden div, with an id that
					// matches the vv attribute on that verse's help image.
					if (verse.DictionaryItems != null)
					{
						sb.Append("<div class='dictionaryDivHide' " +
                            "id='dictionary_" + versionSpecificChapter.Book.Version.Id.ToString() + "." +
							verse.Number.ToString() + "'>");

						AppendDictionaryItems(verse, sb);

						sb.Append("</div>");
					}
				}
			}
		}

		private void AppendDictionaryItems(IVerse verse, StringBuilder sb)
		{
			string prevWord = string.Empty;
			foreach (IDictionaryRecord dictionaryRecord in verse.DictionaryItems)
			{
				// Records with the same word in a row are grouped under one bold, underlined
				// heading, and each explanation becomes a list item beneath it.
				if (prevWord != dictionaryRecord.DictionaryWord)
				{
					// A line break separates each new word group from the previous one, except
					// before the first.
					if (prevWord != string.Empty)
						sb.Append("<br>");

					prevWord = dictionaryRecord.DictionaryWord;
					sb.Append("<b><u>" + dictionaryRecord.DictionaryWord + "</u></b>");
				}
				sb.Append("<br>" + "<li>" + dictionaryRecord.WordExplanation);
			}
		}

		private void AppendCommentaryContainner(
            List<IChapter> chapterList, int verseNumber, StringBuilder sb)
        {
			foreach (IChapter versionSpecificChapter in chapterList)
			{
				if (versionSpecificChapter.CommentaryCollection != null)
				{
					if (versionSpecificChapter.CommentaryCollection.Count > 0)
					{
						// Each commentary gets a hidden full-width row whose ids,
						// 'trCmnt.verse.author' and 'tdCmnt.verse.author', are what
						// ProcessCommentaryLinkClick looks up and the page script fills.
						foreach (ICommentary commentary in versionSpecificChapter.CommentaryCollection)
						{
							string verseText = verseNumber.ToString();
							string idText = commentary.AuthorId.ToString();
							sb.Append("<tr id='" + string.Format("trCmnt.{0}.{1}", verseText, idText) + "'");
							sb.Append(" class='hidden'>");
							sb.Append("<td id='" + string.Format("tdCmnt.{0}.{1}", verseText, idText) + "'");
							sb.Append(" colspan='" + chapterList.Count.ToString() + "'");
							sb.Append(" width='100%'></td>");
							sb.Append("</tr>");
						}
					}
				}
			}
		}

		/// <summary>
		/// Renders the commentaries as a link as part of rendering the verse text narraions.
		/// This method is currently for the text layout. To change this to a commentary 
		/// indication presentation, the change will need to be made here (as an image, for example).
		/// The external behavior will remain unchanged.
		/// </summary>
		private bool AppendCommentaryLinks(
			IChapter versionSpecificChapter, IVerse verse, StringBuilder sb)
		{
			bool appended = false;

			if (versionSpecificChapter.CommentaryCollection != null)
			{
				// These entries are looked up once per verse and version, with the version's
				// language name as the key.
				string cssClass = _controller.GetConfigEntry("Global", "GenericLinkCSSClass", versionSpecificChapter.Book.Version.Language.Name); ;
				string verseTitle = _controller.GetConfigEntry("Global", "VerseTitleText", versionSpecificChapter.Book.Version.Language.Name);

				foreach (ICommentary commentary in versionSpecificChapter.CommentaryCollection)
				{
					// The link is shown only when its author is checked in the list, and the page
					// script toggles the 'cmntDiv.author' divs when the check changes.
					string visibility = (IsAuthorInList(_controller.GetAuthor(commentary.AuthorId), lstCommentaryAuthors.CheckedItems) ? 
						"visible" : "hidden");
					int fromVerse = 0;
					int toVerse = 0;
					// The controller gives the range of verses this commentary covers for the
					// verse; a fromVerse of 0 means the commentary has no entry here and no link
					// is written.
					_controller.GetCommentaryVerseRange(verse, commentary, out fromVerse, out toVerse);
					if (fromVerse != 0)
					{
						appended = true;

						string authorName = string.Empty;
						string publisherName = string.Empty;
						string publisherCopyrights = string.Empty;
						string publisherUrl = string.Empty;

						sb.Append("<div");
						sb.Append(" class='" + visibility + "'");
						sb.Append(" id='cmntDiv." + commentary.AuthorId.ToString() + "'>");
						sb.Append("<a href='javascript:void(0);'");
						sb.Append(" id='cmnt'");
						IAuthor author = _controller.GetAuthor(commentary.AuthorId);
						if (author != null)	authorName = author.FullName;
						// These attributes are read back from the clicked anchor by ShowWait and
						// ShowVerseCommentary, so their names must match those calls.
						sb.Append(" authorId='" + commentary.AuthorId.ToString() + "'");
						sb.Append(" authorName='" + authorName + "'");
						sb.Append(" chapter='" + verse.Chapter.Number.ToString() + "'");
						sb.Append(" language='" + verse.Chapter.Book.Version.Language.Name + "'");
                        IPublisher publisher = _controller.GetPublisher(commentary.PublisherId);
						if (publisher != null)
						{
							publisherName = publisher.Name;
							publisherCopyrights = publisher.Copyrights;
							publisherUrl = publisher.URL;
						}
						sb.Append(" publisherName='" + publisherName + "'");
						sb.Append(" copyrights='" + publisherCopyrights + "'");
						sb.Append(" url='" + publisherUrl + "'");
						sb.Append(" verse='" + verse.Number.ToString() + "'");

						if (!string.IsNullOrEmpty(cssClass)) sb.Append(" class='" + cssClass + "'");

						sb.Append(">");
						sb.Append(
							_controller.GetConfigEntry("Global", "CommentaryLinkText", verse.Chapter.Book.Version.Language.Name) + " " +
							_controller.GetAuthor(commentary.AuthorId).FullName);
						// A range appears only when the commentary spans several verses, for
						// example '(3-5)' written in the verse title text. A single-verse
						// commentary shows only the author.
						if (fromVerse != toVerse)
						{
							sb.Append(" (" + verseTitle);
							sb.Append(" " +
								"<span id='cmntVerseRange' " + "class='" +
								_controller.GetConfigEntry("Global", "BCVCSSClass", verse.Chapter.Book.Version.Language.Name) + "'>");
							if (verse.Chapter.Book.Version.Language.Name.ToLower() == "arabic")
							{
								sb.Append(CYRITRA.Common.Helpers.AppHelper.ConvertToArabicNumerals(fromVerse.ToString()) + "-" + CYRITRA.Common.Helpers.AppHelper.ConvertToArabicNumerals(toVerse.ToString()));
							}
							else
							{
								sb.Append(fromVerse.ToString() + "-" + toVerse.ToString());
							}
							sb.Append("</span>)");
						}
						sb.Append("</a></div>");
					}
				}
			}

			return appended;
		}

		private void ProcessCommentaryLinkClick(HtmlElement clickedElement)
		{
			string verse = clickedElement.GetAttribute("verse");
			string authorId = clickedElement.GetAttribute("authorId");
			string trElementId = "trCmnt." + verse + "." + authorId;
			HtmlElement trElement = readBrowser.Document.GetElementById(trElementId);
			// Runs only when the row exists and is not already shown; a second click on an open
			// commentary does nothing here.
			if ((trElement != null) && (trElement.GetAttribute("className") != "visible"))
			{
				string tdElementId = "tdCmnt." + verse + "." + authorId;
				HtmlElement tdElement = readBrowser.Document.GetElementById(tdElementId);
				if (tdElement != null)
				{
					this.ShowWait(clickedElement);
					// The wait message is pumped onto the screen before the slower transform in
					// ShowVerseCommentary runs.
					Application.DoEvents();
					ShowVerseCommentary(clickedElement, verse);
				}
			}
		}

		private void ShowWait(HtmlElement clickedElement)
		{
			// The page's showCommentaryText script takes the author id, the verse and the HTML to
			// show, here a wait text in the link's language.
			readBrowser.Document.InvokeScript("showCommentaryText",
				new object[3]
				{
					clickedElement.GetAttribute("authorId"),
					clickedElement.GetAttribute("verse"),
					"<div class='commentaryWait'>" + 
					_configAdapter.GetConfigEntry("Global", "CommentaryWaitText", 
						clickedElement.GetAttribute("language").ToLower()) + "</div>"
				});
		}

		private void ShowVerseCommentary(HtmlElement clickedElement, string verse)
		{
			// The XSLT path is the main path joined with the configured transforms folder and the
			// configured file name.
			string xslt = Path.Combine(
				Path.Combine(
				WinAppHelper.GetMainPath(),
				_configAdapter.GetConfigEntry("Global", "Paths", "xslTransformsFolder")),
				_configAdapter.GetConfigEntry("Global", "FileNames", "verseComentaryXSLTransform"));

			string authorId = clickedElement.GetAttribute("authorId");
			string authorName = clickedElement.GetAttribute("authorName");
			string chapter = clickedElement.GetAttribute("chapter");
			string language = clickedElement.GetAttribute("language");
			string publisherName = clickedElement.GetAttribute("publisherName");
			string publisherCopyrights = clickedElement.GetAttribute("copyrights");
			string publisherURL = clickedElement.GetAttribute("url");

			// The third slot is filled with the transformed HTML before the same script call
			// replaces the wait text.
			object[] XSLTParams = new object[3] { authorId, verse, string.Empty };

			XPathNavigator navCommentary = _controller.GetCommentaryDetails(System.Int32.Parse(authorId));
			bool shouldScroll = ShouldScroll(navCommentary, verse, language);

			XsltArgumentList xsltArgs = new XsltArgumentList();
			xsltArgs.AddParam("authorId", "", authorId);
			xsltArgs.AddParam("authorName", "", authorName);
			xsltArgs.AddParam("chapter", "", chapter);
			xsltArgs.AddParam("verse", "", verse);
			xsltArgs.AddParam("byAuthorTitleText", "",
				_controller.GetConfigEntry("Global", "ByAuthorTitleText", language));
			xsltArgs.AddParam("paragraphCSSClass", "",
				_controller.GetConfigEntry("Commentary", "ParagraphCSSClass", language));
			xsltArgs.AddParam("defaultFontSize", "",
				_controller.GetConfigEntry("Commentary", "DefaultFontSize", language));
			xsltArgs.AddParam("shouldScroll", "", shouldScroll.ToString());
			xsltArgs.AddParam("publisherName", "", publisherName);
			xsltArgs.AddParam("copyrights", "", publisherCopyrights);
			xsltArgs.AddParam("publisherURL", "", publisherURL);
			// Backslashes become forward slashes so the folder path can be used in the HTML the
			// transform writes.
			xsltArgs.AddParam("imagesFolderPath", "", ApplicationHelper.GetImagesFilesPath(_configAdapter).Replace('\\', '/'));
			// The transform output is HTML-decoded before being handed to the page.
			XSLTParams[2] = HttpUtility.HtmlDecode(CYRITRA.Common.Helpers.AppHelper.GetTransformedXML(navCommentary.OuterXml, xslt, xsltArgs));

			readBrowser.Document.InvokeScript("showCommentaryText", XSLTParams);
		}

		private bool ShouldScroll(XPathNavigator navCommentary, string verse, string language)
		{
			int fullCommentaryContent = 0;

			// Add the transition content
			foreach (XPathNavigator versesDetails in navCommentary.Select(".//comments/" + "comment/verses/verse[@number=" + verse + "]/../../" + "details"))
			{
				fullCommentaryContent += versesDetails.InnerXml.Length;
			}

			// Check and add transition if book and chapter start
			if (navCommentary.SelectSingleNode(".//comments//verse[@number=" + verse + "]/../verse[position()=1]/" + "@number").InnerXml == "1")
			{
				XPathNavigator elementTransition = navCommentary.SelectSingleNode("./transition/details");
				if (elementTransition != null)
				{
					fullCommentaryContent += elementTransition.InnerXml.Length;
				}
			}

			int maxLength = int.Parse(
				_controller.GetConfigEntry("Commentary", "MaxLengthToEnablingScrolling", language));

			// Scrolling is enabled only above the configured length, for example 1200 counted
			// characters against a maximum of 1000 gives true.
			return (fullCommentaryContent > maxLength); ;
		}

        private void OnAudioRequested(object sender, EventArgs e)
		{
			// The audio file is always asked for in Arabic for the selected book and chapter, then
			// opened with the shell.
			StartProcess(_controller.GetAudioFile("Arabic", tbvSelecter1.SelectedBookId, tbvSelecter1.SelectedChapter));
		}

		private void ProcessPublisherUrl(HtmlElement clickedElement)
		{
			// The link's href is opened with the shell, and the anchor's own navigation was
			// already cancelled in the click handler.
			StartProcess(clickedElement.GetAttribute("href"));
		}

		private void StartProcess(string fileName)
		{
			// Any exception from starting the process is caught and ignored, so a missing file or
			// handler leaves the form unchanged.
			try
			{
				System.Diagnostics.Process.Start(fileName);
			}
			catch
			{
			}
		}

		private int GetControlTop(Control control, Panel featuresPanel)
		{
			// Vertical offset that centers a control, for example (42 - 38) / 2 = 2.
			return (featuresPanel.Height - control.Height) / 2;
		}

		/// <summary>
		/// Generic over IEnumerable so it accepts both a List&lt;IAuthor&gt; and the list box's
		/// CheckedItems. Authors match by Id, and a null list gives false.
		/// </summary>
		private bool IsAuthorInList<T>(IAuthor author, T authorsList) where T : IEnumerable
		{
			if (authorsList != null)
			{
				foreach (IAuthor listAuthor in authorsList)
				{
					if (author.Id == listAuthor.Id) return true;
				}
			}
			return false;
		}

		private void splitContainer1_MouseEnter(object sender, EventArgs e)
		{
			splitContainer1.BackColor = Color.FromArgb(192, 64, 0);
		}

		private void splitContainer1_MouseLeave(object sender, EventArgs e)
		{
			splitContainer1.BackColor = Color.FromArgb(220, 220, 198);
		}

		/// <summary>
		/// Gets the delimited version ids string
		/// </summary>
		private string GetDelimitedVersionIds(string delimiter)
		{
			string versionIds = string.Empty;

			foreach (IBibleVersion version in tbvSelecter1.SelectedVersions)
			{
				// Each id is followed by a comma and the trailing comma is trimmed, so ids 1 and 3
				// give "1,3" and no versions give an empty string.
				versionIds += version.Id.ToString() + ",";
			}

			return versionIds.TrimEnd(new char[] { ',' });
		}

		private void ShowChapterSummaries(List<ICommentary> commentariesWithSummary)
		{
			string xslt = Path.Combine(
				Path.Combine(
				WinAppHelper.GetMainPath(),
				this._configAdapter.GetConfigEntry("Global", "Paths", "xslTransformsFolder")),
				this._configAdapter.GetConfigEntry("Global", "FileNames", "chapterSummaryXSLTransform"));

			StringBuilder sb = new StringBuilder();
			string textDir = "ltr";
			// Each summary commentary is run through the summary transform with its own author,
			// publisher and language entries, and the results are joined into one document.
			foreach (ICommentary commentary in commentariesWithSummary)
			{
				string authorName = string.Empty;
				string publisherName = string.Empty;
				string publisherCopyrights = string.Empty;

				// The text direction turns rtl once any summary is in Arabic and stays rtl for the
				// remaining summaries.
				if (commentary.Language.ToLower() == "arabic") textDir = "rtl";

				XsltArgumentList xsltArgs = new XsltArgumentList();
				xsltArgs.AddParam("byAuthorTitleText", "",
					_controller.GetConfigEntry("Global", "ByAuthorTitleText", commentary.Language));
				xsltArgs.AddParam("paragraphCSSClass", "",
					_controller.GetConfigEntry("ChapterSummary", "ParagraphCSSClass", commentary.Language));
				xsltArgs.AddParam("defaultFontSize", "",
					_controller.GetConfigEntry("Commentary", "DefaultFontSize", commentary.Language));

                IAuthor author = _controller.GetAuthor(commentary.AuthorId);
				if (author != null) authorName = author.FullName;
                IPublisher publisher = _controller.GetPublisher(commentary.PublisherId);
				if (publisher != null)
				{
					publisherName = publisher.Name;
					publisherCopyrights = publisher.Copyrights;
				}
				xsltArgs.AddParam("authorName", "", authorName);
				xsltArgs.AddParam("publisherName", "", publisherName);
				xsltArgs.AddParam("copyrights", "", publisherCopyrights);

				sb.Append(HttpUtility.HtmlDecode(CYRITRA.Common.Helpers.AppHelper.GetTransformedXML(
					commentary.CommentaryDetails.OuterXml,
					xslt,
					xsltArgs))); 
			}

			chapterSummaryBrowser.Document.Body.SetAttribute("dir", textDir);
			// The close-button strip follows the same direction as the summary text.
			this.pnlSummaryTop.RightToLeft = (textDir == "rtl" ? RightToLeft.Yes : RightToLeft.No);
			ApplicationHelper.WriteToBrowser(chapterSummaryBrowser.Document, sb.ToString());
			// The summary view starts at the top for each chapter.
			chapterSummaryBrowser.Document.Body.ScrollTop = 0;
		}

		private void btnChapterSummary_Click(object sender, EventArgs e)
		{
			// The strip is cleared first so repeated clicks never stack close images; the images
			// removed are released. A new close image is added only when the panel ends up expanded.
			while (pnlSummaryTop.Controls.Count > 0)
			{
				((PictureBox)pnlSummaryTop.Controls[0]).Image.Dispose();
				pnlSummaryTop.Controls[0].Dispose();
			}
			pnlSummaryTop.Controls.Clear();
			if (_canShowChapterSummary)
			{
				// The panel is toggled only after the summary document has been prepared in
				// InitializeSummaryDocument.
				splitContainer2.Panel1Collapsed = !splitContainer2.Panel1Collapsed;
				// Display the close button
				if (!splitContainer2.Panel1Collapsed)
				{
					PictureBox p = new PictureBox();
					p.Width = 18;
					p.Cursor = System.Windows.Forms.Cursors.Hand;
					p.Image = System.Drawing.Image.FromFile(
						Path.Combine(ApplicationHelper.GetImagesFilesPath(_configAdapter), "close.gif"));
					// Clicking the close image collapses the panel, and the next button click
					// clears the image again.
					p.Click += (a,b) => splitContainer2.Panel1Collapsed = true;

					pnlSummaryTop.Controls.Add(p);
				}
			}
		}

		private void InitializeSummaryDocument()
		{
			// The flag is set even when the summary Document is null, so the button can expand the
			// panel either way.
			_canShowChapterSummary = true;
			if (chapterSummaryBrowser.Document != null)
			{
				// Load the chapterSummaryBrowser.
				chapterSummaryBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(_configAdapter));
				chapterSummaryBrowser.Document.Click +=
					new HtmlElementEventHandler(this.chapterSummaryBrowser_OnDocumentClick);
			}
		}

		private void chapterSummaryBrowser_OnDocumentClick(Object sender, HtmlElementEventArgs e)
		{
			// Get detailed event info.
			HtmlElement elem = chapterSummaryBrowser.Document.GetElementFromPoint(e.MousePosition);
			// ReturnValue is cleared for every click, so nothing in the summary document navigates
			// the browser.
			e.BubbleEvent = true;
			e.ReturnValue = false;
			string tagName = elem.TagName;

			// If the tag is an anchor, we do nothing.
			// just a simple trick to prevent navigating away from the HTML
			if (tagName.ToUpper() == "A")
			{
				e.ReturnValue = false;
				return;
			}
			else if (tagName.ToUpper() == "IMG")
			{
				// An image with the id 'closeSummary' in the summary HTML collapses the summary
				// panel.
				if (elem.Id == "closeSummary") splitContainer2.Panel1Collapsed = true;
			}
		}

		#region Editor Interaction

		private void OnEditorTextChanged(object sender, EventArgs e)
		{
			_noteTextChanged = true;
		}

		private void OnEditorLeave(object sender, EventArgs e)
		{
			// Leaving the editor saves only when the text changed since the last load or save.
			if( _noteTextChanged ) 
				textEditorControl1.Save();
		}

		private void OnEditorFileSaved(object sender, EventArgs e)
		{
			// The flag is cleared and the saved file name is announced, so other views with the
			// same file can reload it through OnStudyNotesSaved.
			_noteTextChanged = false;
			CustomEventArguments<string, string> args = new CustomEventArguments<string, string>();
			args.AddArgument("fileName", textEditorControl1.LoadedFile);

			if (StudyNotesSaved != null)
				StudyNotesSaved(sender, args);
		}

		private void LoadRichTextBoxFile(string fileName)
		{
			// The box is read-only during the load and made editable again afterwards.
			textEditorControl1.RichTextBox.ReadOnly = true;
			textEditorControl1.LoadFile(fileName);
			textEditorControl1.RichTextBox.ReadOnly = false;
		}

		private void ShowHideStudyNotes(bool hide)
		{
			// Collapsed notes show the edit_on image and open notes show edit_off, so the image
			// reflects the action a click would take.
			if (hide)
			{
				imgEditor.Image = Properties.Resources.edit_on;
				splitContainer1.Panel2Collapsed = true;
			}
			else
			{
				imgEditor.Image = Properties.Resources.edit_off;
				splitContainer1.Panel2Collapsed = false;
			}
		}

		private void imgEditor_Click(object sender, EventArgs e)
		{
			// Toggles the notes pane: collapsed opens it and open collapses it.
			ShowHideStudyNotes(!splitContainer1.Panel2Collapsed);
		}

		private void imgEditor_MouseEnter(object sender, EventArgs e)
		{
			imgEditor.Cursor = Cursors.Hand;
		}

		private void imgEditor_MouseLeave(object sender, EventArgs e)
		{
			imgEditor.Cursor = Cursors.Default;
		}

		private void imgEditorClose_MouseEnter(object sender, EventArgs e)
		{
			imgEditorClose.Cursor = System.Windows.Forms.Cursors.Hand;
		}

		private void imgEditorClose_MouseLeave(object sender, EventArgs e)
		{
			imgEditorClose.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void imgEditorClose_MouseClick(object sender, MouseEventArgs e)
		{
			ShowHideStudyNotes(true);
		}

		#endregion

		#region TBV Panel open close logic

		private void InitOpenCloseTimer()
		{
			// Created disabled; OpenClosePanel turns it on and OpenPanel or ClosePanel turns it
			// off once the target width is reached.
			TBVPanelTimer = new System.Windows.Forms.Timer();
			TBVPanelTimer.Tick += new EventHandler(OnTBVTimerTick);
			TBVPanelTimer.Enabled = false;
		}

		private void pnlOpenClose_Paint(object sender, PaintEventArgs e)
		{
			// The arrow shown before is released with its file.
			if (this.picOpenClose.Image != null)
				this.picOpenClose.Image.Dispose();
			if (this.showCloseArrow)
			{
				this.picOpenClose.Image = Image.FromFile(
						Path.Combine(
							ApplicationHelper.GetImagesFilesPath(_configAdapter), "GreenArrowLeftToRight.gif"));
            }
			else
			{
				this.picOpenClose.Image = Image.FromFile(
						Path.Combine(
							ApplicationHelper.GetImagesFilesPath(_configAdapter), "GreenArrowRightToLeft.gif"));
			}

			// Recenters the arrow and the feature panels after each repaint of the strip.
			FormRead_Resize(sender, e);
		}

		private void pnlOpenClose_MouseEnter(object sender, EventArgs e)
		{
			AnimateOpenClosePanelMouseEnter();
		}

		private void pnlOpenClose_MouseLeave(object sender, EventArgs e)
		{
			AnimateOpenClosePanelMouseLeave();
		}

		private void pnlOpenClose_MouseClick(object sender, MouseEventArgs e)
		{
			OpenClosePanel();
		}

		private void picOpenClose_MouseEnter(object sender, EventArgs e)
		{
			AnimateOpenClosePanelMouseEnter();
		}

		private void picOpenClose_MouseLeave(object sender, EventArgs e)
		{
			AnimateOpenClosePanelMouseLeave();
		}

		private void picOpenClose_Click(object sender, EventArgs e)
		{
			OpenClosePanel();
		}

		private void FormRead_Resize(object sender, EventArgs e)
		{
			// Places the arrow near the middle of the strip, for example 615 / 2 - 16 = 291.
			picOpenClose.Top = (pnlOpenClose.Height / 2) - picOpenClose.Height;
			this.pnlFeatureItems.Left = (pnlChapterFeaturs.Width - pnlFeatureItems.Width) / 2;
			this.pnlBookFeatures.Left = (pnlHeader.Width - pnlBookFeatures.Width) / 2;
		}

		private void AnimateOpenClosePanelMouseEnter()
		{
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			pnlOpenClose.BackColor = Color.FromArgb(192, 64, 0);
		}

		private void AnimateOpenClosePanelMouseLeave()
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
			pnlOpenClose.BackColor = ColorTranslator.FromHtml("#dcdcc6");
		}

		private void OpenClosePanel()
		{
			// Clicks made while an animation runs are ignored, so a slide cannot be started twice.
			if (TBVPanelTimer.Enabled) return;
			TBVPanelTimer.Enabled = true;
			TBVPanelTimer.Interval = 50;
		}

		private void OnTBVTimerTick(object sender, EventArgs e)
		{
			// showCloseArrow true means the panel is open, so each tick shrinks it; otherwise each
			// tick grows it.
			if (this.showCloseArrow)
				ClosePanel();
			else
				OpenPanel();
		}

		private void OpenPanel()
		{
			// 220 is the panel's designer width. From 14 the ticks give 64, 114, 164 and 214; then
			// 214 + 50 would exceed 220, so the width snaps to 220, the timer stops and the strip
			// repaints with the close arrow.
			if (pnlTBVSelection.Width < 220)
			{
				if (pnlTBVSelection.Width + _openCloseOffset > 220)
				{
					pnlTBVSelection.Width = 220;
					TBVPanelTimer.Enabled = false;
					this.showCloseArrow = true;
					pnlOpenClose.Refresh();
				}
				else
				{
					pnlTBVSelection.Width = pnlTBVSelection.Width + _openCloseOffset;
				}
			}
		}

		private void ClosePanel()
		{
			// 14 matches the width of the open/close strip. From 220 the ticks give 170, 120, 70
			// and 20; then 20 - 50 falls below 14, so the width snaps to 14, the timer stops and
			// the strip repaints with the open arrow.
			if (pnlTBVSelection.Width > 14)
			{
				if (pnlTBVSelection.Width - _openCloseOffset < 14)
				{
					pnlTBVSelection.Width = 14;
					TBVPanelTimer.Enabled = false;
					this.showCloseArrow = false;
					pnlOpenClose.Refresh();
				}
				else
				{
					pnlTBVSelection.Width = pnlTBVSelection.Width - _openCloseOffset;
				}
			}
		}

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			// Only components registered in the designer container are disposed here, and the rest
			// is left to the base form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the selection panel docks right, the header and the features strip
		/// dock top, and the body holds a split between the reading area, which has the summary
		/// browser above the read browser, and the notes editor below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRead));
			this.pnlTBVSelection = new Panel();
			this.tbvSelecter1 = new LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter();
			this.pnlCommentaryAuthors = new Panel();
			this.lblGrpCommenatryAuthorsTitle = new Label();
			this.grpCommentaryAuthors = new GroupBox();
			this.lstCommentaryAuthors = new CheckedListBox();
			this.pnlOpenClose = new Panel();
			this.picOpenClose = new PictureBox();
			this.pnlHeader = new Panel();
			this.pnlBookFeatures = new Panel();
			this.imgEditor = new PictureBox();
			this.lblTitle = new Label();
			this.pnlRightNav = new Panel();
			this.imgRightNav = new PictureBox();
			this.pnlLeftNav = new Panel();
			this.imgLeftNav = new PictureBox();
			this.pnlChapterFeaturs = new Panel();
			this.pnlFeatureItems = new Panel();
			this.btnChapterSummary = new Button();
			this.btnAudio = new Button();
			this.pnlBody = new Panel();
			this.splitContainer1 = new SplitContainer();
			this.splitContainer2 = new SplitContainer();
			this.chapterSummaryBrowser = new WebBrowser();
			this.pnlSummaryTop = new FlowLayoutPanel();
			this.pnlSummaryBottom = new Panel();
			this.readBrowser = new WebBrowser();
			this.pnlEditorBody = new Panel();
			this.textEditorControl1 = new CYRITRA.Common.Windows.TextEditorControl();
			this.pnlEditorHeader = new Panel();
			this.imgEditorClose = new PictureBox();
			this.pnlTBVSelection.SuspendLayout();
			this.pnlCommentaryAuthors.SuspendLayout();
			this.grpCommentaryAuthors.SuspendLayout();
			this.pnlOpenClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picOpenClose)).BeginInit();
			this.pnlHeader.SuspendLayout();
			this.pnlBookFeatures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgEditor)).BeginInit();
			this.pnlRightNav.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRightNav)).BeginInit();
			this.pnlLeftNav.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgLeftNav)).BeginInit();
			this.pnlChapterFeaturs.SuspendLayout();
			this.pnlFeatureItems.SuspendLayout();
			this.pnlBody.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.pnlEditorBody.SuspendLayout();
			this.pnlEditorHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgEditorClose)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTBVSelection
			// 
			this.pnlTBVSelection.BackColor = Color.FromArgb(244, 244, 241);
			this.pnlTBVSelection.Controls.Add(this.tbvSelecter1);
			this.pnlTBVSelection.Controls.Add(this.pnlCommentaryAuthors);
			this.pnlTBVSelection.Controls.Add(this.pnlOpenClose);
			this.pnlTBVSelection.Dock = DockStyle.Right;
			this.pnlTBVSelection.Location = new Point(599, 0);
			this.pnlTBVSelection.Name = "pnlTBVSelection";
			this.pnlTBVSelection.Size = new Size(220, 615);
			this.pnlTBVSelection.TabIndex = 0;
			// 
			// tbvSelecter1
			// 
			this.tbvSelecter1.AutoSize = true;
			this.tbvSelecter1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tbvSelecter1.BookListTextColor = Color.FromArgb(0, 51, 102);
			this.tbvSelecter1.ChapterFontSize = 8F;
			this.tbvSelecter1.ForeColor = Color.FromArgb(0, 51, 102);
			this.tbvSelecter1.Location = new Point(17, 3);
			this.tbvSelecter1.Name = "tbvSelecter1";
			this.tbvSelecter1.RightToLeft = RightToLeft.Yes;
			this.tbvSelecter1.SelectedBookId = 0;
			this.tbvSelecter1.SelectedChapter = 1;
			this.tbvSelecter1.SelectedTestamentId = 1;
			this.tbvSelecter1.Size = new Size(206, 363);
			this.tbvSelecter1.Status = ViewStatus.Loading;
			this.tbvSelecter1.TabIndex = 9;
			this.tbvSelecter1.VersionsBackColor = Color.FromArgb(244, 244, 241);
			// 
			// pnlCommentaryAuthors
			// 
			this.pnlCommentaryAuthors.AutoSize = true;
			this.pnlCommentaryAuthors.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.pnlCommentaryAuthors.Controls.Add(this.lblGrpCommenatryAuthorsTitle);
			this.pnlCommentaryAuthors.Controls.Add(this.grpCommentaryAuthors);
			this.pnlCommentaryAuthors.Location = new Point(17, 365);
			this.pnlCommentaryAuthors.Name = "pnlCommentaryAuthors";
			this.pnlCommentaryAuthors.Size = new Size(200, 69);
			this.pnlCommentaryAuthors.TabIndex = 8;
			// 
			// lblGrpCommenatryAuthorsTitle
			// 
			this.lblGrpCommenatryAuthorsTitle.BackColor = Color.FromArgb(220, 220, 198);
			this.lblGrpCommenatryAuthorsTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGrpCommenatryAuthorsTitle.ForeColor = Color.FromArgb(0, 51, 102);
			this.lblGrpCommenatryAuthorsTitle.Location = new Point(7, 4);
			this.lblGrpCommenatryAuthorsTitle.Name = "lblGrpCommenatryAuthorsTitle";
			this.lblGrpCommenatryAuthorsTitle.Size = new Size(187, 18);
			this.lblGrpCommenatryAuthorsTitle.TabIndex = 6;
			this.lblGrpCommenatryAuthorsTitle.Text = "تفسير - Commentary";
			this.lblGrpCommenatryAuthorsTitle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// grpCommentaryAuthors
			// 
			this.grpCommentaryAuthors.AutoSize = true;
			this.grpCommentaryAuthors.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.grpCommentaryAuthors.Controls.Add(this.lstCommentaryAuthors);
			this.grpCommentaryAuthors.Location = new Point(4, 16);
			this.grpCommentaryAuthors.Name = "grpCommentaryAuthors";
			this.grpCommentaryAuthors.Size = new Size(193, 50);
			this.grpCommentaryAuthors.TabIndex = 5;
			this.grpCommentaryAuthors.TabStop = false;
			// 
			// lstCommentaryAuthors
			// 
			this.lstCommentaryAuthors.BackColor = Color.FromArgb(244, 244, 241);
			this.lstCommentaryAuthors.BorderStyle = BorderStyle.None;
			this.lstCommentaryAuthors.CheckOnClick = true;
			this.lstCommentaryAuthors.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lstCommentaryAuthors.ForeColor = Color.FromArgb(204, 102, 0);
			this.lstCommentaryAuthors.FormattingEnabled = true;
			this.lstCommentaryAuthors.Location = new Point(12, 13);
			this.lstCommentaryAuthors.Name = "lstCommentaryAuthors";
			this.lstCommentaryAuthors.Size = new Size(175, 18);
			this.lstCommentaryAuthors.TabIndex = 0;
			this.lstCommentaryAuthors.MouseUp += new MouseEventHandler(this.lstCommentaryAuthors_MouseUp);
			this.lstCommentaryAuthors.ItemCheck += new ItemCheckEventHandler(this.lstCommentaryAuthors_ItemCheck);
			// 
			// pnlOpenClose
			// 
			this.pnlOpenClose.BackColor = Color.FromArgb(220, 220, 198);
			this.pnlOpenClose.Controls.Add(this.picOpenClose);
			this.pnlOpenClose.Dock = DockStyle.Left;
			this.pnlOpenClose.Location = new Point(0, 0);
			this.pnlOpenClose.Name = "pnlOpenClose";
			this.pnlOpenClose.Size = new Size(14, 615);
			this.pnlOpenClose.TabIndex = 2;
			this.pnlOpenClose.MouseLeave += new EventHandler(this.pnlOpenClose_MouseLeave);
			this.pnlOpenClose.Paint += new PaintEventHandler(this.pnlOpenClose_Paint);
			this.pnlOpenClose.MouseClick += new MouseEventHandler(this.pnlOpenClose_MouseClick);
			this.pnlOpenClose.MouseEnter += new EventHandler(this.pnlOpenClose_MouseEnter);
			// 
			// picOpenClose
			// 
			this.picOpenClose.Location = new Point(0, 298);
			this.picOpenClose.Name = "picOpenClose";
			this.picOpenClose.Size = new Size(14, 16);
			this.picOpenClose.TabIndex = 0;
			this.picOpenClose.TabStop = false;
			this.picOpenClose.MouseLeave += new EventHandler(this.picOpenClose_MouseLeave);
			this.picOpenClose.Click += new EventHandler(this.picOpenClose_Click);
			this.picOpenClose.MouseEnter += new EventHandler(this.picOpenClose_MouseEnter);
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = Color.FromArgb(220, 220, 198);
			this.pnlHeader.Controls.Add(this.pnlBookFeatures);
			this.pnlHeader.Controls.Add(this.pnlRightNav);
			this.pnlHeader.Controls.Add(this.pnlLeftNav);
			this.pnlHeader.Dock = DockStyle.Top;
			this.pnlHeader.Location = new Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new Size(599, 35);
			this.pnlHeader.TabIndex = 1;
			// 
			// pnlBookFeatures
			// 
			this.pnlBookFeatures.Controls.Add(this.imgEditor);
			this.pnlBookFeatures.Controls.Add(this.lblTitle);
			this.pnlBookFeatures.Location = new Point(228, 3);
			this.pnlBookFeatures.Name = "pnlBookFeatures";
			this.pnlBookFeatures.Size = new Size(142, 32);
			this.pnlBookFeatures.TabIndex = 4;
			// 
			// imgEditor
			// 
			this.imgEditor.Image = Properties.Resources.edit_off;
			this.imgEditor.Location = new Point(5, 2);
			this.imgEditor.Name = "imgEditor";
			this.imgEditor.Size = new Size(23, 25);
			this.imgEditor.TabIndex = 3;
			this.imgEditor.TabStop = false;
			this.imgEditor.MouseLeave += new EventHandler(this.imgEditor_MouseLeave);
			this.imgEditor.Click += new EventHandler(this.imgEditor_Click);
			this.imgEditor.MouseEnter += new EventHandler(this.imgEditor_MouseEnter);
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = Color.FromArgb(200, 100, 0);
			this.lblTitle.Location = new Point(33, 4);
			this.lblTitle.Margin = new Padding(0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(103, 26);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTitle.MouseLeave += new EventHandler(this.OnBookTitleMouseLeave);
			this.lblTitle.Click += new EventHandler(this.OnBookTitleLinkClicked);
			this.lblTitle.MouseEnter += new EventHandler(this.OnBookTitleMouseEnter);
			// 
			// pnlRightNav
			// 
			this.pnlRightNav.Controls.Add(this.imgRightNav);
			this.pnlRightNav.Dock = DockStyle.Right;
			this.pnlRightNav.Location = new Point(555, 0);
			this.pnlRightNav.Name = "pnlRightNav";
			this.pnlRightNav.Size = new Size(44, 35);
			this.pnlRightNav.TabIndex = 1;
			// 
			// imgRightNav
			// 
			this.imgRightNav.Cursor = Cursors.Hand;
			this.imgRightNav.Image = ((Image)(resources.GetObject("imgRightNav.Image")));
			this.imgRightNav.Location = new Point(27, 9);
			this.imgRightNav.Name = "imgRightNav";
			this.imgRightNav.Size = new Size(16, 16);
			this.imgRightNav.TabIndex = 0;
			this.imgRightNav.TabStop = false;
			this.imgRightNav.Visible = false;
			this.imgRightNav.Click += new EventHandler(this.imgRightNav_Click);
			// 
			// pnlLeftNav
			// 
			this.pnlLeftNav.Controls.Add(this.imgLeftNav);
			this.pnlLeftNav.Dock = DockStyle.Left;
			this.pnlLeftNav.Location = new Point(0, 0);
			this.pnlLeftNav.Name = "pnlLeftNav";
			this.pnlLeftNav.Size = new Size(44, 35);
			this.pnlLeftNav.TabIndex = 0;
			// 
			// imgLeftNav
			// 
			this.imgLeftNav.Cursor = Cursors.Hand;
			this.imgLeftNav.Image = ((Image)(resources.GetObject("imgLeftNav.Image")));
			this.imgLeftNav.ImageLocation = "";
			this.imgLeftNav.Location = new Point(15, 9);
			this.imgLeftNav.Name = "imgLeftNav";
			this.imgLeftNav.Size = new Size(16, 16);
			this.imgLeftNav.TabIndex = 0;
			this.imgLeftNav.TabStop = false;
			this.imgLeftNav.Visible = false;
			this.imgLeftNav.Click += new EventHandler(this.imgLeftNav_Click);
			// 
			// pnlChapterFeaturs
			// 
			this.pnlChapterFeaturs.BackColor = Color.Gainsboro;
			this.pnlChapterFeaturs.Controls.Add(this.pnlFeatureItems);
			this.pnlChapterFeaturs.Dock = DockStyle.Top;
			this.pnlChapterFeaturs.Location = new Point(0, 35);
			this.pnlChapterFeaturs.Name = "pnlChapterFeaturs";
			this.pnlChapterFeaturs.Size = new Size(599, 42);
			this.pnlChapterFeaturs.TabIndex = 1;
			this.pnlChapterFeaturs.Visible = false;
			// 
			// pnlFeatureItems
			// 
			this.pnlFeatureItems.BackColor = Color.Gainsboro;
			this.pnlFeatureItems.Controls.Add(this.btnChapterSummary);
			this.pnlFeatureItems.Controls.Add(this.btnAudio);
			this.pnlFeatureItems.Location = new Point(228, 0);
			this.pnlFeatureItems.Name = "pnlFeatureItems";
			this.pnlFeatureItems.Size = new Size(110, 38);
			this.pnlFeatureItems.TabIndex = 2;
			// 
			// btnChapterSummary
			// 
			this.btnChapterSummary.ForeColor = Color.FromArgb(204, 102, 0);
			this.btnChapterSummary.Location = new Point(5, 0);
			this.btnChapterSummary.Name = "btnChapterSummary";
			this.btnChapterSummary.Size = new Size(60, 38);
			this.btnChapterSummary.TabIndex = 3;
			this.btnChapterSummary.Text = "خلاصة  Summary";
			this.btnChapterSummary.UseVisualStyleBackColor = true;
			this.btnChapterSummary.Click += new EventHandler(this.btnChapterSummary_Click);
			// 
			// btnAudio
			// 
			this.btnAudio.Image = Properties.Resources.mid;
			this.btnAudio.Location = new Point(67, 0);
			this.btnAudio.Name = "btnAudio";
			this.btnAudio.Size = new Size(40, 38);
			this.btnAudio.TabIndex = 0;
			this.btnAudio.UseVisualStyleBackColor = true;
			this.btnAudio.Click += new EventHandler(this.OnAudioRequested);
			// 
			// pnlBody
			// 
			this.pnlBody.Controls.Add(this.splitContainer1);
			this.pnlBody.Dock = DockStyle.Fill;
			this.pnlBody.Location = new Point(0, 77);
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Size = new Size(599, 538);
			this.pnlBody.TabIndex = 2;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = Color.FromArgb(220, 220, 198);
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
			this.splitContainer1.Panel2.Controls.Add(this.pnlEditorBody);
			this.splitContainer1.Panel2.Controls.Add(this.pnlEditorHeader);
			this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
			this.splitContainer1.Panel2MinSize = 3;
			this.splitContainer1.Size = new Size(599, 538);
			this.splitContainer1.SplitterDistance = 390;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.MouseLeave += new EventHandler(this.splitContainer1_MouseLeave);
			this.splitContainer1.MouseEnter += new EventHandler(this.splitContainer1_MouseEnter);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.FixedPanel = FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.chapterSummaryBrowser);
			this.splitContainer2.Panel1.Controls.Add(this.pnlSummaryTop);
			this.splitContainer2.Panel1.Controls.Add(this.pnlSummaryBottom);
			this.splitContainer2.Panel1.RightToLeft = RightToLeft.Yes;
			this.splitContainer2.Panel1Collapsed = true;
			this.splitContainer2.Panel2.Controls.Add(this.readBrowser);
			this.splitContainer2.Panel2.RightToLeft = RightToLeft.Yes;
			this.splitContainer2.Size = new Size(599, 390);
			this.splitContainer2.SplitterDistance = 225;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 1;
			// 
			// chapterSummaryBrowser
			// 
			this.chapterSummaryBrowser.Dock = DockStyle.Fill;
			this.chapterSummaryBrowser.Location = new Point(0, 21);
			this.chapterSummaryBrowser.MinimumSize = new Size(20, 20);
			this.chapterSummaryBrowser.Name = "chapterSummaryBrowser";
			this.chapterSummaryBrowser.Size = new Size(150, 190);
			this.chapterSummaryBrowser.TabIndex = 8;
			// 
			// pnlSummaryTop
			// 
			this.pnlSummaryTop.BackColor = Color.FromArgb(236, 236, 236);
			this.pnlSummaryTop.Dock = DockStyle.Top;
			this.pnlSummaryTop.Location = new Point(0, 0);
			this.pnlSummaryTop.Name = "pnlSummaryTop";
			this.pnlSummaryTop.Size = new Size(150, 21);
			this.pnlSummaryTop.TabIndex = 7;
			// 
			// pnlSummaryBottom
			// 
			this.pnlSummaryBottom.BackColor = Color.Gainsboro;
			this.pnlSummaryBottom.Dock = DockStyle.Bottom;
			this.pnlSummaryBottom.Location = new Point(0, 211);
			this.pnlSummaryBottom.Name = "pnlSummaryBottom";
			this.pnlSummaryBottom.Size = new Size(150, 14);
			this.pnlSummaryBottom.TabIndex = 5;
			// 
			// readBrowser
			// 
			this.readBrowser.Dock = DockStyle.Fill;
			this.readBrowser.Location = new Point(0, 0);
			this.readBrowser.MinimumSize = new Size(20, 20);
			this.readBrowser.Name = "readBrowser";
			this.readBrowser.Size = new Size(599, 390);
			this.readBrowser.TabIndex = 0;
			// 
			// pnlEditorBody
			// 
			this.pnlEditorBody.BackColor = SystemColors.Control;
			this.pnlEditorBody.Controls.Add(this.textEditorControl1);
			this.pnlEditorBody.Dock = DockStyle.Fill;
			this.pnlEditorBody.Location = new Point(0, 22);
			this.pnlEditorBody.Name = "pnlEditorBody";
			this.pnlEditorBody.Size = new Size(599, 121);
			this.pnlEditorBody.TabIndex = 1;
			// 
			// textEditorControl1
			// 
			this.textEditorControl1.AcceptsTab = false;
			this.textEditorControl1.AutoWordSelection = false;
			this.textEditorControl1.Dock = DockStyle.Fill;
			this.textEditorControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textEditorControl1.Location = new Point(0, 0);
			this.textEditorControl1.Name = "textEditorControl1";
			this.textEditorControl1.RichTextBox.Dock = DockStyle.Fill;
			this.textEditorControl1.RichTextBox.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textEditorControl1.RichTextBox.Location = new Point(0, 0);
			this.textEditorControl1.RichTextBox.Name = "richTextBox1";
			this.textEditorControl1.RichTextBox.Size = new Size(599, 96);
			this.textEditorControl1.RichTextBox.TabIndex = 0;
			this.textEditorControl1.RichTextBox.TextChanged += new EventHandler(this.OnEditorTextChanged);
			this.textEditorControl1.RichTextBox.Leave += new EventHandler(this.OnEditorLeave);
			this.textEditorControl1.RightToLeft = RightToLeft.No;
			this.textEditorControl1.ShowOpen = false;
			this.textEditorControl1.Size = new Size(599, 121);
			this.textEditorControl1.TabIndex = 0;
			this.textEditorControl1.Toolbar.Dock = DockStyle.None;
			this.textEditorControl1.Toolbar.Location = new Point(44, 0);
			this.textEditorControl1.Toolbar.Name = "toolStrip1";
			this.textEditorControl1.Toolbar.Size = new Size(532, 25);
			this.textEditorControl1.Toolbar.TabIndex = 1;
			this.textEditorControl1.Toolbar.Text = "toolStrip1";
			this.textEditorControl1.FileSaved += new EventHandler(this.OnEditorFileSaved);
			// 
			// pnlEditorHeader
			// 
			this.pnlEditorHeader.BackColor = Color.LightSteelBlue;
			this.pnlEditorHeader.Controls.Add(this.imgEditorClose);
			this.pnlEditorHeader.Dock = DockStyle.Top;
			this.pnlEditorHeader.Location = new Point(0, 0);
			this.pnlEditorHeader.Name = "pnlEditorHeader";
			this.pnlEditorHeader.Size = new Size(599, 22);
			this.pnlEditorHeader.TabIndex = 0;
			// 
			// imgEditorClose
			// 
			this.imgEditorClose.Dock = DockStyle.Right;
			this.imgEditorClose.Image = Properties.Resources.closeAr;
			this.imgEditorClose.Location = new Point(578, 0);
			this.imgEditorClose.Name = "imgEditorClose";
			this.imgEditorClose.Size = new Size(21, 22);
			this.imgEditorClose.TabIndex = 0;
			this.imgEditorClose.TabStop = false;
			this.imgEditorClose.MouseLeave += new EventHandler(this.imgEditorClose_MouseLeave);
			this.imgEditorClose.MouseClick += new MouseEventHandler(this.imgEditorClose_MouseClick);
			this.imgEditorClose.MouseEnter += new EventHandler(this.imgEditorClose_MouseEnter);
			// 
			// FormRead
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(819, 615);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlChapterFeaturs);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlTBVSelection);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormRead";
			this.RightToLeft = RightToLeft.Yes;
			this.Text = "Read The Bible";
			this.Load += new EventHandler(this.FormRead_Load);
			this.Resize += new EventHandler(this.FormRead_Resize);
			this.pnlTBVSelection.ResumeLayout(false);
			this.pnlTBVSelection.PerformLayout();
			this.pnlCommentaryAuthors.ResumeLayout(false);
			this.pnlCommentaryAuthors.PerformLayout();
			this.grpCommentaryAuthors.ResumeLayout(false);
			this.pnlOpenClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picOpenClose)).EndInit();
			this.pnlHeader.ResumeLayout(false);
			this.pnlBookFeatures.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgEditor)).EndInit();
			this.pnlRightNav.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgRightNav)).EndInit();
			this.pnlLeftNav.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgLeftNav)).EndInit();
			this.pnlChapterFeaturs.ResumeLayout(false);
			this.pnlFeatureItems.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.pnlEditorBody.ResumeLayout(false);
			this.pnlEditorHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgEditorClose)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
