/*
 * Holds the database-related user settings: the last and previous databases, the database and
 * backup directories, the backup limits, the lock-on-start flag, and the publishing name and
 * directory. Each is stored per user and read through the shared Default instance.
 */
namespace Reconciler
{
    // User settings of the group this class holds (see SDEF.CONST for the group names).
    public sealed partial class DatabaseSettings : Reconciler.SettingsGroup
    {
        /// <summary>
        /// Synchronized marks this single instance so that access to it is synchronized across
        /// threads, and every caller shares it through Default.
        /// </summary>
        private static DatabaseSettings defaultInstance = ((DatabaseSettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new DatabaseSettings())));

        public static DatabaseSettings Default => defaultInstance;

        /// <summary>
        /// Each property reads and writes its stored value through the indexer, keyed by a string
        /// that must equal the property's own name; renaming one without the other puts them out of
        /// step.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDatabase
        {
            get => ((string)(this["LastDatabase"]));
            set => this["LastDatabase"] = value;
        }

        /// <summary>
        /// Unlike the other settings, this collection declares no default value.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        public System.Collections.Specialized.StringCollection PreviousDatabases
        {
            get => ((System.Collections.Specialized.StringCollection)(this["PreviousDatabases"]));
            set => this["PreviousDatabases"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string DatabaseDirectory
        {
            get => ((string)(this["DatabaseDirectory"]));
            set => this["DatabaseDirectory"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string DatabaseBackupDirectory
        {
            get => ((string)(this["DatabaseBackupDirectory"]));
            set => this["DatabaseBackupDirectory"] = value;
        }

        /// <summary>
        /// The default text "10" is converted to the int 10, and the getter unboxes, so the stored
        /// value must be an int.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("10")]
        public int MaxBackupsPerDay
        {
            get => ((int)(this["MaxBackupsPerDay"]));
            set => this["MaxBackupsPerDay"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("30")]
        public int MaxBackupDays
        {
            get => ((int)(this["MaxBackupDays"]));
            set => this["MaxBackupDays"] = value;
        }

        /// <summary>
        /// The default "False" converts to false, so the database is not locked at start until a
        /// user saves true.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LockDbOnStart
        {
            get => ((bool)(this["LockDbOnStart"]));
            set => this["LockDbOnStart"] = value;
        }

        /// <summary>
        /// Form1 copies this value and PublishingDirectoryUrl into DbComparator through
        /// SetDbPublishingFromSettings.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string PublishingName
        {
            get => ((string)(this["PublishingName"]));
            set => this["PublishingName"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string PublishingDirectoryUrl
        {
            get => ((string)(this["PublishingDirectoryUrl"]));
            set => this["PublishingDirectoryUrl"] = value;
        }
    }
}
