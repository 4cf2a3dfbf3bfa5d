/*
 * Checks a remote FTP server, through the Chilkat Ftp2 component, for data files that are missing
 * locally or differ in size, one configured folder at a time. The outcome is recorded on the
 * FTPDataFolder entries. The public CheckForUpdates connects and lists each folder's matching
 * files from the root. If none needs updating, it scans the folder's subdirectories from a
 * directory-tree XML. _ftpSuccess carries the result of the last connect or directory change
 * between methods. _cancel, set by CancelProcessing, is polled after Application.DoEvents, so a
 * cancel request handled by the message loop can stop the scan.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using Chilkat;

using CYRITRA.Common.Helpers.Windows;

namespace LORVOTRO.ArabicBible.Windows
{
	public class FTPCheckForUpdates
	{
		protected bool _cancel = false;

		public event EventHandler GetStatus;

		public enum UpdateStatus
		{
			Ready,
			InProcess,
			Complete,
			Errored,
			Canceled
		}
		/// <summary>
		/// Relative default kept in design mode. At run time the constructor replaces it with the
		/// Data folder under the main path.
		/// </summary>
		protected string _parentDataFolder = "LORVOTRO\\ArabicBible\\Data";
		protected bool _ftpSuccess = true;

		public FTPCheckForUpdates()
		{
			if (!WinAppHelper.IsDesignMode())
			{
				_parentDataFolder = Path.Combine(WinAppHelper.GetMainPath(), "Data");
			}
		}

		public void CheckForUpdates(FTPDataUpdateModel ftpModel)
		{
			// Both flags are reset so that a cancel or failure from an earlier run does not carry
			// over.
			_cancel = false;
			_ftpSuccess = true;
			Ftp2 ftp = null;
			try
			{
				ftp = Connect();
				// Connect returns null when unlocking or connecting fails. In that case no folder
				// status is changed.
				if (ftp != null)
				{
					foreach (FTPDataFolder ftpDataFolder in ftpModel.DataFolders)
					{
						ftpDataFolder.IsUpdateAvailable = false;
						ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.InProcess;

						if (GetStatus != null)
						{
							GetStatus(ftpModel, null);
						}

						ftp.ChangeRemoteDir("/");
						if (CheckForUpdates(ftp, ftpDataFolder.FolderName, ftpDataFolder.FileExtensionFilter))
						{
							ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.Complete;
							ftpDataFolder.IsUpdateAvailable = true;
						}
						else
						{
							// _ftpSuccess false means the last directory change into the folder
							// failed, so the folder is marked Errored. Otherwise its subfolders
							// are scanned using the tree XML of the current remote directory.
							if (_ftpSuccess)
							{
								string folderTree = ftp.DirTreeXml();
								if (CheckForUpdatesSubFolders(ftp, ftpDataFolder.FolderName, folderTree))
								{
									ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.Complete;
									ftpDataFolder.IsUpdateAvailable = true;
								}
								else
								{
									if (_cancel)
									{
										ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.Canceled;
										// A cancel stops the loop, so later folders keep whatever
										// status they already had.
										break;
									}
									else
									{
										ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.Complete;
									}
								}
							}
							else
							{
								// The folder could not be opened on the server.
								ftpDataFolder.Status = FTPCheckForUpdates.UpdateStatus.Errored;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (ftp != null)
				{
					ftp.Disconnect();
					ftp.Dispose();
					Thread.Sleep(1000);
				}
			}
		}

		public void CancelProcessing(bool cancelStatus)
		{
			_cancel = cancelStatus;
		}

		private bool CheckForUpdates(Ftp2 ftp, string dataFolder, string filter)
		{
			System.Windows.Forms.Application.DoEvents();
			if (!_cancel)
			{
				int count = ListFiles(ftp, dataFolder, filter);
				if (count > 0)
				{
					// Every "..\" segment is dropped for the local path, so "..\Audio" becomes
					// "Audio".
					string localFolder = dataFolder.Replace("..\\", "");
					return CheckForUpdates(ftp, localFolder, count);
				}
			}
			return false;
		}

		private bool CheckForUpdatesSubFolders(Ftp2 ftp, string dataFolder, string folderTree)
		{
			if (!string.IsNullOrEmpty(folderTree))
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(folderTree);
				foreach (XmlNode nodeDir in xmlDoc.SelectNodes("//dir"))
				{
					System.Windows.Forms.Application.DoEvents();
					if (_cancel)
					{
						break;
					}
					string path = string.Empty;
					GetFullPath(nodeDir, ref path);
					ftp.ChangeRemoteDir("/");
					// Each subfolder is listed from the root with a "*" pattern. The first one
					// holding a changed file ends the scan with true.
					if (CheckForUpdates(ftp, dataFolder + "\\" + path.TrimEnd('\\'), "*"))
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool CheckForUpdates(Ftp2 ftp, string localFolder, int numberOfFiles)
		{
			if (numberOfFiles > 0)
			{
				string fullPath = Path.Combine(_parentDataFolder, localFolder);
				// Path.Combine returns fullPath unchanged when it is rooted, so the Program Files
				// prefix applies only to a relative data folder. The local directory is created
				// even when no file turns out to differ.
				string targetPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
					fullPath);
				if (!Directory.Exists(targetPath))
				{
					Directory.CreateDirectory(targetPath);
				}

				for (int i = 0; i <= numberOfFiles - 1; i++)
				{
					System.Windows.Forms.Application.DoEvents();
					if (_cancel)
					{
						return false;
					}

					// Directory entries are skipped. The first file that is missing locally or has
					// a different size returns true at once.
					if (!ftp.GetIsDirectory(i))
					{
						string fileName = ftp.GetFilename(i);
						string localFileName = Path.Combine(targetPath, fileName);

						if (!File.Exists(localFileName) || HasFileChanged(ftp, i, localFileName))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		private bool HasFileChanged(Ftp2 ftp, int i, string localFileName)
		{
			FileInfo fInfo = new FileInfo(localFileName);
			long size = ftp.GetSize64(i);
			// Change is judged by byte length alone: equal lengths count as unchanged, whatever
			// the content.
			return fInfo.Length != size;
		}

		private Ftp2 Connect()
		{
			Ftp2 ftp = new Ftp2();
			_ftpSuccess = ftp.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
			if (!_ftpSuccess)
			{
				return null;
			}

			//  Set the FTP server's hostname.  You can use either a domain name
			//  or IP address.
			ftp.Hostname = "downloads.example";

			//  Connect to the FTP server
			_ftpSuccess = ftp.Connect();
			if (!_ftpSuccess)
			{
				return null;
			}
			return ftp;
		}

		private int ListFiles(Ftp2 ftp, string remoteFolder, string filter)
		{
			_ftpSuccess = ftp.ChangeRemoteDir(remoteFolder);
			if (!_ftpSuccess)
			{
				return 0;
			}

			// Setup the wildcard pattern to make the ListPattern property.
			ftp.ListPattern = filter;

			// Get the directory listing.
			System.Windows.Forms.Application.DoEvents();
			if (_cancel)
			{
				return 0;
			}
			// ListPattern is set before NumFilesAndDirs is read, so the count covers only entries
			// matching the filter.
			return ftp.NumFilesAndDirs;
		}

		private void GetFullPath(XmlNode dirNode, ref string path)
		{
			// Builds the path upward. For dirTree > dir "a" > dir "b", node "b" gives "b\", its
			// parent makes it "a\b\", and the caller trims that to "a\b".
			path = dirNode.Attributes["name"].Value + "\\" + path;
			if (dirNode.ParentNode.Name != "dirTree")
			{
				GetFullPath(dirNode.ParentNode, ref path);
			}
		}
	}
}
