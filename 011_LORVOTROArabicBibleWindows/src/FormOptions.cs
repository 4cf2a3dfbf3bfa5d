/*
 * Edits six user settings through checkboxes: the load handler copies each value from
 * Settings.Default into its checkbox, OK writes all six back and saves them before closing, and
 * Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Windows.Properties;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// Form contains the application options:
    /// general, read, search and updates options.
    /// </summary>
    public partial class FormOptions : Form
    {

        public FormOptions()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // These six assignments mirror FormOptions_Load one for one, so a new option needs a
            // line in both places to round-trip.
            Settings.Default.RestorePreviousSession = chkRestoreSession.Checked;
            Settings.Default.ShowArabicOnly = chkShowArabicOnly.Checked;
            Settings.Default.HideCommentaryLinks = chkHideCommentaries.Checked;
            Settings.Default.SearchResultNoDiacritics = chkSearchResultNoDiacritics.Checked;
            Settings.Default.CheckForUpdatesOnStart = chkCheckForUpdatesOnStartup.Checked;
            Settings.Default.CheckForAudioUpdates = chkCheckForAudioUpdates.Checked;
            // Save writes the values to the user's settings store so they outlast this run.
            Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Settings are left untouched, so any checkbox edits are discarded.
            Close();
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Load runs after InitializeComponent, so stored values replace designer defaults such
            // as the pre-checked startup-update box.
            chkRestoreSession.Checked = Settings.Default.RestorePreviousSession;
            chkShowArabicOnly.Checked = Settings.Default.ShowArabicOnly;
            chkHideCommentaries.Checked = Settings.Default.HideCommentaryLinks;
            chkSearchResultNoDiacritics.Checked = Settings.Default.SearchResultNoDiacritics;
            chkCheckForUpdatesOnStartup.Checked = Settings.Default.CheckForUpdatesOnStart;
            chkCheckForAudioUpdates.Checked = Settings.Default.CheckForAudioUpdates;
        }
    }
}
