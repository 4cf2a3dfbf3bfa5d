/*
 * Checks the promises window: the promises listed for version 1, the verses shown in the browser
 * for the checked promise only, and the switch to the KJV version, which renames the promises in
 * English and shows the English verse text.
 */
using System.Linq;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class PromisesTests
    {
        [Fact]
        public void ThePromisesWindowShowsTheCheckedPromisesVersesInTheChosenVersion()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                FormPromises promises = ReadTests.Open<FormPromises>(container, container.Controller.OpenPromisesForm);
                WebBrowser browser = ReadTests.Find<WebBrowser>(promises, "promisesBrowser");
                CheckedListBox list = ReadTests.Find<CheckedListBox>(promises, "lstPromises");

                // Version 1's promises, the first one checked; its verses come through the
                // promise's parent id.
                Assert.Equal(new[] { "النور", "الحياة" }, list.Items.Cast<object>().Select(promise => promise.ToString()));
                // Only index 0 is checked when the window opens.
                Assert.Equal(new[] { 0 }, list.CheckedIndices.Cast<int>());
                string page = browser.Document.Body.InnerText;
                Assert.Contains("وَالنُّورُ يُضِيءُ فِي الظُّلْمَةِ", page);
                Assert.Contains("لِيَكُنْ نُورٌ", page);
                // Verse text of the unchecked second promise, and English text in general, stays
                // off the page.
                Assert.DoesNotContain("In him was life", page);

                RadioButton[] versions = ReadTests.Find<GroupBox>(promises, "grpVersions").Controls.OfType<RadioButton>().ToArray();
                // One radio button for each of the two versions.
                Assert.Equal(2, versions.Length);
                versions.Single(version => version.Text.Contains("KJV")).Checked = true;
                // Lets the window reload its list and page after the version change.
                Application.DoEvents();
                Assert.Equal(new[] { "Light", "Life" }, list.Items.Cast<object>().Select(promise => promise.ToString()));
                Assert.Contains("And the light shineth in darkness", browser.Document.Body.InnerText);
            }
        }
    }
}
