/*
 * Builds update models from the "Updates" configuration section. Each Folder element under Folders
 * becomes an FTPDataFolder in Ready status with no update flagged. Message elements become plain
 * strings, and Popup entries are looked up by key. Every lookup creates a new configuration
 * adapter through LORVOTROObjectFactory, so nothing is cached between calls.
 */
using System.Collections.Generic;
using System.Xml.XPath;

using CYRITRA.Common.Interfaces;


namespace LORVOTRO.ArabicBible.Windows
{
    public static class FTPDataFactory
    {
        public static FTPDataUpdateModel GetFTPDataModel()
        {
            FTPDataUpdateModel model = new FTPDataUpdateModel();
            model.DataFolders = new List<FTPDataFolder>();
            foreach (XPathNavigator navFolder in GetUpdateFolders())
            {
                // Only folders whose enabled attribute parses as true are included. A missing
                // attribute reads as an empty string, which bool.Parse rejects with a
                // FormatException.
                if (bool.Parse(navFolder.GetAttribute("enabled", "")))
                {
                    model.DataFolders.Add(GetDataFolder(navFolder));
                }
            }
            return model;
        }

        public static FTPDataFolder GetAudioFTPDataFolder()
        {
            return GetFTPDataFolder("Audio");
        }

        public static List<string> GetMessages()
        {
            List<string> messages = new List<string>();
            foreach (XPathNavigator navMessage in GetUpdateMessages())
            {
                messages.Add(navMessage.Value);
            }
            return messages;
        }

        #region - Helpers -
        public static FTPDataFolder GetFTPDataFolder(string folderName)
        {
            FTPDataFolder model = null;
            // Disabled folders are matched too, and the name comparison is case-sensitive. With
            // duplicate names the last match wins, and null means no folder matched.
            foreach (XPathNavigator navFolder in GetUpdateFolders())
            {
                if (navFolder.GetAttribute("name", "") == folderName)
                {
                    model = GetDataFolder(navFolder);
                }
            }
            return model;
        }

        public static string GetPopupValue(string commaDelimitedKeys)
        {
            string message = string.Empty;
            if (!string.IsNullOrEmpty(commaDelimitedKeys))
            {
                IConfigurationAdapter adapter = GetConfigAdapter();
                // Keys are not trimmed, so "a, b" looks up " b".
                foreach (string key in commaDelimitedKeys.Split(','))
                {
                    message += (adapter.GetConfigEntry("Updates", "Popup", key) + ",");
                }

                if (message != string.Empty)
                {
                    // TrimEnd drops every trailing comma, including those left by empty values.
                    // Keys "a,b" where b's entry is empty give "valueA,," and then "valueA".
                    message = message.TrimEnd(',');
                }
            }
            return message;
        }

        #region - Private Helpers -
        private static IConfigurationAdapter GetConfigAdapter()
        {
            LORVOTROObjectFactory factory = new LORVOTROObjectFactory(ObjectFactory.GetOjectFactoryInfo());
            return factory.GetConfigurationAdapter();
        }

        private static XPathNodeIterator GetUpdateFolders()
        {
            IConfigurationAdapter adapter = GetConfigAdapter();
            XPathNavigator navFolders = adapter.GetConfigSection("Updates", "Folders");
            return navFolders.Select("Folder");
        }

        private static XPathNodeIterator GetUpdateMessages()
        {
            IConfigurationAdapter adapter = GetConfigAdapter();
            XPathNavigator navMessages = adapter.GetConfigSection("Updates", "Messages");
            return navMessages.Select("Message");
        }

        private static FTPDataFolder GetDataFolder(XPathNavigator navFolder)
        {
            // The retartRequired attribute must be present and read true or false, or bool.Parse
            // throws.
            return new FTPDataFolder
            {
                FolderName = navFolder.GetAttribute("name", ""),
                FileExtensionFilter = navFolder.GetAttribute("extensionFilter", ""),
                Description = navFolder.GetAttribute("description", ""),
                IsUpdateAvailable = false,
                Status = FTPCheckForUpdates.UpdateStatus.Ready,
                RestartRequired = bool.Parse(navFolder.GetAttribute("retartRequired", ""))
            };
        } 
        #endregion
        #endregion
    }

    #region - Data Classes -
    public class FTPDataUpdateModel
    {
        /// <summary>
        /// Null until assigned. GetFTPDataModel sets it to a list, which may be empty.
        /// </summary>
        public List<FTPDataFolder> DataFolders { get; set; }
    }

    public class FTPDataFolder
    {
        public string FolderName { get; set; }
        public string FileExtensionFilter { get; set; }
        public string Description { get; set; }
        public bool IsUpdateAvailable { get; set; }
        public FTPCheckForUpdates.UpdateStatus Status { get; set; }
        public bool RestartRequired { get; set; }

        /// <summary>
        /// Returns Description, so the folder shows its description wherever it is converted to
        /// text.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
    #endregion
}
