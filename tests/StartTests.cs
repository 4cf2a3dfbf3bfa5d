using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArabicBible.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheDataFillsTheSearchBarAndOpensAReadWindow()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                Assert.Single(container.MdiChildren.OfType<FormRead>());
                ComboBox versions = container.Controls.Find("cmbVersions", true).OfType<ComboBox>().Single();
                Assert.Equal(new[] { 2, 3 }, versions.Items.Cast<LORVOTRO.ArabicBible.Core.IBibleVersion>().Select(v => v.Id));
                Assert.Equal(4, container.Controls.Find("cmbSearchTypes", true).OfType<ComboBox>().Single().Items.Count);
            }
        }

        [Fact]
        public void TheBibleIsReadThroughTheEncryptedReader()
        {
            var bible = ObjectFactory.GetBibleDataSource();

            Assert.Equal(new[] { 1, 2, 3 }, bible.BibleVersionCollection.Select(v => v.Id));
            Assert.StartsWith("فِي الْبَدْءِ كَانَ الْكَلِمَةُ", bible.GetVerse(1, 43, 1, 1).Narration);
            Assert.StartsWith("In the beginning God created", bible.GetVerse(3, 1, 1, 1).Narration);
            // A book's testament follows its number: John is in the New Testament only.
            Assert.Equal(new[] { 43 }, bible.GetBooks(1, 2).Select(b => b.Id));
        }

        [Fact]
        public void TheDefaultPathIsTheProgramsFolder()
        {
            string path = AppHelper.GetDefaultPath();

            Assert.True(Path.IsPathRooted(path));
            Assert.True(File.Exists(Path.Combine(path, "Data/Config/AppData.config")));
        }

        [Fact]
        public void ConfigurationKeysIgnoreCaseAndMissingOnesAreEmpty()
        {
            var config = ObjectFactory.GetConfigurationAdapter();

            Assert.Equal("readAr", config.GetConfigEntry("Read", "ReadTextCSSClass", "ARABIC"));
            Assert.Equal(string.Empty, config.GetConfigEntry("Read", "ReadTextCSSClass", "French"));
        }
    }
}
