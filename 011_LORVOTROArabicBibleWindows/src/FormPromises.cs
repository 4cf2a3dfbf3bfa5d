/*
 * Windows Forms view that lists Bible promises as check boxes beside an embedded browser and shows
 * the verses of the checked promises as HTML. On load it gets a controller from ObjectFactory,
 * passing itself, then blanks the browser, writes default HTML and raises ViewLoaded. The
 * controller fills the promise list and the version radio buttons through ShowPromises and
 * ShowPromiseVersions. Each selection change in the list builds XML from the checked promises and
 * their verse narrations in the selected version, runs it through a configured XSLT file and
 * writes the result into the browser. Checking a version radio button raises VersionChanged with
 * that version's id.
 */
namespace LORVOTRO.ArabicBible.Windows {
    using LORVOTRO.ArabicBible.Core;
    using LORVOTRO.ArabicBible.Patterns;
    using CYRITRA.Common;
    using CYRITRA.Common.Helpers;
    using CYRITRA.Common.Helpers.Windows;
    using CYRITRA.Common.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml;

    public class FormPromises : Form, IPromisesView, IFormView {
        protected IPromisesController _controller;
        protected IObjectFactoryInfo _objectFactoryInfo;
        protected IConfigurationAdapter _configAdapter;
        /// <summary>
        /// Gates OnVersionChecked: it is set to Initializing while VersionChanged runs, so a radio
        /// button checked during that handling does not raise the event again.
        /// </summary>
        protected ViewStatus _status;
        protected IPromisesViewArguments _initialArguments;
        private IContainer components;
        private Panel panel1;
        private CheckedListBox lstPromises;
        private WebBrowser promisesBrowser;
        private GroupBox grpVersions;

        public FormPromises()
        {
            this.InitializeComponent();
            // The adapter is fetched in the constructor, before Load, because
            // InitializePromisesDocument and GetPromisesHtml read it.
            this._configAdapter = ObjectFactory.GetConfigurationAdapter();
        }

        public event EventHandler ViewLoaded;
        public event EventHandler VersionChanged;

        /// <summary>
        /// Returns the checked items in list order; an item that is not an IPromise is added as
        /// null rather than skipped.
        /// </summary>
        public System.Collections.Generic.List<IPromise> GetSelectedPromises()
        {
            System.Collections.Generic.List<IPromise> list = new System.Collections.Generic.List<IPromise>();
            for (int i = 0; i < this.lstPromises.CheckedItems.Count; i++) {
                IPromise item = this.lstPromises.CheckedItems[i] as IPromise;
                list.Add(item);
            }
            return list;
        }

        private void FormPromises_Load(object sender, EventArgs e)
        {
            this._objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
            // The controller is created on Load, not in the constructor, and receives this form as
            // its view.
            this._controller = ObjectFactory.GetPromisesController(this);
            // Navigating to a blank page gives the browser a Document; InitializePromisesDocument
            // writes nothing if Document is still null.
            this.promisesBrowser.Navigate("about:blank");
            this.InitializePromisesDocument();
        }

        /// <summary>
        /// Language id 1 gets its digits converted by AppHelper, so 12 is passed as "12" to
        /// ConvertToArabicNumerals; any other language returns the plain "12".
        /// </summary>
        private string FormatNumber(int languageId, int number)
        {
            if (languageId == 1) {
                return AppHelper.ConvertToArabicNumerals(number.ToString());
            }
            return number.ToString();
        }

        /// <summary>
        /// Joins the ParentId of each checked promise with commas and trims the trailing one, so
        /// ids 3, 7 and 12 give "3,7,12". With nothing checked it returns an empty string.
        /// </summary>
        private string GetDelimitedPromiseIds(string delimiter)
        {
            string str = string.Empty;
            foreach (IPromise promise in this.lstPromises.CheckedItems) {
                str = str + promise.ParentId.ToString() + ",";
            }
            return str.TrimEnd(new char[] { ',' });
        }

        private void GetSelectedVersionDetails(out int languageId, out string language, out string languageDir, out int versionId)
        {
            // These defaults (language 1, "arabic", "rtl", version 1) are used when no version
            // radio button is checked.
            languageId = 1;
            language = "arabic";
            languageDir = "rtl";
            versionId = 1;
            IBibleVersion local1 = this.GetSelectedVersion();
            if (local1 != null) {
                languageId = local1.Language.Id;
                language = local1.Language.Name.ToLower();
                languageDir = local1.Language.Direction.HTMLDirection;
                versionId = local1.Id;
            }
        }

        /// <summary>
        /// Expects every control in grpVersions to be a RadioButton whose Tag is an IBibleVersion.
        /// It returns the first checked one, or null when none is checked.
        /// </summary>
        private IBibleVersion GetSelectedVersion()
        {
            foreach (Control control in this.grpVersions.Controls) {
                RadioButton button = control as RadioButton;
                if (button.Checked) {
                    return (IBibleVersion)button.Tag;
                }
            }
            return null;
        }

        private string GetPromisesHtml()
        {
            IConfigurationAdapter configAdapter = this._configAdapter;
            // The XSLT path is the main application path, then the configured transforms folder,
            // then the promise transform file name.
            string xsltFilePath = Path.Combine(Path.Combine(WinAppHelper.GetMainPath(), configAdapter.GetConfigEntry("Global", "Paths", "xslTransformsFolder")), configAdapter.GetConfigEntry("Global", "FileNames", "promiseXSLTransform"));
            return HttpUtility.HtmlDecode(AppHelper.GetTransformedXML(this.GetPromisesXml(), xsltFilePath));
        }

        private string GetPromisesXml()
        {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            XmlTextWriter writer = new XmlTextWriter(new System.IO.StringWriter(value));
            int num;
            string str;
            string str2;
            int num2;
            // The outputs are the language id, the lowercased language name, the HTML direction
            // and the version id, in that order.
            this.GetSelectedVersionDetails(out num, out str, out str2, out num2);
            IConfigurationAdapter configAdapter = this._configAdapter;
            // The root element carries the text direction and four CSS class names. Each class
            // name is looked up in configuration under the lowercased language name, so Arabic and
            // other languages can be styled differently.
            writer.WriteStartElement("BiblePromises");
            writer.WriteStartAttribute("dir");
            writer.WriteString(str2);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("titleCssClass");
            writer.WriteString(configAdapter.GetConfigEntry("Promises", "PromiseHeaderCSSClass", str));
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("BCVCssClass");
            writer.WriteString(configAdapter.GetConfigEntry("Global", "BCVCSSClass", str));
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("textCssClass");
            writer.WriteString(configAdapter.GetConfigEntry("Read", "ReadTextCSSClass", str));
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("verseNumberCssClass");
            writer.WriteString(configAdapter.GetConfigEntry("Read", "VerseNumberCSSClass", str));
            writer.WriteEndAttribute();
            // One Promise element is written per checked promise, named by its Title.
            foreach (IPromise promise in this.GetSelectedPromises()) {
                writer.WriteStartElement("Promise");
                writer.WriteStartAttribute("name");
                writer.WriteString(promise.Title);
                writer.WriteEndAttribute();
                foreach (IPromiseVerse verse in promise.PromiseVerses) {
                    // Null or empty verse groups are skipped entirely, so they produce no
                    // BookChapterVerse element.
                    if (((verse != null) && (verse.Verses != null)) && (verse.Verses.Count > 0)) {
                        writer.WriteStartElement("BookChapterVerse");
                        writer.WriteStartAttribute("book");
                        // Book names come from the controller's data source for the selected
                        // version.
                        writer.WriteString(this._controller.PromisesDataSource.GetBookName(num2, verse.BookId));
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("chapter");
                        writer.WriteString(this.FormatNumber(num, verse.Chapter));
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("startVerse");
                        writer.WriteString(this.FormatNumber(num, verse.Verses[0]));
                        writer.WriteEndAttribute();
                        // endVerse is the last verse in the list. For verses [16, 17, 18] in
                        // chapter 3 this gives startVerse 16 and endVerse 18, then three Narration
                        // elements. For a single verse, start and end are equal.
                        string str3 = (verse.Verses.Count == 1) ? this.FormatNumber(num, verse.Verses[0]) : this.FormatNumber(num, verse.Verses[verse.Verses.Count - 1]);
                        writer.WriteStartAttribute("endVerse");
                        writer.WriteString(str3);
                        writer.WriteEndAttribute();
                        foreach (int num3 in verse.Verses) {
                            writer.WriteStartElement("Narration");
                            writer.WriteStartAttribute("verse");
                            writer.WriteString(this.FormatNumber(num, num3));
                            writer.WriteEndAttribute();
                            // WriteString escapes the narration text inside the Narration element.
                            writer.WriteString(this._controller.PromisesDataSource.GetNarration(num2, verse.BookId, verse.Chapter, num3));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return value.ToString();
        }

        /// <summary>
        /// Saves the view's state: the selected version id, the checked promise ids and the form
        /// position. A version must be checked, because GetSelectedVersion's result is dereferenced
        /// directly.
        /// </summary>
        public void WriteArguments(XmlTextWriter writer)
        {
            writer.WriteStartElement("Promises");
            writer.WriteAttributeString("versionId", this.GetSelectedVersion().Id.ToString());
            writer.WriteAttributeString("promiseIds", this.GetDelimitedPromiseIds(","));
            ApplicationHelper.WriteFormPosition(writer, this);
            writer.WriteEndElement();
        }

        /// <summary>
        /// ViewLoaded is raised with null arguments, and only after the default HTML has been
        /// written.
        /// </summary>
        private void InitializePromisesDocument()
        {
            if (this.promisesBrowser.Document != null) {
                this.promisesBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(this._configAdapter));
                if (this.ViewLoaded != null) {
                    this.ViewLoaded(this, null);
                }
            }
        }

        private void lstPromises_RightToLeftChanged(object sender, EventArgs e)
        {
        }

        private void lstPromises_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change re-renders every checked promise, not just the clicked one.
            this.ShowVerses();
        }

        private void OnVersionChecked(object sender, EventArgs e)
        {
            // Only a radio button that is becoming checked raises the event. The button being
            // unchecked in the same group switch fails the Checked test.
            if (this._status == ViewStatus.None) {
                RadioButton button = sender as RadioButton;
                if (button.Checked) {
                    this._status = ViewStatus.Initializing;
                    CustomEventArguments<string, int> arguments = new CustomEventArguments<string, int>();
                    // The version id is read from the button's Tag, which must be an
                    // IBibleVersion.
                    arguments.AddArgument("versionId", ((IBibleVersion)button.Tag).Id);
                    if (this.VersionChanged != null) {
                        this.VersionChanged(null, arguments);
                    }
                    this._status = ViewStatus.None;
                }
            }
        }

        /// <summary>
        /// Checks only the first item whose ParentId matches and leaves existing checks as they
        /// are; an unmatched id changes nothing.
        /// </summary>
        public void SelectPromise(int promiseId)
        {
            for (int i = 0; i < this.lstPromises.Items.Count; i++) {
                if ((this.lstPromises.Items[i] as IPromise).ParentId == promiseId) {
                    this.lstPromises.SetItemChecked(i, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Checks each radio button whose version Id matches, and expects every control in the
        /// group to be a RadioButton with an IBibleVersion Tag.
        /// </summary>
        public void SelectVersion(int versionId)
        {
            foreach (Control control in this.grpVersions.Controls) {
                RadioButton button = control as RadioButton;
                if (((IBibleVersion)button.Tag).Id == versionId) {
                    button.Checked = true;
                }
            }
        }

        /// <summary>
        /// Requires a loaded browser Document with a Body. Right-to-left versions get a
        /// right-to-left list in 12pt Arial; others get a left-to-right list in 9pt.
        /// </summary>
        public void SetLanguageSpecificItems()
        {
            int num;
            string str;
            string str2;
            int num2;
            this.GetSelectedVersionDetails(out num, out str, out str2, out num2);
            this.promisesBrowser.Document.Body.SetAttribute("dir", str2);
            if (str2 == "rtl") {
                this.lstPromises.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.lstPromises.Font = new System.Drawing.Font("Arial", 12f);
            }
            else {
                this.lstPromises.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.lstPromises.Font = new System.Drawing.Font("Arial", 9f);
            }
        }

        /// <summary>
        /// Replaces the whole list. DoEvents lets the form process pending messages, such as
        /// repainting, before control returns to the caller.
        /// </summary>
        public void ShowPromises(System.Collections.Generic.List<IPromise> promises)
        {
            this.lstPromises.Items.Clear();
            foreach (IPromise item in promises) {
                this.lstPromises.Items.Add(item);
            }
            Application.DoEvents();
        }

        public void ShowPromiseVersions(System.Collections.Generic.List<IBibleVersion> versions)
        {
            // Builds the version radio buttons inside grpVersions and hooks each one to
            // OnVersionChecked.
            WinAppHelper.DisplayRadioButtonOptions<IBibleVersion>(versions, this.grpVersions, Color.White, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold), new EventHandler(this.OnVersionChecked));
            Application.DoEvents();
        }

        public void ShowVerses()
        {
            // Replaces the browser content with freshly transformed HTML on every call.
            ApplicationHelper.WriteToBrowser(this.promisesBrowser.Document, this.GetPromisesHtml());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the promise list and the version group in a panel on the right, lets the browser
        /// fill the rest, and wires the Load and list handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPromises));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpVersions = new System.Windows.Forms.GroupBox();
            this.lstPromises = new System.Windows.Forms.CheckedListBox();
            this.promisesBrowser = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkKhaki;
            this.panel1.Controls.Add(this.grpVersions);
            this.panel1.Controls.Add(this.lstPromises);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(615, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 608);
            this.panel1.TabIndex = 0;
            // 
            // grpVersions
            // 
            this.grpVersions.BackColor = System.Drawing.Color.DarkKhaki;
            this.grpVersions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.grpVersions.Location = new System.Drawing.Point(6, 455);
            this.grpVersions.Name = "grpVersions";
            this.grpVersions.Size = new System.Drawing.Size(192, 40);
            this.grpVersions.TabIndex = 2;
            this.grpVersions.TabStop = false;
            this.grpVersions.Text = "ترجمة - Version";
            // 
            // lstPromises
            // 
            this.lstPromises.CheckOnClick = true;
            this.lstPromises.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstPromises.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.lstPromises.FormattingEnabled = true;
            this.lstPromises.Location = new System.Drawing.Point(5, 4);
            this.lstPromises.Name = "lstPromises";
            this.lstPromises.Size = new System.Drawing.Size(194, 445);
            this.lstPromises.TabIndex = 0;
            this.lstPromises.RightToLeftChanged += new System.EventHandler(this.lstPromises_RightToLeftChanged);
            this.lstPromises.SelectedIndexChanged += new System.EventHandler(this.lstPromises_SelectedIndexChanged);
            // 
            // promisesBrowser
            // 
            this.promisesBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promisesBrowser.Location = new System.Drawing.Point(0, 0);
            this.promisesBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.promisesBrowser.Name = "promisesBrowser";
            this.promisesBrowser.Size = new System.Drawing.Size(615, 608);
            this.promisesBrowser.TabIndex = 1;
            // 
            // FormPromises
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 608);
            this.Controls.Add(this.promisesBrowser);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPromises";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = " وعود الكتاب - Bible Promises ";
            this.Load += new System.EventHandler(this.FormPromises_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public IObjectFactoryInfo ObjectFactoryInfo {
            get { return this._objectFactoryInfo; }
        }

        /// <summary>
        /// This is the same flag OnVersionChecked checks, so setting it to anything other than None
        /// from outside suppresses VersionChanged.
        /// </summary>
        public ViewStatus Status {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// Stored for callers only; nothing in this class reads it.
        /// </summary>
        public IPromisesViewArguments InitialArguments {
            get { return this._initialArguments; }
            set { this._initialArguments = value; }
        }
    }
}
