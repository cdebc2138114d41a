/*
 * Shows one tab per visible group of the master form's UserSettings, each holding a property grid
 * bound to the group object itself, so edits change the live settings at once. SAVE calls Save on
 * every group, and any other way of closing calls Reload on every group, which discards the edits.
 * LoadSettingsFromFile writes into the same group objects and refreshes the grids, so it works
 * only after the constructor has built them.
 */
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    /// <summary>
    /// Edits the settings groups of the master form's UserSettings, a tab each (the groups in
    /// NotVisible are not shown). SAVE stores them, CANCEL drops the changes.
    /// LoadSettingsFromFile fills them from a file written by OutputLog.SaveSettings.
    /// </summary>
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Keyed by group name; the key is both the tab title and what the name attribute of a
        /// group element in a loaded file must match.
        /// </summary>
        private readonly Dictionary<string, ApplicationSettingsBase> m_groups;
        /// <summary>
        /// Only the grids of shown groups; they are refreshed after a load so they show values set
        /// from code.
        /// </summary>
        private readonly List<PropertyGrid> m_grids = new List<PropertyGrid>();
        private TabControl tabGroups;
        private FlowLayoutPanel panelButtons;
        private Button buttonSave;
        private Button buttonCancel;
        private Button buttonLoad;

        public FormSettings()
        {
            InitializeComponent();
            BaseSettings settings = FsB.MasterForm?.UserSettings;
            // With no master form the dictionary is empty, so the loop never reaches
            // settings.NotVisible and the form opens without tabs.
            m_groups = settings?.SettingGroups ?? new Dictionary<string, ApplicationSettingsBase>();
            foreach (var group in m_groups)
            {
                if (settings.NotVisible.Contains(group.Value))
                    continue;
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = group.Value, ToolbarVisible = false, PropertySort = PropertySort.Alphabetical };
                TabPage page = new TabPage(group.Key);
                page.Controls.Add(grid);
                tabGroups.TabPages.Add(page);
                m_grids.Add(grid);
            }
            Icon = FsB.GetIcon();
        }

        /// <summary>
        /// Fills the settings groups from the XML of OutputLog.SaveSettings (a relative name is
        /// looked for in the work directory; when the file is not there the user may pick it).
        /// The values are kept only when the user presses SAVE.
        /// </summary>
        public void LoadSettingsFromFile(string p0)
        {
            string path = p0;
            string workDirectory = FsB.MasterForm?.GetWorkDirectory();
            if (!string.IsNullOrEmpty(path) && !Path.IsPathRooted(path) && !string.IsNullOrWhiteSpace(workDirectory))
                path = Path.Combine(workDirectory, path);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                // The dialog proposes the file name part of the requested name, or nothing for
                // null; cancelling returns with the settings untouched.
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "Load saved settings", Filter = "Settings (*.config)|*.config|All files (*.*)|*.*", FileName = Path.GetFileName(p0 ?? "") })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    path = dialog.FileName;
                }
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                int count = 0;
                foreach (XmlElement groupNode in doc.SelectNodes("/settings/group"))
                {
                    // Groups this form does not hold are skipped, so a file from other settings
                    // loads only what matches.
                    if (!m_groups.TryGetValue(groupNode.GetAttribute("name"), out ApplicationSettingsBase group))
                        continue;
                    foreach (XmlElement settingNode in groupNode.SelectNodes("setting"))
                    {
                        SettingsProperty property = group.Properties[settingNode.GetAttribute("name")];
                        // An empty text stands for an unset value; only a string takes it as a value.
                        if (property == null || (settingNode.InnerText.Length == 0 && property.PropertyType != typeof(string)))
                            continue;
                        // With Deserialized false, reading PropertyValue converts the text to the
                        // property's type.
                        SettingsPropertyValue value = new SettingsPropertyValue(property) { SerializedValue = settingNode.InnerText, Deserialized = false };
                        group[property.Name] = value.PropertyValue;
                        count++;
                    }
                }
                foreach (PropertyGrid grid in m_grids)
                    grid.Refresh();
                OutputLog.LOG(count + " settings loaded from " + path + " (SAVE keeps them)");
            }
            catch (Exception x)
            {
                // A failure stops the load part-way; values already assigned stay in the groups
                // until SAVE or a reload on closing.
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Cannot load the settings from " + path, x);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Hidden groups are saved too.
                foreach (ApplicationSettingsBase group in m_groups.Values)
                    group.Save();
                // OK has to be set before Close, or FormClosing would reload the groups and undo
                // what was just saved.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Cannot save the settings", x);
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // Null skips straight to the file dialog.
            LoadSettingsFromFile(null);
        }

        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only SAVE sets OK; CANCEL, Escape or the close box reload every group, dropping
            // edits and loaded values alike.
            if (DialogResult == DialogResult.OK)
                return;
            foreach (ApplicationSettingsBase group in m_groups.Values)
                group.Reload();
        }

        private void InitializeComponent()
        {
            tabGroups = new TabControl { Dock = DockStyle.Fill };
            buttonCancel = new Button { Text = "CANCEL", DialogResult = DialogResult.Cancel, AutoSize = true };
            buttonSave = new Button { Text = "SAVE", AutoSize = true };
            buttonLoad = new Button { Text = "LOAD FROM FILE ...", AutoSize = true };
            buttonSave.Click += buttonSave_Click;
            buttonLoad.Click += buttonLoad_Click;
            panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonSave, buttonLoad });
            SuspendLayout();
            Controls.Add(tabGroups);
            Controls.Add(panelButtons);
            ClientSize = new Size(640, 520);
            CancelButton = buttonCancel;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "Settings";
            FormClosing += FormSettings_FormClosing;
            ResumeLayout(false);
        }
    }
}
