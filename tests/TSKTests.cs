/*
 * Checks the cross-references window: that it opens with the read window's chapter, that it
 * follows clicks on its own chapter selector, and that its controller turns a verse-range string
 * into the verses that exist.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class TSKTests
    {
        /// <summary>
        /// Picks the chapter label whose Tag equals the number. Single fails if no label or several
        /// labels match.
        /// </summary>
        internal static void ClickChapter(Control form, int chapter)
        {
            ReadTests.Click(ReadTests.Find<Panel>(form, "pnlChapterNumbers").Controls.OfType<Label>().Single(label => (int)label.Tag == chapter));
        }

        [Fact]
        public void TheCrossReferencesWindowOpensAtTheReadWindowsChapterAndFollowsTheSelector()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                FormTSK tsk = ReadTests.Open<FormTSK>(container, container.Controller.OpenTSKForm);
                WebBrowser browser = ReadTests.Find<WebBrowser>(tsk, "tskBrowser");

                Assert.Equal(43, tsk.TBVSelecter.SelectedBookId);
                Assert.Contains("الْكَلِمَةُ", browser.Document.Body.InnerText);
                Assert.Contains("كُلُّ شَيْءٍ بِهِ كَانَ", browser.Document.Body.InnerText);
                // A click on a reference runs on to the page's scripts.
                browser.Document.GetElementsByTagName("A").Cast<HtmlElement>().First(link => link.Id == "tsk").RaiseEvent("onclick");

                // Clicking chapter 2 must replace the chapter 1 text in the browser.
                ClickChapter(tsk, 2);
                Assert.Contains("الْيَوْمِ الثَّالِثِ", browser.Document.Body.InnerText);
                Assert.DoesNotContain("كُلُّ شَيْءٍ بِهِ كَانَ", browser.Document.Body.InnerText);
            }
        }

        [Fact]
        public void AReferencesVerseRangeGivesEachVerseThatExists()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                // The controller sits in a private field, which is read by reflection.
                ITSKController controller = (ITSKController)typeof(FormTSK).GetField("_controller", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(ReadTests.Open<FormTSK>(container, container.Controller.OpenTSKForm));

                // Commas separate items and a dash gives an inclusive range, so 1,3-4 gives 1, 3
                // and 4. For 4-9, only 4 and 5 come back, and a reversed range such as 5-1 gives
                // nothing.
                Assert.Equal(new[] { 1, 3, 4 }, controller.GetVerses(3, 1, 1, "1,3-4").Select(verse => verse.Number));
                Assert.Equal(new[] { 4, 5 }, controller.GetVerses(3, 43, 1, "4-9").Select(verse => verse.Number));
                Assert.Empty(controller.GetVerses(3, 1, 1, "5-1"));
            }
        }
    }
}
