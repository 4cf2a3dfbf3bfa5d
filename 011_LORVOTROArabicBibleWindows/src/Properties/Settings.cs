/*
 * The user's option flags, stored per user through ApplicationSettingsBase. Each property reads
 * and writes its value by name in the settings store, and its default applies until the user sets
 * a value.
 */
using System.Configuration;

namespace LORVOTRO.ArabicBible.Windows.Properties
{
    /// <summary>
    /// The user's options, edited in FormOptions and kept between sessions.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access to it from several threads is
        /// locked.
        /// </summary>
        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _default; }
        }

        /// <summary>
        /// UserScopedSetting keeps the value per user; a change lasts beyond the session only after
        /// Save is called on the settings.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RestorePreviousSession
        {
            // The indexer key must match the property name exactly, or the read throws
            // SettingsPropertyNotFoundException.
            get { return (bool)this["RestorePreviousSession"]; }
            set { this["RestorePreviousSession"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowArabicOnly
        {
            get { return (bool)this["ShowArabicOnly"]; }
            set { this["ShowArabicOnly"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HideCommentaryLinks
        {
            get { return (bool)this["HideCommentaryLinks"]; }
            set { this["HideCommentaryLinks"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SearchResultNoDiacritics
        {
            get { return (bool)this["SearchResultNoDiacritics"]; }
            set { this["SearchResultNoDiacritics"] = value; }
        }

        /// <summary>
        /// This is the only flag here whose default is True.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CheckForUpdatesOnStart
        {
            get { return (bool)this["CheckForUpdatesOnStart"]; }
            set { this["CheckForUpdatesOnStart"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CheckForAudioUpdates
        {
            get { return (bool)this["CheckForAudioUpdates"]; }
            set { this["CheckForAudioUpdates"] = value; }
        }
    }
}
