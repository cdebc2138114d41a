using SoaScapeLib;
using ArchiMateExchange;

namespace SoaGui
{
    /// <summary>
    /// The ArchiMate exchange window: writes the database's model to an ArchiMate Open Exchange
    /// file and reads such a file back, listing its elements and relationships as found or not
    /// found in the database. The file offered is the last used one (else the default) from the
    /// master form's settings; a file written or read becomes the last used, and the default too
    /// when "Save as default" is checked.
    /// </summary>
    public partial class FormArchi2 : FormRoot
    {
        public FormArchi2()
        {
            InitializeComponent();
            string[] exchange = FsB.MasterForm.UserSettings.GetArchiExchange();
            foreach (string file in exchange)
            {
                if (!string.IsNullOrWhiteSpace(file) && !comboFile.Items.Contains(file)) comboFile.Items.Add(file);
            }
            comboFile.Text = string.IsNullOrWhiteSpace(exchange[0]) ? exchange[1] : exchange[0];
        }

        private void FormArchi2_Load(object sender, EventArgs e)
        {
            FsB.LoadFormLayoutFromSettings(this);
        }

        private void FormArchi2_Activated(object sender, EventArgs e)
        {
            FsB.MasterForm.DoOnFormActivated(textOutput);
        }

        private void FormArchi2_FormClosing(object sender, FormClosingEventArgs e)
        {
            FsB.SaveFormLayout(this);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            browse();
        }

        private bool browse()
        {
            string current = comboFile.Text.Trim();
            using (var dlg = new SaveFileDialog { Title = "ArchiMate exchange file", Filter = "ArchiMate exchange (*.xml)|*.xml|All files (*.*)|*.*", DefaultExt = "xml", OverwritePrompt = false })
            {
                if (current.Length > 0 && Directory.Exists(Path.GetDirectoryName(current) ?? ""))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(current);
                    dlg.FileName = Path.GetFileName(current);
                }
                else if (Directory.Exists(FsB.MasterForm.GetWorkDirectory() ?? ""))
                {
                    dlg.InitialDirectory = FsB.MasterForm.GetWorkDirectory();
                }
                if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                comboFile.Text = dlg.FileName;
                return true;
            }
        }

        /// <summary>
        /// The chosen file; without one the file dialog asks for it (null when cancelled).
        /// </summary>
        private string exchangeFile()
        {
            if (comboFile.Text.Trim().Length == 0 && !browse()) return null;
            return comboFile.Text.Trim();
        }

        private void remember(string file)
        {
            FsB.MasterForm.UserSettings.SaveArchiExchange(file, checkDefault.Checked);
            if (!comboFile.Items.Contains(file)) comboFile.Items.Insert(0, file);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            string file = exchangeFile();
            if (file == null) return;
            try
            {
                ArchiModel model = ArchiRepresentation.FromDatabase();
                ArchiRepresentation.Write(model, file);
                OutputLog.LOG(model.Elements.Count + " elements and " + model.Relationships.Count + " relationships written to " + file);
                remember(file);
                showFile(file);
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Cannot write " + file, x);
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            string file = exchangeFile();
            if (file == null) return;
            try
            {
                showFile(file);
                remember(file);
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Cannot read " + file, x);
            }
        }

        /// <summary>
        /// Lists the file's elements and relationships; what the database's model lacks (compared
        /// by type and names) is marked "not found".
        /// </summary>
        private void showFile(string file)
        {
            ArchiModel model = ArchiRepresentation.Read(file);
            HashSet<string> inDatabase = ArchiRepresentation.FromDatabase().Keys();
            int notFound = 0;
            listModel.BeginUpdate();
            listModel.Items.Clear();
            foreach (ArchiElement element in model.Elements)
            {
                notFound += addRow("Element", element.Type, element.Name, inDatabase.Contains(model.Key(element)));
            }
            foreach (ArchiRelationship relationship in model.Relationships)
            {
                string name = model.GetElement(relationship.Source)?.Name + " -> " + model.GetElement(relationship.Target)?.Name;
                notFound += addRow("Relationship", relationship.Type, name, inDatabase.Contains(model.Key(relationship)));
            }
            listModel.EndUpdate();
            labelSummary.Text = model.Elements.Count + " elements, " + model.Relationships.Count + " relationships in '" + model.Name + "'; " + notFound + " not found in the database.";
            OutputLog.LOG(file + ": " + labelSummary.Text);
        }

        private int addRow(string kind, string type, string name, bool found)
        {
            var item = new ListViewItem(new[] { kind, type, name, found ? "found" : "not found" });
            if (!found) item.ForeColor = Color.Red;
            listModel.Items.Add(item);
            return found ? 0 : 1;
        }
    }
}
