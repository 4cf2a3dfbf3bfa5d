/*
 * Tests of the main window. They check that a dialog is owned by the main window, that options
 * saved with OK are kept and Cancel discards them, that the windows open at closing come back at
 * the next start, and that the update check offers nothing. The SetOption helpers change one check
 * box in the options window, either opened directly or through the main menu. Options and the
 * layout file outlast a test run, so each test that changes them sets them back in a finally
 * block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CYRITRA.Common.Helpers;
using LORVOTRO.ArabicBible.Windows;
using Xunit;

namespace ArabicBible.Tests
{
    public class ContainerTests
    {
        /// <summary>
        /// The file that session restore writes. The restore test deletes it first and puts back
        /// any copy it found.
        /// </summary>
        private static readonly string _layout = Path.Combine(AppHelper.GetDefaultPath(), "layout.xml");

        /// <summary>
        /// Opens the options as the menu does, sets one option and leaves with OK or Cancel.
        /// </summary>
        private static bool SetOption(string checkBox, bool value, bool ok)
        {
            // Shown modelessly, so the call returns at once and the test can work the window's
            // controls.
            FormOptions options = new FormOptions();
            options.Show();
            return SetOption(options, checkBox, value, ok);
        }

        private static bool SetOption(FormOptions options, string checkBox, bool value, bool ok)
        {
            // Reads the box as the window loaded it, that is, as the last OK saved it. Callers
            // assert on this value to see whether an earlier OK or Cancel took effect.
            bool before = ReadTests.Find<CheckBox>(options, checkBox).Checked;
            ReadTests.Find<CheckBox>(options, checkBox).Checked = value;
            ReadTests.Click(ReadTests.Find<Button>(options, ok ? "btnOK" : "btnCancel"));
            return before;
        }

        /// <summary>
        /// The same through the main window's menu, where the options open as a modal dialog.
        /// </summary>
        private static bool SetOption(FormContainer container, string checkBox, bool value, bool ok)
        {
            // The timer's handler sets this. The menu click returns only once the modal dialog has
            // closed, and the tick is raised inside that dialog's message loop, so the value is
            // set by the time the method returns.
            bool before = false;
            // A Windows Forms timer ticks on the UI thread, so its handler can reach the dialog.
            // The 200 ms delay gives the dialog time to open, and Single throws unless exactly one
            // options window is open.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Stopping first makes the handler run once, even though the button click pumps
                // messages through DoEvents while the timer could tick again.
                timer.Stop();
                before = SetOption(Application.OpenForms.OfType<FormOptions>().Single(), checkBox, value, ok);
            };
            timer.Start();
            ((ToolStripMenuItem)container.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "&Options").PerformClick();
            return before;
        }

        [Fact]
        public void ADialogOpensOwnedByTheMainWindow()
        {
            using (FormContainer container = ReadTests.StartProgram())
            using (Form dialog = new Form())
            {
                // Closes the dialog as soon as it shows, so OpenDialog does not leave the test
                // waiting on it.
                dialog.Shown += (sender, e) => dialog.Close();
                ApplicationHelper.OpenDialog(dialog, container);

                Assert.Same(container, dialog.Owner);
            }
        }

        [Fact]
        public void OptionsSavedWithOKAreKeptAndCancelDiscardsThem()
        {
            try
            {
                using (FormContainer container = ReadTests.StartProgram())
                {
                    // Saves the option as on, so the next two calls start from a known saved
                    // state.
                    SetOption(container, "chkShowArabicOnly", true, true);
                    // The box opens checked, so the OK above was kept. Clearing it and leaving
                    // with Cancel must not save the change.
                    Assert.True(SetOption(container, "chkShowArabicOnly", false, false));
                    // Still checked after the Cancel, so Cancel discarded the change; checking it
                    // again and cancelling leaves the saved value on.
                    Assert.True(SetOption(container, "chkShowArabicOnly", true, false));
                    // Looks for the saved settings file anywhere under the folder named by
                    // XDG_DATA_HOME. Single fails if that search finds no file or more than one.
                    string userConfig = Directory.GetFiles(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "user.config", SearchOption.AllDirectories).Single();
                    XmlDocument saved = new XmlDocument();
                    saved.Load(userConfig);
                    // The saved value is the text form of true, written only by the OK in the
                    // first call.
                    Assert.Equal("True", saved.SelectSingleNode("//setting[@name='ShowArabicOnly']/value").InnerText);

                    // The read window's page still answers after the dialog disabled its window.
                    FormRead first = container.MdiChildren.OfType<FormRead>().Single();
                    // Clicking the left arrow moves forward one chapter; the assertion below shows
                    // the page now holds the next chapter's text.
                    ReadTests.Click(ReadTests.Find<PictureBox>(first, "imgLeftNav"));
                    Assert.Contains("the third day there was a marriage", ReadTests.Page(first));

                    // A new read window shows only the Arabic version.
                    container.Controller.OpenReadForm();
                    // Lets the new window finish opening before its selected versions are read.
                    Application.DoEvents();
                    // Only version id 1 is selected, because ShowArabicOnly is on.
                    Assert.Equal(new[] { 1 }, container.MdiChildren.OfType<FormRead>().Last().TBVSelecter.SelectedVersions.Select(version => version.Id));
                }
            }
            finally
            {
                // Runs even after a failed assertion. It uses the directly shown options window
                // because the main window is already disposed here.
                SetOption("chkShowArabicOnly", false, true);
            }
        }

        [Fact]
        public void TheWindowsOpenAtClosingComeBackAtTheNextStart()
        {
            // Null when no layout file exists, so the finally block knows whether to write a copy
            // back.
            byte[] kept = File.Exists(_layout) ? File.ReadAllBytes(_layout) : null;
            // Makes sure the file read below comes only from this run's closing; deleting a file
            // that does not exist does not throw.
            File.Delete(_layout);
            try
            {
                // Restore-session must be saved before the program starts, so that the second
                // start reads the layout.
                SetOption("chkRestoreSession", true, true);
                using (FormContainer container = ReadTests.StartProgram())
                {
                    container.Controller.OpenTSKForm();
                    FormPromises promises = ReadTests.Open<FormPromises>(container, container.Controller.OpenPromisesForm);
                    // Picks the KJV version and checks the second promise as well as the first,
                    // which the window checks on its own, so there is state to restore.
                    ReadTests.Find<GroupBox>(promises, "grpVersions").Controls.OfType<RadioButton>().Single(version => version.Text.Contains("KJV")).Checked = true;
                    ReadTests.Find<CheckedListBox>(promises, "lstPromises").SetItemChecked(1, true);
                    Application.DoEvents();
                    // Closing the main window writes the layout file that the assertion below
                    // reads.
                    container.Close();
                }
                XmlDocument layout = new XmlDocument();
                layout.Load(_layout);
                // One element per open window, sorted by name: the read window from start-up plus
                // the TSK and promises windows opened above, giving Promises, Read and TSK.
                Assert.Equal(new[] { "Promises", "Read", "TSK" }, layout.SelectNodes("/Views/Container/Forms/*").Cast<XmlNode>().Select(node => node.Name).OrderBy(name => name));

                using (FormContainer container = ReadTests.StartProgram())
                {
                    // Exactly one read window after the restart.
                    Assert.Single(container.MdiChildren.OfType<FormRead>());
                    Assert.Equal(43, container.MdiChildren.OfType<FormTSK>().Single().TBVSelecter.SelectedBookId);
                    CheckedListBox promises = ReadTests.Find<CheckedListBox>(container.MdiChildren.OfType<FormPromises>().Single(), "lstPromises");
                    // Both promises come back checked and named in English, which shows the KJV
                    // choice was restored too: index 0 is checked by default and index 1 was
                    // checked above.
                    Assert.Equal(new[] { "Light", "Life" }, promises.CheckedItems.Cast<object>().Select(promise => promise.ToString()));
                }
            }
            finally
            {
                // Turns restore-session off and puts back the original layout file, or leaves none
                // if there was none.
                SetOption("chkRestoreSession", false, true);
                File.Delete(_layout);
                if (kept != null)
                    File.WriteAllBytes(_layout, kept);
            }
        }

        [Fact]
        public void TheUpdateCheckEndsAtTheRefusedLicenceAndOffersNothing()
        {
            using (FormContainer container = ReadTests.StartProgram())
            {
                // The check the start runs in the background ends the same way.
                for (int wait = 0; wait < 100 && container.DataUpdateModel == null; wait++)
                    System.Threading.Thread.Sleep(50);
                // No data folder is flagged as having an update.
                Assert.DoesNotContain(container.DataUpdateModel.DataFolders, folder => folder.IsUpdateAvailable);

                FormUpdates updates = ReadTests.Open<FormUpdates>(container, container.Controller.OpenUpdatesForm);

                ReadTests.Click(ReadTests.Find<Button>(updates, "cmdCheckForUpdates"));

                // After a manual check, the check button stays disabled, no update is listed and
                // the get-updates button is disabled.
                Assert.False(ReadTests.Find<Button>(updates, "cmdCheckForUpdates").Enabled);
                Assert.Empty(ReadTests.Find<CheckedListBox>(updates, "lstAvailableUpdates").Items);
                Assert.False(ReadTests.Find<Button>(updates, "cmdGetUpdates").Enabled);
            }
        }
    }
}
