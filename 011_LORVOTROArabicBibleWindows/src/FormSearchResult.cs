/*
 * Shows one page of verse search results in an embedded browser, beside a grid of clickable
 * page-number labels, and reports user actions through events to a search-result controller that
 * ObjectFactory creates with this form as its view. The constructor sends the browser to
 * about:blank, and once a document exists it writes the default HTML, hooks document clicks and
 * raises ViewLoaded. From then on the public methods fill the view: result HTML, page labels,
 * counter text, navigator links and the highlighted page. Clicking a verse link reads ids stored
 * as attributes on the anchor and opens a read form under the same MDI parent. Clicking a page
 * label raises SearchPageLinkClicked with that page number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Core;
using CYRITRA.Common;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Interfaces;

namespace LORVOTRO.ArabicBible.Windows
{
    public class FormSearchResult : Form, ISearchResultView, IFormView
    {
        #region Properties and Fields
        protected IBibleVersion _version;
        protected IBookType _bookType;
        protected ISearchType _searchType;
        protected HtmlDocument _document;
        protected List<IVerse> _searchResult;
        protected string _textToFind = string.Empty;
        protected ISearchResultController _controller;
        protected IConfigurationAdapter _configAdapter;
        protected ViewStatus _status;
        protected IObjectFactoryInfo _objectFactoryInfo;
        /// <summary>
        /// Text color of every page label, in HTML hex notation for ColorTranslator.FromHtml.
        /// </summary>
        protected string _searchPageLinkTextColor = "#cc6600";
        /// <summary>
        /// Back color for the selected or hovered page label. UnHighlightSearchPage treats any
        /// label whose back color differs from the group box's as the highlighted one.
        /// </summary>
        protected string _selectedPageLinkBackColor = "#e7ecb2";

        private IContainer components;

        public event EventHandler ViewLoaded;

        public event EventHandler LeftNavigation;

        public event EventHandler RightNavigation;

        /// <summary>
        /// Raised with CustomEventArguments that hold the clicked page number under the key "page".
        /// </summary>
        public event EventHandler SearchPageLinkClicked;


        public IObjectFactoryInfo ObjectFactoryInfo
        {
            get
            {
                return _objectFactoryInfo;
            }
        }

        public IBibleVersion Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public IBookType BookType
        {
            get
            {
                return _bookType;
            }
            set
            {
                _bookType = value;
            }
        }

        public string TextToFind
        {
            get
            {
                return _textToFind;
            }
            set
            {
                _textToFind = value;
            }
        }

        public ISearchType SearchType
        {
            get
            {
                return _searchType;
            }
            set
            {
                _searchType = value;
            }
        }

        /// <summary>
        /// Read from the application's settings on each access rather than stored on the form.
        /// </summary>
        public bool SearchResultNoDiacritics
        {
            get
            {
                return Properties.Settings.Default.SearchResultNoDiacritics;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The controller is built after InitializeComponent and receives this form as its view.
        /// The browser is sent to about:blank so that a document exists to write the result pages
        /// into.
        /// </summary>
        public FormSearchResult()
        {
            InitializeComponent();
            _objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
            _controller = ObjectFactory.GetSearchResultController(this);
            _configAdapter = ObjectFactory.GetConfigurationAdapter();
            searchResultBrowser.Navigate("about:blank");
        }

        public FormSearchResult(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType)
            : this()
        {
            _version = version;
            _bookType = bookType;
            // Trimming keeps empty first and last words out of the word split in
            // RenderSearchResult. A null text throws here.
            _textToFind = textToFind.Trim();
            _searchType = searchType;

            // When the navigation to about:blank has not completed yet, there is no document to
            // write into: the page is then set up, and ViewLoaded raised, once it completes.
            if (searchResultBrowser.Document == null)
                searchResultBrowser.DocumentCompleted += InitializeResultDocument;
            else
                InitializeResultDocument(searchResultBrowser, null);

        }
        #endregion

        #region Domain Methods
        /// <summary>
        /// DoEvents lets the browser process the written HTML and repaint before the call returns.
        /// </summary>
        public void ShowSearchResult(List<IVerse> pageResult)
        {
            RenderSearchResult(pageResult);
            Application.DoEvents();
        }

        public void ShowSearchPages(int pages)
        {
            RenderPageNumbers(pages);
        }

        public void DisplaySearchCounter(string countText)
        {
            lblSearchCounter.Text = countText;
        }

        public void SetLeftPageNavigatorText(string navigatorText)
        {
            lnkNavLeft.Text = navigatorText;
        }

        public void SetRightPageNavigatorText(string navigatorText)
        {
            lnkNavRight.Text = navigatorText;
        }

        public void EnableLeftPageNavigator(bool enabled)
        {
            lnkNavLeft.Enabled = enabled;
        }

        public void EnableRightPageNavigator(bool enabled)
        {
            lnkNavRight.Enabled = enabled;
        }

        /// <summary>
        /// Finds the label whose Tag equals the page number and highlights it. If no label matches,
        /// for example page 13 when only 12 pages exist, nothing changes.
        /// </summary>
        public void HighlightSearchPage(int pageNumber)
        {
            for (int i = 0; i < pnlPages.Controls.Count; i++)
            {
                Label pageLink = (Label)pnlPages.Controls[i];
                if ((int)pageLink.Tag == pageNumber)
                {
                    HighlightSearchPage(pageLink);
                    return;
                }
            }
        }

        /// <summary>
        /// Needs the document body, so it can only run after the page has been set up. It also sets
        /// pnlPages.RightToLeft, which RenderPageNumbers reads to mirror the grid, so it must run
        /// before the labels are built for the mirrored order to apply.
        /// </summary>
        public void SetLanguageSpecificItems()
        {
            ILanguageDirection langInfo = _version.Language.Direction;
            searchResultBrowser.Document.Body.SetAttribute("dir", langInfo.HTMLDirection);
            RightToLeft rightToLeft = langInfo.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            lblSearchCounter.RightToLeft = rightToLeft;
            pnlPages.RightToLeft = rightToLeft;
        }

        /// <summary>
        /// Writes one SearchResult element holding the version, book type and search type ids and
        /// the search text, which are the same values the four-argument constructor takes, together
        /// with the form position.
        /// </summary>
        public void WriteArguments(XmlTextWriter writer)
        {
            writer.WriteStartElement("SearchResult");
            writer.WriteAttributeString("versionId", Version.Id.ToString());
            writer.WriteAttributeString("bookTypeId", BookType.Id.ToString());
            writer.WriteAttributeString("searchTypeId", SearchType.Id.ToString());
            writer.WriteAttributeString("textToFind", TextToFind);
            ApplicationHelper.WriteFormPosition(writer, this);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds an HTML table with two rows per verse: a link row carrying the verse's location
        /// ids, then a text row with the search terms wrapped in highlight spans. A null or empty
        /// page writes the configured not-found message instead.
        /// </summary>
        private void RenderSearchResult(List<IVerse> pageResult)
        {
            StringBuilder sbResult = new StringBuilder();
            // The lowercased language name selects the language-specific configuration entries.
            string lang = _version.Language.Name.ToLower();

            if (pageResult != null && pageResult.Count > 0)
            {
                string textCssClass = _configAdapter.GetConfigEntry("Search", "SearchResultTextCSSClass", lang);
                string linkCssClass = _configAdapter.GetConfigEntry("Global", "GenericLinkCSSClass", lang);

                sbResult.Append("<table>");
                foreach (IVerse verse in pageResult)
                {
                    sbResult.Append("<tr>");
                    sbResult.Append("<td>");
                    sbResult.Append("<a");
                    // These attributes are what OnDocumentClick parses to open the verse. The href
                    // is never followed, because that handler cancels the click.
                    sbResult.Append(" versionId='" + GetVersionId(verse) + "'");
                    sbResult.Append(" testamentId='" + verse.Chapter.Book.Testament.Id.ToString() + "'");
                    sbResult.Append(" bookId='" + verse.Chapter.Book.Id.ToString() + "'");
                    sbResult.Append(" chapterNumber='" + verse.Chapter.Number.ToString() + "'");
                    sbResult.Append(" verseNumber='" + verse.Number.ToString() + "'");
                    sbResult.Append(" class='" + linkCssClass + "'");
                    sbResult.Append(" href='" + verse.Number.ToString() + "'>");
                    sbResult.Append(verse.Chapter.Book.Name + " " + ApplicationHelper.GetChapterVerseCombo(verse, _version.Language));
                    sbResult.Append("</a>");
                    sbResult.Append("</td>");
                    sbResult.Append("</tr>");


                    sbResult.Append("<tr>");
                    sbResult.Append("<td class='" + textCssClass + "'>");
                    string narration = verse.Narration;

                    // Example: "in the beginning" splits into 3 words. Under AnyWord or AllWords,
                    // only "beginning" is longer than 3 characters, so it is the only word
                    // highlighted. Under other search types the whole phrase is matched as one
                    // string.
                    if (_textToFind.Split(' ').Length > 1)
                    {
                        if (SearchType.Type == "AnyWord" || SearchType.Type == "AllWords")
                        {
                            string[] wordsInSearch = _textToFind.Split(' ');
                            foreach (string word in wordsInSearch)
                            {
                                string wrd = word.Trim();
                                // Words of 3 characters or fewer are not highlighted. The word is
                                // escaped, so it is matched as the text it is.
                                if (!string.IsNullOrEmpty(wrd) && wrd.Length > 3)
                                {
                                    // The word must start at the start of the text or at a word
                                    // boundary, and be followed by a boundary, one non-word
                                    // character or the end of the text. The replacement inserts
                                    // the typed word, so the verse's own casing is lost inside the
                                    // span.
                                    string pattern = @"(^|\b)" + Regex.Escape(wrd) + @"(\b|\W{1}|$)";
                                    narration
                                      = Regex.Replace(narration, pattern,
                                        "<span class='highlightedSearchVerse'>" + wrd + "</span>",
                                        RegexOptions.IgnoreCase);
                                }
                            }
                        }
                        else
                        {
                            // The search text is escaped for the pattern and used as the
                            // replacement text. Each match is therefore replaced by the typed text
                            // rather than the verse's own casing.
                            narration = Regex.Replace(narration, Regex.Escape(_textToFind),
                                "<span class='highlightedSearchVerse'>" + _textToFind + "</span>",
                                RegexOptions.IgnoreCase);
                        }
                    }
                    else
                    {
                        // No boundaries are used here, so a single search word is also highlighted
                        // inside longer words. For example, "God" also matches within "Godly".
                        narration = Regex.Replace(narration, Regex.Escape(_textToFind),
                            "<span class='highlightedSearchVerse'>" + _textToFind + "</span>",
                            RegexOptions.IgnoreCase);
                    }
                    sbResult.Append(narration);
                    sbResult.Append("</td>");
                    sbResult.Append("</tr>");
                }
                sbResult.Append("</table>");
                ApplicationHelper.WriteToBrowser(searchResultBrowser.Document, sbResult.ToString());
            }
            else
            {
                ApplicationHelper.WriteToBrowser(searchResultBrowser.Document, "<div style='text-align:center' class='highlighedSearchVerse'>" + _configAdapter.GetConfigEntry("Search", "SearchNotFoundTextPerVersion", lang) + "</div>");
            }
            // Scrolls back to the top so each new page starts at its first verse.
            searchResultBrowser.Document.Body.ScrollTop = 0;
        }

        /// <summary>
        /// Lays out one label per page in a grid of 6 columns. Example: 10 pages gives 2 rows (10 /
        /// 6 = 1, plus 1 for the remainder), a width of 6*27 + 3*8 = 186 and a height of 2*20 + 3*4
        /// = 52. Above 120 pages (colMax * colCount) the grid switches to 5 columns with a gap of 5
        /// and scrolling. For example, 130 pages gives 26 rows and a height of 660, which is capped
        /// to 400.
        /// </summary>
        public void RenderPageNumbers(int pages)
        {
            int pageWidth = 27;
            int pageHeight = 20;
            int vGap = 3;
            int hGap = 3;
            int colCount = 6;
            int colMax = 20;
            int rowMax = 20;
            pnlPages.Controls.Clear();
            pnlPages.Width = colCount * pageWidth + vGap * (colCount + 2);
            pnlPages.AutoScroll = false;
            if (pages > colMax * colCount)
            {
                colCount = 5;
                hGap = 5;
                pnlPages.AutoScroll = true;
            }
            int rowCount =
                pages % colCount == 0 ?
                (pages / colCount) : (pages / colCount) + 1;
            pnlPages.Height = rowCount * pageHeight + hGap * (rowCount + 2);
            // The panel height is capped at 400 pixels. Rows past that cap are reachable through
            // AutoScroll, which is turned on whenever the cap cuts the panel.
            pnlPages.AutoScroll |= pnlPages.Height > 400;
            pnlPages.Height = Math.Min(400, pnlPages.Height);
            // The group box is 20 pixels taller than the panel, leaving room for its caption area.
            grpSearchPages.Height = pnlPages.Height + rowMax;
            // Cells are zero until AppHelper.PopulateArray fills them, and the loop below creates
            // labels only for non-zero cells.
            int[,] list = new int[rowCount, colCount];
            AppHelper.PopulateArray(pages, list);
            // For right-to-left layout the grid is mirrored so that page numbers run from the
            // right.
            if (pnlPages.RightToLeft == RightToLeft.Yes)
                AppHelper.FlipHorizontally(list);
            for (int i = 1; i <= rowCount; i++)
            {
                for (int j = 1; j <= colCount; j++)
                {
                    if (list[i - 1, j - 1] != 0)
                    {
                        int page = list[i - 1, j - 1];
                        Label pageLink = new Label();
                        pageLink.BackColor = grpSearchPages.BackColor;
                        pageLink.ForeColor = ColorTranslator.FromHtml(_searchPageLinkTextColor);
                        pageLink.MouseEnter += new EventHandler(SearchPage_MouseEnter);
                        pageLink.MouseLeave += new EventHandler(SearchPage_MouseLeave);
                        pageLink.Click += new EventHandler(OnSearchPageClick);
                        pageLink.TextAlign = ContentAlignment.MiddleCenter;
                        pageLink.Size = new System.Drawing.Size(pageWidth, pageHeight);
                        pageLink.Left = hGap;
                        pageLink.Top = (i - 1) * pageHeight + i * vGap;
                        pageLink.Left = (j - 1) * pageWidth + j * hGap;
                        pageLink.TextAlign = ContentAlignment.MiddleCenter;
                        // The page number is stored as a boxed int. HighlightSearchPage,
                        // OnSearchPageClick and SearchPage_MouseLeave unbox it with a direct cast.
                        pageLink.Tag = page;
                        // For an Arabic version, the digits are converted to Arabic numerals for
                        // display only, while Tag keeps the integer.
                        pageLink.Text = IsArabicLanguage() ? AppHelper.ConvertToArabicNumerals(page.ToString()) : page.ToString();
                        pnlPages.Controls.Add(pageLink);
                    }
                }
            }
        }

        /// <summary>
        /// The version id written into each verse link: id 2 is written as "1", and every other id
        /// is passed through unchanged.
        /// </summary>
        private string GetVersionId(IVerse verse)
        {
            if (verse.Chapter.Book.Version.Id != 2)
                return verse.Chapter.Book.Version.Id.ToString();
            else
                return "1";
        }

        /// <summary>
        /// Case-insensitive comparison of the version's language name against "arabic".
        /// </summary>
        private bool IsArabicLanguage()
        {
            return _version.Language.Name.ToLower() == "arabic";
        }

        /// <summary>
        /// Resets the clicked label, raises SearchPageLinkClicked so handlers run first, and only
        /// then marks the label as highlighted.
        /// </summary>
        private void OnSearchPageClick(object sender, EventArgs e)
        {
            Label pageLink = (Label)sender;
            pageLink.BackColor = pnlPages.BackColor;
            int pageNumber = (int)pageLink.Tag;
            CustomEventArguments<string, int> arguments = new CustomEventArguments<string, int>();
            arguments.AddArgument("page", pageNumber);
            if (SearchPageLinkClicked != null)
            {
                SearchPageLinkClicked(sender, arguments);
            }
            HighlightSearchPage(pageLink);
        }

        private void searchResultBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
        #endregion

        #region Supportive Members
        /// <summary>
        /// Writes the default HTML built from configuration, hooks document clicks and raises
        /// ViewLoaded. When called directly from the constructor the event arguments are null. The
        /// title is set even when no document exists, and shows the book type, search type and
        /// search text.
        /// </summary>
        private void InitializeResultDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The page is set up once; later loads keep what was written.
            searchResultBrowser.DocumentCompleted -= InitializeResultDocument;
            if (searchResultBrowser.Document != null)
            {
                searchResultBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(_configAdapter));
                searchResultBrowser.Document.Click +=
                    new HtmlElementEventHandler(OnDocumentClick);

                if (ViewLoaded != null)
                {
                    ViewLoaded(sender, e);
                }
            }
            this.Text = "Search Result - نتيجة البحث" + " [" + _bookType.DisplayType + "] [" + _searchType.DisplayType + "] [ " + _textToFind + " ]";
        }

        /// <summary>
        /// Only clicks on anchor elements are handled. Setting ReturnValue to false cancels the
        /// browser's own navigation to the href. Each of the five attributes must be present and
        /// numeric for int.Parse, as RenderSearchResult writes them.
        /// </summary>
        private void OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element = searchResultBrowser.Document.GetElementFromPoint(e.MousePosition);
            e.BubbleEvent = true;
            if (element.TagName == "A")
            {
                e.ReturnValue = false;
                IReadViewArguments arguments = new ReadViewArguments();
                arguments.VersionIds.Add(int.Parse(element.GetAttribute("versionId")));
                arguments.TestamentId = int.Parse(element.GetAttribute("testamentId"));
                arguments.BookId = int.Parse(element.GetAttribute("bookId"));
                arguments.ChapterNumber = int.Parse(element.GetAttribute("chapterNumber"));
                arguments.VerseNumber = int.Parse(element.GetAttribute("verseNumber"));
                ShowReadForm(arguments);
            }
        }

        /// <summary>
        /// The read form opens under the same MDI parent as this form.
        /// </summary>
        private void ShowReadForm(IReadViewArguments arguments)
        {
            ApplicationHelper.OpenForm(ObjectFactory.GetReadForm(arguments), MdiParent);
        }
        #endregion

        /// <summary>
        /// Raised with this form as sender, passing the link-click arguments through.
        /// </summary>
        private void lnkNavLeft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (LeftNavigation != null)
            {
                LeftNavigation(this, e);
            }
        }

        private void lnkNavRight_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (RightNavigation != null)
            {
                RightNavigation(this, e);
            }
        }

        /// <summary>
        /// Keeps at most one label highlighted by clearing the previous one before coloring the new
        /// one.
        /// </summary>
        private void HighlightSearchPage(Label pageLink)
        {
            UnHighlightSearchPage();
            pageLink.BackColor = ColorTranslator.FromHtml(_selectedPageLinkBackColor);
        }

        /// <summary>
        /// Resets the first label whose back color differs from the group box's and stops there.
        /// This relies on at most one label being highlighted at a time.
        /// </summary>
        private void UnHighlightSearchPage()
        {
            for (int i = 0; i < pnlPages.Controls.Count; i++)
            {
                Label pageLink = (Label)pnlPages.Controls[i];
                if (pageLink.BackColor != grpSearchPages.BackColor)
                {
                    pageLink.BackColor = grpSearchPages.BackColor;
                    return;
                }
            }
        }

        /// <summary>
        /// The controller's current page keeps its highlight when the mouse leaves, and any other
        /// label returns to the plain back color.
        /// </summary>
        private void SearchPage_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            Label pageLink = (Label)sender;
            if ((int)pageLink.Tag != _controller.CurrentPage)
            {
                pageLink.BackColor = grpSearchPages.BackColor;
            }
        }

        /// <summary>
        /// Hover uses the same color as the selected page, so it is undone on MouseLeave.
        /// </summary>
        private void SearchPage_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            Label pageLink = (Label)sender;
            pageLink.BackColor = ColorTranslator.FromHtml(_selectedPageLinkBackColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchResult));
            this.pnlSearchOptions = new System.Windows.Forms.Panel();
            this.lblGrpSearchPages = new System.Windows.Forms.Label();
            this.grpSearchPages = new System.Windows.Forms.GroupBox();
            this.pnlPages = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlSearchCounter = new System.Windows.Forms.Panel();
            this.lblSearchCounter = new System.Windows.Forms.Label();
            this.pnlNavRight = new System.Windows.Forms.Panel();
            this.lnkNavRight = new System.Windows.Forms.LinkLabel();
            this.pnlNavLeft = new System.Windows.Forms.Panel();
            this.lnkNavLeft = new System.Windows.Forms.LinkLabel();
            this.pnlSearchBody = new System.Windows.Forms.Panel();
            this.searchResultBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlSearchOptions.SuspendLayout();
            this.grpSearchPages.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSearchCounter.SuspendLayout();
            this.pnlNavRight.SuspendLayout();
            this.pnlNavLeft.SuspendLayout();
            this.pnlSearchBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearchOptions
            // 
            this.pnlSearchOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(241)))));
            this.pnlSearchOptions.Controls.Add(this.lblGrpSearchPages);
            this.pnlSearchOptions.Controls.Add(this.grpSearchPages);
            this.pnlSearchOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSearchOptions.Location = new System.Drawing.Point(619, 0);
            this.pnlSearchOptions.Name = "pnlSearchOptions";
            this.pnlSearchOptions.Size = new System.Drawing.Size(200, 608);
            this.pnlSearchOptions.TabIndex = 1;
            // 
            // lblGrpSearchPages
            // 
            this.lblGrpSearchPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(198)))));
            this.lblGrpSearchPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrpSearchPages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblGrpSearchPages.Location = new System.Drawing.Point(11, 5);
            this.lblGrpSearchPages.Name = "lblGrpSearchPages";
            this.lblGrpSearchPages.Size = new System.Drawing.Size(179, 18);
            this.lblGrpSearchPages.TabIndex = 8;
            this.lblGrpSearchPages.Text = "صفحات البحث - Search Pages";
            this.lblGrpSearchPages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpSearchPages
            // 
            this.grpSearchPages.Controls.Add(this.pnlPages);
            this.grpSearchPages.Location = new System.Drawing.Point(6, 17);
            this.grpSearchPages.Name = "grpSearchPages";
            this.grpSearchPages.Size = new System.Drawing.Size(188, 50);
            this.grpSearchPages.TabIndex = 1;
            this.grpSearchPages.TabStop = false;
            // 
            // pnlPages
            // 
            this.pnlPages.Location = new System.Drawing.Point(1, 18);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(185, 27);
            this.pnlPages.TabIndex = 9;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(236)))), ((int)(((byte)(178)))));
            this.pnlHeader.Controls.Add(this.pnlSearchCounter);
            this.pnlHeader.Controls.Add(this.pnlNavRight);
            this.pnlHeader.Controls.Add(this.pnlNavLeft);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(619, 26);
            this.pnlHeader.TabIndex = 3;
            // 
            // pnlSearchCounter
            // 
            this.pnlSearchCounter.Controls.Add(this.lblSearchCounter);
            this.pnlSearchCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchCounter.Location = new System.Drawing.Point(130, 0);
            this.pnlSearchCounter.Name = "pnlSearchCounter";
            this.pnlSearchCounter.Size = new System.Drawing.Size(359, 26);
            this.pnlSearchCounter.TabIndex = 4;
            // 
            // lblSearchCounter
            // 
            this.lblSearchCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearchCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchCounter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSearchCounter.Location = new System.Drawing.Point(0, 0);
            this.lblSearchCounter.Name = "lblSearchCounter";
            this.lblSearchCounter.Size = new System.Drawing.Size(359, 26);
            this.lblSearchCounter.TabIndex = 0;
            this.lblSearchCounter.Text = "0";
            this.lblSearchCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNavRight
            // 
            this.pnlNavRight.Controls.Add(this.lnkNavRight);
            this.pnlNavRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavRight.Location = new System.Drawing.Point(489, 0);
            this.pnlNavRight.Name = "pnlNavRight";
            this.pnlNavRight.Size = new System.Drawing.Size(130, 26);
            this.pnlNavRight.TabIndex = 3;
            // 
            // lnkNavRight
            // 
            this.lnkNavRight.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(153)))), ((int)(((byte)(51)))));
            this.lnkNavRight.AutoSize = true;
            this.lnkNavRight.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lnkNavRight.Location = new System.Drawing.Point(50, 6);
            this.lnkNavRight.Name = "lnkNavRight";
            this.lnkNavRight.Size = new System.Drawing.Size(76, 13);
            this.lnkNavRight.TabIndex = 0;
            this.lnkNavRight.TabStop = true;
            this.lnkNavRight.Text = "Previous Page";
            this.lnkNavRight.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lnkNavRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNavRight_LinkClicked);
            // 
            // pnlNavLeft
            // 
            this.pnlNavLeft.Controls.Add(this.lnkNavLeft);
            this.pnlNavLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlNavLeft.Name = "pnlNavLeft";
            this.pnlNavLeft.Size = new System.Drawing.Size(130, 26);
            this.pnlNavLeft.TabIndex = 2;
            // 
            // lnkNavLeft
            // 
            this.lnkNavLeft.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(153)))), ((int)(((byte)(51)))));
            this.lnkNavLeft.AutoSize = true;
            this.lnkNavLeft.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lnkNavLeft.Location = new System.Drawing.Point(4, 6);
            this.lnkNavLeft.Name = "lnkNavLeft";
            this.lnkNavLeft.Size = new System.Drawing.Size(57, 13);
            this.lnkNavLeft.TabIndex = 0;
            this.lnkNavLeft.TabStop = true;
            this.lnkNavLeft.Text = "Next Page";
            this.lnkNavLeft.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lnkNavLeft.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNavLeft_LinkClicked);
            // 
            // pnlSearchBody
            // 
            this.pnlSearchBody.Controls.Add(this.searchResultBrowser);
            this.pnlSearchBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchBody.Location = new System.Drawing.Point(0, 26);
            this.pnlSearchBody.Name = "pnlSearchBody";
            this.pnlSearchBody.Size = new System.Drawing.Size(619, 582);
            this.pnlSearchBody.TabIndex = 4;
            // 
            // searchResultBrowser
            // 
            this.searchResultBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchResultBrowser.Location = new System.Drawing.Point(0, 0);
            this.searchResultBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.searchResultBrowser.Name = "searchResultBrowser";
            this.searchResultBrowser.Size = new System.Drawing.Size(619, 582);
            this.searchResultBrowser.TabIndex = 0;
            this.searchResultBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.searchResultBrowser_DocumentCompleted);
            // 
            // FormSearchResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 608);
            this.Controls.Add(this.pnlSearchBody);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlSearchOptions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSearchResult";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "Search Result - نتيجة البحث";
            this.pnlSearchOptions.ResumeLayout(false);
            this.grpSearchPages.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlSearchCounter.ResumeLayout(false);
            this.pnlNavRight.ResumeLayout(false);
            this.pnlNavRight.PerformLayout();
            this.pnlNavLeft.ResumeLayout(false);
            this.pnlNavLeft.PerformLayout();
            this.pnlSearchBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Panel pnlSearchOptions;
        private Panel pnlHeader;
        private Panel pnlSearchBody;
        private WebBrowser searchResultBrowser;
        private Panel pnlNavRight;
        private Panel pnlNavLeft;
        private LinkLabel lnkNavRight;
        private LinkLabel lnkNavLeft;
        private Panel pnlSearchCounter;
        private Label lblSearchCounter;
        private GroupBox grpSearchPages;
        private Label lblGrpSearchPages;
        private Panel pnlPages;
    }
}
