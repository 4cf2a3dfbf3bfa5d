/*
 * Holds the helpers every test class uses and tests of the read window. StartProgram builds the
 * main window with its controller and pumps messages so the windows opened at start exist, and the
 * caller disposes it. Open, OpenRead, Click and CloseTheNextDialog then drive the program through
 * its controller, its forms and timer-closed dialogs, each pumping messages so that later reads
 * see the result. Find searches a form's controls by name, and Page returns a read window's page
 * markup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class ReadTests
    {
        internal static FormContainer StartProgram()
        {
            FormContainer container = new FormContainer();
            container.Controller = ObjectFactory.GetContainerController(container);
            container.Controller.InitializeView();
            // Lets the start-up windows, among them the first read window, finish opening before
            // tests look at the main window's MDI children.
            Application.DoEvents();
            return container;
        }

        /// <summary>
        /// Opens a window through the main window's controller, as its menu does.
        /// </summary>
        internal static T Open<T>(FormContainer container, System.Action open) where T : Form
        {
            open();
            Application.DoEvents();
            // Single throws unless exactly one child window of type T is open, so this cannot be
            // used for a second window of the same type.
            return container.MdiChildren.OfType<T>().Single();
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls by name; Single fails if none of type T, or more than
            // one, has the name.
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>
        /// Opens a read window at a chapter, in versions 1 and 3, as a search hit opens it.
        /// </summary>
        internal static FormRead OpenRead(FormContainer container, int bookId, int chapter, int verse = 0)
        {
            // The second argument is 1 for book ids below 40 and 2 from 40 on. For example,
            // Genesis, id 1, gives 1 and book 43 gives 2.
            FormRead read = ObjectFactory.GetReadForm(new ReadViewArguments(new List<int> { 1, 3 }, bookId < 40 ? 1 : 2, bookId, chapter, verse));
            ApplicationHelper.OpenForm(read, container);
            Application.DoEvents();
            return read;
        }

        /// <summary>
        /// Clicks a control as the user does.
        /// </summary>
        internal static void Click(Control control)
        {
            // OnClick is protected, so it is reached by reflection; it raises the Click event
            // without mouse input, and the DoEvents after it lets the click's work finish.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { System.EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the dialog that the next step opens, as the user closes it.
        /// </summary>
        internal static void CloseTheNextDialog()
        {
            // Fires 300 ms after the step that opens the dialog has started, from inside that
            // dialog's message loop.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                // Stopped first so that the handler closes one form only.
                timer.Stop();
                // Closes the most recently opened form, which is taken to be the dialog.
                Application.OpenForms.Cast<Form>().Last().Close();
            };
            timer.Start();
        }

        internal static string Page(FormRead read)
        {
            // InnerHtml rather than InnerText, so tests can check ids and classes as well as text.
            return Find<WebBrowser>(read, "readBrowser").Document.Body.InnerHtml;
        }

        [Fact]
        public void TheFirstReadWindowShowsItsChapterInItsPage()
        {
            using (FormContainer container = StartProgram())
            {
                // The read window that start-up opens.
                FormRead read = container.MdiChildren.OfType<FormRead>().Single();
                string text = Find<WebBrowser>(read, "readBrowser").Document.Body.InnerText;

                // Versions 1 and 3 side by side, at the first chapter of the New Testament's first book.
                Assert.Contains("وَالْكَلِمَةُ كَانَ عِنْدَ اللهِ", text);
                Assert.Contains("In the beginning was the Word", text);
            }
        }

        [Fact]
        public void AReadWindowOpenedAtAVerseHighlightsItAndNavigatesWithinTheBook()
        {
            using (FormContainer container = StartProgram())
            {
                FormRead read = OpenRead(container, 1, 1, 3);

                Assert.Contains("Let there be light", Page(read));
                // Verse 3 is highlighted with the English class.
                Assert.Contains("highlightEn", Page(read));
                // Right to left: the right arrow goes back, the left one forward; the first
                // chapter of a book has no previous chapter.
                Assert.False(Find<PictureBox>(read, "imgRightNav").Enabled);
                Assert.True(Find<PictureBox>(read, "imgLeftNav").Enabled);

                // Moves to chapter 2, whose text is checked below.
                Click(Find<PictureBox>(read, "imgLeftNav"));
                Assert.Contains("the seventh day", Page(read));
                Assert.True(Find<PictureBox>(read, "imgRightNav").Enabled);
                // Chapter 2 has no next chapter, so the left arrow is disabled while the right one
                // is enabled.
                Assert.False(Find<PictureBox>(read, "imgLeftNav").Enabled);
            }
        }

        [Fact]
        public void CommentaryLinksStandOnTheFirstVerseOfEachCommentWithItsRange()
        {
            using (FormContainer container = StartProgram())
            {
                FormRead read = OpenRead(container, 43, 1);
                string page = Page(read);

                // Captures the single digit after "trCmnt." in each row id. Distinct keeps the
                // order of first appearance, so id='trCmnt.4.…' contributes "4" once, and the
                // result shows comment rows start at verses 1, 4 and 5.
                Assert.Equal(new[] { "1", "4", "5" }, System.Text.RegularExpressions.Regex.Matches(page, "id='trCmnt\\.(\\d)\\.").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Distinct());
                Assert.Contains("cmntVerseRange", page);
                // Two commentary authors are listed for John 1.
                Assert.Equal(2, Find<CheckedListBox>(read, "lstCommentaryAuthors").Items.Count);
                // Hiding an author runs its handler on to the page script without a throw.
                Find<CheckedListBox>(read, "lstCommentaryAuthors").SetItemChecked(0, false);
            }
        }

        [Fact]
        public void TheSummaryButtonShowsOnlyWhereACommentaryHasASummary()
        {
            using (FormContainer container = StartProgram())
            {
                FormRead withSummary = OpenRead(container, 43, 1);
                Assert.True(Find<Button>(withSummary, "btnChapterSummary").Visible);
                // The summary button is visible and its browser holds the chapter summary.
                Assert.Contains("يبدأ الإصحاح بالكلمة", Find<WebBrowser>(withSummary, "chapterSummaryBrowser").Document.Body.InnerText);

                FormRead withoutSummary = OpenRead(container, 1, 1);
                // Genesis 1 has no summary, so its button is hidden.
                Assert.False(Find<Button>(withoutSummary, "btnChapterSummary").Visible);
            }
        }

        [Fact]
        public void VersesWithADictionaryEntryGetTheIconAndTheHiddenExplanation()
        {
            using (FormContainer container = StartProgram())
            {
                string page = Page(OpenRead(container, 1, 1));

                // Only verse 1.2 carries the dictionary marker and its hidden explanation; verse
                // 1.1 has neither.
                Assert.Contains("vv='1.2'", page);
                Assert.Contains("id='dictionary_1.2'", page);
                Assert.Contains("المياه العميقة", page);
                Assert.DoesNotContain("vv='1.1'", page);
            }
        }

        [Fact]
        public void TheAudioButtonShowsOnlyForAChapterWithAnAudioFile()
        {
            using (FormContainer container = StartProgram())
            {
                FormRead read = OpenRead(container, 43, 1);
                // The audio button is visible for book 43, chapter 1.
                Assert.True(Find<Button>(read, "btnAudio").Visible);

                Click(Find<PictureBox>(read, "imgLeftNav"));
                // After moving to chapter 2, the button or its panel is hidden.
                Assert.False(Find<Button>(read, "btnAudio").Visible && Find<Panel>(read, "pnlChapterFeaturs").Visible);
            }
        }
    }
}
