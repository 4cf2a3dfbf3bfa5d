/*
 * An MDI main window whose File menu and search bar pass every request to Controller. Controller
 * must be set before any menu item or search runs, because the handlers call it without a null
 * check. Typing in the search box asks the controller for suggestions and shows them in a floating
 * list under the box. Picking a suggestion fills the box and runs the search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// The main window: holds every other window, the menu, the search bar and the status bar.
    /// </summary>
    public class FormContainer : Form, IContainerView
    {
        private MenuStrip mnuMain;
        private StatusStrip stsMain;
        private ToolStripStatusLabel lblStatus;
        private SearchSelectorControl searchSelector;
        /// <summary>
        /// Created on the first non-empty suggestion list and reused afterwards; it is only ever
        /// hidden, never closed.
        /// </summary>
        private FormSearchSuggest _searchSuggest;
        /// <summary>
        /// True only while a picked suggestion is written into the text box, so the TextChanged
        /// that write raises is ignored.
        /// </summary>
        private bool _pickingSuggestion;

        public event EventHandler ViewClosing;

        public FormContainer()
        {
            InitializeComponent();
        }

        public IContainerController Controller { get; set; }

        #region IContainerView Members
        public ViewStatus Status
        {
            // Busy shows the wait cursor; any other status restores the default cursor.
            set { Cursor = value == ViewStatus.Busy ? Cursors.WaitCursor : Cursors.Default; }
        }

        public Form ParentContainer
        {
            get { return this; }
        }

        public FTPDataUpdateModel DataUpdateModel { get; set; }

        public void ShowSearchableVersions(List<IBibleVersion> versions) { searchSelector.ShowVersions(versions); }
        public void ShowSearchTypes(List<ISearchType> searchTypes) { searchSelector.ShowSearchTypes(searchTypes); }
        public void ShowBookTypes(List<IBookType> bookTypes) { searchSelector.ShowBookTypes(bookTypes); }

        public void ShowStatus(string message)
        {
            lblStatus.Text = message;
        }

        public void HideStatus()
        {
            lblStatus.Text = string.Empty;
        }

        public void ShowAvailableUpdatesMessage(string message)
        {
            // Yes opens the downloads window through the controller; No only dismisses the
            // message.
            if (MessageBox.Show(this, message + "\n\rOpen Downloads now?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                Controller.OpenUpdatesForm();
        }
        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // ViewClosing is raised before the base call, which then raises FormClosing.
            if (ViewClosing != null)
                ViewClosing(this, EventArgs.Empty);
            base.OnFormClosing(e);
        }

        #region Search
        private void searchSelector_SearchRequested(object sender, EventArgs e)
        {
            // The suggestion list is hidden before any search, whether the search came from the
            // button, from Enter or from a picked suggestion.
            if (_searchSuggest != null)
                _searchSuggest.Hide();
            Controller.SearchBible(searchSelector.SelectedVersion, searchSelector.SelectedBookType, searchSelector.TextToFind.Text, searchSelector.SelectedSearchType);
        }

        private void searchSelector_SearchTextChanged(object sender, EventArgs e)
        {
            // Suggestions depend on the selected version, so nothing is asked while no version is
            // selected.
            if (_pickingSuggestion || searchSelector.SelectedVersion == null)
                return;
            List<string> suggestions = Controller.SearchSuggest(searchSelector.SelectedVersion, searchSelector.SelectedBookType, searchSelector.TextToFind.Text);
            // An empty list hides any open suggestion window and returns early; the reads of
            // element 0 below need at least one element.
            if (suggestions.Count == 0)
            {
                if (_searchSuggest != null)
                    _searchSuggest.Hide();
                return;
            }
            if (_searchSuggest == null)
            {
                // Built once. A click and the Enter key on its list both lead to
                // searchSuggest_ItemPicked.
                _searchSuggest = new FormSearchSuggest();
                _searchSuggest.ShowInTaskbar = false;
                _searchSuggest.StartPosition = FormStartPosition.Manual;
                _searchSuggest.ItemsList.Click += searchSuggest_ItemPicked;
                _searchSuggest.ItemsList.KeyDown += searchSuggest_KeyDown;
            }
            // The first element is the count; the phrases follow it.
            _searchSuggest.Count = suggestions[0];
            _searchSuggest.ItemsList.Items.Clear();
            // Element 0 is skipped. A list of 4 gives 3 phrases, at indexes 1 to 3; a list of 1
            // gives an empty list.
            _searchSuggest.ItemsList.Items.AddRange(suggestions.GetRange(1, suggestions.Count - 1).ToArray());
            TextBox textBox = searchSelector.TextToFind;
            // Places the list just below the text box's bottom-left corner, in screen coordinates.
            _searchSuggest.Location = textBox.PointToScreen(new Point(0, textBox.Height));
            if (!_searchSuggest.Visible)
                _searchSuggest.Show(this);
            // Focus goes back to the text box so typing continues after the list is shown.
            textBox.Focus();
        }

        private void searchSuggest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                searchSuggest_ItemPicked(sender, e);
        }

        private void searchSuggest_ItemPicked(object sender, EventArgs e)
        {
            // Enter or a click with nothing selected does nothing.
            if (_searchSuggest.ItemsList.SelectedItem == null)
                return;
            _pickingSuggestion = true;
            searchSelector.TextToFind.Text = _searchSuggest.ItemsList.SelectedItem.ToString().Trim();
            _pickingSuggestion = false;
            // Runs the search at once with the picked text.
            searchSelector_SearchRequested(sender, e);
        }
        #endregion

        #region Menu
        private void AddMenuItem(ToolStripMenuItem menu, string text, EventHandler onClick)
        {
            menu.DropDownItems.Add(new ToolStripMenuItem(text, null, onClick));
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // The options dialog is modal and is disposed when it closes.
            using (FormOptions options = new FormOptions())
                options.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Builds the File and Window menus. MdiWindowListItem makes the Window menu also list the
        /// open child windows. The search selector comes from ObjectFactory.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.searchSelector = ObjectFactory.GetSearchSelectorControl();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            ToolStripMenuItem mnuFile = new ToolStripMenuItem("&File");
            AddMenuItem(mnuFile, "&Read", (s, e) => Controller.OpenReadForm());
            AddMenuItem(mnuFile, "&Study notes", (s, e) => Controller.OpenStudyForm());
            AddMenuItem(mnuFile, "&Cross references (TSK)", (s, e) => Controller.OpenTSKForm());
            AddMenuItem(mnuFile, "&Introductions", (s, e) => Controller.OpenIntroFrom());
            AddMenuItem(mnuFile, "&Kamous", (s, e) => Controller.OpenKamousForm());
            AddMenuItem(mnuFile, "&Promises", (s, e) => Controller.OpenPromisesForm());
            AddMenuItem(mnuFile, "&Downloads", (s, e) => Controller.OpenUpdatesForm());
            AddMenuItem(mnuFile, "&Options", this.mnuOptions_Click);
            AddMenuItem(mnuFile, "E&xit", (s, e) => Close());
            ToolStripMenuItem mnuWindow = new ToolStripMenuItem("&Window");
            AddMenuItem(mnuWindow, "&Cascade", (s, e) => LayoutMdi(MdiLayout.Cascade));
            AddMenuItem(mnuWindow, "Tile &horizontally", (s, e) => LayoutMdi(MdiLayout.TileHorizontal));
            AddMenuItem(mnuWindow, "Tile &vertically", (s, e) => LayoutMdi(MdiLayout.TileVertical));
            AddMenuItem(mnuWindow, "Close &all", (s, e) => { foreach (Form child in MdiChildren) child.Close(); });
            this.mnuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuWindow });
            this.mnuMain.MdiWindowListItem = mnuWindow;
            this.mnuMain.Name = "mnuMain";
            // 
            // searchSelector
            // 
            this.searchSelector.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchSelector.Name = "searchSelector";
            this.searchSelector.SearchRequested += new System.EventHandler(this.searchSelector_SearchRequested);
            this.searchSelector.SearchTextChanged += new System.EventHandler(this.searchSelector_SearchTextChanged);
            // 
            // stsMain
            // 
            this.stsMain.Items.Add(this.lblStatus);
            this.stsMain.Name = "stsMain";
            // 
            // FormContainer
            // 
            this.ClientSize = new System.Drawing.Size(1000, 760);
            this.Controls.Add(this.searchSelector);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.stsMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FormContainer";
            this.Text = "Arabic Bible";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
