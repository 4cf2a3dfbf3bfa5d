/*
 * Checks the program's first screen, then the shared services one at a time: the Bible data
 * source, the file encrypter, XML serialization, resource loading, the default path and
 * configuration lookups. Most tests read the real data under the program folder. The encryption
 * test uses temporary files and deletes them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRITRA.Common;
using CYRITRA.Common.Encryption;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArabicBible.Tests
{
    /// <summary>
    /// The assembly attribute above runs tests one at a time, since some of them change
    /// process-wide state such as an environment variable.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheDataFillsTheSearchBarAndOpensAReadWindow()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                Assert.Single(container.MdiChildren.OfType<FormRead>());
                ComboBox versions = container.Controls.Find("cmbVersions", true).OfType<ComboBox>().Single();
                // The version box lists versions 2 and 3 in that order, while the data source
                // holds 1, 2 and 3, so version 1 is left out of the search bar.
                Assert.Equal(new[] { 2, 3 }, versions.Items.Cast<LORVOTRO.ArabicBible.Core.IBibleVersion>().Select(v => v.Id));
                Assert.Equal(4, container.Controls.Find("cmbSearchTypes", true).OfType<ComboBox>().Single().Items.Count);
            }
        }

        [Fact]
        public void TheBibleIsReadThroughTheEncryptedReader()
        {
            var bible = ObjectFactory.GetBibleDataSource();

            Assert.Equal(new[] { 1, 2, 3 }, bible.BibleVersionCollection.Select(v => v.Id));
            // GetVerse takes version, book, chapter and verse: version 1, book 43, chapter 1,
            // verse 1 must come back as Arabic text, and version 3, book 1 as English.
            Assert.StartsWith("فِي الْبَدْءِ كَانَ الْكَلِمَةُ", bible.GetVerse(1, 43, 1, 1).Narration);
            Assert.StartsWith("In the beginning God created", bible.GetVerse(3, 1, 1, 1).Narration);
            // A book's testament follows its number: John is in the New Testament only.
            Assert.Equal(new[] { 43 }, bible.GetBooks(1, 2).Select(b => b.Id));
        }

        [Fact]
        public void AGeneratedKeyIsItsOwnASCIIBytesAndAFileDecryptsToItsOwnBytes()
        {
            FileEncrypter encrypter = new FileEncrypter();
            string key = encrypter.GenerateKey();
            // An ASCII round trip turns any character above 127 into a question mark, so equality
            // means every key character is ASCII.
            Assert.Equal(key, Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(key)));

            string plain = Path.GetTempFileName(), encrypted = Path.GetTempFileName(), decrypted = Path.GetTempFileName();
            try
            {
                // All 256 byte values are used, so any value the cipher mishandles shows up in the
                // comparison.
                byte[] bytes = Enumerable.Range(0, 256).Select(b => (byte)b).ToArray();
                File.WriteAllBytes(plain, bytes);
                encrypter.EncryptFile(plain, encrypted, key);
                encrypter.DecryptFile(encrypted, decrypted, key);

                Assert.Equal(bytes, File.ReadAllBytes(decrypted));
            }
            finally
            {
                File.Delete(plain);
                File.Delete(encrypted);
                File.Delete(decrypted);
            }
        }

        [Fact]
        public void AnObjectSerializedToXmlReadsBack()
        {
            string xml = XmlSerializationHelper.SerializeObject(new[] { 1, 43 });

            Assert.Equal(new[] { 1, 43 }, XmlSerializationHelper.DeserializeObject<int[]>(xml));
        }

        [Fact]
        public void AMissingResourceIsReportedEvenWhereTheEventLogCannotBeWritten()
        {
            // Mono writes the event log to files under this folder, which cannot be written.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/proc/no-event-log");
            try
            {
                // None.xml is not a resource of the test assembly, so the loader must raise
                // CustomException even though logging the failure cannot reach the event log.
                Assert.Throws<CustomException>(() => ResourceLoader.GetCallingAssemblyResourceStream("ArabicBible.Tests", "None.xml"));
            }
            finally
            {
                // Setting null removes the variable, so later tests see the usual event log.
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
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

            // The arguments are section, key and language: ARABIC matches despite its case, and
            // French has no entry, so it gives an empty string rather than null.
            Assert.Equal("readAr", config.GetConfigEntry("Read", "ReadTextCSSClass", "ARABIC"));
            Assert.Equal(string.Empty, config.GetConfigEntry("Read", "ReadTextCSSClass", "French"));
        }
    }
}
