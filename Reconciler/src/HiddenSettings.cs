/*
 * Typed, user-scoped settings kept in SettingsGroup's indexer: every property reads this["Name"]
 * with a cast to its type and writes the value back under the same key. Default gives one shared
 * instance, built when the class is first used and wrapped by
 * ApplicationSettingsBase.Synchronized. The string settings default to an empty string and
 * SaveOnSelectionChange to False, while the three StringCollection settings declare no default.
 */
namespace Reconciler
{
    // User settings of the group this class holds (see SDEF.CONST for the group names).
    public sealed partial class HiddenSettings : Reconciler.SettingsGroup
    {
        /// <summary>
        /// Synchronized returns a thread-safe wrapper typed as SettingsBase, so the cast back to
        /// HiddenSettings is needed for the typed properties.
        /// </summary>
        private static HiddenSettings defaultInstance = ((HiddenSettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new HiddenSettings())));

        public static HiddenSettings Default => defaultInstance;

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string Version
        {
            get => ((string)(this["Version"]));
            set => this["Version"] = value;
        }

        /// <summary>
        /// Unlike the string and bool settings, the three collections declare no
        /// DefaultSettingValue, so a caller cannot count on a non-null collection before one is
        /// assigned.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        public System.Collections.Specialized.StringCollection AgentSelections
        {
            get => ((System.Collections.Specialized.StringCollection)(this["AgentSelections"]));
            set => this["AgentSelections"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        public System.Collections.Specialized.StringCollection FormsLayout
        {
            get => ((System.Collections.Specialized.StringCollection)(this["FormsLayout"]));
            set => this["FormsLayout"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        public System.Collections.Specialized.StringCollection TreeDisplayChoices
        {
            get => ((System.Collections.Specialized.StringCollection)(this["TreeDisplayChoices"]));
            set => this["TreeDisplayChoices"] = value;
        }

        /// <summary>
        /// The text "False" is converted to a bool, so the unboxing cast in the getter holds even
        /// before the user ever sets the value.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveOnSelectionChange
        {
            get => ((bool)(this["SaveOnSelectionChange"]));
            set => this["SaveOnSelectionChange"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string TreeDisplayLastUsed
        {
            get => ((string)(this["TreeDisplayLastUsed"]));
            set => this["TreeDisplayLastUsed"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string RegistryUrlLastUsed
        {
            get => ((string)(this["RegistryUrlLastUsed"]));
            set => this["RegistryUrlLastUsed"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string RegistryFilesLastUsed
        {
            get => ((string)(this["RegistryFilesLastUsed"]));
            set => this["RegistryFilesLastUsed"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string ArchiLastExchange
        {
            get => ((string)(this["ArchiLastExchange"]));
            set => this["ArchiLastExchange"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string ArchiDefaultExchange
        {
            get => ((string)(this["ArchiDefaultExchange"]));
            set => this["ArchiDefaultExchange"] = value;
        }
    }
}
