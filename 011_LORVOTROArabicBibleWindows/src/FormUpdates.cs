/*
 * Checks a remote FTP server for data updates and downloads the chosen folders into the local data
 * folder, all on the UI thread. A check builds the folder model, runs an FTPCheckForUpdates over
 * it and lists each folder that has an update as a checked item. Get Updates then connects once
 * and walks the checked folders in order, downloading the folder's own files and then each
 * subfolder found in the server's directory tree XML. Long loops call Application.DoEvents, so a
 * Cancel click can set the shared _cancel flag, which is polled before each folder, subfolder and
 * file. Per-folder counters feed the completion messages written to the status box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Chilkat;
using System.IO;
using System.Xml;
using CYRITRA.Common.Helpers.Windows;
using System.Threading;
using LORVOTRO.ArabicBible.Windows.Properties;
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Windows {
	public partial class FormUpdates : Form {

		/// <summary>
		/// Set by the Cancel button and polled by the download loops; DownloadAllFolders and
		/// cmdCheckForUpdates_Click reset it to false when they start.
		/// </summary>
		protected bool    _cancel;

        /// <summary>
        /// Becomes true once any non-directory entry is listed for the current folder; it is reset
        /// per folder and lets DownloadCompleteStatus tell "nothing on the server" apart from
        /// "already up to date".
        /// </summary>
        protected bool    _serverHasFiles;
		/// <summary>
		/// Counts only files whose GetFile call succeeded for the current folder; reset per folder.
		/// </summary>
		protected int     _downloadedFileCount;

		/// <summary>
		/// Relative default that Load replaces outside design mode. While it stays relative, the
		/// Path.Combine calls in DownloadFiles put it under ProgramFiles; once it is rooted,
		/// Path.Combine returns it unchanged.
		/// </summary>
		protected string  _parentDataFolder = @"LORVOTRO\ArabicBible\Data";
        /// <summary>
        /// Non-null only while cmdCheckForUpdates_Click runs a check, which lets Cancel pass the
        /// request on to the checker.
        /// </summary>
        protected FTPCheckForUpdates _checkUpdates;
        /// <summary>
        /// Holds the result of the latest FTP call.
        /// </summary>
        protected bool _ftpSuccess = true;
        /// <summary>
        /// If set before the form loads, its folders that have updates fill the list without a new
        /// check.
        /// </summary>
        public FTPDataUpdateModel DataUpdateModel { get; set; }
		
        public FormUpdates() {
			InitializeComponent();
		}

        private void FormUpdates_Load(object sender, EventArgs e) {

            if (!WinAppHelper.IsDesignMode()) {
                _parentDataFolder = Path.Combine(WinAppHelper.GetMainPath(), "Data");
            }

            if (DataUpdateModel != null) {
                PopulateUpdatesList(DataUpdateModel.DataFolders);
                // PopulateUpdatesList checks every item it adds, so Get Updates is enabled exactly
                // when at least one folder was listed.
                cmdGetUpdates.Enabled = lstAvailableUpdates.CheckedItems.Count > 0;
            }
        }

		/// <summary>
		/// With a check running, the checker is also asked to stop; otherwise the flag alone stops
		/// the download loops at their next poll.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e) {
			if ( ! _cancel ) {
				if ( _checkUpdates != null ){
					_cancel = true;
					UpdateStatus("Canceling process please wait...");
					_checkUpdates.CancelProcessing(true);
				} else {
					_cancel = true;
					UpdateStatus("Update has been canceled.");
				}
			}

			// Close is enabled right away so the user can leave while the loops finish their
			// current item.
			this.Cursor = Cursors.WaitCursor;
			cmdCancel.Enabled = false;
			cmdClose.Enabled = true;
		}
       
        /// <summary>
        /// Uses one connection for all checked folders; for each folder it downloads the folder's
        /// own files, then each subfolder from the tree, then writes a per-folder summary.
        /// </summary>
        private void DownloadAllFolders() {
            _cancel = false;
            _ftpSuccess = true;
			Ftp2 ftp = null;

			try {
                ClearStatus();

				// Initialize variables
                _serverHasFiles         = false;
                _downloadedFileCount    = 0;

				cmdCancel.Enabled       = true;
				cmdClose.Enabled         = false;

				ftp                     = this.Connect();
                if (ftp != null) {
                    // Items are the FTPDataFolder objects added by PopulateUpdatesList or
                    // button1_Click.
                    foreach (FTPDataFolder item in lstAvailableUpdates.CheckedItems) {
                        //Cancel stops before the next folder
                        if (_cancel) {
                            break;
                        }

                        //Each folder reports its own counts
                        _serverHasFiles         = false;
                        _downloadedFileCount    = 0;

                        //If audio folder is selected we wanto to inform the user tha the files are large.
                        if (item.FolderName == "Audio" &&
                            MessageBox.Show("Audio files are very large and will take a while to download.\r\nAre you sure you would like to continue?", 
                                            "Download Audio", 
                                             MessageBoxButtons.YesNo) == DialogResult.No) {
                            // Answering No skips only the audio folder; the other checked folders
                            // still download.
                            continue;
                        }

                        //Making sure we are on the root since we may have navidated away from it adding sub folders.
                        ftp.ChangeRemoteDir("/");

                        // Update status
                        UpdateStatus(item.FolderName + " update in progress please wait...");

                        //Download files in the root folder
                        DownloadFiles(ftp, item.FolderName, item.FileExtensionFilter);


                        //Read the tree for the folder so we can process subfolders if any
                        string folderTree = ftp.DirTreeXml();
                        // The tree is read from whichever remote directory ListFiles left current,
                        // which is the folder itself when that change succeeded.
                        DownloadSubFolders(ftp, item.FolderName, folderTree);

                        //Show operation complete message
                        DownloadCompleteStatus(item.FolderName, item.RestartRequired);
                    }
                }

            } catch (Exception e) {
				// Any exception ends the remaining folders; its message goes to the status box and
				// the finally block still disconnects.
				UpdateStatus(e.Message);
			} finally {

                // When Connect returned null, nothing here runs, so this method leaves the cursor
                // as it was.
                if (ftp != null) {
                    ftp.Disconnect();
				    ftp.Dispose();

                    //We wat to give folks a chance to see the msg in the top of the form.
                    this.Cursor = Cursors.WaitCursor;
                    // Blocks the UI thread for one second with the wait cursor shown.
                    Thread.Sleep(1000);
                    this.Cursor = Cursors.Default;
			    }
            }
        }

        private void DownloadFiles(Ftp2 ftp, string dataFolder, string filter) {

            try {
                //Process Download files in this folder
                int filecount = this.ListFiles(ftp, dataFolder, filter);

                if (filecount > 0) {
                    //converting from ftp naviagation to local folder naviagtion
                    //we need to remove ..\ chars for ftp navigation
                    string folder = dataFolder.Replace("..\\", "");

                    // Example: remote folder "..\Audio" maps to the local folder "Audio".
                    this.DownloadFiles(ftp, folder, filecount);
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Every dir element at any depth is visited once, so nested folders need no recursion
        /// here; a blank tree downloads nothing.
        /// </summary>
        private void DownloadSubFolders(Ftp2 ftp, string dataFolder, string folderTree) {

            if (!string.IsNullOrEmpty(folderTree.Trim())) {
                XmlDocument tree = new XmlDocument();
                tree.XmlResolver = null;
                tree.LoadXml(folderTree);
              
                foreach (XmlNode folder in tree.SelectNodes("//dir")) {
                    if (_cancel) {
                        break;
                    }
                    string folderPath = string.Empty;
                    // Example: a dir "b" inside dir "a" yields "a\b\", trimmed to "a\b", so folder
                    // Audio downloads "Audio\a\b".
                    this.GetFullPath(folder, ref folderPath);

                    //Set Ftp to root again as downloadng may madify it
                    ftp.ChangeRemoteDir("/");
                    // Subfolders always use the "*" pattern, not the folder's own filter.
                    this.DownloadFiles(ftp, dataFolder + "\\" + folderPath.TrimEnd('\\'), "*");
                }
            }
        }

		/// <summary>
		/// Returns a connected client, or null after writing the error text to the status box and
		/// leaving _ftpSuccess false.
		/// </summary>
		private Ftp2 Connect() {
			Ftp2 ftp = new Ftp2();

			_ftpSuccess = ftp.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
            if (!_ftpSuccess) {
                UpdateStatus(ftp.LastErrorText);
                return null;
            }

			//Set Properties
			ftp.Hostname = "downloads.bible-data.example";

			_ftpSuccess = ftp.Connect();
			if ( ! _ftpSuccess ) {
                UpdateStatus(ftp.LastErrorText);
				return null;
			}

			return ftp;
		}
        
        /// <summary>
        /// Prepends each ancestor's name until the parent is the dirTree root element, so the
        /// result always ends in a backslash.
        /// </summary>
        private void GetFullPath(XmlNode dirNode, ref string path) {
            path = dirNode.Attributes["name"].Value + "\\" + path;
            if (dirNode.ParentNode.Name != "dirTree") {
                this.GetFullPath(dirNode.ParentNode, ref path);
            }
        }

        /// <summary>
        /// numberOfFiles comes from ListFiles and is used as the index range over the listing
        /// entries, which include directories.
        /// </summary>
        private void DownloadFiles(Ftp2 ftp, string localFolder, int numberOfFiles) {

            if (numberOfFiles > 0) {
                // Both paths are built the same way, so the check fails only when localFolder
                // leads out of the data root, for example through ".." parts.
                string dataRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), _parentDataFolder);
                string destFolder = Path.Combine(_parentDataFolder, localFolder);
                string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), destFolder);

                if (!IsWithinFolder(dataRoot, filePath)) {
                    UpdateStatus("Skipping folder " + localFolder);
                    return;
                }
					
                if( !(Directory.Exists(filePath))) {
                    Directory.CreateDirectory(filePath);
                }

                // Each index is a file or a directory; directories are skipped here because
                // DownloadSubFolders reaches them through the tree.
                for ( int i = 0; i <= (numberOfFiles - 1); i++ ) {
                    Application.DoEvents();
                    if (_cancel) {
                        return;
                    }
                    if ( ! ( ftp.GetIsDirectory(i)) ) {

                        //Set this so we don't detect inccorectly that there are no files at all.
                        _serverHasFiles = true;

                        string remoteFileName   = ftp.GetFilename(i);
                        string localFileName    = Path.Combine(filePath, remoteFileName);

                        // A remote name that resolves outside the target folder is reported and
                        // not fetched.
                        if (!IsWithinFolder(filePath, localFileName)) {
                            UpdateStatus("Skipping file " + remoteFileName);
                            continue;
                        }

                        //Check if the file exists and if it's troke in size. Chilkat does not do that by default.
                        if (!File.Exists(localFileName) || this.HasFileChanged(ftp, i, localFileName)) {
                            // A local file whose length matches the server size is not fetched
                            // again.
                            _ftpSuccess = this.DownloadFile(ftp, remoteFileName, localFileName);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Example: with root C:\Data, the path C:\DataX\f fails because it does not start with
        /// "C:\Data\"; the added separator stops a sibling folder from matching as a prefix.
        /// </summary>
        private static bool IsWithinFolder(string baseFolder, string path) {
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(full, root, StringComparison.OrdinalIgnoreCase) ||
                   full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Changes into the folder relative to the current remote directory, which is why callers
        /// reset to "/" first. When the change fails it logs the error and returns 0. ListPattern
        /// decides which entries NumFilesAndDirs counts.
        /// </summary>
        private int ListFiles(Ftp2 ftp, string remoteFolder, string filter) {
            _ftpSuccess = ftp.ChangeRemoteDir(remoteFolder);
            if (!_ftpSuccess) {
                UpdateStatus(ftp.LastErrorText);
                return 0;
            }

            // Get a list of remote files and directories
            ftp.ListPattern = filter;

            return ftp.NumFilesAndDirs;
        }

		private bool DownloadFile(Ftp2 ftp, string remoteFileName, string localFileName) {
			
            UpdateStatus("Copying " + localFileName);
			bool ret = ftp.GetFile(remoteFileName, localFileName);
			if ( ret != true ) {
                UpdateStatus(ftp.LastErrorText);
			}

            //Only a file that arrived counts as downloaded
            if (ret) {
                _downloadedFileCount++;
            }
                
			return ret;
		}

        

		/// <summary>
		/// Checks in order: nothing listed on the server, nothing downloaded, or the count plus a
		/// restart message box when the folder needs one.
		/// </summary>
		private void DownloadCompleteStatus(string updateType, bool restartRequired) {
			cmdCancel.Enabled = false;

			UpdateStatus(updateType + " update complete.");

            // Example: the server lists 3 files and all match local lengths, so _serverHasFiles is
            // true and the count is 0, and "up to date" is shown.
            if (!_serverHasFiles) {
                UpdateStatus("No files available for download at this time, please check again later.");
            } else if (_downloadedFileCount <= 0) {
				UpdateStatus("Your files are up to date. No files downloaded.");
			} else if ( _downloadedFileCount > 0 ) {
				UpdateStatus(_downloadedFileCount.ToString() + " file(s) downloaded.");
                if (restartRequired) {
                    UpdateStatus("You need to restart this application for the changes to take effect.", true);
                }
			}

			cmdClose.Enabled = true;
		}

		/// <summary>
		/// Appends on a new line unless the box is empty, scrolls to the end, and pumps messages so
		/// the text shows during long work on the UI thread.
		/// </summary>
		private void UpdateStatus(string status) {

            if (!String.IsNullOrEmpty(txtStatus.Text)) {
                txtStatus.Text += "\r\n";
            }

            txtStatus.Text += status;

			// These lines will cause it to scroll to the end
			txtStatus.SelectionStart = txtStatus.Text.Length;
			txtStatus.ScrollToCaret();

            Application.DoEvents();
		}

        /// <summary>
        /// The flag's value is not read; calling this overload always also shows a message box.
        /// </summary>
        private void UpdateStatus(string status, bool showMessage) {

            this.UpdateStatus(status);

            MessageBox.Show(status);
        }

        private void ClearStatus() {
            txtStatus.Text = string.Empty;
            Application.DoEvents();
        }

        /// <summary>
        /// Compares only byte lengths: the local file's length against the size of listing entry i.
        /// </summary>
        private bool HasFileChanged(Ftp2 ftp, int i, string localFileName) {

            FileInfo file = new FileInfo(localFileName);
            long local = file.Length;
            long remote = ftp.GetSize(i);
            return (local != remote);
        }

        /// <summary>
        /// After a successful check the check button stays disabled and no code in this form
        /// re-enables it; after an exception it stays enabled. The finally block clears
        /// _checkUpdates, so a later Cancel takes the flag-only path.
        /// </summary>
        private void cmdCheckForUpdates_Click(object sender, EventArgs e) {

            try {

                //Initialize the form and clear any values
                _cancel = false;
                txtStatus.Text = "Checking available updates. Please wait...\r\n";

                cmdCancel.Enabled = true;
                cmdGetUpdates.Enabled = false;
                cmdClose.Enabled = false;
                Application.DoEvents();

                this.CheckForUpdates();

                cmdCheckForUpdates.Enabled = false;
                cmdGetUpdates.Enabled = lstAvailableUpdates.CheckedItems.Count > 0;

            } catch (Exception ex) {
                this.ClearStatus();
                UpdateStatus("Error while checking for updates\r\n" + ex.Message);
            } finally {

                _checkUpdates = null;

                cmdCancel.Enabled = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The audio folder is added only when the CheckForAudioUpdates setting is on. GetStatus
        /// events rewrite the status box while the checker runs, and afterwards the final status
        /// and the list are shown from the same model.
        /// </summary>
        private void CheckForUpdates() {
            FTPDataUpdateModel dataModel = FTPDataFactory.GetFTPDataModel();

            //Audio updates are only checked when enabled in the settings
            if (Settings.Default.CheckForAudioUpdates) {
                dataModel.DataFolders.Add(FTPDataFactory.GetAudioFTPDataFolder());
            }
            
            _checkUpdates = new FTPCheckForUpdates();
            _checkUpdates.GetStatus += new EventHandler(this.OnCheckUpdatesGetStatus);
            _checkUpdates.CheckForUpdates(dataModel);

            //Show process status
            this.ShowUpdateStatus(dataModel.DataFolders);

            //Update list of updates
            this.PopulateUpdatesList(dataModel.DataFolders);
        }

        /// <summary>
        /// Clears the list and adds only folders with an update, each one checked; null or empty
        /// input leaves the list empty.
        /// </summary>
        private void PopulateUpdatesList(List<FTPDataFolder> folders) {
            this.lstAvailableUpdates.Items.Clear();

            if (folders != null && folders.Count > 0) {
                foreach (FTPDataFolder folder in folders) {
                    if (folder.IsUpdateAvailable) {
                        int index = lstAvailableUpdates.Items.Add(folder);
                        lstAvailableUpdates.SetItemChecked(index, true);
                    }
                }
            }

        }

        /// <summary>
        /// Treats the sender as the data model being checked.
        /// </summary>
        private void OnCheckUpdatesGetStatus(object sender, EventArgs e) {

            FTPDataUpdateModel dataModel = sender as FTPDataUpdateModel;
            this.ShowUpdateStatus(dataModel.DataFolders);
        }

        /// <summary>
        /// Replaces the whole status text; folders in the Ready state add no line.
        /// </summary>
        private void ShowUpdateStatus(List<FTPDataFolder> folders){
            txtStatus.Text = string.Empty;
            
            foreach (FTPDataFolder folder in folders) {
                switch (folder.Status) {

                    case FTPCheckForUpdates.UpdateStatus.Ready:
                        break;

                    case FTPCheckForUpdates.UpdateStatus.InProcess:
                        txtStatus.Text += string.Format("Checking available updates for {0}. Please wait...\r\n", folder.Description);
                        break;

                    case FTPCheckForUpdates.UpdateStatus.Complete:

                        if (folder.IsUpdateAvailable) {
                            txtStatus.Text += string.Format("{0} - ***Updates available***.\r\n", folder.Description);
                        } else {
                            txtStatus.Text += string.Format("No updates available for {0}.\r\n", folder.Description);
                        }

                        break;

                    case FTPCheckForUpdates.UpdateStatus.Canceled:
                        txtStatus.Text += string.Format("{0} - Process has been canceled.\r\n", folder.Description);
                        break;

                    case FTPCheckForUpdates.UpdateStatus.Errored:
                        txtStatus.Text += string.Format("{0} - Error while checking for updates.\r\n", folder.Description);
                        break;
                }
            }
        }

        private void cmdGetUpdates_Click(object sender, EventArgs e) {
            if (lstAvailableUpdates.CheckedItems.Count > 0) {
                DownloadAllFolders();
            }
        }

        /// <summary>
        /// Adds two fixed folder entries and downloads the items at indexes 0 and 1, which are the
        /// two just added only when the list started empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {

            lstAvailableUpdates.Items.Add(new FTPDataFolder() {
                    FolderName = "Commentary",
                    FileExtensionFilter = "*",
                    Description = "",
                    IsUpdateAvailable = false,
                    Status = FTPCheckForUpdates.UpdateStatus.Ready,
                    RestartRequired = true
                }
            );

            lstAvailableUpdates.Items.Add(new FTPDataFolder() {
                    FolderName = "Test.0",
                    FileExtensionFilter = "*",
                    Description = "",
                    IsUpdateAvailable = false,
                    Status = FTPCheckForUpdates.UpdateStatus.Ready,
                    RestartRequired = true
                }
            );

            lstAvailableUpdates.SetItemChecked(0, true);
            lstAvailableUpdates.SetItemChecked(1, true);
            this.DownloadAllFolders();
        }

        /// <summary>
        /// Disposing the form also closes it.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e) {
            this.Dispose();
        }
	}
}
