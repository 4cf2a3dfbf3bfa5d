/*
 * Wraps a printable rich text box in a user control with a movable toolbar and a context menu,
 * offering load, save, print, character formatting, alignment, bullets, clipboard and zoom.
 * Toolbar buttons and drop-downs act on the box's current selection, and each SelectionChanged
 * runs UpdateToolStrip so the toggle buttons and list items reflect that selection back. The Show
 * properties hide single buttons, and most of them then call UpdateToolbarSeperators so a
 * separator whose whole group is hidden disappears too. The font, size and zoom lists are filled
 * by the Load handler, so they stay empty until the control loads. _loadedFile links LoadFile to
 * Save, and _checkPrint carries the print position from one page to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.ComponentModel;

namespace CYRITRA.Common.Windows
{
	/// <summary>
	/// Hosts the toolbar inside a ToolStripContainer whose content panel holds the rich text box;
	/// all editing goes through that one box.
	/// </summary>
	public class TextEditorControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Only three docking places are offered; the container's bottom panel is switched off in
		/// the designer setup.
		/// </summary>
		public enum EditorToolbarLocation {Top, Left, Right};
		private System.ComponentModel.IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton tscmdUnderline;
		private ToolStripButton tscmdBold;
		private ToolStripButton tscmdItalic;
		private ToolStripSeparator toolStripSeparatorFontDecoration;
		private ToolStripDropDownButton tslstFont;
		private ToolStripDropDownButton tslstZoom;
		private ToolStripDropDownButton tslstFontSize;
		private ToolStripSeparator toolStripSeparatorFont;
		private ToolStripContainer toolStripContainer1;
		private ColorDialog colorDialog1;
		private ToolStripButton tscmdColor;
		private ToolStripButton tscmdSave;
		private ToolStripSeparator toolStripSeparatorPrint;
		private ToolStripButton tscmdOpen;
		private ToolStripButton tscmdPrint;
		private ToolStripButton tscmdBullets;
		private ToolStripSeparator toolStripSeparatorBullets;
		private ToolStripButton tscmdLeft;
		private ToolStripButton tscmdCenter;
		private ToolStripButton tscmdRight;
		private ToolStripSeparator toolStripSeparatorAlignment;
		private ToolStripButton tscmdUndo;
		private ToolStripButton tscmdRedo;
		private RichTextBoxPrint richTextBox1;
		/// <summary>
		/// Character index where the next printed page starts; reset to 0 when each print job
		/// begins.
		/// </summary>
		protected int _checkPrint;
		private PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRedo;
		private System.Windows.Forms.ToolStripButton tscmdCut;
		private System.Windows.Forms.ToolStripButton tscmdCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPaste;
		private System.Windows.Forms.ToolStripButton tscmdPaste;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		/// <summary>
		/// Path of the last file that loaded without error; stays empty until then, and Save treats
		/// an empty or missing path as "ask for a name".
		/// </summary>
		protected string _loadedFile = String.Empty;
		private ToolStripButton tscmdStrikeout;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripButton tscmdSwitchView;
		protected bool _showToolBarText = false;
		protected bool _saveToLoadedFile = true;
		/// <summary>
		/// Mirrors the last value given to ToolbarLocation; the designer setup places the toolbar
		/// in the top panel to match this default.
		/// </summary>
		protected EditorToolbarLocation _toolBarLocation = EditorToolbarLocation.Top;

		public TextEditorControl()
		{
			// Builds every child control and wires the handlers; the font, size and zoom lists are
			// not filled here but in the Load handler.
			InitializeComponent();
		}

		[Description("Occurs when content is saved"), Category("Behavior")]
		public event EventHandler FileSaved;

		[Description("The internal toolbar control"), 
			Category("Internal Controls"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditorToolbarLocation ToolbarLocation
		{
			get{return this._toolBarLocation;}
			set
			{
				this._toolBarLocation = value;
				// Adding toolStrip1 to another panel's Controls takes it out of the panel it was
				// in, so the toolbar moves instead of being copied.
				switch(value)
				{
					case EditorToolbarLocation.Top:
					{
						toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);
						break;
					}
					case EditorToolbarLocation.Left:
					{
						toolStripContainer1.LeftToolStripPanel.Controls.Add(toolStrip1);
						break;
					}
					case EditorToolbarLocation.Right:
					{
						toolStripContainer1.RightToolStripPanel.Controls.Add(toolStrip1);
						break;
					}
				}
			}
		}

		[Description("The internal toolbar control"), 
			Category("Internal Controls"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ToolStrip Toolbar
		{
			get{return this.toolStrip1;}
		}

		[Description("The internal richtextbox control"), 
			Category("Internal Controls"),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RichTextBox RichTextBox
		{
			get{return this.richTextBox1;}
		}

		[Description("Show the save button or not"), 
		DefaultValue(true), Category("Appearance")]
		public bool ShowSave
		{
			get{return this.tscmdSave.Visible;}
			set
			{
				// The getter reads the button itself, so hiding the toolbar for ReadOnly does not
				// change what these Show properties report for each button.
				this.tscmdSave.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the open button or not"), 
		DefaultValue(true), Category("Appearance")]
		public bool ShowOpen
		{
			get{return this.tscmdOpen.Visible;}
			set
			{
				this.tscmdOpen.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the print button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowPrint
		{
			get{return this.tscmdPrint.Visible;}
			set
			{
				this.tscmdPrint.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the color button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowColors
		{
			get{return this.tscmdColor.Visible;}
			set
			{
				this.tscmdColor.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the undo button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowUndo
		{
			get{return this.tscmdUndo.Visible;}
			set
			{
				this.tscmdUndo.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the redo button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowRedo
		{
			get{return this.tscmdRedo.Visible;}
			set
			{
				this.tscmdRedo.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the bold button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowBold
		{
			get{return this.tscmdBold.Visible;}
			set
			{
				this.tscmdBold.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the italic button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowItalic
		{
			get{return this.tscmdItalic.Visible;}
			set
			{
				this.tscmdItalic.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the underline button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowUnderline
		{
			get{return this.tscmdUnderline.Visible;}
			set
			{
				this.tscmdUnderline.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the strikeout button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowStrikeout
		{
			get{return this.tscmdStrikeout.Visible;}
			set
			{
				this.tscmdStrikeout.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the left justify button or not"), 
		DefaultValue(true), Category("Appearance")]
		public bool ShowLeftJustify
		{
			get{return this.tscmdLeft.Visible;}
			set
			{
				this.tscmdLeft.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the right justify button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowRightJustify
		{
			get{return this.tscmdRight.Visible;}
			set
			{
				this.tscmdRight.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the center justify button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowCenterJustify
		{
			get{return this.tscmdCenter.Visible;}
			set
			{
				this.tscmdCenter.Visible = value;
				this.UpdateToolbarSeperators();
			}
		}

		[Description("Show the font button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowFont
		{
			get{return this.tslstFont.Visible;}
			// This setter and the other font, size, clipboard, zoom and view setters below do not
			// recompute separators.
			set{this.tslstFont.Visible = value;}
		}

		[Description("Show the font size button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowFontSize
		{
			get{return this.tslstFontSize.Visible;}
			set{this.tslstFontSize.Visible = value;}
		}

		[Description("Show the cut button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowCut
		{
			get{return this.tscmdCut.Visible;}
			set{this.tscmdCut.Visible = value;}
		}

		[Description("Show the copy button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowCopy
		{
			get{return this.tscmdCopy.Visible;}
			set{this.tscmdCopy.Visible = value;}
		}

		[Description("Show the paste button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowPaste
		{
			get{return this.tscmdPaste.Visible;}
			set{this.tscmdPaste.Visible = value;}
		}

		[Description("Show the Zoom button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowZoom
		{
			get{return this.tslstZoom.Visible;}
			set{this.tslstZoom.Visible = value;}
		}

		[Description("Show the switch view button or not"), 
			DefaultValue(true), Category("Appearance")]
		public bool ShowSwitchView
		{
			get{return this.tscmdSwitchView.Visible;}
			set{this.tscmdSwitchView.Visible = value;}
		}

		// start implementation of RichTextBox proxies
		[Description("Detect URLs with-in the richtextbox"), 
			DefaultValue(true), Category("Behavior")]
		public bool DetectURLs
		{
			get{return this.richTextBox1.DetectUrls;}
			set{this.richTextBox1.DetectUrls = value;}
		}

		[Description("Determines if the TAB key moves to the next control or enters a TAB character in the richtextbox"), 
			DefaultValue(true), Category("Behavior")]
		public bool AcceptsTab
		{
			get{return this.richTextBox1.AcceptsTab;}
			set{this.richTextBox1.AcceptsTab = value;}
		}

		[Description("Determines if auto word selection is enabled"), 
			DefaultValue(true), Category("Behavior")]
		public bool AutoWordSelection
		{
			get{return this.richTextBox1.AutoWordSelection;}
			set{this.richTextBox1.AutoWordSelection = value;}
		}

		[Description("Determines if this control can be edited"), 
			DefaultValue(false), Category("Behavior")]
		public bool ReadOnly 
		{ 
			get {return this.richTextBox1.ReadOnly; }
			set 
			{
				// Read-only mode hides the whole toolbar, so no formatting, open or save button
				// can be used while it is set.
				toolStrip1.Visible = !value;
				this.richTextBox1.ReadOnly = value; 
			}
		}
		// end implementation of RichTextBox proxies

		[Description("Determines if the buttons on the toolbar will show there text or not"), 
			DefaultValue(false), Category("Behavior")]
		public bool ShowToolBarText
		{
			get{return this._showToolBarText;}
			set
			{
				_showToolBarText = value;
				// Applies the chosen style to every item, separators and drop-downs included,
				// overwriting any per-item toggling done by the switch view button.
				foreach(ToolStripItem item in toolStrip1.Items)
				{
					if(_showToolBarText)
					{
						item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					}
					else
					{
						item.DisplayStyle = ToolStripItemDisplayStyle.Image;}
					}
				}
			}


		[Description("Return the path of the file loaded"), 
			Category("Behavior")]
		public string LoadedFile
		{
			get{return this._loadedFile;}
		}

		[Description("Determines if should save to the loaded file when save button clicked. Otherwise a save dialog box opens"), 
			DefaultValue(true), Category("Behavior")]
		public bool SaveToLoadedFile
		{
			get{return this._saveToLoadedFile;}
			set{this._saveToLoadedFile = value;}
		}

		/// <summary>
		/// Loads the textbox with the content of this file
		/// </summary>
		/// <param name="fileName"></param>
		public void LoadFile(string fileName)
		{
			try
			{
				// The extension test is case-insensitive, so ".RTF" also loads as rich text; a
				// null name makes GetExtension give null, and the ToLower call on it throws into
				// the catch below.
				if(System.IO.Path.GetExtension(fileName).ToLower().Equals(".rtf"))
					this.richTextBox1.LoadFile(fileName, RichTextBoxStreamType.RichText);
				else
					this.richTextBox1.LoadFile(fileName, RichTextBoxStreamType.PlainText);
				
				// The path is recorded only after the load succeeds. A failed load leaves the
				// previous path and toolbar state unchanged and tells the user.
				this._loadedFile = fileName;
				// Refreshes the toggle buttons for the new caret position, since loading need not
				// raise SelectionChanged.
				this.UpdateToolStrip();
			}
			catch
			{
				MessageBox.Show("Error loading file.");
			}
		}

		public void Save()
		{
			try
			{
				// With _loadedFile still empty File.Exists is false, so the first Save in a
				// session without a load always shows the dialog.
				if(this._saveToLoadedFile && System.IO.File.Exists(this._loadedFile))
				{
					// The file is written back as it was loaded: ".rtf" as rich text, any other
					// name as plain text.
					if(System.IO.Path.GetExtension(this._loadedFile).ToLower().Equals(".rtf"))
						this.richTextBox1.SaveFile(this._loadedFile);
					else
						this.richTextBox1.SaveFile(this._loadedFile, RichTextBoxStreamType.PlainText);
				}
				else if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// A name chosen in the dialog is not stored in _loadedFile, so the next Save
					// shows the dialog again unless a file was loaded.
					if(this.saveFileDialog1.FileName.Length > 0)
					{
						if(System.IO.Path.GetExtension(this.saveFileDialog1.FileName).ToLower().Equals(".rtf"))
							this.richTextBox1.SaveFile(this.saveFileDialog1.FileName);
						else
							this.richTextBox1.SaveFile(this.saveFileDialog1.FileName, RichTextBoxStreamType.PlainText);
					}
				}
				else
				{
					// A cancelled dialog saved nothing, so no FileSaved event is raised.
					return;
				}

				// event
				if(this.FileSaved != null)
				{
					// Raised with null event args once a save branch has finished without
					// throwing; handlers must not read the args.
					this.FileSaved(this, null);
				}
			}
			catch(Exception ex)
			{
				// Any failure in the dialog or the write ends here, and FileSaved is not raised
				// because the throw skips it.
				string msg = ex.Message;
				MessageBox.Show("Error saving file.");
			}
		}

		/// <summary>
		/// Turns off the seperators if there aren't any items on the left or right
		/// </summary>
		private void UpdateToolbarSeperators()
		{
			// Each separator stays visible while at least one button in its group is visible; with
			// save, open and print all hidden, this one goes too.
			this.toolStripSeparatorPrint.Visible = (this.tscmdSave.Visible || this.tscmdOpen.Visible || this.tscmdPrint.Visible);
			this.toolStripSeparatorFontDecoration.Visible = (this.tscmdBold.Visible || this.tscmdItalic.Visible || this.tscmdStrikeout.Visible || this.tscmdUnderline.Visible);
			this.toolStripSeparatorFont.Visible = (this.tscmdColor.Visible || this.tslstFont.Visible || this.tslstFontSize.Visible);
			this.toolStripSeparatorRedo.Visible = (this.tscmdUndo.Visible || this.tscmdRedo.Visible);
			// The bullets separator depends on the bullets button alone, and no Show property
			// hides that button.
			this.toolStripSeparatorBullets.Visible = (this.tscmdBullets.Visible);
			this.toolStripSeparatorAlignment.Visible = (this.tscmdLeft.Visible || this.tscmdCenter.Visible || this.tscmdRight.Visible);
			this.toolStripSeparatorPaste.Visible = (this.tscmdCut.Visible || this.tscmdCopy.Visible || this.tscmdPaste.Visible);
		}

		private void TextEditorControl_Load(object sender, System.EventArgs e)
		{
			// Runs once when the control first loads, so each list is filled once; UpdateToolStrip
			// calls before this find no items to select.
			this.AddFontFamilyMenuItems();
			this.AddFontSizeMenuItems();
			this.AddZoomMenuItems();
		}

		private void AddZoomMenuItems()
		{
			// The item text is parsed by the zoom handler, so any item added here must be a number
			// followed by "%".
			this.tslstZoom.DropDown.Items.Add("300%");
			this.tslstZoom.DropDown.Items.Add("200%");
			this.tslstZoom.DropDown.Items.Add("100%");
		}

		private void AddFontFamilyMenuItems()
		{
			// The collection is disposed after the loop; only the names are copied into the menu.
			using(InstalledFontCollection fonts = new InstalledFontCollection())
			{
				foreach(FontFamily family in fonts.Families)
				{
					// Families appear in the order the installed collection returns them, filtered
					// to the allowed names.
					if(this.ShouldDisplayFont(family.Name))
						this.tslstFont.DropDown.Items.Add(family.Name);
				}
			}
		}

		/// <summary>
		/// check if a certain font typeface should be displayed on our list.
		/// </summary>
		/// <param name="fontName"></param>
		/// <returns></returns>
		private bool ShouldDisplayFont(string fontName)
		{
			// The match is exact and case-sensitive; a listed name that is not installed never
			// appears, and any installed family not named here is left out.
			switch(fontName)
			{
				case "Arabic Transparent":
					return true;
				case "Arial":
					return true;
				case "Courier New":
					return true;
				case "Microsoft Sans Serif":
					return true;
				case "Tahoma":
					return true;
				case "Times New Roman":
					return true;
				case "Traditional Arabic":
					return true;
				case "Verdana":
					return true;
			}
			return false;
		}

		private void AddFontSizeMenuItems()
		{
			// Adds only even sizes from 8 through 34, fourteen items in all; 36 is excluded by the
			// bound.
			for(int i=8; i<36; i++)
			{
				if(i%2 == 0)
					this.tslstFontSize.DropDown.Items.Add(i.ToString());
			}
		}

		private void richTextBox1_SelectionChanged(object sender, System.EventArgs e)
		{
			// Keeps the toolbar in step whenever the caret or selection moves, including after
			// formatting clicks that change the selection.
			this.UpdateToolStrip();
		}

		private void UpdateToolStrip()
		{
			// SelectionFont is null when the selection spans more than one font, and then every
			// button keeps its previous checked state.
			if(richTextBox1.SelectionFont != null)
			{
				tscmdBold.Checked = richTextBox1.SelectionFont.Bold;
				tscmdItalic.Checked = richTextBox1.SelectionFont.Italic;
				tscmdUnderline.Checked = richTextBox1.SelectionFont.Underline;
				tscmdBullets.Checked = richTextBox1.SelectionBullet;
				tscmdLeft.Checked = (richTextBox1.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Left);
				tscmdCenter.Checked = (richTextBox1.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Center);
				tscmdRight.Checked = (richTextBox1.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Right);
				tscmdStrikeout.Checked = richTextBox1.SelectionFont.Strikeout;

				// Each item's text is parsed back to a float, so a 12-point selection selects the
				// "12" item; an odd or fractional size such as 11 matches none.
				foreach(ToolStripItem tsi in tslstFontSize.DropDown.Items)
				{
					if(richTextBox1.SelectionFont.Size == float.Parse(tsi.Text))
						tsi.Select();
				}
				foreach(ToolStripItem tsi in tslstFont.DropDown.Items)
				{
					// Only fonts on the allowed list can match, since the list holds nothing else.
					if(richTextBox1.SelectionFont.Name == tsi.Text)
						tsi.Select();
				}
			}
		}

		private void tscmdBold_Click(object sender, System.EventArgs e)
		{
			// A selection with mixed fonts is left unchanged, because there is no single style to
			// toggle.
			if(richTextBox1.SelectionFont == null)
				return;
			FontStyle style = richTextBox1.SelectionFont.Style;

			// Clears or sets just the bold bit, keeping the others; Bold|Italic with bold on
			// becomes Italic.
			if(richTextBox1.SelectionFont.Bold)
				style = style & ~FontStyle.Bold;
			else
				style = style | FontStyle.Bold;

			// The Font(prototype, style) constructor keeps the family and size of the selection's
			// font and swaps only the style.
			richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, style);
		}

		private void tscmdItalic_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionFont == null)
				return;
			FontStyle style = richTextBox1.SelectionFont.Style;

			// Same bit toggle as bold, on the italic flag only.
			if(richTextBox1.SelectionFont.Italic)
				style = style & ~FontStyle.Italic;
			else
				style = style | FontStyle.Italic;

			richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, style);
		}

		private void tscmdUnderline_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionFont != null)
			{
				FontStyle style = richTextBox1.SelectionFont.Style;
				// Underline toggles the same way, leaving bold, italic and strikeout as they are.
				if(richTextBox1.SelectionFont.Underline)
					style = style & ~FontStyle.Underline;
				else
					style = style | FontStyle.Underline;

				richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, style);
			}
		}

		private void tslstFonts_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if(richTextBox1.SelectionFont == null)
			{
				// For a mixed selection the new font takes the control's base size, Arial 12 from
				// the designer, and the regular style, dropping per-run sizes and styles.
				richTextBox1.SelectionFont = new Font(e.ClickedItem.Text, this.richTextBox1.Font.Size);
			}
			else
			{
				// Otherwise only the family changes; the selection's size and style carry over.
				richTextBox1.SelectionFont =
					new Font(e.ClickedItem.Text, richTextBox1.SelectionFont.Size, richTextBox1.SelectionFont.Style);
			}
		}

		private void tslstZoom_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// "200%" trims to "200", becomes 200f, and the division gives a ZoomFactor of 2.0.
			float size = Convert.ToSingle(e.ClickedItem.Text.Trim(new char[] {'%'}));
			this.richTextBox1.ZoomFactor = (size/100);
		}

		private void tslstFontSize_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if(richTextBox1.SelectionFont == null)
				return;
			// The item text such as "14" becomes 14f; family and style are kept, and a mixed-font
			// selection returns above without change.
			richTextBox1.SelectionFont =
				new Font(richTextBox1.SelectionFont.FontFamily, (float)Convert.ToInt32(e.ClickedItem.Text), richTextBox1.SelectionFont.Style);
		}

		private void tscmdColors_Click(object sender, System.EventArgs e)
		{
			Color currentColor = richTextBox1.SelectionColor;
			// The dialog opens on the selection's current color, and Cancel leaves the text color
			// as it was.
			colorDialog1.Color = richTextBox1.SelectionColor;
			if(colorDialog1.ShowDialog() == DialogResult.OK)
				richTextBox1.SelectionColor = colorDialog1.Color;
		}


		private void tscmdCut_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, cut does nothing and the clipboard keeps its contents.
			if(richTextBox1.SelectedText.Length > 0)
				richTextBox1.Cut();
		}

		private void tscmdCopy_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectedText.Length > 0)
				richTextBox1.Copy();
		}

		private void tscmdPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from pasting clipboard data becomes a message instead of escaping
				// the click handler.
				this.richTextBox1.Paste();
			}
			catch
			{
				MessageBox.Show("Failed to paste text.");
			}
		}

		private void tscmdSave_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		private void tscmdBullets_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionBullet)
			{
				// A selection that already has bullets has them removed and returns before the
				// indent is touched.
				richTextBox1.SelectionBullet = false;
				return;
			}
			// BulletIndent is set before bullets are turned on, so new bullets use a 10-pixel
			// indent.
			richTextBox1.BulletIndent = 10;
			richTextBox1.SelectionBullet = true;
		}

		private void tscmdLeft_Click(object sender, System.EventArgs e)
		{
			// The Left, Center and Right buttons check on click, so their checked states can drift
			// from the alignment until UpdateToolStrip runs again.
			richTextBox1.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
		}

		private void tscmdCenter_Click(object sender, System.EventArgs e)
		{
			richTextBox1.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
		}

		private void tscmdRight_Click(object sender, System.EventArgs e)
		{
			richTextBox1.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
		}

		private void tscmdUndo_Click(object sender, System.EventArgs e)
		{
			this.richTextBox1.Undo();
		}

		private void tscmdRedo_Click(object sender, System.EventArgs e)
		{
			this.richTextBox1.Redo();
		}

		private void tscmdPrint_Click(object sender, System.EventArgs e)
		{
			// printDialog1 is bound to printDocument1 in the designer setup, so the printer and
			// pages chosen here apply to the job started.
			if(this.printDialog1.ShowDialog() == DialogResult.OK)
				this.printDocument1.Print();
		}

		private void tscmdOpen_Click(object sender, System.EventArgs e)
		{
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Guards against an OK with an empty name before handing the path to LoadFile.
				if(this.openFileDialog1.FileName.Length > 0)
					this.LoadFile(this.openFileDialog1.FileName);
			}
		}

		private void tscmdStrike_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionFont != null)
			{
				FontStyle style = richTextBox1.SelectionFont.Style;
				if(richTextBox1.SelectionFont.Strikeout)
					style = style & ~FontStyle.Strikeout;
				else
					style = style | FontStyle.Strikeout;

				richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, style);
			}
		}

		private void tscmdSwitchView_Click(object sender, System.EventArgs e)
		{
			foreach(ToolStripItem item in toolStrip1.Items)
			{
				// Each item flips on its own: ImageAndText becomes Image, and any other style
				// becomes ImageAndText; _showToolBarText is not updated.
				item.DisplayStyle = (item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText);
			}
		}

		private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Selecting all makes Cut and Copy enabled the next time the menu opens.
			this.richTextBox1.SelectAll();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cut and Copy are enabled only when text is selected; Select All and Paste stay
			// enabled.
			if(richTextBox1.SelectedText == null || string.IsNullOrEmpty(richTextBox1.SelectedText))
			{
				this.cutToolStripMenuItem.Enabled = false;
				this.copyToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.cutToolStripMenuItem.Enabled = true;
				this.copyToolStripMenuItem.Enabled = true;
			}
		}

		private void richTextBox1_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				Uri linkUri;
				// Text that cannot become an allowed link is refused with a message and nothing is
				// started.
				if(!TryGetLinkUri(e.LinkText, out linkUri))
				{
					MessageBox.Show("Unable to process request for " + e.LinkText);
					return;
				}
				System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
			}
			catch
			{
				// Failures from the process start end here with the same message as a refused
				// link.
				MessageBox.Show("Unable to process request for " + e.LinkText);
			}
		}

		private static bool TryGetLinkUri(string linkText, out Uri uri)
		{
			uri = null;
			// Null or empty link text fails at once with uri null.
			if(string.IsNullOrEmpty(linkText))
				return false;
			string text = linkText.Trim();
			if(!Uri.TryCreate(text, UriKind.Absolute, out uri) && text.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
				Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out uri);
			// A failed parse leaves uri null, giving false; a parsed link passes only with the
			// http, https, ftp or mailto scheme, so for example a file scheme is refused.
			return uri != null &&
				(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps ||
				 uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeMailto);
		}

		private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The context menu reuses the toolbar handler, so both routes keep the
			// non-empty-selection check.
			this.tscmdCut_Click(sender, e);
		}

		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.tscmdCopy_Click(sender, e);
		}

		private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Pasting from the menu gets the same exception handling as the toolbar button.
			this.tscmdPaste_Click(sender, e);
		}

		#region Printing
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Starting at 0 makes each print job begin at the first character, even after an
			// earlier job.
			_checkPrint = 0;
		}

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Prints from _checkPrint to the end of the text and keeps the returned index as the
			// start of the next page.
			_checkPrint = richTextBox1.Print(_checkPrint, richTextBox1.TextLength, e);

			// Check for more pages
			if(_checkPrint < richTextBox1.TextLength)
			{
				// Setting HasMorePages makes PrintDocument raise PrintPage again, so the loop
				// continues until the returned index reaches TextLength.
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The container owns contextMenuStrip1, which the designer setup created with
					// this.components, so it is disposed here.
					components.Dispose();
				}
			}
			// Base disposal always runs, whether or not disposing is set.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditorControl));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tscmdSave = new System.Windows.Forms.ToolStripButton();
			this.tscmdOpen = new System.Windows.Forms.ToolStripButton();
			this.tscmdPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorPrint = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdBold = new System.Windows.Forms.ToolStripButton();
			this.tscmdItalic = new System.Windows.Forms.ToolStripButton();
			this.tscmdUnderline = new System.Windows.Forms.ToolStripButton();
			this.tscmdStrikeout = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorFontDecoration = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdColor = new System.Windows.Forms.ToolStripButton();
			this.tslstFont = new System.Windows.Forms.ToolStripDropDownButton();
			this.tslstFontSize = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparatorFont = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdUndo = new System.Windows.Forms.ToolStripButton();
			this.tscmdRedo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorRedo = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdBullets = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorBullets = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdLeft = new System.Windows.Forms.ToolStripButton();
			this.tscmdCenter = new System.Windows.Forms.ToolStripButton();
			this.tscmdRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorAlignment = new System.Windows.Forms.ToolStripSeparator();
			this.tscmdCut = new System.Windows.Forms.ToolStripButton();
			this.tscmdCopy = new System.Windows.Forms.ToolStripButton();
			this.tscmdPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorPaste = new System.Windows.Forms.ToolStripSeparator();
			this.tslstZoom = new System.Windows.Forms.ToolStripDropDownButton();
			this.tscmdSwitchView = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.richTextBox1 = new RichTextBoxPrint();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip1.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmdSave,
            this.tscmdOpen,
            this.tscmdPrint,
            this.toolStripSeparatorPrint,
            this.tscmdBold,
            this.tscmdItalic,
            this.tscmdUnderline,
            this.tscmdStrikeout,
            this.toolStripSeparatorFontDecoration,
            this.tscmdColor,
            this.tslstFont,
            this.tslstFontSize,
            this.toolStripSeparatorFont,
            this.tscmdUndo,
            this.tscmdRedo,
            this.toolStripSeparatorRedo,
            this.tscmdBullets,
            this.toolStripSeparatorBullets,
            this.tscmdLeft,
            this.tscmdCenter,
            this.tscmdRight,
            this.toolStripSeparatorAlignment,
            this.tscmdCut,
            this.tscmdCopy,
            this.tscmdPaste,
            this.toolStripSeparatorPaste,
            this.tslstZoom,
            this.tscmdSwitchView});
			this.toolStrip1.Location = new System.Drawing.Point(3, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(586, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tscmdSave
			// 
			this.tscmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdSave.Image = ((System.Drawing.Image)(resources.GetObject("tscmdSave.Image")));
			this.tscmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdSave.Name = "tscmdSave";
			this.tscmdSave.Size = new System.Drawing.Size(23, 22);
			this.tscmdSave.Text = "Save";
			this.tscmdSave.ToolTipText = "Save";
			this.tscmdSave.Click += new System.EventHandler(this.tscmdSave_Click);
			// 
			// tscmdOpen
			// 
			this.tscmdOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdOpen.Image = ((System.Drawing.Image)(resources.GetObject("tscmdOpen.Image")));
			this.tscmdOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdOpen.Name = "tscmdOpen";
			this.tscmdOpen.Size = new System.Drawing.Size(23, 22);
			this.tscmdOpen.Text = "Open";
			this.tscmdOpen.Click += new System.EventHandler(this.tscmdOpen_Click);
			// 
			// tscmdPrint
			// 
			this.tscmdPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("tscmdPrint.Image")));
			this.tscmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdPrint.Name = "tscmdPrint";
			this.tscmdPrint.Size = new System.Drawing.Size(23, 22);
			this.tscmdPrint.Text = "Print";
			this.tscmdPrint.Click += new System.EventHandler(this.tscmdPrint_Click);
			// 
			// toolStripSeparatorPrint
			// 
			this.toolStripSeparatorPrint.Name = "toolStripSeparatorPrint";
			this.toolStripSeparatorPrint.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdBold
			// 
			this.tscmdBold.CheckOnClick = true;
			this.tscmdBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdBold.Image = ((System.Drawing.Image)(resources.GetObject("tscmdBold.Image")));
			this.tscmdBold.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdBold.Name = "tscmdBold";
			this.tscmdBold.Size = new System.Drawing.Size(23, 22);
			this.tscmdBold.Text = "Bold";
			this.tscmdBold.Click += new System.EventHandler(this.tscmdBold_Click);
			// 
			// tscmdItalic
			// 
			this.tscmdItalic.CheckOnClick = true;
			this.tscmdItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdItalic.Image = ((System.Drawing.Image)(resources.GetObject("tscmdItalic.Image")));
			this.tscmdItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdItalic.Name = "tscmdItalic";
			this.tscmdItalic.Size = new System.Drawing.Size(23, 22);
			this.tscmdItalic.Text = "Italic";
			this.tscmdItalic.Click += new System.EventHandler(this.tscmdItalic_Click);
			// 
			// tscmdUnderline
			// 
			this.tscmdUnderline.CheckOnClick = true;
			this.tscmdUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tscmdUnderline.Image")));
			this.tscmdUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdUnderline.Name = "tscmdUnderline";
			this.tscmdUnderline.Size = new System.Drawing.Size(23, 22);
			this.tscmdUnderline.Text = "Underline";
			this.tscmdUnderline.Click += new System.EventHandler(this.tscmdUnderline_Click);
			// 
			// tscmdStrikeout
			// 
			this.tscmdStrikeout.CheckOnClick = true;
			this.tscmdStrikeout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdStrikeout.Image = ((System.Drawing.Image)(resources.GetObject("tscmdStrikeout.Image")));
			this.tscmdStrikeout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdStrikeout.Name = "tscmdStrikeout";
			this.tscmdStrikeout.Size = new System.Drawing.Size(23, 22);
			this.tscmdStrikeout.Text = "Strikeout";
			this.tscmdStrikeout.Click += new System.EventHandler(this.tscmdStrike_Click);
			// 
			// toolStripSeparatorFontDecoration
			// 
			this.toolStripSeparatorFontDecoration.Name = "toolStripSeparatorFontDecoration";
			this.toolStripSeparatorFontDecoration.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdColor
			// 
			this.tscmdColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdColor.Image = ((System.Drawing.Image)(resources.GetObject("tscmdColor.Image")));
			this.tscmdColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdColor.Name = "tscmdColor";
			this.tscmdColor.Size = new System.Drawing.Size(23, 22);
			this.tscmdColor.Text = "Color";
			this.tscmdColor.Click += new System.EventHandler(this.tscmdColors_Click);
			// 
			// tslstFont
			// 
			this.tslstFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tslstFont.Image = ((System.Drawing.Image)(resources.GetObject("tslstFont.Image")));
			this.tslstFont.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tslstFont.Name = "tslstFont";
			this.tslstFont.Size = new System.Drawing.Size(29, 22);
			this.tslstFont.Text = "Font";
			this.tslstFont.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tslstFonts_DropDownItemClicked);
			// 
			// tslstFontSize
			// 
			this.tslstFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tslstFontSize.Image = ((System.Drawing.Image)(resources.GetObject("tslstFontSize.Image")));
			this.tslstFontSize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tslstFontSize.Name = "tslstFontSize";
			this.tslstFontSize.Size = new System.Drawing.Size(29, 22);
			this.tslstFontSize.Text = "Size";
			this.tslstFontSize.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tslstFontSize_DropDownItemClicked);
			// 
			// toolStripSeparatorFont
			// 
			this.toolStripSeparatorFont.Name = "toolStripSeparatorFont";
			this.toolStripSeparatorFont.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdUndo
			// 
			this.tscmdUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdUndo.Image = ((System.Drawing.Image)(resources.GetObject("tscmdUndo.Image")));
			this.tscmdUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdUndo.Name = "tscmdUndo";
			this.tscmdUndo.Size = new System.Drawing.Size(23, 22);
			this.tscmdUndo.Text = "Undo";
			this.tscmdUndo.Click += new System.EventHandler(this.tscmdUndo_Click);
			// 
			// tscmdRedo
			// 
			this.tscmdRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdRedo.Image = ((System.Drawing.Image)(resources.GetObject("tscmdRedo.Image")));
			this.tscmdRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdRedo.Name = "tscmdRedo";
			this.tscmdRedo.Size = new System.Drawing.Size(23, 22);
			this.tscmdRedo.Text = "Redo";
			this.tscmdRedo.Click += new System.EventHandler(this.tscmdRedo_Click);
			// 
			// toolStripSeparatorRedo
			// 
			this.toolStripSeparatorRedo.Name = "toolStripSeparatorRedo";
			this.toolStripSeparatorRedo.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdBullets
			// 
			this.tscmdBullets.CheckOnClick = true;
			this.tscmdBullets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdBullets.Image = ((System.Drawing.Image)(resources.GetObject("tscmdBullets.Image")));
			this.tscmdBullets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdBullets.Name = "tscmdBullets";
			this.tscmdBullets.Size = new System.Drawing.Size(23, 22);
			this.tscmdBullets.Text = "Bullets";
			this.tscmdBullets.Click += new System.EventHandler(this.tscmdBullets_Click);
			// 
			// toolStripSeparatorBullets
			// 
			this.toolStripSeparatorBullets.Name = "toolStripSeparatorBullets";
			this.toolStripSeparatorBullets.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdLeft
			// 
			this.tscmdLeft.CheckOnClick = true;
			this.tscmdLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdLeft.Image = ((System.Drawing.Image)(resources.GetObject("tscmdLeft.Image")));
			this.tscmdLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdLeft.Name = "tscmdLeft";
			this.tscmdLeft.Size = new System.Drawing.Size(23, 22);
			this.tscmdLeft.Text = "Left";
			this.tscmdLeft.Click += new System.EventHandler(this.tscmdLeft_Click);
			// 
			// tscmdCenter
			// 
			this.tscmdCenter.CheckOnClick = true;
			this.tscmdCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdCenter.Image = ((System.Drawing.Image)(resources.GetObject("tscmdCenter.Image")));
			this.tscmdCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdCenter.Name = "tscmdCenter";
			this.tscmdCenter.Size = new System.Drawing.Size(23, 22);
			this.tscmdCenter.Text = "Center";
			this.tscmdCenter.Click += new System.EventHandler(this.tscmdCenter_Click);
			// 
			// tscmdRight
			// 
			this.tscmdRight.CheckOnClick = true;
			this.tscmdRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdRight.Image = ((System.Drawing.Image)(resources.GetObject("tscmdRight.Image")));
			this.tscmdRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdRight.Name = "tscmdRight";
			this.tscmdRight.Size = new System.Drawing.Size(23, 22);
			this.tscmdRight.Text = "Right";
			this.tscmdRight.Click += new System.EventHandler(this.tscmdRight_Click);
			// 
			// toolStripSeparatorAlignment
			// 
			this.toolStripSeparatorAlignment.Name = "toolStripSeparatorAlignment";
			this.toolStripSeparatorAlignment.Size = new System.Drawing.Size(6, 25);
			// 
			// tscmdCut
			// 
			this.tscmdCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdCut.Image = ((System.Drawing.Image)(resources.GetObject("tscmdCut.Image")));
			this.tscmdCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdCut.Name = "tscmdCut";
			this.tscmdCut.Size = new System.Drawing.Size(23, 22);
			this.tscmdCut.Text = "Cut";
			this.tscmdCut.Click += new System.EventHandler(this.tscmdCut_Click);
			// 
			// tscmdCopy
			// 
			this.tscmdCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdCopy.Image = ((System.Drawing.Image)(resources.GetObject("tscmdCopy.Image")));
			this.tscmdCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdCopy.Name = "tscmdCopy";
			this.tscmdCopy.Size = new System.Drawing.Size(23, 22);
			this.tscmdCopy.Text = "Copy";
			this.tscmdCopy.Click += new System.EventHandler(this.tscmdCopy_Click);
			// 
			// tscmdPaste
			// 
			this.tscmdPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdPaste.Image = ((System.Drawing.Image)(resources.GetObject("tscmdPaste.Image")));
			this.tscmdPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdPaste.Name = "tscmdPaste";
			this.tscmdPaste.Size = new System.Drawing.Size(23, 22);
			this.tscmdPaste.Text = "Paste";
			this.tscmdPaste.Click += new System.EventHandler(this.tscmdPaste_Click);
			// 
			// toolStripSeparatorPaste
			// 
			this.toolStripSeparatorPaste.Name = "toolStripSeparatorPaste";
			this.toolStripSeparatorPaste.Size = new System.Drawing.Size(6, 25);
			// 
			// tslstZoom
			// 
			this.tslstZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tslstZoom.Image = ((System.Drawing.Image)(resources.GetObject("tslstZoom.Image")));
			this.tslstZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tslstZoom.Name = "tslstZoom";
			this.tslstZoom.Size = new System.Drawing.Size(29, 22);
			this.tslstZoom.Text = "Zoom";
			this.tslstZoom.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tslstZoom_DropDownItemClicked);
			// 
			// tscmdSwitchView
			// 
			this.tscmdSwitchView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tscmdSwitchView.Image = ((System.Drawing.Image)(resources.GetObject("tscmdSwitchView.Image")));
			this.tscmdSwitchView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscmdSwitchView.Name = "tscmdSwitchView";
			this.tscmdSwitchView.Size = new System.Drawing.Size(23, 22);
			this.tscmdSwitchView.Text = "Show/Hide Text";
			this.tscmdSwitchView.Click += new System.EventHandler(this.tscmdSwitchView_Click);
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.richTextBox1);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(599, 284);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(599, 309);
			this.toolStripContainer1.TabIndex = 3;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// richTextBox1
			// 
			this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(599, 284);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(123, 92);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.cutToolStripMenuItem.Text = "Cut";
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.UseEXDialog = true;
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// TextEditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TextEditorControl";
			this.Size = new System.Drawing.Size(599, 309);
			this.Load += new System.EventHandler(this.TextEditorControl_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
