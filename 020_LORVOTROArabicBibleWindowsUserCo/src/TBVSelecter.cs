/*
 * Implements a WinForms selector for testament, book, Bible versions and chapter that acts as the
 * view side of a view/controller pair. On Load it asks TBVSelecterFactory for a controller that
 * matches BookListType. That controller subscribes to the four public events and sends data back
 * through ShowBooks, ShowVersions, ShowChapters and the Check/Select methods. DataBind forwards to
 * that controller, so it works only after Load. Chapters are drawn as a grid of clickable labels
 * whose Tag holds the number, and _currentChapter records which one is highlighted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Core;
using CYRITRA.Common.Helpers;
using CYRITRA.Common;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Windows.UserControls
{

    public class TBVSelecter : System.Windows.Forms.UserControl, LORVOTRO.ArabicBible.Patterns.ITBVSelecterUserControlView
    {

        /// <summary>
        /// Decides which controller the factory builds at Load. TestamentBooks has the same value
        /// as BooksWithIntroduction, so the two cannot be told apart, and BooksWithCommentary gets
        /// the same controller as AllBooks.
        /// </summary>
        public enum BibleBookListType
        {
            AllBooks,
            BooksWithIntroduction,
            BooksWithCommentary,
            TestamentBooks = BooksWithIntroduction,
        }

        #region Events

        [Description("Occurs when Testament is changed"), Category("Behavior")]
        public event System.EventHandler TestamentChanged;
        [Description("Occurs when Book is changed"), Category("Behavior")]
        public event System.EventHandler BookChanged;
        [Description("Occurs when Bible version is changed"), Category("Behavior")]
        public event System.EventHandler VersionChanged;
        [Description("Occurs when Chapter is changed"), Category("Behavior")]
        public event System.EventHandler ChapterChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Maps the radio buttons to ids: 2 when New Testament is checked, otherwise 1, including
        /// when neither is checked. The setter checks Old for 1 and New for any other value, so 0
        /// and 3 both select New.
        /// </summary>
        public int SelectedTestamentId
        {
            get
            {
                return rdoNewTestament.Checked ? 2 : 1;
            }
            set
            {
                if (value == 1)
                    this.rdoOldTestament.Checked = true;
                else
                {
                    this.rdoNewTestament.Checked = true;
                }
            }
        }
        /// <summary>
        /// Returns null, not an empty list, when versions are hidden. Otherwise it builds a fresh
        /// list of the checked items in list order, which is empty when nothing is checked.
        /// </summary>
        public List<IBibleVersion> SelectedVersions
        {
            get
            {
                if (!this._displayVersions)
                    return null;

                List<IBibleVersion> selectedVersions = new List<IBibleVersion>();
                foreach (IBibleVersion ver in lstVersions.CheckedItems)
                {
                    selectedVersions.Add(ver);
                }
                return selectedVersions;
            }
        }
        /// <summary>
        /// Yields 0 when no book is selected. The setter searches the loaded books by Id and leaves
        /// the selection unchanged when none matches.
        /// </summary>
        public int SelectedBookId
        {
            get
            {
                return this.txtBooks != null && txtBooks.SelectedIndex >= 0 ?
                                ((IBook)txtBooks.SelectedItem).Id : 0;
            }
            set
            {
                SelectBook(value);
            }
        }
        public IBook SelectedBook
        {
            get
            {
                return txtBooks.SelectedItem as IBook;
            }
        }
        /// <summary>
        /// Only stores the number and does not repaint any label, unlike SelectChapter.
        /// ShowChapters reads it to pick the highlighted label, and Chapter_Click compares clicks
        /// against it.
        /// </summary>
        public int SelectedChapter
        {
            get
            {
                return this._currentChapter;
            }
            set
            {
                this._currentChapter = value;
            }
        }
        public ArabicBible.Patterns.ViewStatus Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        public IBibleDataSource BibleDataSource
        {
            set
            {
                this._bibleDataSource = value;
            }
        }
        public IIntroductionsDataSource IntroductionDataSource
        {
            set
            {
                _introDataSource = value;
            }
        }


        #region Appearance Properties
        [Category("Chapter Number Format")]
        [DefaultValue(true)]
        [Description("Enable or disable chapter number display.")]
        public bool DisplayChapterNumbers
        {
            get
            {
                return this._displayChapterNumbers;
            }
            // Besides hiding the panel, moves it to 10 pixels below grpTBV. While this is false,
            // ShowChapters and SelectChapter return at once, so neither the grid nor
            // _currentChapter updates.
            set
            {
                _displayChapterNumbers = value;

                this.pnlChapters.Visible = value;

                this.pnlChapters.Top = this.grpTBV.Height + 10;
            }
        }

        [Category("Chapter Number Format")]
        [DefaultValue("#dcdcc6")]
        [Description("Back color of selected chapter")]
        public String SelectedChapterBackColor
        {
            get { return this._selectedChapterBackColor; }
            set { this._selectedChapterBackColor = value; }
        }

        [Category("Chapter Number Format")]
        [DefaultValue(8)]
        [Description("Chapter Font Size")]
        public float ChapterFontSize
        {
            get { return this._chapterFontSize; }
            set { this._chapterFontSize = value; }
        }

        [Category("Version Selection")]
        [DefaultValue(true)]
        [Description("Enable or disable Bible versions display.")]
        public bool DisplayVersions
        {
            get { return this._displayVersions; }
            // Resizes grpTBV to end 5 pixels below the lowest visible list, then places the
            // chapter panel 10 pixels below that. With the designer layout, shown versions give
            // 182 + 85 + 5 = 272 and a panel Top of 282, and hidden versions give 57 + 121 + 5 =
            // 183 and 193.
            set
            {
                this._displayVersions = value;

                this.lstVersions.Visible = value;

                this.grpTBV.Height = this._displayVersions ? this.lstVersions.Bottom : this.txtBooks.Bottom;
                this.grpTBV.Height += 5;

                this.pnlChapters.Top = this.grpTBV.Height + 10;
            }
        }

        [Category("Version Selection")]
        [DefaultValue(true)]
        [Description("Allow multiple Bible versions to be checked at the same time.")]
        public bool MultipleVersionsCheckedEnabled
        {
            get { return this._multipleVersionsCheckedEnabled; }
            set
            {
                this._multipleVersionsCheckedEnabled = value;
            }
        }

        [Category("Version Selection")]
        [DefaultValue(true)]
        [Description("Versions list back color")]
        public Color VersionsBackColor
        {
            get { return this.lstVersions.BackColor; }
            set { lstVersions.BackColor = value; }
        }

        /// <summary>
        /// Read once, at Load, to choose the controller; changing it later does not replace the
        /// controller already built.
        /// </summary>
        [Category("Book List")]
        [DefaultValue(BibleBookListType.AllBooks)]
        [Description("The type of books to display. All books, only books with intro etc...")]
        public BibleBookListType BookListType
        {
            get { return this._bookListType; }
            set { this._bookListType = value; }
        }

        [Category("Book List")]
        [Description("Book List Text Color")]
        public Color BookListTextColor
        {
            get { return this.txtBooks.ForeColor; }
            set { this.txtBooks.ForeColor = value; }
        }

        #endregion

        #endregion

        #region declarations

        protected LORVOTRO.ArabicBible.Patterns.ViewStatus _status;
        protected LORVOTRO.ArabicBible.Patterns.ITBVSelecterController _controller;
        protected IBibleDataSource _bibleDataSource;
        protected IIntroductionsDataSource _introDataSource;
        protected int _currentChapter = 1;


        protected BibleBookListType _bookListType;

        protected String _selectedChapterBackColor = "#dcdcc6";
        protected float _chapterFontSize = 8;

        protected bool _multipleVersionsCheckedEnabled = true;
        protected bool _displayChapterNumbers = true;
        protected bool _displayVersions = true;

        protected int _bookListHeight = 121;
        #endregion

        #region ITBVSelecterUserControl Interface Functions

        /// <summary>
        /// Both overloads call _controller, which exists only after TBVSelecter_Load has run. The
        /// data sources are wrapped as they stand at call time, so set them before binding.
        /// </summary>
        public void DataBind(int defaultTestamentId, List<int> defaultVersionIds)
        {
            this._controller.DataBind(new TBVDataSources(this._bibleDataSource, this._introDataSource)
                , defaultTestamentId, defaultVersionIds);
        }
        public void DataBind()
        {
            this._controller.DataBind(new TBVDataSources(this._bibleDataSource, this._introDataSource));
        }

        /// <summary>
        /// Replaces the whole book list, keeping the order given.
        /// </summary>
        public void ShowBooks(List<IBook> booksList)
        {
            this.txtBooks.Items.Clear();
            foreach (IBook book in booksList)
            {
                this.txtBooks.Items.Add(book);
            }
        }
        /// <summary>
        /// Appends to any items the list already holds and does not clear it first, unlike
        /// ShowBooks. Adds nothing while versions are hidden.
        /// </summary>
        public void ShowVersions(List<IBibleVersion> versionsList)
        {
            if (!this._displayVersions)
                return;

            foreach (IBibleVersion ver in versionsList)
            {
                this.lstVersions.Items.Add(ver);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Up to 42 chapters fit six columns by seven rows, and
        /// more switch to five columns with scrolling. Height is capped at 167, and the group box
        /// adds a 20-pixel margin. For 50 chapters: 10 rows, 10*20 + 5*12 = 260, capped to 167,
        /// giving a group of 187. For 28: 5 rows, 5*20 + 3*7 = 121, giving a group of 141.
        /// </summary>
        public void ShowChapters(int chapters)
        {
            if (!this._displayChapterNumbers)
                return;

            int labelWidth = 27;
            int labelHeight = 20;

            int hgap = 3;
            int vgap = 3;

            int columns = 6;
            int rows = 7;
            int bottomMargin = 20;

            pnlChapterNumbers.Controls.Clear();

            // Width is fixed from the six-column layout before the column count may drop to five:
            // 6*27 + 3*8 = 186.
            pnlChapterNumbers.Width = columns * labelWidth + hgap * (columns + 2);
            pnlChapterNumbers.AutoScroll = false;

            if (chapters > rows * columns)
            {
                columns = 5;
                vgap = 5;
                pnlChapterNumbers.AutoScroll = true;
            }

            // Ceiling division: 28 chapters over 6 columns gives 4 full rows plus a partial one,
            // so 5 rows.
            int numberOfRows = (chapters % columns == 0) ? chapters / columns :
                                                            chapters / columns + 1;

            pnlChapterNumbers.Height = numberOfRows * labelHeight + vgap * (numberOfRows + 2);

            pnlChapterNumbers.Height = Math.Min(167, pnlChapterNumbers.Height);

            grpChapters.Height = pnlChapterNumbers.Height + bottomMargin;

            // Holds the chapter number for each cell; AppHelper.FlipHorizontally reorders it when
            // the panel is right-to-left.
            int[,] chapterArray = new int[numberOfRows, columns];

            AppHelper.PopulateArray(chapters, chapterArray);

            if (pnlChapterNumbers.RightToLeft == RightToLeft.Yes)
                AppHelper.FlipHorizontally(chapterArray);


            for (int i = 1; i <= numberOfRows; i++)
            {
                for (int j = 1; j <= columns; j++)
                {
                    // Cells holding zero get no label, so a partial last row leaves gaps rather
                    // than blank labels.
                    if (chapterArray[i - 1, j - 1] == 0)
                        continue;

                    int chapter = chapterArray[i - 1, j - 1];

                    Label lblChapter = new Label();
                    lblChapter.MouseEnter += new EventHandler(Chapter_MouseEnter);
                    lblChapter.MouseLeave += new EventHandler(Chapter_MouseLeave);
                    lblChapter.Click += new EventHandler(Chapter_Click);
                    lblChapter.TextAlign = ContentAlignment.MiddleCenter;

                    lblChapter.Size = new Size(labelWidth, labelHeight);

                    lblChapter.Left = vgap;
                    lblChapter.Top = (i - 1) * labelHeight + (i) * hgap;

                    lblChapter.Left = (j - 1) * labelWidth + (j) * vgap;
                    lblChapter.TextAlign = ContentAlignment.MiddleCenter;
                    // Tag holds the chapter as a boxed int; the click and mouse handlers and
                    // GetChapterLabelFromChapterNumber all cast it back.
                    lblChapter.Tag = chapter;
                    // Goes through AppHelper.ConvertToArabicNumerals only when every checked
                    // version is Arabic, as OnlyArabicSelected decides.
                    lblChapter.Text = OnlyArabicSelected() ? AppHelper.ConvertToArabicNumerals(chapter.ToString()) : chapter.ToString();

                    if (chapter == _currentChapter)
                    {
                        lblChapter.BackColor = ColorTranslator.FromHtml(this._selectedChapterBackColor);
                    }

                    pnlChapterNumbers.Controls.Add(lblChapter);
                }
            }

        }

        public void ClearCheckedVersions()
        {
            if (!this._displayVersions)
                return;

            for (int i = 0; i < lstVersions.Items.Count; i++)
            {
                lstVersions.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Checks the first item whose Id matches and stops there. In single-check mode the other
        /// checks are cleared first, so an unknown id leaves nothing checked.
        /// </summary>
        public void CheckVersion(int versionId)
        {
            if (!this._displayVersions)
                return;

            if (!this._multipleVersionsCheckedEnabled)
                ClearCheckedVersions();

            if (lstVersions.Items.Count > 0)
            {
                for (int i = 0; i < lstVersions.Items.Count; i++)
                {
                    if ((lstVersions.Items[i] as IBibleVersion).Id == versionId)
                    {
                        this.lstVersions.SetItemChecked(i, true);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// In single-check mode the earlier checks are cleared before the index is tested, so an
        /// index past the end leaves nothing checked.
        /// </summary>
        public void CheckVersionIndex(int index)
        {
            if (!this._displayVersions)
                return;

            if (!this._multipleVersionsCheckedEnabled)
                ClearCheckedVersions();

            if (index < lstVersions.Items.Count)
            {
                lstVersions.SetItemChecked(index, true);
            }
        }
        /// <summary>
        /// Moves the highlight, not the check mark. A changed index raises VersionChanged through
        /// lstVersions_SelectedIndexChanged.
        /// </summary>
        public void SelectVersionIndex(int index)
        {
            if (!this._displayVersions)
                return;

            if (index < lstVersions.Items.Count)
            {
                lstVersions.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Only the chapter grid follows the direction. Changing it fires
        /// pnlChapters_RightToLeftChanged, which redraws the grid in the new order. A null
        /// direction changes nothing.
        /// </summary>
        public void SetLanguageSpecificItems(ILanguageDirection direction)
        {
            if (direction != null)
                this.pnlChapterNumbers.RightToLeft = direction.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Records the chapter before repainting, so a number that has no label still becomes
        /// current. Every label is reset to the group colour and then the matching one is
        /// highlighted.
        /// </summary>
        public void SelectChapter(int chapterNumber)
        {
            if (!this._displayChapterNumbers)
                return;

            this._currentChapter = chapterNumber;

            this.UnslectAllChapters();
            Control control = GetChapterLabelFromChapterNumber(chapterNumber);
            if (control != null)
            {
                control.BackColor = ColorTranslator.FromHtml(this._selectedChapterBackColor);
            }


        }
        #endregion

        /// <summary>
        /// Only builds the child controls; the controller is created later, in TBVSelecter_Load.
        /// </summary>
        public TBVSelecter()
            : base()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Builds the controller from the BookListType in effect at load time and routes its alerts
        /// to a message box.
        /// </summary>
        private void TBVSelecter_Load(object sender, System.EventArgs e)
        {
            _controller = TBVSelecterFactory.GetTBVSelectorController(this, this._bookListType);
            _controller.MessageAlert += new AlertSubscriber(this.OnMessageAlert);
            this.lstVersions.ForeColor = this.ForeColor;
        }
        private void rdoOldTestament_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.TestamentCheckedChanged(sender, e);
        }

        private void rdoNewTestament_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.TestamentCheckedChanged(sender, e);
        }
        /// <summary>
        /// Switching testament fires CheckedChanged on both buttons, one unchecking and one
        /// checking. Only the newly checked button passes the test, so subscribers see
        /// TestamentChanged once, with that button as sender.
        /// </summary>
        private void TestamentCheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((sender as RadioButton).Checked && this.TestamentChanged != null)
            {
                this.TestamentChanged(sender, e);
            }
        }
        private void txtBooks_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.BookChanged != null)
                this.BookChanged(sender, e);
        }

        private void SelectBook(int bookId)
        {
            for (int i = 0; i < txtBooks.Items.Count; i++)
            {
                IBook book = txtBooks.Items[i] as IBook;
                if (book.Id == bookId)
                {
                    txtBooks.SelectedItem = book;
                    return;
                }
            }
        }

        /// <summary>
        /// Ignores the -1 index that a cleared selection reports. Subscribers receive the index
        /// under the key "index".
        /// </summary>
        private void lstVersions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this._displayVersions)
                return;

            if (this.lstVersions.SelectedIndex <= -1)
                return;

            if (this.VersionChanged != null)
            {
                CustomEventArguments<String, int> ea = new CustomEventArguments<string, int>();
                ea.AddArgument("index", this.lstVersions.SelectedIndex);
                this.VersionChanged(sender, ea);
            }
        }

        #region Chapter Numbers Functions
        /// <summary>
        /// Clicking the current chapter does nothing. Otherwise it only raises ChapterChanged with
        /// the number under "chapter"; the highlight moves only if a subscriber calls
        /// SelectChapter.
        /// </summary>
        private void Chapter_Click(Object sender, EventArgs e)
        {
            int chapter = (int)((Label)sender).Tag;
            if (chapter == this._currentChapter)
                return;

            CustomEventArguments<String, int> ea = new CustomEventArguments<string, int>();
            ea.AddArgument("chapter", chapter);

            if (this.ChapterChanged != null)
            {
                this.ChapterChanged(sender, ea);
            }
        }
        /// <summary>
        /// Removes the hover highlight unless the label is the current chapter, which keeps it.
        /// </summary>
        private void Chapter_MouseLeave(Object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Label label = (Label)sender;
            if ((int)label.Tag != SelectedChapter)
                label.BackColor = grpChapters.BackColor;
        }
        private void Chapter_MouseEnter(Object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            Label label = (Label)sender;
            label.BackColor = ColorTranslator.FromHtml(this._selectedChapterBackColor);
        }
        /// <summary>
        /// Linear search by Tag; returns null when the grid has no label for that chapter.
        /// </summary>
        private Control GetChapterLabelFromChapterNumber(int chapterNumber)
        {
            for (int i = 0; i < pnlChapterNumbers.Controls.Count; i++)
            {
                if ((int)pnlChapterNumbers.Controls[i].Tag == chapterNumber)
                    return pnlChapterNumbers.Controls[i];
            }

            return null;
        }

        #endregion

        #region Event handlers


        private void OnMessageAlert(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Resets every label to the group box colour, the same colour Chapter_MouseLeave restores.
        /// </summary>
        private void UnslectAllChapters()
        {
            for (int i = 0; i < pnlChapterNumbers.Controls.Count; i++)
            {
                pnlChapterNumbers.Controls[i].BackColor = this.grpChapters.BackColor;
            }
        }

        /// <summary>
        /// Wired to pnlChapterNumbers.RightToLeftChanged. Redraws the grid for the selected book so
        /// the cell order follows the new direction; with no book selected it draws nothing.
        /// </summary>
        private void pnlChapters_RightToLeftChanged(object sender, EventArgs e)
        {
            if (this.SelectedBook == null)
                return;

            this.ShowChapters(this.SelectedBook.ChapterCount);
        }

        /// <summary>
        /// Returns false when versions are hidden, when none is checked, or as soon as any checked
        /// version's language name, lowercased, is not "arabic".
        /// </summary>
        private bool OnlyArabicSelected()
        {
            if (SelectedVersions == null || SelectedVersions.Count <= 0)
                return false;

            foreach (IBibleVersion version in SelectedVersions)
            {
                if (version.Language.Name.ToLower() != "arabic")
                    return false;
            }

            return true;
        }

        #endregion

        #region Designer generated code

        // safe disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows.Forms Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows.Forms Designer
        // It can be modified using the Windows.Forms Designer.  
        // Do not modify it using the code editor.
        private System.Windows.Forms.Label lblGrpChaptersTitle;
        private System.Windows.Forms.GroupBox grpTBV;
        private System.Windows.Forms.RadioButton rdoNewTestament;
        private System.Windows.Forms.RadioButton rdoOldTestament;
        private System.Windows.Forms.GroupBox grpChapters;
        private System.Windows.Forms.Panel pnlChapterNumbers;
        private System.Windows.Forms.CheckedListBox lstVersions;
        private System.Windows.Forms.ListBox txtBooks;
        private System.Windows.Forms.Panel pnlChapters;

        private void InitializeComponent()
        {
            this.lblGrpChaptersTitle = new System.Windows.Forms.Label();
            this.grpTBV = new System.Windows.Forms.GroupBox();
            this.lstVersions = new System.Windows.Forms.CheckedListBox();
            this.txtBooks = new System.Windows.Forms.ListBox();
            this.rdoNewTestament = new System.Windows.Forms.RadioButton();
            this.rdoOldTestament = new System.Windows.Forms.RadioButton();
            this.grpChapters = new System.Windows.Forms.GroupBox();
            this.pnlChapterNumbers = new System.Windows.Forms.Panel();
            this.pnlChapters = new System.Windows.Forms.Panel();
            this.grpTBV.SuspendLayout();
            this.grpChapters.SuspendLayout();
            this.pnlChapters.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGrpChaptersTitle
            // 
            this.lblGrpChaptersTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(198)))));
            this.lblGrpChaptersTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrpChaptersTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblGrpChaptersTitle.Location = new System.Drawing.Point(6, 2);
            this.lblGrpChaptersTitle.Name = "lblGrpChaptersTitle";
            this.lblGrpChaptersTitle.Size = new System.Drawing.Size(190, 18);
            this.lblGrpChaptersTitle.TabIndex = 12;
            this.lblGrpChaptersTitle.Text = "اصحاحات - Chapters";
            this.lblGrpChaptersTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpTBV
            // 
            this.grpTBV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpTBV.Controls.Add(this.lstVersions);
            this.grpTBV.Controls.Add(this.txtBooks);
            this.grpTBV.Controls.Add(this.rdoNewTestament);
            this.grpTBV.Controls.Add(this.rdoOldTestament);
            this.grpTBV.Location = new System.Drawing.Point(4, 3);
            this.grpTBV.Name = "grpTBV";
            this.grpTBV.Size = new System.Drawing.Size(196, 279);
            this.grpTBV.TabIndex = 10;
            this.grpTBV.TabStop = false;
            // 
            // lstVersions
            // 
            this.lstVersions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(241)))));
            this.lstVersions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstVersions.CheckOnClick = true;
            this.lstVersions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.lstVersions.FormattingEnabled = true;
            this.lstVersions.Location = new System.Drawing.Point(3, 182);
            this.lstVersions.Name = "lstVersions";
            this.lstVersions.Size = new System.Drawing.Size(190, 85);
            this.lstVersions.TabIndex = 4;
            this.lstVersions.SelectedIndexChanged += new System.EventHandler(this.lstVersions_SelectedIndexChanged);
            // 
            // txtBooks
            // 
            this.txtBooks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.txtBooks.FormattingEnabled = true;
            this.txtBooks.Location = new System.Drawing.Point(3, 57);
            this.txtBooks.Name = "txtBooks";
            this.txtBooks.Size = new System.Drawing.Size(190, 121);
            this.txtBooks.TabIndex = 2;
            this.txtBooks.SelectedIndexChanged += new System.EventHandler(this.txtBooks_SelectedIndexChanged);
            // 
            // rdoNewTestament
            // 
            this.rdoNewTestament.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoNewTestament.AutoSize = true;
            this.rdoNewTestament.Font = new System.Drawing.Font("Book Antiqua", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoNewTestament.Location = new System.Drawing.Point(24, 29);
            this.rdoNewTestament.Name = "rdoNewTestament";
            this.rdoNewTestament.Size = new System.Drawing.Size(166, 19);
            this.rdoNewTestament.TabIndex = 1;
            this.rdoNewTestament.Tag = "2";
            this.rdoNewTestament.Text = "العهد الجديد - New Testament";
            this.rdoNewTestament.UseVisualStyleBackColor = true;
            this.rdoNewTestament.CheckedChanged += new System.EventHandler(this.rdoNewTestament_CheckedChanged);
            // 
            // rdoOldTestament
            // 
            this.rdoOldTestament.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoOldTestament.AutoSize = true;
            this.rdoOldTestament.Font = new System.Drawing.Font("Book Antiqua", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOldTestament.Location = new System.Drawing.Point(30, 9);
            this.rdoOldTestament.Name = "rdoOldTestament";
            this.rdoOldTestament.Size = new System.Drawing.Size(160, 19);
            this.rdoOldTestament.TabIndex = 0;
            this.rdoOldTestament.Tag = "1";
            this.rdoOldTestament.Text = "العهد القديم - Old Testament";
            this.rdoOldTestament.UseVisualStyleBackColor = true;
            this.rdoOldTestament.CheckedChanged += new System.EventHandler(this.rdoOldTestament_CheckedChanged);
            // 
            // grpChapters
            // 
            this.grpChapters.Controls.Add(this.pnlChapterNumbers);
            this.grpChapters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.grpChapters.Location = new System.Drawing.Point(3, 14);
            this.grpChapters.Name = "grpChapters";
            this.grpChapters.Size = new System.Drawing.Size(196, 54);
            this.grpChapters.TabIndex = 11;
            this.grpChapters.TabStop = false;
            // 
            // pnlChapterNumbers
            // 
            this.pnlChapterNumbers.Location = new System.Drawing.Point(6, 17);
            this.pnlChapterNumbers.Name = "pnlChapterNumbers";
            this.pnlChapterNumbers.Size = new System.Drawing.Size(184, 30);
            this.pnlChapterNumbers.TabIndex = 0;
            this.pnlChapterNumbers.RightToLeftChanged += new System.EventHandler(this.pnlChapters_RightToLeftChanged);
            // 
            // pnlChapters
            // 
            this.pnlChapters.AutoSize = true;
            this.pnlChapters.Controls.Add(this.lblGrpChaptersTitle);
            this.pnlChapters.Controls.Add(this.grpChapters);
            this.pnlChapters.Location = new System.Drawing.Point(1, 288);
            this.pnlChapters.Name = "pnlChapters";
            this.pnlChapters.Size = new System.Drawing.Size(202, 72);
            this.pnlChapters.TabIndex = 13;
            // 
            // TBVSelecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlChapters);
            this.Controls.Add(this.grpTBV);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.Name = "TBVSelecter";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(206, 363);
            this.Load += new System.EventHandler(this.TBVSelecter_Load);
            this.grpTBV.ResumeLayout(false);
            this.grpTBV.PerformLayout();
            this.grpChapters.ResumeLayout(false);
            this.pnlChapters.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
