/*
 * One test walks through the dictionary window. It checks the word list for a letter button, the
 * description shown in the browser, and that the stylesheet file is freed after a transform. It
 * also checks a word search, that a bracket is searched literally, and that a reference link opens
 * a read window highlighting the verse. The steps share the same window and browser, so each one
 * starts from the state the step before it left.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class KamousTests
    {
        [Fact]
        public void TheKamousListsALettersWordsShowsADescriptionFindsAWordAndOpensAReference()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                // Opens at the first letter, with its first word's description shown.
                FormKamous kamous = ReadTests.Open<FormKamous>(container, container.Controller.OpenKamousForm);
                WebBrowser browser = ReadTests.Find<WebBrowser>(kamous, "kamousBrowser");

                // The first letter's words, sorted, and the first word's description.
                Assert.Equal(new[] { "أرض", "الله" }, ReadTests.Find<ListBox>(kamous, "lstWords").Items.Cast<object>().Select(word => word.ToString()));
                Assert.Contains("الأرض التي خلقها الله", browser.Document.Body.InnerText);
                // The stylesheet is closed once a description is transformed.
                string xslt = Path.Combine(AppHelper.GetDefaultPath(), "Data/Xslt/Kamous.xslt");
                // Transforms a minimal description with the window's stylesheet.
                AppHelper.GetTransformedXML("<Description/>", xslt);
                // Opening the stylesheet with FileShare.None throws an IOException if the
                // transform above still holds the file open, which would fail the test.
                using (new FileStream(xslt, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

                // The button for the second letter replaces the word list with that letter's
                // words, sorted.
                ReadTests.Click(ReadTests.Find<Button>(kamous, "btn_2"));
                Assert.Equal(new[] { "بدء", "بركة" }, ReadTests.Find<ListBox>(kamous, "lstWords").Items.Cast<object>().Select(word => word.ToString()));

                ReadTests.Find<TextBox>(kamous, "txtTextToFind").Text = "الخالق";
                ReadTests.Click(ReadTests.Find<Button>(kamous, "btnSearch"));
                // The search finds the one word whose entry contains the search text.
                Assert.Equal(new[] { "الله" }, ReadTests.Find<ListBox>(kamous, "lstSearchResult").Items.Cast<object>().Select(word => word.ToString()));

                // A bracket is searched as the text it is: nothing is found, as the message says.
                ReadTests.CloseTheNextDialog();
                ReadTests.Find<TextBox>(kamous, "txtTextToFind").Text = "(";
                ReadTests.Click(ReadTests.Find<Button>(kamous, "btnSearch"));
                Assert.Empty(ReadTests.Find<ListBox>(kamous, "lstSearchResult").Items);
                // Clears the search box so the next step starts from an empty search.
                ReadTests.Find<TextBox>(kamous, "txtTextToFind").Text = "";

                // The first word of the second letter refers to John 1:1-2, then to John 1:1 alone:
                // two links, neither inside the other.
                ReadTests.Click(ReadTests.Find<Button>(kamous, "btn_2"));
                // Two links with id kamous, one for each reference.
                Assert.Equal(2, browser.Document.GetElementsByTagName("A").Cast<HtmlElement>().Count(link => link.Id == "kamous"));
                HtmlElement reference = browser.Document.GetElementsByTagName("A").Cast<HtmlElement>().First(link => link.Id == "kamous");
                // Raises the first link's click, which opens a new read window.
                reference.RaiseEvent("onclick");
                Application.DoEvents();
                FormRead read = container.MdiChildren.OfType<FormRead>().Last();
                Assert.Equal(43, read.TBVSelecter.SelectedBookId);
                // The highlight wraps verse 1.1 in the Arabic class.
                Assert.Contains("class='highlightAr'><span id='v.1.1'", ReadTests.Page(read));
            }
        }
    }
}
