/*
 * Shows a Bible book introduction in an embedded browser, with a testament/book selector and
 * radio-button groups for language and author on the right. On load it gets a controller from
 * ObjectFactory, passing itself, writes default HTML into a blank browser document and raises
 * ViewLoaded. DisplayIntro asks the controller for the introduction as an XPathNavigator, builds
 * the header title from the node's attributes and, when the node has children, runs an XSL
 * transform with per-language CSS parameters and writes the result into the browser. Selections
 * are read back by scanning the group boxes' radio buttons, and language or author changes are
 * passed on as events only for a checked button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Windows.UserControls;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Helpers.Windows;
using CYRITRA.Common.Interfaces;

namespace LORVOTRO.ArabicBible.Windows
{
    public class FormIntroduction : Form, IIntroductionsView, IFormView
    {

        #region Events
        public event EventHandler ViewLoaded;
        public event EventHandler LanguageChanged;
        public event EventHandler AuthorChanged;
        #endregion

        #region Fields
        /// <summary>
        /// Assigned only in the Load handler, so DisplayIntro and ShowTitle, which call it, can
        /// only work after the form has loaded.
        /// </summary>
        protected IIntroductionsController _controller;
        protected ViewStatus _status;
        /// <summary>
        /// Set by the argument constructor or InitialArguments; this form only stores it and hands
        /// it back.
        /// </summary>
        protected IIntroViewArguments _arguments;
        protected IObjectFactoryInfo _objectFactoryInfo;
        protected IConfigurationAdapter _configAdapter;
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private Panel pnlRight;
        private TBVSelecter tbSelecter;
        private GroupBox grpAuthors;
        private GroupBox grpLanguages;
        private Panel pnlHeader;
        private WebBrowser introBrowser;
        private Label lblIntroTitle;
        #endregion

        #region Constructors
        public FormIntroduction()
        {
            InitializeComponent();
            _configAdapter = ObjectFactory.GetConfigurationAdapter();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and the configuration adapter
        /// exist before the arguments are stored.
        /// </summary>
        public FormIntroduction(IIntroViewArguments arguments)
            : this()
        {
            _arguments = arguments;
        }
        #endregion

        #region IView Implementation
        public IObjectFactoryInfo ObjectFactoryInfo
        {
            get { return _objectFactoryInfo; }
        }

        public ViewStatus Status
        {
            get { return _status; }
            // The selecter gets the same status, so the form and its selecter never disagree.
            set { _status = value; tbSelecter.Status = value;  }
        }

        public ITBVSelecterUserControlView TBVSelecter
        {
            get { return tbSelecter; }
        }

        /// <summary>
        /// Yields null when no language button is checked; SetLanguageSpecificItems, DisplayIntro,
        /// ShowTitle and WriteArguments all dereference it, so a language must be selected before
        /// they run.
        /// </summary>
        public ILanguage SelectedLanguage
        {
            get { return GetSelectedItem<ILanguage>(grpLanguages); }
            set { SelectItem<ILanguage>(value, grpLanguages);}
        }

        public IAuthor SelectedAuthor
        {
            get { return GetSelectedItem<IAuthor>(grpAuthors); }
            set { SelectItem<IAuthor>(value, grpAuthors); }
        }

        public IIntroViewArguments InitialArguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }


        /// <summary>
        /// Needs a written browser document, so it only works after InitializeIntroDocument has put
        /// the default HTML in place.
        /// </summary>
        public void SetLanguageSpecificItems()
        {
            introBrowser.Document.Body.SetAttribute("dir", SelectedLanguage.Direction.HTMLDirection);
        }

        public void DisplayLanguages(List<ILanguage> languages)
        {
            // An empty or null list hides the group; DisplayAuthors reads this visibility to place
            // the author group, so languages should be displayed first.
            grpLanguages.Visible = (languages != null && languages.Count > 0);
            WinAppHelper.DisplayRadioButtonOptions<ILanguage>(languages, grpLanguages, Color.DarkGoldenrod, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular), OnLanguageChanged);
            // Lets the newly built buttons paint before the caller continues.
            Application.DoEvents();
        }

        public void DisplayAuthors(List<IAuthor> authors)
        {
            grpAuthors.Visible = (authors != null && authors.Count > 0);
            // With the designer sizes the language group spans 195 to 238, so authors move to 258;
            // with languages hidden, authors take the language slot at 195.
            grpAuthors.Top = (grpLanguages.Visible) ? (grpLanguages.Bottom + 20) : grpLanguages.Top;
            WinAppHelper.DisplayRadioButtonOptions<IAuthor>(authors, grpAuthors, Color.DarkGoldenrod, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular), OnAuthorChanged);
            Application.DoEvents();
        }

        public void DisplayIntro()
        {
            // The placeholder is flushed with DoEvents so it shows while the transform runs; if
            // the node has no children it stays as the browser content.
            ApplicationHelper.WriteToBrowser(introBrowser.Document, "<div style='color:Gray;text-align:center'>Processing Intro</div>");
            Application.DoEvents();
            // The stylesheet path is the main path, then the configured transforms folder, then
            // the configured file name.
            string xslPath = Path.Combine(Path.Combine(WinAppHelper.GetMainPath(), _configAdapter.GetConfigEntry("Global","Paths","xslTransformsFolder")), _configAdapter.GetConfigEntry("Global","FileNames","introductionXSLTransform"));
            XPathNavigator navIntro = _controller.GetIntroduction();
            // Without an introduction for the selection there is no title to read.
            if (navIntro != null)
                ShowTitle(navIntro);
            
            if (navIntro != null && navIntro.HasChildren)
            {
                var argList = new XsltArgumentList();
                // Every parameter uses the empty namespace, and its value is looked up per
                // language name, so each language can use its own wording and CSS classes.
                argList.AddParam("byAuthorTitleText", "", _configAdapter.GetConfigEntry("Global", "ByAuthorTitleText", SelectedLanguage.Name));
                argList.AddParam("introHeaderCSSClass", "", _configAdapter.GetConfigEntry("Introductions", "IntroHeaderCSSClass", SelectedLanguage.Name));
                argList.AddParam("introSectionTitleCSSClass", "", _configAdapter.GetConfigEntry("Introductions", "IntroSectionTitleCSSClass", SelectedLanguage.Name));
                argList.AddParam("introParagraphTitleCSSClass", "", _configAdapter.GetConfigEntry("Introductions", "IntroParagraphTitleCSSClass" , SelectedLanguage.Name));
                argList.AddParam("introParagraphCSSClass", "", _configAdapter.GetConfigEntry("Introductions", "IntroParagraphCSSClass", SelectedLanguage.Name));
                argList.AddParam("introSubnoteCSSClass", "", _configAdapter.GetConfigEntry("Introductions", "IntroSubnoteCSSClass", SelectedLanguage.Name));
               
                // The transform output is HTML-decoded before writing, so entity-encoded markup in
                // it becomes live HTML; the scroll is then reset so a new introduction starts at
                // its top.
                ApplicationHelper.WriteToBrowser(introBrowser.Document, System.Web.HttpUtility.HtmlDecode(AppHelper.GetTransformedXML(navIntro.OuterXml, xslPath, argList)));
                introBrowser.Document.Body.ScrollTop = 0;
            }
        }

        /// <summary>
        /// Writes one Intro element holding the testament, book and language ids plus the form
        /// position; SelectedLanguage must not be null here.
        /// </summary>
        public void WriteArguments(System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("Intro");
            writer.WriteAttributeString("testamentId", tbSelecter.SelectedTestamentId.ToString());
            writer.WriteAttributeString("bookId", tbSelecter.SelectedBookId.ToString());
            writer.WriteAttributeString("languageId", this.SelectedLanguage.Id.ToString());
            ApplicationHelper.WriteFormPosition(writer, this);
            writer.WriteEndElement();
        }
        #endregion
        #region Event Handlers
        private void FormIntroduction_Load(object sender, EventArgs e)
        {
            _objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
            _controller = ObjectFactory.GetIntroController((IIntroductionsView)this);
            // If the browser has no document yet when InitializeIntroDocument runs, nothing is
            // written and ViewLoaded is not raised.
            this.introBrowser.Navigate("about:blank");
            InitializeIntroDocument();
        }

        private void InitializeIntroDocument()
        {
            if (introBrowser.Document != null)
            {
                introBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(_configAdapter));
                // ViewLoaded is raised only once the default HTML is in place, so subscribers can
                // write into the document.
                if (ViewLoaded != null)
                {
                    ViewLoaded(this, null);
                }
            }
        }
        #endregion

        #region Services
        private void ShowTitle(XPathNavigator navIntro)
        {
            lblIntroTitle.Text = navIntro.GetAttribute("title", "");
            string authorName = string.Empty;
            string publisherName = string.Empty;
            IAuthor author = _controller.GetAuthor(int.Parse(navIntro.GetAttribute("authorId", "")));
            if (author != null)
            {
                authorName = author.FullName;
            }
            IPublisher publisher = _controller.GetPublisher(int.Parse(navIntro.GetAttribute("publisherId", "")));
            if (publisher != null)
            {
                publisherName = publisher.Copyrights;
            }

            if (!string.IsNullOrEmpty(authorName.Trim()))
            {
                lblIntroTitle.Text += " " + _configAdapter.GetConfigEntry("Global", "ByAuthorTitleText", SelectedLanguage.Name) + " " + authorName;
            }

            if (!string.IsNullOrEmpty(publisherName.Trim()))
            {
                lblIntroTitle.Text += ", " + publisherName;
            }
        }

        /// <summary>
        /// Matches by ToString and checks only the first match; every child is cast to RadioButton,
        /// so the group must hold nothing else, and a null item throws.
        /// </summary>
        private void SelectItem<T>(T item, GroupBox groupBox)
        {
            foreach (Control ctl in groupBox.Controls)
            {
                RadioButton rdo = (RadioButton)ctl;
                if (((T)rdo.Tag).ToString() == item.ToString())
                {
                    rdo.Checked = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the Tag of the first checked button, or default(T) (null for these interfaces)
        /// when none is checked.
        /// </summary>
        private T GetSelectedItem<T>(GroupBox groupBox)
        {
            foreach (Control ctl in groupBox.Controls)
            {
                RadioButton rdo = (RadioButton)ctl;
                if (rdo.Checked)
                {
                    return (T)rdo.Tag;
                }
            }
            return default(T);
        }

        #endregion

        #region Event Communicators
        /// <summary>
        /// Ignores notifications from a button that is not checked; a checked sender is passed on
        /// unchanged to LanguageChanged subscribers.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            if (!rdo.Checked)
            {
                return;
            }

            if (LanguageChanged != null)
            {
                LanguageChanged((object)sender, e);
            }
        }

        /// <summary>
        /// Same filter as for languages: only a checked sender reaches AuthorChanged subscribers.
        /// </summary>
        private void OnAuthorChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            if (!rdo.Checked)
            {
                return;
            }

            if (AuthorChanged != null)
            {
                AuthorChanged((object)sender, e);
            }
        }
        #endregion

        #region Designer 'DoNotTouch'

        /// <summary>
        /// Releases the designer component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is added before the header and the right panel, so those two take the top
        /// and right edges first and the browser fills what remains; the Load handler is also wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntroduction));
            this.pnlRight = new System.Windows.Forms.Panel();
            this.grpAuthors = new System.Windows.Forms.GroupBox();
            this.grpLanguages = new System.Windows.Forms.GroupBox();
            this.tbSelecter = new LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblIntroTitle = new System.Windows.Forms.Label();
            this.introBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlRight.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(198)))));
            this.pnlRight.Controls.Add(this.grpAuthors);
            this.pnlRight.Controls.Add(this.grpLanguages);
            this.pnlRight.Controls.Add(this.tbSelecter);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(610, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(209, 608);
            this.pnlRight.TabIndex = 0;
            // 
            // grpAuthors
            // 
            this.grpAuthors.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.grpAuthors.Location = new System.Drawing.Point(6, 250);
            this.grpAuthors.Name = "grpAuthors";
            this.grpAuthors.Size = new System.Drawing.Size(196, 48);
            this.grpAuthors.TabIndex = 2;
            this.grpAuthors.TabStop = false;
            this.grpAuthors.Text = "كتاب - Authors";
            // 
            // grpLanguages
            // 
            this.grpLanguages.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.grpLanguages.Location = new System.Drawing.Point(6, 195);
            this.grpLanguages.Name = "grpLanguages";
            this.grpLanguages.Size = new System.Drawing.Size(196, 43);
            this.grpLanguages.TabIndex = 1;
            this.grpLanguages.TabStop = false;
            this.grpLanguages.Text = "لغات - Languages";
            // 
            // tbSelecter
            // 
            this.tbSelecter.AutoSize = true;
            this.tbSelecter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbSelecter.BookListTextColor = System.Drawing.Color.DarkGoldenrod;
            this.tbSelecter.BookListType = LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter.BibleBookListType.TestamentBooks;
            this.tbSelecter.ChapterFontSize = 8F;
            this.tbSelecter.DisplayChapterNumbers = false;
            this.tbSelecter.DisplayVersions = false;
            this.tbSelecter.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.tbSelecter.Location = new System.Drawing.Point(2, 0);
            this.tbSelecter.Name = "tbSelecter";
            this.tbSelecter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbSelecter.SelectedBookId = 0;
            this.tbSelecter.SelectedChapter = 1;
            this.tbSelecter.SelectedTestamentId = 1;
            this.tbSelecter.Size = new System.Drawing.Size(203, 189);
            this.tbSelecter.Status = LORVOTRO.ArabicBible.Patterns.ViewStatus.Full;
            this.tbSelecter.TabIndex = 0;
            this.tbSelecter.VersionsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(241)))));
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(198)))));
            this.pnlHeader.Controls.Add(this.lblIntroTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(610, 39);
            this.pnlHeader.TabIndex = 2;
            // 
            // lblIntroTitle
            // 
            this.lblIntroTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(198)))));
            this.lblIntroTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntroTitle.Font = new System.Drawing.Font("Arial", 14.75F);
            this.lblIntroTitle.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblIntroTitle.Location = new System.Drawing.Point(0, 0);
            this.lblIntroTitle.Name = "lblIntroTitle";
            this.lblIntroTitle.Size = new System.Drawing.Size(610, 39);
            this.lblIntroTitle.TabIndex = 0;
            this.lblIntroTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // introBrowser
            // 
            this.introBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.introBrowser.Location = new System.Drawing.Point(0, 39);
            this.introBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.introBrowser.Name = "introBrowser";
            this.introBrowser.Size = new System.Drawing.Size(610, 569);
            this.introBrowser.TabIndex = 3;
            // 
            // FormIntroduction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 608);
            this.Controls.Add(this.introBrowser);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormIntroduction";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "مقدمات - Introductions";
            this.Load += new System.EventHandler(this.FormIntroduction_Load);
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
