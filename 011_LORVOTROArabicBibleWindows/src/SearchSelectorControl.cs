/*
 * A search bar that raises events instead of searching. The Search button and Enter in the text
 * box raise SearchRequested, and every text change raises SearchTextChanged, so the window holding
 * it can search or suggest. Its three lists are filled through the Show calls, which select the
 * first item, and the choices are read back through the Selected properties. Results go the other
 * way: ProcessSearchResult hands them to whoever handles DisplaySearchResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Delegates;
using LORVOTRO.ArabicBible.Patterns;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// The search bar: version, book type and search type lists, the text to find and the Search
    /// button. The window that holds it runs the search when SearchRequested is raised.
    /// </summary>
    public class SearchSelectorControl : UserControl, ISearchSelectorView
    {
        private ComboBox cmbVersions;
        private ComboBox cmbBookTypes;
        private ComboBox cmbSearchTypes;
        private TextBox txtTextToFind;
        private Button btnSearch;

        public event SearchResultProcessor DisplaySearchResult;
        public event EventHandler SearchRequested;
        public event EventHandler SearchTextChanged;

        public SearchSelectorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null while the list is empty or has nothing selected.
        /// </summary>
        public IBibleVersion SelectedVersion { get { return (IBibleVersion)cmbVersions.SelectedItem; } }
        public IBookType SelectedBookType { get { return (IBookType)cmbBookTypes.SelectedItem; } }
        public ISearchType SelectedSearchType { get { return (ISearchType)cmbSearchTypes.SelectedItem; } }
        public TextBox TextToFind { get { return txtTextToFind; } }

        public void ShowVersions(List<IBibleVersion> bibleVersions) { Fill(cmbVersions, bibleVersions); }
        public void ShowSearchTypes(List<ISearchType> searchTypes) { Fill(cmbSearchTypes, searchTypes); }
        public void ShowBookTypes(List<IBookType> bookTypes) { Fill(cmbBookTypes, bookTypes); }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void ProcessSearchResult(List<IVerse> searchResult)
        {
            if (DisplaySearchResult != null)
                DisplaySearchResult(searchResult);
        }

        /// <summary>
        /// Clears the list before adding, so a second call replaces the items. An empty list leaves
        /// nothing selected.
        /// </summary>
        private static void Fill<T>(ComboBox comboBox, List<T> items)
        {
            comboBox.Items.Clear();
            foreach (T item in items)
                comboBox.Items.Add(item);
            if (comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        private void OnSearchRequested(object sender, EventArgs e)
        {
            if (SearchRequested != null)
                SearchRequested(this, EventArgs.Empty);
        }

        private void txtTextToFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps the Enter keystroke from reaching the single-line box.
                e.SuppressKeyPress = true;
                OnSearchRequested(sender, e);
            }
        }

        private void txtTextToFind_TextChanged(object sender, EventArgs e)
        {
            // Raised for every change, including text set in code; this is why FormContainer
            // guards its own writes.
            if (SearchTextChanged != null)
                SearchTextChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lays out the three drop-down lists, the text box and the button left to right in one
        /// row. The lists only accept listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbVersions = new System.Windows.Forms.ComboBox();
            this.cmbBookTypes = new System.Windows.Forms.ComboBox();
            this.cmbSearchTypes = new System.Windows.Forms.ComboBox();
            this.txtTextToFind = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbVersions
            // 
            this.cmbVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersions.Location = new System.Drawing.Point(4, 4);
            this.cmbVersions.Name = "cmbVersions";
            this.cmbVersions.Size = new System.Drawing.Size(200, 21);
            // 
            // cmbBookTypes
            // 
            this.cmbBookTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBookTypes.Location = new System.Drawing.Point(210, 4);
            this.cmbBookTypes.Name = "cmbBookTypes";
            this.cmbBookTypes.Size = new System.Drawing.Size(150, 21);
            // 
            // cmbSearchTypes
            // 
            this.cmbSearchTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchTypes.Location = new System.Drawing.Point(366, 4);
            this.cmbSearchTypes.Name = "cmbSearchTypes";
            this.cmbSearchTypes.Size = new System.Drawing.Size(130, 21);
            // 
            // txtTextToFind
            // 
            this.txtTextToFind.Location = new System.Drawing.Point(502, 4);
            this.txtTextToFind.Name = "txtTextToFind";
            this.txtTextToFind.Size = new System.Drawing.Size(220, 21);
            this.txtTextToFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTextToFind_KeyDown);
            this.txtTextToFind.TextChanged += new System.EventHandler(this.txtTextToFind_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(728, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.OnSearchRequested);
            // 
            // SearchSelectorControl
            // 
            this.Controls.Add(this.cmbVersions);
            this.Controls.Add(this.cmbBookTypes);
            this.Controls.Add(this.cmbSearchTypes);
            this.Controls.Add(this.txtTextToFind);
            this.Controls.Add(this.btnSearch);
            this.Name = "SearchSelectorControl";
            this.Size = new System.Drawing.Size(810, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
