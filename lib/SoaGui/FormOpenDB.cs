/*
 * Lets the user pick, browse for or create a database file and hands the choice back through the
 * public properties, which the caller reads once the dialog closes with OK. The constructor puts
 * the last file first in the combo, then the previous files. Browse and New only set the combo's
 * text, and New also creates the empty file at once. OK turns the text into SelectedFile,
 * CheckUpgrade and a rebuilt PreviousDatabases list.
 */
using System.Collections.Specialized;

namespace SoaGui
{
    /// <summary>
    /// Chooses the database file to load: one of the previously used files, another existing file
    /// (Browse), or a new empty file (New), which is given the schema when it is loaded. On OK the
    /// chosen file heads the list of previous databases.
    /// </summary>
    public partial class FormOpenDB : Form
    {
        private const int c_maxPrevious = 10;
        private readonly string m_databaseDirectory;

        public FormOpenDB(string lastDatabase, StringCollection previousDatabases, string databaseDirectory)
        {
            InitializeComponent();
            LastDatabase = lastDatabase ?? "";
            PreviousDatabases = previousDatabases ?? new StringCollection();
            m_databaseDirectory = databaseDirectory;
            if (!string.IsNullOrWhiteSpace(LastDatabase)) comboFile.Items.Add(LastDatabase);
            foreach (string file in PreviousDatabases)
            {
                // Blank names are skipped, and Items.Contains matches the exact string, so a
                // previous file equal to LastDatabase is not listed twice.
                if (!string.IsNullOrWhiteSpace(file) && !comboFile.Items.Contains(file)) comboFile.Items.Add(file);
            }
            comboFile.Text = LastDatabase;
        }

        public bool CheckUpgrade { get; set; }
        public string LastDatabase { get; set; }
        public StringCollection PreviousDatabases { get; set; }
        public string SelectedFile { get; set; }

        private string initialDirectory()
        {
            string current = comboFile.Text.Trim();
            // A bare name such as "a.db" has an empty directory part and falls through to the
            // database directory; an empty result lets the dialog choose its own folder.
            if (current.Length > 0 && Directory.Exists(Path.GetDirectoryName(current) ?? "")) return Path.GetDirectoryName(current);
            return Directory.Exists(m_databaseDirectory ?? "") ? m_databaseDirectory : "";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Title = "Open a database", Filter = "Database (*.db)|*.db|All files (*.*)|*.*", InitialDirectory = initialDirectory() })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) comboFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Makes a new empty file; loading it creates the tables and a home organisation.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog { Title = "New database", Filter = "Database (*.db)|*.db", DefaultExt = "db", InitialDirectory = initialDirectory() })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // Creates a zero-byte file, truncating any existing file of that name; an IO
                    // or access failure is reported and the combo keeps its text.
                    File.WriteAllBytes(dlg.FileName, new byte[0]);
                    comboFile.Text = dlg.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Cannot create " + dlg.FileName + ": " + ex.Message, "New database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SelectedFile = comboFile.Text.Trim();
            if (SelectedFile.Length == 0)
            {
                // An empty path keeps the dialog open and leaves every property unchanged.
                DialogResult = DialogResult.None;
                return;
            }
            CheckUpgrade = checkUpgrade.Checked;
            LastDatabase = SelectedFile;
            // The chosen file heads the list, followed by at most nine earlier entries (ten in
            // all), with blanks and case-insensitive copies of the chosen file dropped. Example:
            // choosing "b.db" with previous ["B.db", "a.db"] gives ["b.db", "a.db"].
            var previous = new StringCollection { SelectedFile };
            foreach (string file in PreviousDatabases)
            {
                if (previous.Count < c_maxPrevious && !string.IsNullOrWhiteSpace(file) && !file.Equals(SelectedFile, StringComparison.OrdinalIgnoreCase)) previous.Add(file);
            }
            PreviousDatabases = previous;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
