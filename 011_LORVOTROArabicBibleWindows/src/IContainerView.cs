/*
 * What the controller may do to the main window: fill the search bar's lists, set the cursor and
 * status text, and offer available updates. It also hears when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// The main window that holds every other window.
    /// </summary>
    public interface IContainerView
    {
        event EventHandler ViewClosing;

        /// <summary>
        /// Write-only. FormContainer maps Busy to the wait cursor and any other value to the
        /// default cursor.
        /// </summary>
        ViewStatus Status { set; }

        Form ParentContainer { get; }

        FTPDataUpdateModel DataUpdateModel { get; set; }

        void ShowSearchableVersions(List<IBibleVersion> versions);

        void ShowSearchTypes(List<ISearchType> searchTypes);

        void ShowBookTypes(List<IBookType> bookTypes);

        void ShowStatus(string message);

        void HideStatus();

        void ShowAvailableUpdatesMessage(string message);
    }
}
