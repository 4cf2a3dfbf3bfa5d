/*
 * Tests of Bible search, both through the data layer and through the main window's search bar.
 * Search calls the searcher directly and turns each hit into "book chapter:verse", so the matching
 * rules for each search type and for references can be asserted as plain arrays. Type fills the
 * search bar by list index and pumps messages, which also lets the suggestion window appear. The
 * window tests then check paging of result links, highlighting of hits, opening a verse from a
 * hit, and picking a suggestion.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Static fields, so every test in the class shares one data source and one searcher.
        /// </summary>
        private static readonly IBibleDataSource _bible = ObjectFactory.GetBibleDataSource();
        private static readonly IBibleSearcher _searcher = ObjectFactory.GetBibleSearcher();

        private static string[] Search(int versionId, int searchTypeId, string text)
        {
            // Every search here passes book type 1. Hits come back as "1 1:3" for Genesis 1:3.
            return _searcher.Search(_bible.GetVersion(versionId), _bible.GetBookType(1), text, _bible.GetSearchType(searchTypeId))
                .Select(verse => verse.Chapter.Book.Id + " " + verse.Chapter.Number + ":" + verse.Number).ToArray();
        }

        internal static void Type(FormContainer container, int versionIndex, int searchTypeIndex, string text)
        {
            // Selects by list index, not by id: index 1 is the version the tests count with
            // version id 3, and search index 0 is search type 1.
            ReadTests.Find<ComboBox>(container, "cmbVersions").SelectedIndex = versionIndex;
            ReadTests.Find<ComboBox>(container, "cmbSearchTypes").SelectedIndex = searchTypeIndex;
            ReadTests.Find<TextBox>(container, "txtTextToFind").Text = text;
            // Lets the handlers for the new text run, among them the one that opens the suggestion
            // window.
            Application.DoEvents();
        }

        private static void ClickLink(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is reached by reflection. The argument carries the
            // label's first link, as a click on it would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Application.DoEvents();
        }

        [Fact]
        public void ASearchListsItsHitsThirtyToAPageAndAHitOpensItsVerse()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                Type(container, 1, 0, "the");
                ReadTests.Click(ReadTests.Find<Button>(container, "btnSearch"));
                FormSearchResult result = container.MdiChildren.OfType<FormSearchResult>().Single();
                WebBrowser browser = ReadTests.Find<WebBrowser>(result, "searchResultBrowser");
                // The same search, run through the searcher, gives the total the window should
                // show.
                int hits = Search(3, 1, "the").Length;

                // Between 31 and 60 hits, so the results fill exactly two pages.
                Assert.InRange(hits, 31, 60);
                // The first page shows its last hit's number: 30 of the total.
                Assert.Equal("30 of " + hits, ReadTests.Find<Label>(result, "lblSearchCounter").Text);
                Assert.Equal(30, browser.Document.GetElementsByTagName("A").Count);
                Assert.False(ReadTests.Find<LinkLabel>(result, "lnkNavLeft").Enabled);

                ClickLink(ReadTests.Find<LinkLabel>(result, "lnkNavRight"));
                // On the last page the counter reaches the total. With 45 hits, for example, it
                // shows "45 of 45" and 15 links.
                Assert.Equal(hits + " of " + hits, ReadTests.Find<Label>(result, "lblSearchCounter").Text);
                Assert.Equal(hits - 30, browser.Document.GetElementsByTagName("A").Count);
                Assert.False(ReadTests.Find<LinkLabel>(result, "lnkNavRight").Enabled);

                // The last hit opens a read window at John 2:3 with the verse highlighted in the
                // English class.
                browser.Document.GetElementsByTagName("A").Cast<HtmlElement>().Last().RaiseEvent("onclick");
                Application.DoEvents();
                FormRead read = container.MdiChildren.OfType<FormRead>().Last();
                Assert.Equal(43, read.TBVSelecter.SelectedBookId);
                Assert.Equal(2, read.TBVSelecter.SelectedChapter);
                Assert.Contains("class='highlightEn'><span id='v.2.3'", ReadTests.Page(read));
            }
        }

        [Fact]
        public void BlankTextOpensNoResults()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                Type(container, 1, 0, "   ");
                ReadTests.Click(ReadTests.Find<Button>(container, "btnSearch"));

                // Text of spaces only opens no result window.
                Assert.Empty(container.MdiChildren.OfType<FormSearchResult>());
            }
        }

        [Fact]
        public void EachSearchTypeMatchesItsOwnWay()
        {
            // Exact: the phrase as whole words.
            Assert.Equal(new[] { "1 1:3" }, Search(3, 1, "let there be light"));
            // All words, in any order.
            Assert.Equal(new[] { "1 1:4", "1 1:5", "1 1:18", "43 1:5" }, Search(3, 2, "darkness light"));
            // Any word.
            Assert.Equal(new[] { "1 1:21", "43 2:1", "43 2:2" }, Search(3, 3, "whales marriage"));
            // Partial: inside words too.
            Assert.Equal(new[] { "1 1:20", "1 1:21" }, Search(3, 4, "bundant"));
            // An exact search does not match inside a word.
            Assert.Empty(Search(3, 1, "bundant"));
            // The Arabic search text is read without diacritics.
            Assert.Equal(new[] { "43 1:1" }, Search(2, 1, "وَالْكَلِمَةُ كَانَ عِنْدَ اللهِ"));
            // So is a word written with hamza on alef.
            Assert.Equal(new[] { "1 1:1", "1 2:1" }, Search(2, 1, "والأرض"));
        }

        [Fact]
        public void AReferenceListsExactlyItsVerses()
        {
            // An abbreviated name, a full name with a verse range, a whole chapter and an Arabic
            // abbreviation each give exactly the verses referenced.
            Assert.Equal(new[] { "1 1:3" }, Search(3, 1, "Gen 1:3"));
            Assert.Equal(new[] { "1 1:3", "1 1:4", "1 1:5" }, Search(3, 1, "Genesis 1:3-5"));
            Assert.Equal(new[] { "43 2:1", "43 2:2", "43 2:3" }, Search(3, 1, "John 2"));
            Assert.Equal(new[] { "43 1:2" }, Search(2, 1, "يو 1:2"));
        }

        [Fact]
        public void TextWithANumberThatIsNoReferenceIsSearchedAsText()
        {
            // The "3" does not make the text a reference: an any-word search finds only the verse
            // with whales.
            Assert.Equal(new[] { "1 1:21" }, Search(3, 3, "whales 3"));
        }

        /// <summary>
        /// Searches the English version as the search bar does and returns the new result page's text.
        /// </summary>
        private static string SearchResultText(FormContainer container, int searchTypeIndex, string text)
        {
            Type(container, 1, searchTypeIndex, text);
            ReadTests.Click(ReadTests.Find<Button>(container, "btnSearch"));
            // Last, because each search opens a new result window.
            FormSearchResult result = container.MdiChildren.OfType<FormSearchResult>().Last();
            return ReadTests.Find<WebBrowser>(result, "searchResultBrowser").Document.Body.InnerText;
        }

        [Fact]
        public void AHitHighlightsTheSearchTextAsItIsWritten()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                // Partial search for one word: "." is no wildcard, so "God," stays as it is.
                Assert.Contains("the Word was with God, and", SearchResultText(container, 3, "God."));
                // Any word, each word on its own.
                Assert.Contains("God saw the light, that it was good", SearchResultText(container, 2, "darkness light."));
            }
        }

        [Fact]
        public void TypingShowsSuggestionsAndPickingOneSearchesIt()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                Type(container, 1, 0, "firmam");
                // The suggestion window is a top-level form, so it is looked for among open forms,
                // not among MDI children.
                FormSearchSuggest suggest = Application.OpenForms.OfType<FormSearchSuggest>().Single();

                Assert.True(suggest.Visible);
                Assert.Contains("firmament", suggest.ItemsList.Items.Cast<string>().First());
                // The count label matches the number of suggestions listed.
                Assert.Equal(suggest.ItemsList.Items.Count + " items found", ReadTests.Find<Label>(suggest, "lblCount").Text);

                suggest.ItemsList.SelectedIndex = 0;
                ReadTests.Click(suggest.ItemsList);
                // Picking a suggestion hides the window and opens a single result window.
                Assert.False(suggest.Visible);
                Assert.Single(container.MdiChildren.OfType<FormSearchResult>());
            }
        }
    }
}
