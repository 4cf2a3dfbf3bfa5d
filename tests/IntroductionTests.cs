/*
 * Tests of the introductions window, opened through the main window's controller or directly. They
 * select a language or an author with the radio buttons and read the text of the browser page
 * after pumping messages. One test checks that the introduction lists only books that have one,
 * with two languages and two authors. Another checks that an introduction opened directly in
 * another language takes that language's dir, and a third that a selection without an introduction
 * leaves the title as it was.
 */
using System.Linq;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Patterns;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class IntroductionTests
    {
        [Fact]
        public void TheIntroductionsWindowListsBooksWithAnIntroductionAndShowsItInEachLanguageAndByEachAuthor()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                FormIntroduction intro = ReadTests.Open<FormIntroduction>(container, container.Controller.OpenIntroFrom);
                WebBrowser browser = ReadTests.Find<WebBrowser>(intro, "introBrowser");

                // The window opens at book 43, the only book listed below.
                Assert.Equal(43, intro.TBVSelecter.SelectedBookId);
                Assert.Equal(new[] { 43 }, ReadTests.Find<ListBox>(intro, "txtBooks").Items.Cast<LORVOTRO.ArabicBible.Core.IBook>().Select(book => book.Id));
                RadioButton[] languages = ReadTests.Find<GroupBox>(intro, "grpLanguages").Controls.OfType<RadioButton>().ToArray();
                // Two languages and two authors, one radio button each, are offered for book 43.
                Assert.Equal(2, languages.Length);
                Assert.Equal(2, ReadTests.Find<GroupBox>(intro, "grpAuthors").Controls.OfType<RadioButton>().Count());
                // The first author's introduction in the window's opening language.
                Assert.Contains("كتبه يوحنا بن زبدي", browser.Document.Body.InnerText);

                ReadTests.Find<GroupBox>(intro, "grpAuthors").Controls.OfType<RadioButton>().Last().Checked = true;
                // Lets the window handle the new author before the page is read.
                Application.DoEvents();
                Assert.Contains("الكلمة صار جسدًا", browser.Document.Body.InnerText);

                languages.Single(language => language.Text.Contains("English")).Checked = true;
                Application.DoEvents();
                Assert.Contains("one of the twelve disciples", browser.Document.Body.InnerText);

                // No book of the Old Testament has an introduction, so Genesis is never listed.
                ReadTests.Find<RadioButton>(intro, "rdoOldTestament").Checked = true;
                Application.DoEvents();
                // Genesis, book id 1, is not among the listed books after the switch to the Old
                // Testament.
                Assert.DoesNotContain(1, ReadTests.Find<ListBox>(intro, "txtBooks").Items.Cast<LORVOTRO.ArabicBible.Core.IBook>().Select(book => book.Id));
                // The data source itself reports no introduction for book 1 and returns null
                // authors rather than an empty list.
                Assert.False(ObjectFactory.GetIntroDataSource().BookHasIntro(1));
                Assert.Null(ObjectFactory.GetIntroDataSource().GetIntroAuthors(ObjectFactory.GetBibleDataSource().GetBook(1, 1), ObjectFactory.GetBibleDataSource().GetLanguage(1)));
            }
        }

        [Fact]
        public void AnIntroductionOpenedInAnotherLanguageTakesThatLanguagesDirection()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                // Opens the window directly with language 2 instead of going through the menu.
                FormIntroduction intro = ObjectFactory.GetIntroForm(new IntroViewArguments(2, 43, ObjectFactory.GetBibleDataSource().GetLanguage(2)));
                ApplicationHelper.OpenForm(intro, container);
                Application.DoEvents();

                // Language 2 is English in the test data.
                Assert.Equal("English", intro.SelectedLanguage.Name);
                // The page body's dir attribute follows the English language: ltr.
                Assert.Equal("ltr", ReadTests.Find<WebBrowser>(intro, "introBrowser").Document.Body.GetAttribute("dir"));
            }
        }

        [Fact]
        public void ASelectionWithNoIntroductionKeepsTheWindowAsItWas()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                FormIntroduction intro = ReadTests.Open<FormIntroduction>(container, container.Controller.OpenIntroFrom);
                // The title before the selection, compared after DisplayIntro.
                string title = ReadTests.Find<Label>(intro, "lblIntroTitle").Text;

                // English is picked while the window is busy, so the Arabic authors stay listed:
                // the first of them wrote no English introduction.
                intro.Status = ViewStatus.Busy;
                ReadTests.Find<GroupBox>(intro, "grpLanguages").Controls.OfType<RadioButton>().Single(language => language.Text.Contains("English")).Checked = true;
                intro.Status = ViewStatus.Ready;
                // Displays with English now picked but the Arabic authors still listed.
                intro.DisplayIntro();

                // The title is unchanged, so the window stayed as it was.
                Assert.Equal(title, ReadTests.Find<Label>(intro, "lblIntroTitle").Text);
            }
        }
    }
}
