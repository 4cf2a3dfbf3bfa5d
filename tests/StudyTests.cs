/*
 * Exercises study notes: the per-chapter file that StudyController makes from a template, a save
 * in one window reloading the others on the same chapter, and the TextEditorControl's saving, font
 * and printing behaviour. Tests that touch John 1's notes run through WithoutJohn1Notes, which
 * empties the real file for the test and puts it back afterwards. Private editor handlers are
 * reached through reflection and called directly with null senders.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.XPath;
using CYRITRA.Common;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Windows;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class StudyTests
    {
        /// <summary>
        /// GetStudyFile builds this name from the book name and the chapter padded to two digits,
        /// so chapter 1 gives 01, under Data/Study.
        /// </summary>
        private static readonly string _john1Notes = Path.Combine(AppHelper.GetDefaultPath(), "Data/Study/John - يوحنا01.rtf");

        /// <summary>
        /// Runs a test on John 1's notes file from scratch and puts back the notes that were there.
        /// </summary>
        private static void WithoutJohn1Notes(System.Action test)
        {
            // A null value marks that no notes file existed, so nothing is written back
            // afterwards.
            byte[] kept = File.Exists(_john1Notes) ? File.ReadAllBytes(_john1Notes) : null;
            // File.Delete does nothing when the file is absent, so the test always starts without
            // the file.
            File.Delete(_john1Notes);
            try
            {
                test();
            }
            finally
            {
                File.Delete(_john1Notes);
                if (kept != null)
                    File.WriteAllBytes(_john1Notes, kept);
            }
        }

        private static RichTextBox Notes(Form form)
        {
            return ReadTests.Find<TextEditorControl>(form, "textEditorControl1").RichTextBox;
        }

        [Fact]
        public void ANoteSavedInOneViewReloadsInTheOthersOnTheSameChapter()
        {
            WithoutJohn1Notes(() =>
            {
                using (FormContainer container = ReadTests.StartProgram())
                {
                    FormRead first = container.MdiChildren.OfType<FormRead>().Single();
                    // A second read window opens. The first one is then activated so that it is
                    // the active read window when the study window opens.
                    container.Controller.OpenReadForm();
                    first.Activate();
                    container.Controller.OpenStudyForm();
                    // Lets pending window messages run so the new MDI children are set up before
                    // they are looked up.
                    Application.DoEvents();
                    FormRead second = container.MdiChildren.OfType<FormRead>().Single(form => form != first);
                    FormStudy study = container.MdiChildren.OfType<FormStudy>().Single();

                    Notes(first).Text = "A note on the Word";
                    // Saving in the first window writes the file and must make both the second
                    // read window and the study window reload it. Trim allows for line breaks
                    // around the loaded text.
                    first.SaveStudyNotes();

                    Assert.Contains("A note on the Word", File.ReadAllText(_john1Notes));
                    Assert.Equal("A note on the Word", Notes(second).Text.Trim());
                    Assert.Equal("A note on the Word", Notes(study).Text.Trim());
                }
            });
        }

        [Fact]
        public void AChaptersNotesFileIsMadeFromTheTemplateAndNoFolderGivesNoFile()
        {
            WithoutJohn1Notes(() =>
            {
                StudyController controller = new StudyController(ObjectFactory.GetConfigurationAdapter());
                // Asking for a chapter whose file does not exist creates that file as a copy of
                // Template.rtf and returns its path.
                Assert.Equal(_john1Notes, controller.GetStudyFile("John - يوحنا", 1));
                Assert.Equal(File.ReadAllText(Path.Combine(AppHelper.GetDefaultPath(), "Data/Study/Template.rtf")), File.ReadAllText(_john1Notes));

                // An in-memory configuration whose StudyFolder names a folder that does not exist.
                // With it, GetStudyFile gives an empty string instead of a path.
                ConfigurationAdapter noFolder = new ConfigurationAdapter(new XPathDocument(new StringReader(
                    "<configuration><Global><Paths><setting key='StudyFolder' value='Data/NoSuchFolder' /></Paths></Global></configuration>")).CreateNavigator());
                Assert.Equal(string.Empty, new StudyController(noFolder).GetStudyFile("John - يوحنا", 1));
            });
        }

        [Fact]
        public void WithoutANotesFileThePermissionTextIsShownReadOnly()
        {
            using (FormRead read = new FormRead())
            {
                // An empty path means there is no notes file, so the editor shows the permission
                // message and is disabled.
                read.ShowStudyNotes("");

                Assert.Contains("cannot be opened", Notes(read).Text);
                Assert.False(ReadTests.Find<TextEditorControl>(read, "textEditorControl1").Enabled);
            }
        }

        [Fact]
        public void APlainTextFileIsSavedBackAsPlainTextAndACancelledSaveRaisesNoEvent()
        {
            string notes = Path.Combine(Path.GetTempPath(), "notes.txt");
            File.WriteAllText(notes, "In the beginning");
            try
            {
                using (TextEditorControl editor = new TextEditorControl())
                {
                    int saves = 0;
                    editor.FileSaved += (sender, e) => saves++;
                    editor.LoadFile(notes);
                    editor.RichTextBox.Text = "In the beginning was the Word";
                    // With SaveToLoadedFile at its initial value, Save writes straight to the
                    // loaded file and raises FileSaved once.
                    editor.Save();

                    Assert.Equal("In the beginning was the Word", File.ReadAllText(notes).Trim());
                    Assert.Equal(1, saves);

                    // Not saving to the loaded file, the save dialog opens; it is cancelled.
                    editor.SaveToLoadedFile = false;
                    ReadTests.CloseTheNextDialog();
                    editor.Save();
                    Assert.Equal(1, saves);
                }
            }
            finally
            {
                File.Delete(notes);
            }
        }

        [Fact]
        public void AnotherFontKeepsTheSelectionsStyle()
        {
            using (TextEditorControl editor = new TextEditorControl())
            {
                editor.RichTextBox.Text = "The Word";
                editor.RichTextBox.SelectAll();
                editor.RichTextBox.SelectionFont = new Font(editor.RichTextBox.Font, FontStyle.Bold | FontStyle.Italic);
                // The fonts menu handler is private, so it is invoked directly with a menu item
                // whose text names the new font.
                typeof(TextEditorControl).GetMethod("tslstFonts_DropDownItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Tahoma")) });

                Assert.True(editor.RichTextBox.SelectionFont.Bold);
                Assert.True(editor.RichTextBox.SelectionFont.Italic);
            }
        }

        [Fact]
        public void PrintingPagesTheWholeTextPageByPage()
        {
            using (TextEditorControl editor = new TextEditorControl())
            using (Bitmap page = new Bitmap(200, 200))
            using (Graphics graphics = Graphics.FromImage(page))
            {
                // Sixty copies of a 30-character sentence make about 1860 characters, more than
                // one 180 by 180 page holds.
                editor.RichTextBox.Text = string.Join(" ", Enumerable.Repeat("In the beginning was the Word.", 60));
                MethodInfo printPage = typeof(TextEditorControl).GetMethod("printDocument1_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                // BeginPrint runs once before the first page, as it would in a print job.
                typeof(TextEditorControl).GetMethod("printDocument1_BeginPrint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });

                int pages = 0;
                PrintPageEventArgs args;
                do
                {
                    // Each page gets fresh arguments. Margins of 10 inside a 200 by 200 page leave
                    // a 180 by 180 area, and HasMorePages starts false, so only the handler can
                    // set it.
                    args = new PrintPageEventArgs(graphics, new Rectangle(10, 10, 180, 180), new Rectangle(0, 0, 200, 200), null);
                    printPage.Invoke(editor, new object[] { null, args });
                    pages++;
                } while (args.HasMorePages && pages < 100);

                Assert.False(args.HasMorePages);
                // At least two pages shows the text was split, and fewer than 100 shows it ended
                // before the cap.
                Assert.InRange(pages, 2, 99);
            }
        }
    }
}
