using System.Linq;
using System.Windows.Forms;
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
            Application.DoEvents();
            return container;
        }

        internal static WebBrowser Browser(Form form, string name)
        {
            return form.Controls.Find(name, true).OfType<WebBrowser>().Single();
        }

        [Fact]
        public void TheFirstReadWindowShowsItsChapterInItsPage()
        {
            using (FormContainer container = StartProgram())
            {
                FormRead read = container.MdiChildren.OfType<FormRead>().Single();
                HtmlDocument page = Browser(read, "readBrowser").Document;

                Assert.NotNull(page);
                // Versions 1 and 3 side by side, at the first chapter of the New Testament's first book.
                Assert.Contains("وَالْكَلِمَةُ كَانَ عِنْدَ اللهِ", page.Body.InnerText);
                Assert.Contains("In the beginning was the Word", page.Body.InnerText);
            }
        }
    }
}
