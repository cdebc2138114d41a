namespace Reconciler
{
    /// <summary>
    /// Base of the settings groups. Mono's settings provider writes a setting that still holds
    /// its default as an empty value, which reads back as "" after a restart; setting each value
    /// once before saving makes it write the value itself.
    /// </summary>
    public abstract class SettingsGroup : System.Configuration.ApplicationSettingsBase
    {
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
