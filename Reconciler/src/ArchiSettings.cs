namespace Reconciler
{
    // User settings of the group this class holds (see SDEF.CONST for the group names).
    public sealed partial class ArchiSettings : Reconciler.SettingsGroup
    {
        private static ArchiSettings defaultInstance = ((ArchiSettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new ArchiSettings())));

        public static ArchiSettings Default => defaultInstance;
    }
}
