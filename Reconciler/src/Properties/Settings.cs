/*
 * Typed, user-scoped settings of the same shape as HiddenSettings: each property reads and writes
 * this["Name"] in SettingsGroup with a cast, and Default is a single synchronized instance.
 * Defaults are declared as text and converted to the property type: empty strings, Mute and
 * IncludeDisabledEndpoints False, the two dialog flags True, LimitLogFiles 100, and PublishingApi
 * a loopback URL.
 */
namespace Reconciler.Properties
{
    // User settings of the group this class holds (see SDEF.CONST for the group names).
    public sealed partial class Settings : Reconciler.SettingsGroup
    {
        /// <summary>
        /// Created once on first use of the class and wrapped for thread-safe access; the cast
        /// restores the Settings type that Synchronized returns as SettingsBase.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default => defaultInstance;

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string WorkDirectory
        {
            get => ((string)(this["WorkDirectory"]));
            set => this["WorkDirectory"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Mute
        {
            get => ((bool)(this["Mute"]));
            set => this["Mute"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeDisabledEndpoints
        {
            get => ((bool)(this["IncludeDisabledEndpoints"]));
            set => this["IncludeDisabledEndpoints"] = value;
        }

        /// <summary>
        /// Both dialog flags start True, unlike the other bool settings here, which start False.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OpenDatabaseDialog
        {
            get => ((bool)(this["OpenDatabaseDialog"]));
            set => this["OpenDatabaseDialog"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OpenRegistryDialog
        {
            get => ((bool)(this["OpenRegistryDialog"]));
            set => this["OpenRegistryDialog"] = value;
        }

        /// <summary>
        /// The default points at the local machine through a loopback URL ending in a slash; a
        /// value the user saves takes its place.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8377/")]
        public string PublishingApi
        {
            get => ((string)(this["PublishingApi"]));
            set => this["PublishingApi"] = value;
        }

        /// <summary>
        /// The text "100" is converted to an int, so the unboxing cast to int in the getter holds
        /// on first read.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("100")]
        public int LimitLogFiles
        {
            get => ((int)(this["LimitLogFiles"]));
            set => this["LimitLogFiles"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string LocalReportsDir
        {
            get => ((string)(this["LocalReportsDir"]));
            set => this["LocalReportsDir"] = value;
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string ServiceInvocationsLogDB
        {
            get => ((string)(this["ServiceInvocationsLogDB"]));
            set => this["ServiceInvocationsLogDB"] = value;
        }
    }
}
