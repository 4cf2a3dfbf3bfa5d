/*
 * A Windows Forms dictionary view with a grid of 28 letter buttons, a word list, a free-text
 * search box and an embedded browser that shows the chosen entry. The form raises ViewLoaded,
 * LetterChanged and SearchResultWordSelected, and receives data through ShowLetters, ShowWords,
 * SelectWord and ShowSearchResult. To show an entry, its XML is run through an XSL transform,
 * Bible references in the resulting HTML are turned into anchors that carry book, chapter and
 * verse attributes, and the search term is highlighted. Clicking one of those anchors opens a
 * reading form at that verse. Handlers driven by the user do nothing unless Status is Ready, so
 * selection changes made in any other state neither redraw the entry nor raise events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.IO;
using System.Web;

using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

using CYRITRA.Common;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Helpers.Windows;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Windows;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// Implements both view interfaces itself, so the controller built in the Load handler receives
    /// this form and drives it through the public Show and Select methods.
    /// </summary>
    public class FormKamous : Form, IKamousView, IFormView
    {
        #region Members

        protected IKamousController _controller;
        protected IObjectFactoryInfo _objectFactoryInfo;

        protected ViewStatus _status;
        protected ILanguage _language;
        protected IConfigurationAdapter _configAdapter;
        protected ILetter _selectedLetter;

        protected IKamousViewArguments _initialArguments;

        /// <summary>
        /// A hidden list kept parallel to lstWords, item by item, that holds each word with its
        /// diacritics removed. An index found in this list is therefore valid for lstWords.
        /// </summary>
        protected ListBox _lstWordsNoDiacritics = new ListBox();

        /// <summary>
        /// Placeholder text for the word filter box, read from configuration per language. It is
        /// shown in gray whenever the box does not have focus.
        /// </summary>
        protected string _wordSearchText = string.Empty;
        #endregion

        #region Constructor

        public FormKamous()
        {
            this.InitializeComponent();
            // Obtained here because ShowWordDescription and InitializeKamousDocument read paths
            // and texts from it.
            _configAdapter = ObjectFactory.GetConfigurationAdapter();
        }

        #endregion

        #region Methods

        #region Events

        public event EventHandler ViewLoaded;

        public event EventHandler LetterChanged;

        public event EventHandler SearchResultWordSelected;

        #endregion

        #region Properties

        public IObjectFactoryInfo ObjectFactoryInfo { get { return _objectFactoryInfo; } }

        public ViewStatus Status { get { return _status; } set { _status = value; } }

        public ILanguage Language { get { return _language; } set { _language = value; } }

        public ILetter SelectedLetter { get { return _selectedLetter; } set { _selectedLetter = value; } }

        public IKamousViewArguments InitialArguments { get { return _initialArguments; } set { _initialArguments = value; } }

        #endregion

        #region Controls handling

        /// <summary>
        /// Each letter is placed on the button named btn_&lt;Number&gt;. A letter with no such
        /// button is skipped. The Tag is replaced by the ILetter object, which OnLetterClick later
        /// casts and passes on.
        /// </summary>
        public void ShowLetters(List<ILetter> letters)
        {
            foreach (ILetter letter in letters)
            {
                Button btn = GetLetterButton(letter.Number);
                if (btn != null)
                {
                    btn.Text = letter.Text.ToString();
                    btn.Tag = letter;
                }
            }
        }

        /// <summary>
        /// Clears the previous highlight before applying the new one. The 2.5 point shrink here is
        /// undone by the 2.5 point growth in DeselectLetter, so the two must stay paired: 15.75
        /// becomes 13.25, then returns to 15.75.
        /// </summary>
        public void SelectLetter(ILetter letter)
        {
            DeselectLetter();

            _selectedLetter = letter;

            Button button = GetLetterButton(letter.Number);

            if (button != null)
            {
                button.Font = new Font(button.Font.FontFamily, button.Font.Size - 2.5f);
                button.FlatAppearance.CheckedBackColor = Color.White;
                button.FlatStyle = FlatStyle.Flat;
                button.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Matches by Text, and the first equal item wins. If nothing matches, the selection stays
        /// as it was. Changing the selection raises SelectedIndexChanged, which shows the entry
        /// when Status is Ready.
        /// </summary>
        public void SelectWord(LORVOTRO.ArabicBible.Core.IKamousWord word)
        {
            foreach (IKamousWord item in lstWords.Items)
            {
                if (word.Text == item.Text)
                {
                    lstWords.SelectedItem = item;
                    break;
                }
            }
        }

        public void SelectWord(int wordIndex)
        {
            // An out-of-range index falls back to the first word. For example, a saved index of 40
            // with 12 words selects index 0, and so does the -1 that WriteArguments stores when
            // nothing was selected.
            lstWords.SelectedIndex = ((wordIndex > -1) && (wordIndex < lstWords.Items.Count)) ? wordIndex : 0;
        }

        /// <summary>
        /// Both lists are cleared and filled in the same order, which keeps the index mapping used
        /// by txtWordSearch_TextChanged correct.
        /// </summary>
        public void ShowWords(List<IKamousWord> words)
        {
            lstWords.Items.Clear();
            _lstWordsNoDiacritics.Items.Clear();

            foreach (KamousWord word in words)
            {
                lstWords.Items.Add(word);

                _lstWordsNoDiacritics.Items.Add(AppHelper.RemoveDiacritics(word.Text));
            }
        }

        public void ShowWordDescription()
        {
            KamousWord word = (KamousWord)lstWords.SelectedItem;

            if (word != null)
            {
                lblTitle.Text = word.Text;

                // The stylesheet path is built from three parts: the application path, a folder
                // name from configuration and a file name from configuration.
                string xslFile = Path.Combine(Path.Combine(WinAppHelper.GetMainPath(), _configAdapter.GetConfigEntry("Global", "Paths", "xslTransformsFolder")), _configAdapter.GetConfigEntry("Global", "FileNames", "kamousXSLTransform"));

                // HTML entities in the transform output are decoded before the reference pattern
                // and the highlight run, so both work on plain characters.
                string html = System.Web.HttpUtility.HtmlDecode(AppHelper.GetTransformedXML(word.Description.OuterXml, xslFile));
               
                MakeHyperlinks(ref html);
                
                if (!string.IsNullOrEmpty(txtTextToFind.Text.Trim()))
                {
                    // Runs after MakeHyperlinks so the reference pattern never sees the span
                    // markup. The term is escaped for the pattern, and tags are matched first and
                    // kept as they are, so the term is never highlighted inside the links' markup.
                    // The highlighted text takes the typed casing, not the casing in the entry.
                    html = Regex.Replace(html, @"<[^>]*>|\b" + Regex.Escape(txtTextToFind.Text) + @"\b", match => match.Value.StartsWith("<") ? match.Value : @"<span class='highlightKamousLetter'>" + txtTextToFind.Text + "</span>", RegexOptions.IgnoreCase);
                }                    

                // The new page is written first, and then scrolled to the top so each entry opens
                // at its start.
                ApplicationHelper.WriteToBrowser(kamousBrowser.Document, html);

                ScrollToTop();
            }
        }

        /// <summary>
        /// The list is cleared first, so a search with no result leaves it empty and shows a
        /// message box.
        /// </summary>
        public void ShowSearchResult(List<IKamousWord> words)
        {
            lstSearchResult.Items.Clear();

            if ((words == null) || (words.Count == 0))
            {
                MessageBox.Show("No match found");
                return;
            }

            foreach (KamousWord word in words)
            {
                lstSearchResult.Items.Add(word);
            }
        }

        #endregion 

        #region Settings

        /// <summary>
        /// Stores the selected letter number and the word index under a Kamous element, together
        /// with the form position. _selectedLetter must not be null here.
        /// </summary>
        public void WriteArguments(XmlTextWriter writer)
        {
            writer.WriteStartElement("Kamous");
            writer.WriteAttributeString("letterNumber", _selectedLetter.Number.ToString());
            writer.WriteAttributeString("wordIndex", lstWords.SelectedIndex.ToString());
            ApplicationHelper.WriteFormPosition(writer, this);
            writer.WriteEndElement();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Reads the ILetter from the clicked button's Tag and sends it under the key "letter". The
        /// highlight is not changed here; that is done only by SelectLetter.
        /// </summary>
        private void OnLetterClick(object sender, EventArgs e)
        {
            if (_status != ViewStatus.Ready)
            {
                return;
            }

            if (LetterChanged != null)
            {
                CustomEventArguments<string, ILetter> args = new CustomEventArguments<string, ILetter>();
                args.AddArgument("letter", (ILetter)((Button)sender).Tag);
               
                LetterChanged(sender, args);
            }
        }

        /// <summary>
        /// Only anchors built by FormatHref, which carry id "kamous", are handled. Setting
        /// ReturnValue to false cancels the browser's own navigation to the href, and the custom
        /// attributes are parsed back into a verse address for a new reading form.
        /// </summary>
        private void OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element = kamousBrowser.Document.GetElementFromPoint(e.MousePosition);

            e.BubbleEvent = true;

            if ((element.TagName == "A") && (element.GetAttribute("id") == "kamous"))
            {
                e.ReturnValue = false;

                IReadViewArguments args = new ReadViewArguments();

                args.VersionIds.Add(int.Parse(element.GetAttribute("versionId")));
                args.TestamentId = int.Parse(element.GetAttribute("testamentId"));
                args.BookId = int.Parse(element.GetAttribute("bookId"));
                args.ChapterNumber = int.Parse(element.GetAttribute("chapterNumber"));
                args.VerseNumber = int.Parse(element.GetAttribute("verseNumber"));

                ApplicationHelper.OpenForm(ObjectFactory.GetReadForm(args), this.MdiParent);
            }
        }

        #endregion

        #region Helpers

        private void DeselectLetter()
        {
            if (_selectedLetter != null)
            {
                Button button = GetLetterButton(_selectedLetter.Number);

                if (button != null)
                {
                    button.FlatStyle = FlatStyle.System;
                    button.Font = new Font(button.Font.FontFamily, button.Font.Size + 2.5f);
                }
            }
        }

        /// <summary>
        /// Finds a button by a linear search of grpLetters by name, so the designer names btn_1 to
        /// btn_28 are required. Returns null when no button matches.
        /// </summary>
        private Button GetLetterButton(int number)
        {
            foreach (Control control in grpLetters.Controls)
            {
                if (control.Name == "btn_" + number.ToString())
                {
                    return (Button)control;
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Navigating to about:blank provides a document for InitializeKamousDocument. If Document
        /// is still null at that point, nothing is written and ViewLoaded is not raised.
        /// </summary>
        private void FormKamous_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
            _controller = ObjectFactory.GetKamousController(this);

            kamousBrowser.Navigate("about:blank");

            InitializeKamousDocument();

            Cursor = Cursors.Default;
        }
        private void InitializeKamousDocument()
        {
            if (kamousBrowser.Document != null)
            {
                kamousBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(_configAdapter));

                kamousBrowser.Document.Click += new HtmlElementEventHandler(OnDocumentClick);

                if (ViewLoaded != null)
                {
                    ViewLoaded(this, null);
                }

                // Runs after ViewLoaded has been raised, so _language must be set by then.
                txtWordSearch.Text = _wordSearchText = _configAdapter.GetConfigEntry("Kamous", "WordSearchText", _language.Name);
            }
        }

        private void lstWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_status != ViewStatus.Ready)
            {
                return;
            }

            ShowWordDescription();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ProcessSearch();
        }

        private void txtTextToFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessSearch();
            }
        }

        /// <summary>
        /// Passes the raw text of the search box to the controller and shows a wait cursor while
        /// the call runs.
        /// </summary>
        private void ProcessSearch()
        {
            Cursor = Cursors.WaitCursor;
            _controller.SearchKamous(txtTextToFind.Text);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends the selected result under the key "word" to any subscriber.
        /// </summary>
        private void lstSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_status != ViewStatus.Ready)
            {
                return;
            }

            if (SearchResultWordSelected != null)
            {
                CustomEventArguments<string, IKamousWord> args = new CustomEventArguments<string, IKamousWord>();
                args.AddArgument("word", (KamousWord)lstSearchResult.SelectedItem);

                SearchResultWordSelected(sender, args);
            }
        }

        private void ScrollToTop()
        {
            kamousBrowser.Document.Body.ScrollTop = 0;
        }

        /// <summary>
        /// Rewrites the HTML in place so that each recognised reference becomes a link. The three
        /// alternatives in the pattern match a range joined by "-", two verses joined by "و", and a
        /// single chapter:verse. Because the range and pair forms come first, they match a whole
        /// reference before the single form can. lastBookAbbr carries the book from one match to
        /// the next, so a reference that gives no book reuses the last one seen.
        /// </summary>
        private void MakeHyperlinks(ref string htmlDescription)
        {
            string lastBookAbbr = string.Empty;
            List<string> results = new List<string>();
            List<IBook> books = _controller.GetBibleBooks();
            string bookAbbr;
            string chapterVerse;

            const string regularExpression = @"\d??(\s*)?\w{2,3}(\s*)?(\d+)+(\s*)?:(\s*)?(\d+)+(\s*)?-(\s*)?(\d+)+(\s*)?"
                                            + @"|\d??(\s*)?\w{2,3}(\s*)?(\d+)+(\s*)?:(\s*)?(\d+)+(\s*)?و(\s*)?(\d+)+(\s*)?"
                                            + @"|\d??(\s*)?\w{2,3}(\s*)?(\d+)+(\s*)?:(\s*)?(\d+)+(\s*)?";
            Regex regularExp = new Regex(regularExpression);
            MatchCollection matches = regularExp.Matches(htmlDescription);

            if (matches.Count > 0)
            {
                foreach (Match m in matches)
                {
                    // Each distinct reference is handled once, because FormatHref links every
                    // occurrence at once. The value is recorded even when it produced no link.
                    if (!(results.Contains(m.Value)))
                    {
                        this.ParseBookChapterVerse(m.Value, books, ref lastBookAbbr, out bookAbbr, out chapterVerse);

                        if ((!string.IsNullOrEmpty(bookAbbr)) && chapterVerse.Length > 1)
                        {
                            IBook book = this.GetBook(books, bookAbbr);

                            if (book != null)
                            {
                                // Each call rewrites the whole string. Only m.Value is used
                                // afterwards, so match positions in the original text do not need
                                // to stay valid.
                                htmlDescription = FormatHref(htmlDescription, m.Value, chapterVerse, book, regularExp);
                            }
                        }
                    }
                    results.Add(m.Value);
                }
            }
        }

        /// <summary>
        /// chapterVerse holds only the first chapter:verse. For "ab 3:16-18", ParseBookChapterVerse
        /// gives "3:16", so the link opens chapter 3, verse 16, while the visible text stays the
        /// full match.
        /// </summary>
        private string FormatHref(string htmlDescription, string matchValue, string chapterVerse, IBook book, Regex references)
        {
            string[] arrVchapterVerse = chapterVerse.Split(':');

            string href = string.Format("<a id='kamous' class='kamousAr' href='None' versionId='{0}' testamentId='{1}' bookId='{2}' chapterNumber='{3}' verseNumber='{4}'>{5}</a>", book.Version.Id, book.Testament.Id, book.Id, arrVchapterVerse[0], arrVchapterVerse[1], matchValue);

            // Only whole references equal to the match are linked, so a reference that is a part of
            // a longer one, or of a link made before, is left as it is.
            htmlDescription = references.Replace(htmlDescription, reference => reference.Value == matchValue ? href : reference.Value);

            return htmlDescription;
        }

        private void ParseBookChapterVerse(string bookChapterVerse, List<IBook> books, ref string lastBookAbbr, out string bookAbbr, out string chapterVerse)
        {
            bookAbbr = string.Empty;
            chapterVerse = string.Empty;

            // Only plain spaces are removed. "ab 3:16-18" becomes "ab3:16-18".
            string value = bookChapterVerse.Trim().Replace(" ", "").ToString();

            Regex regularExp = new Regex(@"(\s*)+(\d+)+(\s*)+:(\s*)+(\d+)+(\s*)+");

            if (regularExp.IsMatch(value))
            {
                chapterVerse = regularExp.Match(value).Value.Trim();

                // The part before the first occurrence of chapterVerse is taken as the book. In
                // "ab3:16-18", that part is "ab".
                bookAbbr = GetBookAbbreviation(value.Substring(0, value.IndexOf(chapterVerse)), ref lastBookAbbr);
            }
        }

        /// <summary>
        /// Normalises the book prefix. An empty prefix, or one that is only "و", becomes the
        /// previous book. A 4-character prefix keeps its last two characters, so "xyab" becomes
        /// "ab". Otherwise, a leading "و" is dropped when the prefix is longer than 2, so "وab"
        /// becomes "ab". The 4-character rule is checked first, so "وabc" becomes "bc". The result
        /// becomes the new lastBookAbbr.
        /// </summary>
        private string GetBookAbbreviation(string bookAbbr, ref string lastBookAbbr)
        {
            if (string.IsNullOrEmpty(bookAbbr.Trim()) || (bookAbbr.Trim() == "و"))
            {
                bookAbbr = lastBookAbbr;
            }
            else if (bookAbbr.Length == 4)
            {
                bookAbbr = bookAbbr.Substring(2);
            }
            else if ((bookAbbr.Length > 2) && (bookAbbr.StartsWith("و")))
            {
                bookAbbr = bookAbbr.Substring(1);
            }

            lastBookAbbr = bookAbbr;

            return bookAbbr;
        }

        /// <summary>
        /// Compares with diacritics removed on both sides and returns the first book that matches.
        /// It returns null when none does, and in that case the reference is left unlinked.
        /// </summary>
        private IBook GetBook(List<IBook> books, string abb)
        {
            foreach (IBook book in books)
            {
                if (AppHelper.RemoveDiacritics(abb) == AppHelper.RemoveDiacritics(book.Abbreviation))
                {
                    return book;
                }
            }
            return null;
        }

        /// <summary>
        /// ListBox.FindString returns the first item that begins with the text, ignoring case. The
        /// search runs on the list without diacritics, so typing without diacritics still finds the
        /// vowelled word, and the index found applies directly to lstWords.
        /// </summary>
        private void txtWordSearch_TextChanged(object sender, EventArgs e)
        {
            if ((_status != ViewStatus.Ready) || (string.IsNullOrEmpty(txtWordSearch.Text.Trim())) || (lstWords.Items.Count < 1))
            {
                return;
            }

            int index = _lstWordsNoDiacritics.FindString(AppHelper.RemoveDiacritics(txtWordSearch.Text));

            if (index > -1)
            {
                lstWords.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Clears the placeholder only when it is still showing, so text the user typed is kept.
        /// </summary>
        private void txtWordSearch_Enter(object sender, EventArgs e)
        {
            if (txtWordSearch.Text == _wordSearchText)
            {
                txtWordSearch.Text = string.Empty;
                txtWordSearch.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Always puts the placeholder back on leaving, even if the user typed text.
        /// </summary>
        private void txtWordSearch_Leave(object sender, EventArgs e)
        {
            txtWordSearch.Text = _wordSearchText;
            txtWordSearch.ForeColor = SystemColors.GrayText;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel pnlRight;
        private Button btn_2;
        private Button btn_1;
        private Button btn_20;
        private Button btn_19;
        private Button btn_18;
        private Button btn_17;
        private Button btn_16;
        private Button btn_15;
        private Button btn_14;
        private Button btn_13;
        private Button btn_12;
        private Button btn_11;
        private Button btn_10;
        private Button btn_9;
        private Button btn_8;
        private Button btn_7;
        private Button btn_6;
        private Button btn_5;
        private Button btn_4;
        private Button btn_3;
        private Button btn_28;
        private Button btn_27;
        private Button btn_26;
        private Button btn_25;
        private Button btn_24;
        private Button btn_23;
        private Button btn_22;
        private Button btn_21;
        private GroupBox grpLetters;
        private ListBox lstWords;
        private GroupBox grpSearch;
        private ListBox lstSearchResult;
        private Button btnSearch;
        private TextBox txtTextToFind;
        private Panel pnlTitle;
        private Label lblTitle;
        private WebBrowser kamousBrowser;
        private TextBox txtWordSearch;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the designer controls. The btn_N names must remain, because GetLetterButton
        /// finds buttons by name. The string Tags set here remain until ShowLetters replaces them
        /// with ILetter objects.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKamous));
            this.pnlRight = new System.Windows.Forms.Panel();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.lstSearchResult = new System.Windows.Forms.ListBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtTextToFind = new System.Windows.Forms.TextBox();
            this.grpLetters = new System.Windows.Forms.GroupBox();
            this.txtWordSearch = new System.Windows.Forms.TextBox();
            this.lstWords = new System.Windows.Forms.ListBox();
            this.btn_18 = new System.Windows.Forms.Button();
            this.btn_28 = new System.Windows.Forms.Button();
            this.btn_1 = new System.Windows.Forms.Button();
            this.btn_27 = new System.Windows.Forms.Button();
            this.btn_2 = new System.Windows.Forms.Button();
            this.btn_26 = new System.Windows.Forms.Button();
            this.btn_3 = new System.Windows.Forms.Button();
            this.btn_25 = new System.Windows.Forms.Button();
            this.btn_4 = new System.Windows.Forms.Button();
            this.btn_24 = new System.Windows.Forms.Button();
            this.btn_5 = new System.Windows.Forms.Button();
            this.btn_23 = new System.Windows.Forms.Button();
            this.btn_6 = new System.Windows.Forms.Button();
            this.btn_22 = new System.Windows.Forms.Button();
            this.btn_7 = new System.Windows.Forms.Button();
            this.btn_21 = new System.Windows.Forms.Button();
            this.btn_8 = new System.Windows.Forms.Button();
            this.btn_20 = new System.Windows.Forms.Button();
            this.btn_9 = new System.Windows.Forms.Button();
            this.btn_19 = new System.Windows.Forms.Button();
            this.btn_10 = new System.Windows.Forms.Button();
            this.btn_11 = new System.Windows.Forms.Button();
            this.btn_17 = new System.Windows.Forms.Button();
            this.btn_12 = new System.Windows.Forms.Button();
            this.btn_16 = new System.Windows.Forms.Button();
            this.btn_13 = new System.Windows.Forms.Button();
            this.btn_15 = new System.Windows.Forms.Button();
            this.btn_14 = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.kamousBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlRight.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpLetters.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
            this.pnlRight.Controls.Add(this.grpSearch);
            this.pnlRight.Controls.Add(this.grpLetters);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(583, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(236, 615);
            this.pnlRight.TabIndex = 0;
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.lstSearchResult);
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Controls.Add(this.txtTextToFind);
            this.grpSearch.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(52)))), ((int)(((byte)(104)))));
            this.grpSearch.Location = new System.Drawing.Point(3, 325);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(228, 284);
            this.grpSearch.TabIndex = 30;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "إبحث بأي كلمة من الموضوع";
            // 
            // lstSearchResult
            // 
            this.lstSearchResult.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSearchResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(52)))), ((int)(((byte)(104)))));
            this.lstSearchResult.FormattingEnabled = true;
            this.lstSearchResult.ItemHeight = 24;
            this.lstSearchResult.Location = new System.Drawing.Point(3, 54);
            this.lstSearchResult.Name = "lstSearchResult";
            this.lstSearchResult.Size = new System.Drawing.Size(221, 220);
            this.lstSearchResult.TabIndex = 2;
            this.lstSearchResult.SelectedIndexChanged += new System.EventHandler(this.lstSearchResult_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(4, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(66, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "إبحث";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtTextToFind
            // 
            this.txtTextToFind.Location = new System.Drawing.Point(76, 24);
            this.txtTextToFind.Name = "txtTextToFind";
            this.txtTextToFind.Size = new System.Drawing.Size(148, 25);
            this.txtTextToFind.TabIndex = 0;
            this.txtTextToFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTextToFind_KeyDown);
            // 
            // grpLetters
            // 
            this.grpLetters.Controls.Add(this.txtWordSearch);
            this.grpLetters.Controls.Add(this.lstWords);
            this.grpLetters.Controls.Add(this.btn_18);
            this.grpLetters.Controls.Add(this.btn_28);
            this.grpLetters.Controls.Add(this.btn_1);
            this.grpLetters.Controls.Add(this.btn_27);
            this.grpLetters.Controls.Add(this.btn_2);
            this.grpLetters.Controls.Add(this.btn_26);
            this.grpLetters.Controls.Add(this.btn_3);
            this.grpLetters.Controls.Add(this.btn_25);
            this.grpLetters.Controls.Add(this.btn_4);
            this.grpLetters.Controls.Add(this.btn_24);
            this.grpLetters.Controls.Add(this.btn_5);
            this.grpLetters.Controls.Add(this.btn_23);
            this.grpLetters.Controls.Add(this.btn_6);
            this.grpLetters.Controls.Add(this.btn_22);
            this.grpLetters.Controls.Add(this.btn_7);
            this.grpLetters.Controls.Add(this.btn_21);
            this.grpLetters.Controls.Add(this.btn_8);
            this.grpLetters.Controls.Add(this.btn_20);
            this.grpLetters.Controls.Add(this.btn_9);
            this.grpLetters.Controls.Add(this.btn_19);
            this.grpLetters.Controls.Add(this.btn_10);
            this.grpLetters.Controls.Add(this.btn_11);
            this.grpLetters.Controls.Add(this.btn_17);
            this.grpLetters.Controls.Add(this.btn_12);
            this.grpLetters.Controls.Add(this.btn_16);
            this.grpLetters.Controls.Add(this.btn_13);
            this.grpLetters.Controls.Add(this.btn_15);
            this.grpLetters.Controls.Add(this.btn_14);
            this.grpLetters.Location = new System.Drawing.Point(3, -5);
            this.grpLetters.Name = "grpLetters";
            this.grpLetters.Size = new System.Drawing.Size(228, 317);
            this.grpLetters.TabIndex = 29;
            this.grpLetters.TabStop = false;
            // 
            // txtWordSearch
            // 
            this.txtWordSearch.BackColor = System.Drawing.SystemColors.Window;
            this.txtWordSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWordSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtWordSearch.Location = new System.Drawing.Point(3, 140);
            this.txtWordSearch.Name = "txtWordSearch";
            this.txtWordSearch.Size = new System.Drawing.Size(222, 26);
            this.txtWordSearch.TabIndex = 29;
            this.txtWordSearch.TextChanged += new System.EventHandler(this.txtWordSearch_TextChanged);
            this.txtWordSearch.Leave += new System.EventHandler(this.txtWordSearch_Leave);
            this.txtWordSearch.Enter += new System.EventHandler(this.txtWordSearch_Enter);
            // 
            // lstWords
            // 
            this.lstWords.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstWords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lstWords.FormattingEnabled = true;
            this.lstWords.ItemHeight = 24;
            this.lstWords.Location = new System.Drawing.Point(3, 166);
            this.lstWords.Name = "lstWords";
            this.lstWords.Size = new System.Drawing.Size(222, 148);
            this.lstWords.TabIndex = 28;
            this.lstWords.SelectedIndexChanged += new System.EventHandler(this.lstWords_SelectedIndexChanged);
            // 
            // btn_1
            // 
            this.btn_1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_1.Location = new System.Drawing.Point(194, 8);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(32, 31);
            this.btn_1.TabIndex = 0;
            this.btn_1.Tag = "1";
            this.btn_1.Text = "ا";
            this.btn_1.UseVisualStyleBackColor = true;
            this.btn_1.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_2
            // 
            this.btn_2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_2.Location = new System.Drawing.Point(162, 8);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(32, 31);
            this.btn_2.TabIndex = 1;
            this.btn_2.Tag = "2";
            this.btn_2.Text = "ب";
            this.btn_2.UseVisualStyleBackColor = true;
            this.btn_2.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_3
            // 
            this.btn_3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_3.Location = new System.Drawing.Point(130, 8);
            this.btn_3.Name = "btn_3";
            this.btn_3.Size = new System.Drawing.Size(32, 31);
            this.btn_3.TabIndex = 2;
            this.btn_3.Tag = "3";
            this.btn_3.Text = "ت";
            this.btn_3.UseVisualStyleBackColor = true;
            this.btn_3.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_4
            // 
            this.btn_4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_4.Location = new System.Drawing.Point(98, 8);
            this.btn_4.Name = "btn_4";
            this.btn_4.Size = new System.Drawing.Size(32, 31);
            this.btn_4.TabIndex = 3;
            this.btn_4.Tag = "4";
            this.btn_4.Text = "ث";
            this.btn_4.UseVisualStyleBackColor = true;
            this.btn_4.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_5
            // 
            this.btn_5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_5.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_5.Location = new System.Drawing.Point(66, 8);
            this.btn_5.Name = "btn_5";
            this.btn_5.Size = new System.Drawing.Size(32, 31);
            this.btn_5.TabIndex = 4;
            this.btn_5.Tag = "5";
            this.btn_5.Text = "ج";
            this.btn_5.UseVisualStyleBackColor = true;
            this.btn_5.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_6
            // 
            this.btn_6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_6.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_6.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_6.Location = new System.Drawing.Point(34, 8);
            this.btn_6.Name = "btn_6";
            this.btn_6.Size = new System.Drawing.Size(32, 31);
            this.btn_6.TabIndex = 5;
            this.btn_6.Tag = "6";
            this.btn_6.Text = "ح";
            this.btn_6.UseVisualStyleBackColor = true;
            this.btn_6.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_7
            // 
            this.btn_7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_7.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_7.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_7.Location = new System.Drawing.Point(2, 8);
            this.btn_7.Name = "btn_7";
            this.btn_7.Size = new System.Drawing.Size(32, 31);
            this.btn_7.TabIndex = 6;
            this.btn_7.Tag = "7";
            this.btn_7.Text = "خ";
            this.btn_7.UseVisualStyleBackColor = true;
            this.btn_7.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_8
            // 
            this.btn_8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_8.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_8.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_8.Location = new System.Drawing.Point(194, 40);
            this.btn_8.Name = "btn_8";
            this.btn_8.Size = new System.Drawing.Size(32, 31);
            this.btn_8.TabIndex = 7;
            this.btn_8.Tag = "8";
            this.btn_8.Text = "د";
            this.btn_8.UseVisualStyleBackColor = true;
            this.btn_8.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_9
            // 
            this.btn_9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_9.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_9.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_9.Location = new System.Drawing.Point(162, 40);
            this.btn_9.Name = "btn_9";
            this.btn_9.Size = new System.Drawing.Size(32, 31);
            this.btn_9.TabIndex = 8;
            this.btn_9.Tag = "9";
            this.btn_9.Text = "ذ";
            this.btn_9.UseVisualStyleBackColor = true;
            this.btn_9.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_10
            // 
            this.btn_10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_10.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_10.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_10.Location = new System.Drawing.Point(130, 40);
            this.btn_10.Name = "btn_10";
            this.btn_10.Size = new System.Drawing.Size(32, 31);
            this.btn_10.TabIndex = 9;
            this.btn_10.Tag = "10";
            this.btn_10.Text = "ر";
            this.btn_10.UseVisualStyleBackColor = true;
            this.btn_10.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_11
            // 
            this.btn_11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_11.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_11.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_11.Location = new System.Drawing.Point(98, 40);
            this.btn_11.Name = "btn_11";
            this.btn_11.Size = new System.Drawing.Size(32, 31);
            this.btn_11.TabIndex = 10;
            this.btn_11.Tag = "11";
            this.btn_11.Text = "ز";
            this.btn_11.UseVisualStyleBackColor = true;
            this.btn_11.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_12
            // 
            this.btn_12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_12.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_12.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_12.Location = new System.Drawing.Point(66, 40);
            this.btn_12.Name = "btn_12";
            this.btn_12.Size = new System.Drawing.Size(32, 31);
            this.btn_12.TabIndex = 11;
            this.btn_12.Tag = "12";
            this.btn_12.Text = "س";
            this.btn_12.UseVisualStyleBackColor = true;
            this.btn_12.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_13
            // 
            this.btn_13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_13.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_13.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_13.Location = new System.Drawing.Point(34, 40);
            this.btn_13.Name = "btn_13";
            this.btn_13.Size = new System.Drawing.Size(32, 31);
            this.btn_13.TabIndex = 12;
            this.btn_13.Tag = "13";
            this.btn_13.Text = "ش";
            this.btn_13.UseVisualStyleBackColor = true;
            this.btn_13.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_14
            // 
            this.btn_14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_14.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_14.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_14.Location = new System.Drawing.Point(2, 40);
            this.btn_14.Name = "btn_14";
            this.btn_14.Size = new System.Drawing.Size(32, 31);
            this.btn_14.TabIndex = 13;
            this.btn_14.Tag = "14";
            this.btn_14.Text = "ص";
            this.btn_14.UseVisualStyleBackColor = true;
            this.btn_14.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_15
            // 
            this.btn_15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_15.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_15.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_15.Location = new System.Drawing.Point(194, 72);
            this.btn_15.Name = "btn_15";
            this.btn_15.Size = new System.Drawing.Size(32, 31);
            this.btn_15.TabIndex = 14;
            this.btn_15.Tag = "15";
            this.btn_15.Text = "ض";
            this.btn_15.UseVisualStyleBackColor = true;
            this.btn_15.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_16
            // 
            this.btn_16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_16.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_16.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_16.Location = new System.Drawing.Point(162, 72);
            this.btn_16.Name = "btn_16";
            this.btn_16.Size = new System.Drawing.Size(32, 31);
            this.btn_16.TabIndex = 15;
            this.btn_16.Tag = "16";
            this.btn_16.Text = "ط";
            this.btn_16.UseVisualStyleBackColor = true;
            this.btn_16.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_17
            // 
            this.btn_17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_17.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_17.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_17.Location = new System.Drawing.Point(130, 72);
            this.btn_17.Name = "btn_17";
            this.btn_17.Size = new System.Drawing.Size(32, 31);
            this.btn_17.TabIndex = 16;
            this.btn_17.Tag = "17";
            this.btn_17.Text = "ظ";
            this.btn_17.UseVisualStyleBackColor = true;
            this.btn_17.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_18
            // 
            this.btn_18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_18.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_18.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_18.Location = new System.Drawing.Point(98, 72);
            this.btn_18.Name = "btn_18";
            this.btn_18.Size = new System.Drawing.Size(32, 31);
            this.btn_18.TabIndex = 17;
            this.btn_18.Tag = "18";
            this.btn_18.Text = "ع";
            this.btn_18.UseVisualStyleBackColor = true;
            this.btn_18.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_19
            // 
            this.btn_19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_19.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_19.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_19.Location = new System.Drawing.Point(66, 72);
            this.btn_19.Name = "btn_19";
            this.btn_19.Size = new System.Drawing.Size(32, 31);
            this.btn_19.TabIndex = 18;
            this.btn_19.Tag = "19";
            this.btn_19.Text = "غ";
            this.btn_19.UseVisualStyleBackColor = true;
            this.btn_19.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_20
            // 
            this.btn_20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_20.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_20.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_20.Location = new System.Drawing.Point(34, 72);
            this.btn_20.Name = "btn_20";
            this.btn_20.Size = new System.Drawing.Size(32, 31);
            this.btn_20.TabIndex = 19;
            this.btn_20.Tag = "20";
            this.btn_20.Text = "ف";
            this.btn_20.UseVisualStyleBackColor = true;
            this.btn_20.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_21
            // 
            this.btn_21.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_21.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_21.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_21.Location = new System.Drawing.Point(2, 72);
            this.btn_21.Name = "btn_21";
            this.btn_21.Size = new System.Drawing.Size(32, 31);
            this.btn_21.TabIndex = 20;
            this.btn_21.Tag = "21";
            this.btn_21.Text = "ق";
            this.btn_21.UseVisualStyleBackColor = true;
            this.btn_21.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_22
            // 
            this.btn_22.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_22.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_22.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_22.Location = new System.Drawing.Point(194, 104);
            this.btn_22.Name = "btn_22";
            this.btn_22.Size = new System.Drawing.Size(32, 31);
            this.btn_22.TabIndex = 21;
            this.btn_22.Tag = "22";
            this.btn_22.Text = "ك";
            this.btn_22.UseVisualStyleBackColor = true;
            this.btn_22.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_23
            // 
            this.btn_23.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_23.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_23.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_23.Location = new System.Drawing.Point(162, 104);
            this.btn_23.Name = "btn_23";
            this.btn_23.Size = new System.Drawing.Size(32, 31);
            this.btn_23.TabIndex = 22;
            this.btn_23.Tag = "23";
            this.btn_23.Text = "ل";
            this.btn_23.UseVisualStyleBackColor = true;
            this.btn_23.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_24
            // 
            this.btn_24.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_24.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_24.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_24.Location = new System.Drawing.Point(130, 104);
            this.btn_24.Name = "btn_24";
            this.btn_24.Size = new System.Drawing.Size(32, 31);
            this.btn_24.TabIndex = 23;
            this.btn_24.Tag = "24";
            this.btn_24.Text = "م";
            this.btn_24.UseVisualStyleBackColor = true;
            this.btn_24.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_25
            // 
            this.btn_25.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_25.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_25.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_25.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_25.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_25.Location = new System.Drawing.Point(98, 104);
            this.btn_25.Name = "btn_25";
            this.btn_25.Size = new System.Drawing.Size(32, 31);
            this.btn_25.TabIndex = 24;
            this.btn_25.Tag = "25";
            this.btn_25.Text = "ن";
            this.btn_25.UseVisualStyleBackColor = true;
            this.btn_25.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_26
            // 
            this.btn_26.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_26.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_26.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_26.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_26.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_26.Location = new System.Drawing.Point(66, 104);
            this.btn_26.Name = "btn_26";
            this.btn_26.Size = new System.Drawing.Size(32, 31);
            this.btn_26.TabIndex = 25;
            this.btn_26.Tag = "26";
            this.btn_26.Text = "هـ";
            this.btn_26.UseVisualStyleBackColor = true;
            this.btn_26.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_27
            // 
            this.btn_27.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_27.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_27.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_27.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_27.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_27.Location = new System.Drawing.Point(34, 104);
            this.btn_27.Name = "btn_27";
            this.btn_27.Size = new System.Drawing.Size(32, 31);
            this.btn_27.TabIndex = 26;
            this.btn_27.Tag = "27";
            this.btn_27.Text = "و";
            this.btn_27.UseVisualStyleBackColor = true;
            this.btn_27.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // btn_28
            // 
            this.btn_28.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btn_28.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn_28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_28.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_28.Location = new System.Drawing.Point(2, 104);
            this.btn_28.Name = "btn_28";
            this.btn_28.Size = new System.Drawing.Size(32, 31);
            this.btn_28.TabIndex = 27;
            this.btn_28.Tag = "28";
            this.btn_28.Text = "ي";
            this.btn_28.UseVisualStyleBackColor = true;
            this.btn_28.Click += new System.EventHandler(this.OnLetterClick);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(200)))), ((int)(((byte)(220)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(583, 40);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Traditional Arabic", 21.75F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(583, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kamousBrowser
            // 
            this.kamousBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kamousBrowser.Location = new System.Drawing.Point(0, 40);
            this.kamousBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.kamousBrowser.Name = "kamousBrowser";
            this.kamousBrowser.Size = new System.Drawing.Size(583, 575);
            this.kamousBrowser.TabIndex = 2;
            // 
            // FormKamous
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 615);
            this.Controls.Add(this.kamousBrowser);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormKamous";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "قاموس - Dictionary";
            this.Load += new System.EventHandler(this.FormKamous_Load);
            this.pnlRight.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpLetters.ResumeLayout(false);
            this.grpLetters.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
