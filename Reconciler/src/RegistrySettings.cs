/*
 * Keeps three user-scoped settings behind typed properties over the settings indexer: two flags
 * that default to false and a directory string that defaults to empty. Default is the one shared
 * instance. Saving goes through SettingsGroup, which sets every value once before writing.
 */
namespace Reconciler
{
    // User settings of the group this class holds (see SDEF.CONST for the group names).
    public sealed partial class RegistrySettings : Reconciler.SettingsGroup
    {
        /// <summary>
        /// Synchronized wraps the new instance so that its settings can be read and written from
        /// several threads. Callers reach it through Default.
        /// </summary>
        private static RegistrySettings defaultInstance = ((RegistrySettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new RegistrySettings())));

        public static RegistrySettings Default => defaultInstance;

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseFileSystem
        {
            // The indexer key must equal the property name, or the lookup misses the setting. The
            // cast expects the stored value to be a bool.
            get => ((bool)(this["UseFileSystem"]));
            set => this["UseFileSystem"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseDownloadedFiles
        {
            get => ((bool)(this["UseDownloadedFiles"]));
            set => this["UseDownloadedFiles"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string LastRegistryDir
        {
            get => ((string)(this["LastRegistryDir"]));
            set => this["LastRegistryDir"] = value;
        }
    }
}
