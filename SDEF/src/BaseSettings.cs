/*
 * Keeps named groups of settings objects and a list of groups held out of view. InitializeSettings
 * swaps in both collections at once, and the two exchange methods throw until a subclass overrides
 * them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace SDEF
{
    public class BaseSettings {
        public Dictionary<string, ApplicationSettingsBase> SettingGroups { get; private set; } = new Dictionary<string, ApplicationSettingsBase>();
        public List<ApplicationSettingsBase> NotVisible { get; private set; } = new List<ApplicationSettingsBase>();

        /// <summary>
        /// Both collections are replaced, not merged, and the passed references are stored, so the
        /// caller's later edits to them show up here.
        /// </summary>
        public void InitializeSettings(Dictionary<string, ApplicationSettingsBase> settingsGroups, List<ApplicationSettingsBase> notEditable) {
            SettingGroups = settingsGroups;
            NotVisible = notEditable;
        }
        public virtual string[] GetArchiExchange() { throw new NotImplementedException(); }
        public virtual void SaveArchiExchange(string lastUsed, bool saveAsDefault) { throw new NotImplementedException(); }
    }
}
