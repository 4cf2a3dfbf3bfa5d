/*
 * A study window shows a chapter's notes in a rich-text editor beside a testament, book and
 * chapter selector. On Load it fetches the object-factory info and a study controller, then raises
 * ViewLoaded. ShowStudyNotes loads a notes file, or, given no file name, a permission message with
 * editing disabled. A dirty flag set on each text change triggers a save when the editor loses
 * focus. Each save clears the flag and raises StudyNotesSaved with the file name, and
 * OnStudyNotesSaved reloads the editor when that name matches the loaded file.
 */
using System;
using System.IO;
using System.Windows.Forms;

using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

using CYRITRA.Common;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Windows;

namespace LORVOTRO.ArabicBible.Windows
{
    public class FormStudy : Form, IStudyView, IStudyNotesView, IFormView
    {
        protected ViewStatus _status;
        protected IStudyController _controller;
        protected IObjectFactoryInfo _objectFactoryInfo;
        /// <summary>
        /// Dirty flag: set by TextChanged, cleared after a load or a save.
        /// </summary>
        protected bool _noteTextChanged;
        protected IStudyViewArguments _arguments;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlRight;
        private Panel pnlHeader;
        private Panel pnlBody;
        private LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter tbcSelecter;
        private Label lblTitle;
        private TextEditorControl textEditorControl1;

        public event EventHandler ViewLoaded;
        public event EventHandler StudyNotesSaved;

        public FormStudy()
        {
            InitializeComponent();
        }

        #region - IStudyView Members -
        public ViewStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // The status is mirrored onto the selector so the two stay in step.
                tbcSelecter.Status = value;
            }
        }

        public IObjectFactoryInfo ObjectFactoryInfo
        {
            get { return this._objectFactoryInfo; }
        }

        public ITBVSelecterUserControlView TBVSelecter
        {
            get { return tbcSelecter; }
        }

        public IStudyViewArguments InitialArguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }

        public void ShowStudyNotes(string fileName)
        {
            // The title uses the selected book's display name plus the chapter in brackets;
            // chapter 5 becomes "[5]", which GetFormattedBookName places before the number part.
            lblTitle.Text = ApplicationHelper.GetFormattedBookName(tbcSelecter.SelectedBook.DisplayName,
                    "[" + tbcSelecter.SelectedChapter.ToString() + "]");
            Text = "Study - " + lblTitle.Text;

            if (string.IsNullOrEmpty(fileName))
            {
                // With no file name, the PermissionError.rtf resource is shown and the editor
                // disabled. The dirty flag is left as it was.
                using (StreamReader reader = new StreamReader(ResourceLoader.GetCallingAssemblyResourceStream(
                    typeof(FormStudy).Namespace, "PermissionError.rtf")))
                {
                    textEditorControl1.RichTextBox.Rtf = reader.ReadToEnd();
                }
                textEditorControl1.Enabled = false;
                return;
            }

            // Cleared after LoadFile so the change flag reflects edits made after loading, not
            // the load itself, which raises TextChanged.
            textEditorControl1.Enabled = true;
            textEditorControl1.LoadFile(fileName);
            _noteTextChanged = false;
            textEditorControl1.RichTextBox.Focus();
        }

        public void SaveStudyNotes()
        {
            textEditorControl1.Save();
        }

        public void DisableEditing()
        {
            this.textEditorControl1.Enabled = false;
        }

        public void OnStudyNotesSaved(object sender, EventArgs e)
        {
            // The arguments must be an ICustomEventArguments<string, string> holding "fileName",
            // such as those built in OnEditorFileSaved. Other argument types throw.
            string fileName = ((ICustomEventArguments<string, string>)e)["fileName"];
            // Only a save of the file loaded here triggers a reload, after which the flag is
            // cleared again.
            if (fileName == textEditorControl1.LoadedFile)
            {
                this.textEditorControl1.LoadFile(fileName);
                _noteTextChanged = false;
            }
        }

        public void WriteArguments(System.Xml.XmlTextWriter writer)
        {
            // Writes one Study element holding the selected testament, book and chapter, plus the
            // state and bounds attributes from WriteFormPosition.
            writer.WriteStartElement("Study");
            writer.WriteAttributeString("testamentId", tbcSelecter.SelectedTestamentId.ToString());
            writer.WriteAttributeString("bookId", tbcSelecter.SelectedBookId.ToString());
            writer.WriteAttributeString("chapter", tbcSelecter.SelectedChapter.ToString());

            ApplicationHelper.WriteFormPosition(writer, this);

            writer.WriteEndElement();
        }
        #endregion

        private void FormStudyNotes_Load(object sender, EventArgs e)
        {
            // The designer places the toolbar at x = 74. It is moved to the left edge at load.
            textEditorControl1.Toolbar.Left = 0;

            // Factory info is assigned before the controller is created, so ObjectFactoryInfo
            // already returns it during GetStudyController.
            this._objectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();
            this._controller = ObjectFactory.GetStudyController(this);

            Application.DoEvents();

            // ViewLoaded is raised only after the controller exists, and passes on the Load
            // event's own sender and arguments.
            if (this.ViewLoaded != null)
            {
                this.ViewLoaded(sender, e);
            }
        }

        #region - Editor Control -
        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            _noteTextChanged = true;
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            // Leaving the editor saves only when the text changed since the last load or save.
            if (_noteTextChanged)
            {
                textEditorControl1.Save();
            }
        }

        private void OnEditorFileSaved(object sender, EventArgs e)
        {
            _noteTextChanged = false;

            // The saved path travels under "fileName", the key OnStudyNotesSaved reads.
            CustomEventArguments<string, string> args = new CustomEventArguments<string, string>();
            args.AddArgument("fileName", textEditorControl1.LoadedFile);

            if (StudyNotesSaved != null)
            {
                StudyNotesSaved(sender, args);
            }
        }
        #endregion

        #region - Windows Form Designer generated code -
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires TextChanged, Leave and FileSaved to the dirty-flag handlers
        /// and Load to FormStudyNotes_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStudy));
            this.pnlRight = new Panel();
            this.tbcSelecter = new LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter();
            this.pnlHeader = new Panel();
            this.lblTitle = new Label();
            this.pnlBody = new Panel();
            this.textEditorControl1 = new TextEditorControl();
            this.pnlRight.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlRight.Controls.Add(this.tbcSelecter);
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(618, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(201, 615);
            this.pnlRight.TabIndex = 0;
            // 
            // tbcSelecter
            // 
            this.tbcSelecter.AutoSize = true;
            this.tbcSelecter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tbcSelecter.BookListTextColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.tbcSelecter.ChapterFontSize = 8F;
            this.tbcSelecter.DisplayVersions = false;
            this.tbcSelecter.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.tbcSelecter.Location = new System.Drawing.Point(-2, -2);
            this.tbcSelecter.Name = "tbcSelecter";
            this.tbcSelecter.RightToLeft = RightToLeft.Yes;
            this.tbcSelecter.SelectedBookId = 0;
            this.tbcSelecter.SelectedChapter = 1;
            this.tbcSelecter.SelectedTestamentId = 1;
            this.tbcSelecter.Size = new System.Drawing.Size(206, 268);
            this.tbcSelecter.Status = default(ViewStatus);
            this.tbcSelecter.TabIndex = 0;
            this.tbcSelecter.VersionsBackColor = System.Drawing.Color.FromArgb(244, 244, 241);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(618, 40);
            this.pnlHeader.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(618, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.textEditorControl1);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 40);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(618, 575);
            this.pnlBody.TabIndex = 3;
            // 
            // textEditorControl1
            // 
            this.textEditorControl1.AcceptsTab = false;
            this.textEditorControl1.AutoWordSelection = false;
            this.textEditorControl1.Dock = DockStyle.Fill;
            this.textEditorControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.textEditorControl1.Name = "textEditorControl1";
            this.textEditorControl1.RichTextBox.Dock = DockStyle.Fill;
            this.textEditorControl1.RichTextBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditorControl1.RichTextBox.Location = new System.Drawing.Point(0, 0);
            this.textEditorControl1.RichTextBox.Name = "richTextBox1";
            this.textEditorControl1.RichTextBox.Size = new System.Drawing.Size(618, 550);
            this.textEditorControl1.RichTextBox.TabIndex = 0;
            this.textEditorControl1.RichTextBox.TextChanged += new EventHandler(this.OnEditorTextChanged);
            this.textEditorControl1.RichTextBox.Leave += new EventHandler(this.OnEditorLeave);
            this.textEditorControl1.RightToLeft = RightToLeft.No;
            this.textEditorControl1.ShowOpen = false;
            this.textEditorControl1.Size = new System.Drawing.Size(618, 575);
            this.textEditorControl1.TabIndex = 0;
            this.textEditorControl1.Toolbar.Dock = DockStyle.None;
            this.textEditorControl1.Toolbar.Location = new System.Drawing.Point(74, 0);
            this.textEditorControl1.Toolbar.Name = "toolStrip1";
            this.textEditorControl1.Toolbar.Size = new System.Drawing.Size(532, 25);
            this.textEditorControl1.Toolbar.TabIndex = 1;
            this.textEditorControl1.Toolbar.Text = "toolStrip1";
            this.textEditorControl1.FileSaved += new EventHandler(this.OnEditorFileSaved);
            // 
            // FormStudy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 615);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStudy";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "دراسة - Study";
            this.Load += new EventHandler(this.FormStudyNotes_Load);
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
