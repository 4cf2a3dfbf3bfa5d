/*
 * Renders a chapter and its Treasury of Scripture Knowledge cross-references as HTML in an
 * embedded WebBrowser, and expands a reference's verse text in place when its link is clicked. On
 * Load the form gets its controller from ObjectFactory, blanks the browser, writes the default
 * HTML, hooks document clicks and raises ViewLoaded; ShowTitle and ShowReferences are public view
 * methods that nothing in this form calls itself. ShowReferences emits verse-level and word-level
 * link rows, each followed by a hidden row whose id encodes the verse number and word index. A
 * click reads the link's attributes back, asks the controller for the verses and passes the
 * resulting HTML to script functions in the page. Whenever the first selected version has Id 1,
 * the layout becomes right-to-left and numbers are converted with
 * AppHelper.ConvertToArabicNumerals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

using CYRITRA.Common.Helpers;
using CYRITRA.Common.Interfaces;

namespace LORVOTRO.ArabicBible.Windows
{    
    /// <summary>
    /// Acts as both the TSK view and a persistable form view; its state lives in the selecter
    /// control, the browser document and the controller created on Load.
    /// </summary>
    public class FormTSK : Form, ITSKView, IFormView
    {
	    /// <summary>
	    /// The configuration adapter is fetched right after the controls are built, so it is
	    /// available to every rendering method before Load runs.
	    /// </summary>
	    public FormTSK()
	    {
		    InitializeComponent();
		    _configAdapter = ObjectFactory.GetConfigurationAdapter();
	    }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and the config adapter
        /// exist before the arguments are stored.
        /// </summary>
        public FormTSK(IIntroViewArguments arguments)
            :
		this()
        {
            this._arguments = arguments;
        }

        #region - IView implementation -

        /// <summary>
        /// Raised only from InitializeTSKDocument, once the default HTML is written and the click
        /// handler is attached.
        /// </summary>
        public event EventHandler ViewLoaded;

		public LORVOTRO.ArabicBible.Patterns.ViewStatus Status
		{
			get;
			set;
		}

		/// <summary>
		/// Filled in FormTSK_Load, so it stays null until the form has loaded.
		/// </summary>
		public IObjectFactoryInfo ObjectFactoryInfo
		{
			get;
			private set;
		}

		#endregion

        #region - ITSKView implementation -

        /// <summary>
        /// Exposes the designer-created selecter; every rendering method reads SelectedVersions[0]
        /// from it, so at least one version must be selected before anything is rendered.
        /// </summary>
        public ITBVSelecterUserControlView TBVSelecter
        {
            get { return this.tbvSelecter1; }
        }

        public ITSKViewArguments InitialArguments
        {
            get;
            set;
        }
        

        /// <summary>
        /// Builds "book name + chapter" from the first selected version; the one-argument
        /// GetLanguageNumber converts the chapter digits only when that version's Id is 1.
        /// </summary>
        public void ShowTitle()
        {
            lblTitle.Text = tbvSelecter1.SelectedVersions[0].GetBook(tbvSelecter1.SelectedBookId).Name + " " + this.GetLanguageNumber(tbvSelecter1.SelectedChapter.ToString());
        }

        /// <summary>
        /// Writes one row per verse and, for verses that have references, a nested table of link
        /// rows; each link row is followed by a hidden row whose ids are "tr.V.W" and "td.V.W". W
        /// is 0 for the verse-level references and the 1-based word position for word references,
        /// so verse 13, word 3 gives "tr.13.3".
        /// </summary>
        public void ShowReferences(
            IChapter chapter, 
            List<ITSKReference> tskReferences)
        {
            string language = chapter.Book.Version.Language.Name;
            string linkclass = "";
            
            StringBuilder sb = new StringBuilder();
			// Version Id 1 is the only case rendered right-to-left; the same test picks the link
			// class and the Arabic reference format below.
			string direction = tbvSelecter1.SelectedVersions[0].Id == 1 ? "rtl" : "ltr";
            sb.Append(String.Format("<table border='0' dir='{0}'>", direction));

            
            // CSS class names come from the configuration, looked up by section, key and the
            // chapter's language name.
            string textClass = this._configAdapter.GetConfigEntry("Read", "ReadTextCSSClass", language);
            string verseClass = this._configAdapter.GetConfigEntry("Read", "VerseNumberCSSClass", language);
            
            if(tbvSelecter1.SelectedVersions[0].Id == 1)
            {
                linkclass = "bluexl";
            }else
            {
                linkclass = "bluel";
            }

            foreach (IVerse verse in chapter.VerseCollection)
            {
                string index = string.Empty;

                // The verse number is both the anchor name and its visible text, in Arabic
                // numerals when the language name is "arabic".
                sb.Append(String.Format("<tr><td class='{0}'><a name='{1}' class='{2}'>{1}</a> {3}</td></tr>",
                                        textClass,
                                        this.GetLanguageNumber(verse.Number.ToString(), language),
                                        verseClass,
                                        verse.Narration                                        
                                        ));

                // Returns null both when no reference entry matches this verse and when the
                // matching entry has no references, and in either case the verse gets no reference
                // block.
                ITSKReference tskRef = this.GetTSKReferences(verse, tskReferences);

                if (tskRef != null)
                {
                    
                    sb.Append("<tr><td>");
                    sb.Append("<table width='100%' cellpadding='0' cellspacing='0'>");
                    // Verse
                    index = string.Format("{0}.{1}", verse.Number.ToString(), "0");

                    // Word index 0 marks the references attached to the whole verse; the hidden
                    // row is added only if at least one link was produced.
                    string refUrl = this.GetRefUrls(verse.Number, 0, tskRef.BCVReferences);

                    if (!String.IsNullOrEmpty(refUrl))
                    {
                        sb.Append(String.Format("<tr><td>{0}</td></tr>", refUrl));
                        sb.Append(String.Format("<tr id='tr.{0}' class='hidden' ><td id='td.{0}'></td></tr>", index));
                    }

                    // Starts at 1 and is incremented even for words without links, so a word's
                    // index always matches its position in tskRef.Words and never collides with
                    // the verse-level index 0.
                    int wordIndex = 1;

                    foreach (var word in tskRef.Words)
                    {
                        index = string.Format("{0}.{1}", verse.Number.ToString(), wordIndex.ToString());
                        refUrl = this.GetRefUrls(verse.Number, wordIndex, word.BCVReferences);

                        if (!String.IsNullOrEmpty(refUrl))
                        {
                            sb.Append("<tr><td>");
                            
                            string wordText = this.GetWordText(word);

                            if(wordText == string.Empty)
                            {
                                wordText = "---";
                            }                            

                            sb.Append(String.Format("<div class='{0}'>{1}</div>", linkclass, wordText));
                            sb.Append(refUrl);
                            sb.Append("</td></tr>");

                            sb.Append(String.Format("<tr id='tr.{0}' class='hidden'><td id='td.{0}'></td></tr>", index));
                        }
                        
                        wordIndex++;
                    }

                    sb.Append("<tr><td height='10'></td></tr></table>");
                    sb.Append("</td></tr>");
                }


            }

            sb.Append("</table>");
           
            // Replaces the document content and then scrolls back to the top, so a new chapter
            // never opens at the previous scroll position.
            ApplicationHelper.WriteToBrowser(this.tskBrowser.Document, sb.ToString());
            this.tskBrowser.Document.Body.ScrollTop = 0;

        }

        /// <summary>
        /// Compares the language name case-insensitively with "arabic"; any other name leaves the
        /// digits untouched.
        /// </summary>
        private String GetLanguageNumber(
            string number,
            string language)
        {
            if (language.ToLower() == "arabic")
            {
                return AppHelper.ConvertToArabicNumerals(number);
            }
            else
            {
                return number;
            }
        }

        #endregion

        #region - Events -

        /// <summary>
        /// Load order matters here: the controller must exist before ViewLoaded fires, because the
        /// handlers may immediately request a rendering.
        /// </summary>
        private void FormTSK_Load(object sender, EventArgs e)
        {
            this.ObjectFactoryInfo = ObjectFactory.GetOjectFactoryInfo();

            this._controller = ObjectFactory.GetStudyController((ITSKView)this);            

            // Navigating to about:blank gives the browser a document that InitializeTSKDocument
            // can write into.
            this.tskBrowser.Navigate("about:blank");

            this.InitializeTSKDocument();            
        }

        private void InitializeTSKDocument()
        {                
            // If the browser has no document yet, nothing is written, no click handler is attached
            // and ViewLoaded is never raised.
            if (this.tskBrowser.Document != null)
            {
                this.tskBrowser.Document.Write(ApplicationHelper.GetDefaultHtml(this._configAdapter));

                // One document-level handler serves every link, including the links added later by
                // ShowReferences.
                this.tskBrowser.Document.Click += new HtmlElementEventHandler(tskBrowser_OnDocumentClick);

                if (this.ViewLoaded != null)
                {
                    this.ViewLoaded(this, null);
                }
            }            
        }        

        #region - TSK events -

        /// <summary>
        /// Returns the word's text for the first selected version, or "---" when that version has
        /// no entry or only whitespace, so the result is never empty.
        /// </summary>
        private string GetWordText(ITSKWord tskWord)
        {
            int versionId = this.tbvSelecter1.SelectedVersions[0].Id;

            if (tskWord.VersionWordText.ContainsKey(versionId))
            {
                if (!string.IsNullOrEmpty(tskWord.VersionWordText[versionId].Trim()))
                {
                    return tskWord.VersionWordText[versionId];
                }
            }
           
            return "---";
        }        

        private ITSKReference GetTSKReferences(
            IVerse verse, 
            List<ITSKReference> tskReferences)
        {
            // Takes the first entry whose Verse equals the verse number; later duplicates for the
            // same verse are ignored.
            ITSKReference reference = tskReferences.Find(delegate(ITSKReference t) { return t.Verse == verse.Number; });                
                
            if (reference != null)
            {
                if (reference.HasReferences())
                {
                    return reference;
                }
            }        

            return null;
        }

        /// <summary>
        /// Produces the link markup for one verse or word; an empty or null reference list yields
        /// an empty string, which callers treat as "no links". Every link repeats verse, wordIndex
        /// and a running linkIndex so that a click can locate its hidden row and its target verses.
        /// </summary>
        private string GetRefUrls(
            int verseNumber, 
            int wordIndex, 
            List<IBCVReference> bcvReferences)
        {
            string index = string.Format("{0}.{1}", verseNumber, wordIndex);
			int versionId = this.tbvSelecter1.SelectedVersions[0].Id;
            string tskCssClass = this._configAdapter.GetConfigEntry("Global", "GenericLinkCSSClass", this.tbvSelecter1.SelectedVersions[0].Language.Name);
            string references = string.Empty;
            if (bcvReferences != null && bcvReferences.Count > 0)
            {               
                
                int linkIndex = 0;

                foreach(IBCVReference bcvRef in bcvReferences)
                {
                    string bookName = this.tbvSelecter1.SelectedVersions[0].GetBook(bcvRef.BookId).Name;
                    string[] commaSepVerses = bcvRef.VerseRange.Split('-');

					if (versionId == 1)
					{
                        references += this.FormatArabicVC(verseNumber, wordIndex, linkIndex, bcvRef);
					}
                    else
                    {
						// Non-Arabic links end with "; ", and the separator after the last link is
						// removed by the trim below.
						references += String.Format("<a href=\"javascript:void(0);\" id=\"tsk\" class=\"{0}\" verse=\"{1}\" wordIndex=\"{2}\" linkIndex=\"{3}\" bookId=\"{4}\" chapter=\"{5}\" verseRange=\"{6}\">{7} <span id=\"tskVerseRange\" style=\"font-size:90%\">{8}</span></a>; ",
                            tskCssClass,
                            verseNumber,
                            wordIndex,
                            linkIndex,
                            bcvRef.BookId,
                            bcvRef.Chapter,
                            bcvRef.VerseRange,
                            bookName,
                            string.Format("{0}:{1}", bcvRef.Chapter, bcvRef.VerseRange));							
                    }
                    // linkIndex counts links within this one verse/word pair and restarts at 0 for
                    // each call.
                    linkIndex++;
            }
            }
			if (versionId != 1)
			{
				// Example: "A; B; " becomes "A; B;" after Trim and then "A; B" after TrimEnd(';').
				return references.Trim().TrimEnd(';');
			}
            else
            {
                // TrimEnd strips any trailing characters found in the separator string, so the
                // last link's "؛&nbsp;&nbsp;" is removed completely and stripping stops at the
                // closing '>' of "</a>".
                return references.Trim().TrimEnd(SEMICOLON_AND_SPACE.ToCharArray());
            }
            
        }

        /// <summary>
        /// Builds an Arabic link whose visible reference is rearranged; the chapter and verseRange
        /// attributes keep the raw values so that GetVerses can parse them.
        /// </summary>
        private string FormatArabicVC(int verseNumber, int wordIndex, int linkIndex, IBCVReference bcvRef)
        {

			string tskCssClass = this._configAdapter.GetConfigEntry("Global", "GenericLinkCSSClass", this.tbvSelecter1.SelectedVersions[0].Language.Name);

            string arabicChapter = AppHelper.ConvertToArabicNumerals(bcvRef.Chapter.ToString());
            string arabicVerse = bcvRef.VerseRange;
            string arabicReference = String.Format("{0}:{1}", arabicChapter, arabicVerse);
            string bookName = this.tbvSelecter1.SelectedVersions[0].GetBook(bcvRef.BookId).Name;

            // Three layouts are produced. With no comma and no hyphen, chapter 3 verse 16 is
            // reversed into "16:3". A range such as 16-18 becomes "16:3-18". A comma list such as
            // "3:16,18" is reversed by comma into "18,16:3". All digits are passed through
            // ConvertToArabicNumerals.
            if (arabicReference.IndexOf(',') < 0)
            {
                if (arabicVerse.IndexOf('-') < 0)
                {
                    // single verse
                    arabicReference = Reverse(arabicReference, ":");
                }
                else
                {
                    // verse range
                    string[] range = arabicVerse.Split('-');
                    arabicReference = String.Format("{0}:{1}-{2}",
                        AppHelper.ConvertToArabicNumerals(range[0]),
                        AppHelper.ConvertToArabicNumerals(arabicChapter),
                        AppHelper.ConvertToArabicNumerals(range[1]));
                }
            }
            else
            {
                arabicReference = Reverse(arabicReference, ",");
            }

            return String.Format("<a href=\"javascript:void(0);\" id=\"tsk\" class=\"{0}\" verse=\"{1}\" wordIndex=\"{2}\" linkIndex=\"{3}\" bookId=\"{4}\" chapter=\"{5}\" verseRange=\"{6}\">{7} <span id=\"tskVerseRange\" style=\"font-size:90%\">{8}</span></a>{9}",
                tskCssClass,
                verseNumber,
                wordIndex,
                linkIndex,
                bcvRef.BookId,
                bcvRef.Chapter,
                bcvRef.VerseRange,
                bookName,
                arabicReference,
                SEMICOLON_AND_SPACE);
        }

        /// <summary>
        /// Splits on the delimiter, recursively reverses each part on "-" and ":", swaps the parts
        /// from both ends inward, converts the digits and joins the parts again. A part without the
        /// delimiter yields jump 0 and returns unchanged apart from the conversion, which ends the
        /// recursion.
        /// </summary>
        private string Reverse(string bcv, string delimter)
        {
            string[] split = bcv.Split(delimter.ToCharArray());

            // switch positions at opposite ends.
            int jump = split.Length / 2;
            string temp = string.Empty;
            for (int i = 0; i < jump; i++)
            {
                split[i] = Reverse(split[i], "-");
                split[i] = Reverse(split[i], ":");

                split[split.Length - 1 - i] = Reverse(split[split.Length - 1 - i], "-");
                split[split.Length - 1 - i] = Reverse(split[split.Length - 1 - i], ":");

                temp = split[i];
                split[i] = split[split.Length - 1 - i];
                split[split.Length - 1 - i] = temp;
            }

            // In an odd-length split the middle part is never swapped, so it is reversed
            // separately here.
            if (jump > 0)
            {
                if(split.Length % 2 != 0)
                {
                    split[jump] = Reverse(split[jump], "-");
                    split[jump] = Reverse(split[jump], ":");
                }
            }

            for (int i = 0; i < split.Length; i++)
            {
                split[i] = AppHelper.ConvertToArabicNumerals(split[i]);
            }

            return string.Join(delimter, split);
        }

        /// <summary>
        /// Locates the clicked element from the mouse position rather than from the event source.
        /// </summary>
        private void tskBrowser_OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
			HtmlElement element = this.tskBrowser.Document.GetElementFromPoint(e.MousePosition);			

            e.BubbleEvent = true;

            string tagName = element.TagName;

            if (tagName.ToUpper() == "A")
            {                
                // Cancels the default action for every anchor, so "javascript:void(0)" and any
                // other href are not followed.
                e.ReturnValue = false;

                if (element.Id == "tsk")
                {
                    this.ProcessTSKLinkClick(element);
                }
            }

            // The range text is a span inside the link, so a click on it is redirected to the
            // parent anchor, which carries the attributes.
            if (tagName.ToUpper() == "SPAN")
            {
                if (element.Id == "tskVerseRange")
                {
                    e.ReturnValue = false;
                    ProcessTSKLinkClick(element.Parent);

                }
            }

           

        }

        /// <summary>
        /// Acts only when both the hidden row and its cell exist for this verse/word pair, which
        /// means the link came from a block rendered by ShowReferences.
        /// </summary>
        private void ProcessTSKLinkClick(HtmlElement clickedElement)
        {
            string verse = clickedElement.GetAttribute("verse");
            string wordIndex = clickedElement.GetAttribute("wordIndex");

            string tdId = String.Format("td.{0}.{1}", verse, wordIndex);

            // <tr id="tr.13.3" class="hidden">
            string trId = String.Format("tr.{0}.{1}", verse, wordIndex);

            if (this.tskBrowser.Document.GetElementById(trId) != null)
            {
                HtmlElement tdElement = this.tskBrowser.Document.GetElementById(tdId);
                
                if (tdElement != null)
                {
                    this.ShowTSKVerses(clickedElement);
                }
            }               

        }

        /// <summary>
        /// The page script isDisplayed decides whether this verse/word/link panel is already shown;
        /// if it is, nothing is fetched again.
        /// </summary>
        private void ShowTSKVerses(HtmlElement clickedElement)
        {                        

            string verse = clickedElement.GetAttribute("verse");
            string wordIndex = clickedElement.GetAttribute("wordIndex");
            string linkIndex = clickedElement.GetAttribute("linkIndex");

            if (!Convert.ToBoolean(this.tskBrowser.Document.InvokeScript("isDisplayed", new object[] { verse, wordIndex, linkIndex })))
            {
                this.ShowWait(clickedElement, verse, wordIndex);

                // Lets the wait message paint before the controller call below blocks the UI
                // thread.
                Application.DoEvents();

                StringBuilder commentaryTable = this.GetVerses(clickedElement, verse, wordIndex, linkIndex);                
                
                this.tskBrowser.Document.InvokeScript("showTskText", new object[] { verse, wordIndex, linkIndex, commentaryTable.ToString() });                
            }

        }

        private void ShowWait(HtmlElement clickedElement, string verse, string wordIndex)        
        {
            this.tskBrowser.Document.InvokeScript("showWait", new object[] { verse, wordIndex,
                "<div class='commentaryWait'>Loading TSK</div>" });                                    
        }

        /// <summary>
        /// Builds the table for one reference with the id "verse.word.link", a title row holding a
        /// close image and the book name, and the fetched verse text. bookId and chapter are parsed
        /// with int.Parse, so a link without these attributes throws.
        /// </summary>
        private StringBuilder GetVerses(
            HtmlElement clickedElement,
            string verse,
            string wordIndex,            
            string linkIndex)
        {
            int versionId = this.tbvSelecter1.SelectedVersions[0].Id;

			string language = this.tbvSelecter1.SelectedVersions[0].Language.Name;
            string cssClass = this._configAdapter.GetConfigEntry("TSK", "VerseTextCSSClass", language);
            string titleClass = this._configAdapter.GetConfigEntry("TSK", "BookChapterTitleCSSClass", language);

            string tskId = String.Format("{0}.{1}.{2}", verse, wordIndex, linkIndex);

            // <table width="100%" cellspacing="0" style="display:" id="12.1.0" linkId="3">
            int bookId = int.Parse(clickedElement.GetAttribute("bookId"));
            int chapter = int.Parse(clickedElement.GetAttribute("chapter"));
			string arabicChapter = versionId == 1 ? AppHelper.ConvertToArabicNumerals(chapter.ToString()) : chapter.ToString();
            string verseRange = clickedElement.GetAttribute("verseRange");                        
            StringBuilder table = new StringBuilder();
			string bookName = this.tbvSelecter1.SelectedVersions[0].GetBook(bookId).Name;

            table.Append(String.Format("<table width=\"100%\" cellspacing=\"0\" style=\"display:\" id=\"{0}\" linkId=\"{1}\">",
                tskId, linkIndex));

            // The close image's inline handler hides an ancestor element three levels up, so the
            // panel can be hidden without a round trip to the form.
            table.Append("<tr><td bgcolor=\"#f4f4f4\" class=\"" + titleClass + "\">" +
                "<img style=\"cursor:pointer;cursor:hand\" src=\"" + Path.Combine(ApplicationHelper.GetImagesFilesPath(this._configAdapter), "close.gif") + "\" onClick=\"javascript:this.parentNode.parentNode.parentNode.style.display='none'\"/> " +
                bookName + " <span class=\"" + (versionId == 1 ? "enTSKBCTitle" : "enTSKBCTitle") + "\">" + arabicChapter + "</span>" + "</td></tr>");

            table.Append("<tr><td width=\"100%\" class=\"" + cssClass + "\">");

            // The controller returns the verses for this version, book, chapter and raw verseRange
            // string, and the overload below turns them into HTML.
            table.Append(this.GetVerses(this._controller.GetVerses(versionId, bookId, chapter, verseRange)));

            table.Append("</td></tr>");
            table.Append("<tr><td height=\"10px\"></td></tr>");
            table.Append("</table>");

            return table;

        }

        /// <summary>
        /// Concatenates a number span and the narration for each verse; a null or empty list
        /// returns an empty string.
        /// </summary>
        private string GetVerses(List<IVerse> verseList)
        {
			string cssClass = this._configAdapter.GetConfigEntry("Read", "VerseNumberCSSClass", this.tbvSelecter1.SelectedVersions[0].Language.Name);
			
			string bibleText = "";
            if (verseList != null && verseList.Count > 0)
            {                
                foreach (IVerse verse in verseList)
                {
					bibleText += "<span class=\"" + cssClass + "\">" + this.GetLanguageNumber(verse.Number.ToString()) + "</span>" + verse.Narration + " ";                    
                }
            }
            return bibleText;
        }

        /// <summary>
        /// Unlike the two-argument overload, this one decides by the first selected version's Id
        /// instead of a language name.
        /// </summary>
        private string GetLanguageNumber(string verseNumber)
        {
            if (this.tbvSelecter1.SelectedVersions[0].Id == 1)
            {
                return AppHelper.ConvertToArabicNumerals(verseNumber);
            }
            else
            {
                return verseNumber;
            }
        }

        #endregion


        #endregion

        #region Implementation of the Studer interface

        /// <summary>
        /// Saves the current selection and the form position as a single TSK element; the versionId
        /// attribute records only the first selected version.
        /// </summary>
        public void WriteArguments(XmlTextWriter writer)
        {
            writer.WriteStartElement("TSK");
            writer.WriteAttributeString("versionId", this.TBVSelecter.SelectedVersions[0].Id.ToString());
            writer.WriteAttributeString("testamentId", this.TBVSelecter.SelectedTestamentId.ToString());
            writer.WriteAttributeString("bookId", this.TBVSelecter.SelectedBookId.ToString());
            writer.WriteAttributeString("chapter", this.TBVSelecter.SelectedChapter.ToString());
            ApplicationHelper.WriteFormPosition(writer, this);
            writer.WriteEndElement();
        }

        #endregion

	    /// <summary>
	    /// Created in FormTSK_Load; any click that reaches the controller before Load has run would
	    /// find it null.
	    /// </summary>
	    protected ITSKController _controller;
	    protected IConfigurationAdapter _configAdapter;
        /// <summary>
        /// Set only by the constructor that takes arguments.
        /// </summary>
        protected IIntroViewArguments _arguments;

        /// <summary>
        /// Appended after every Arabic link by FormatArabicVC; it is an Arabic semicolon followed
        /// by two non-breaking space entities.
        /// </summary>
        const string SEMICOLON_AND_SPACE = "؛&nbsp;&nbsp;";

        #region Dispose, InitializeComponent

        private System.ComponentModel.IContainer components;

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    /// <summary>
	    /// Builds the selecter panel docked right, the title panel docked top and the browser
	    /// filling the remaining area, and attaches FormTSK_Load to the Load event.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTSK));
		    this.pnlTBVSelection = new System.Windows.Forms.Panel();
		    this.tbvSelecter1 = new LORVOTRO.ArabicBible.Windows.UserControls.TBVSelecter();
		    this.panel1 = new System.Windows.Forms.Panel();
		    this.lblTitle = new System.Windows.Forms.Label();
		    this.tskBrowser = new System.Windows.Forms.WebBrowser();
		    this.pnlTBVSelection.SuspendLayout();
		    this.panel1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // pnlTBVSelection
		    // 
		    this.pnlTBVSelection.BackColor = System.Drawing.Color.Beige;
		    this.pnlTBVSelection.Controls.Add(this.tbvSelecter1);
		    this.pnlTBVSelection.Dock = System.Windows.Forms.DockStyle.Right;
		    this.pnlTBVSelection.Location = new System.Drawing.Point(500, 0);
		    this.pnlTBVSelection.Name = "pnlTBVSelection";
		    this.pnlTBVSelection.Size = new System.Drawing.Size(220, 529);
		    this.pnlTBVSelection.TabIndex = 0;
		    // 
		    // tbvSelecter1
		    // 
		    this.tbvSelecter1.AutoSize = true;
		    this.tbvSelecter1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tbvSelecter1.BookListTextColor = System.Drawing.Color.Black;
		    this.tbvSelecter1.ChapterFontSize = 8F;
		    this.tbvSelecter1.ForeColor = System.Drawing.Color.Green;
		    this.tbvSelecter1.Location = new System.Drawing.Point(7, 2);
		    this.tbvSelecter1.MultipleVersionsCheckedEnabled = false;
		    this.tbvSelecter1.Name = "tbvSelecter1";
		    this.tbvSelecter1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		    this.tbvSelecter1.SelectedBookId = 0;
		    this.tbvSelecter1.SelectedChapter = 1;
		    this.tbvSelecter1.SelectedTestamentId = 1;
		    this.tbvSelecter1.Size = new System.Drawing.Size(206, 363);
		    this.tbvSelecter1.Status = LORVOTRO.ArabicBible.Patterns.ViewStatus.Idle;
		    this.tbvSelecter1.TabIndex = 0;
		    this.tbvSelecter1.VersionsBackColor = System.Drawing.Color.Beige;
		    // 
		    // panel1
		    // 
		    this.panel1.Controls.Add(this.lblTitle);
		    this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		    this.panel1.Location = new System.Drawing.Point(0, 0);
		    this.panel1.Name = "panel1";
		    this.panel1.Size = new System.Drawing.Size(500, 51);
		    this.panel1.TabIndex = 1;
		    // 
		    // lblTitle
		    // 
		    this.lblTitle.BackColor = System.Drawing.Color.Beige;
		    this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lblTitle.ForeColor = System.Drawing.Color.Green;
		    this.lblTitle.Location = new System.Drawing.Point(0, 0);
		    this.lblTitle.Name = "lblTitle";
		    this.lblTitle.Size = new System.Drawing.Size(500, 51);
		    this.lblTitle.TabIndex = 0;
		    this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		    // 
		    // tskBrowser
		    // 
		    this.tskBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.tskBrowser.Location = new System.Drawing.Point(0, 51);
		    this.tskBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		    this.tskBrowser.Name = "tskBrowser";
		    this.tskBrowser.Size = new System.Drawing.Size(500, 478);
		    this.tskBrowser.TabIndex = 2;
		    // 
		    // FormTSK
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(720, 529);
		    this.Controls.Add(this.tskBrowser);
		    this.Controls.Add(this.panel1);
		    this.Controls.Add(this.pnlTBVSelection);
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.Name = "FormTSK";
		    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		    this.Text = "Treasury of Scripture Knowledge";
		    this.Load += new System.EventHandler(this.FormTSK_Load);
		    this.pnlTBVSelection.ResumeLayout(false);
		    this.pnlTBVSelection.PerformLayout();
		    this.panel1.ResumeLayout(false);
		    this.ResumeLayout(false);
	    }

        private Panel pnlTBVSelection;
        private UserControls.TBVSelecter tbvSelecter1;
        private Panel panel1;
        private WebBrowser tskBrowser;
        private Label lblTitle;

        #endregion
    }
}
