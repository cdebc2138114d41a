/*
 * Shows the contents of a database backup directory in three checked lists (today's backups,
 * earlier backups by date, and other files), lets the user delete checked entries, and edits two
 * backup limits. The lists come from the constructor or from Unifier.GetBackupContents, and each
 * populate method turns stored names into display text. Each delete handler turns the checked
 * display text back into file names or date keys, deletes those files, then calls rebuildLists so
 * the lists match the disk again. The limits are written to DatabaseSettings only in
 * buttonDone_Click, and saved only if one changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Versioning;
using System.Globalization;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public class FormBackup : Form
    {
        /// <summary>
        /// Names of today's backup files; the list box shows them with every '-' turned into ':'.
        /// </summary>
        List<string> m_todaysBackups;
        /// <summary>
        /// Date keys that populatePrevious parses with ParseExact, so any entry not in yyyyMMdd
        /// form throws there.
        /// </summary>
        List<string> m_previousBackups;
        /// <summary>
        /// File names relative to the backup directory; buttonDeleteForeign_Click joins them to it
        /// with a backslash.
        /// </summary>
        List<string> m_foreignFiles;

        private IContainer components = null;
        private Panel panel1;
        private CheckedListBox listBoxTodays;
        private CheckedListBox listBoxPrevious;
        private Button buttonDeletePrevious;
        private Label labelPrevious;
        private Label labelTodays;
        private Label labelForeign;
        private Button buttonDeleteForeign;
        private CheckedListBox listBoxForeign;
        private Label labelDirName;
        private Label label1;
        private Label label4;
        private Label label2;
        private NumericUpDown upDownMaxDays;
        private NumericUpDown upDownMaxPerDay;
        private Button buttonDeleteToday;
        private Button buttonDone;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel;
        private CheckBox checkAll_P;
        private CheckBox checkAll_U;
        private CheckBox checkAll_T;

        public FormBackup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists are stored by reference; rebuildLists later swaps in new lists from Unifier
        /// through its out parameters.
        /// </summary>
        public FormBackup(List<string> todaysBackups, List<string> previousBackups, List<string> foreignFiles)
        {
            InitializeComponent();
            m_todaysBackups = todaysBackups;
            m_previousBackups = previousBackups; // names are all YYYYMMDD
            m_foreignFiles = foreignFiles;
        }

        private void FormBackup_Load(object sender, EventArgs e)
        {
            labelDirName.Text = DatabaseSettings.Default.DatabaseBackupDirectory;
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside its Minimum and
            // Maximum, so both stored limits must stay within the designer's 1 to 99.
            upDownMaxPerDay.Value = DatabaseSettings.Default.MaxBackupsPerDay;
            upDownMaxDays.Value = DatabaseSettings.Default.MaxBackupDays;
            populateLists();
        }

        private void rebuildLists()
        {
            // Rereads all three lists from disk and redisplays them; every delete handler calls
            // this whether or not its deletions succeeded.
            Unifier.GetBackupContents(out m_todaysBackups, out m_previousBackups, out m_foreignFiles);
            populateLists();
        }

        private void populateLists()
        {
            populateTodays();
            populatePrevious();
            populateForeign();
        }

        private void populateTodays()
        {
            // Clearing also drops the designer's placeholder item and any check marks, so no
            // selection survives a rebuild.
            listBoxTodays.Items.Clear();
            foreach (string iterTime in m_todaysBackups)
            {
                // For example "14-30-05" is shown as "14:30:05"; buttonDeleteToday_Click applies
                // the reverse replacement to get the file name back.
                string jtem = iterTime.Replace('-', ':');
                listBoxTodays.Items.Add(jtem);
            }
        }

        private void populatePrevious()
        {
            listBoxPrevious.Items.Clear();
            foreach (string iterDate in m_previousBackups)
            {
                DateTime dt = DateTime.ParseExact(iterDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                // format is "Thursday, 2025-04-30"
                string jtem = dt.ToString("dddd, yyyy-MM-dd", CultureInfo.CurrentCulture);
                // With English day names, key "20240102" shows as "Tuesday, 2024-01-02";
                // getDateString relies on the comma and the dashes in this text to recover the
                // key.
                listBoxPrevious.Items.Add(jtem, false);
            }
        }

        private void populateForeign()
        {
            listBoxForeign.Items.Clear();
            foreach (string iterName in m_foreignFiles)
            {
                listBoxForeign.Items.Add(iterName);
            }
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            bool isChanged = false;

            // The control's decimal is compared with the stored int; the int cast below keeps the
            // value because the controls hold whole numbers from 1 to 99.
            if (upDownMaxPerDay.Value != DatabaseSettings.Default.MaxBackupsPerDay)
            {
                DatabaseSettings.Default.MaxBackupsPerDay = (int)upDownMaxPerDay.Value;
                isChanged = true;
            }
            if (upDownMaxDays.Value != DatabaseSettings.Default.MaxBackupDays)
            {
                DatabaseSettings.Default.MaxBackupDays = (int)upDownMaxDays.Value;
                isChanged = true;
            }

            // Save runs only when a limit differs, but the form closes either way.
            if (isChanged)
            {
                DatabaseSettings.Default.Save();
            }
            Close();
        }

        private void buttonDeleteToday_Click(object sender, EventArgs e)
        {
            string dirURI = DatabaseSettings.Default.DatabaseBackupDirectory;
            List<string> checkedList = listBoxTodays.CheckedItems.Cast<string>().ToList();

            // Asks only when every listed backup is checked: 3 of 3 asks, 2 of 3 proceeds at once,
            // and an empty list with nothing checked also asks because 0 equals 0.
            if (m_todaysBackups.Count == checkedList.Count) // all are being deleted
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete all backups?", "Please Confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                    return;
            }
            // Cleared first so the label shows only this attempt's error.
            statusLabel.Text = "";
            // One try covers the whole loop, so the first failing delete skips the remaining
            // files, while files already deleted stay deleted.
            try
            {
                foreach (string iterTime in checkedList) // no ".db" extension applies
                {
                    // Turns "14:30:05" back into the file name "14-30-05".
                    string jtem = iterTime.Replace(':', '-');   // I really don't like the hack but...
                    File.Delete(dirURI + @"\" + jtem);
                }
            }
            catch (Exception x)
            {
                statusLabel.Text = SoaScapeLib.OutputLog.PROCESS_EXCEPTION("Error while deleting", x);
            }
            rebuildLists();
        }

        private void buttonDeletePrevious_Click(object sender, EventArgs e)
        {
            // The directory is listed once before anything is deleted, and only *.db files are
            // candidates.
            List<string> allFiles = Directory.GetFiles(DatabaseSettings.Default.DatabaseBackupDirectory, "*.db").ToList();
            List<string> checkedList = listBoxPrevious.CheckedItems.Cast<string>().ToList();

            statusLabel.Text = "";
            try
            {
                foreach (string iterListName in checkedList) // of form "dddd, yyyy-MM-dd"
                {
                    string dateStr = getDateString(iterListName);
                    // Contains matches any full path holding the eight-digit key, so each .db file
                    // of that day is removed.
                    List<string> thisDatesFiles = allFiles.FindAll(s => s.Contains(dateStr)); // gives all files associated with same date

                    foreach (string iterFile in thisDatesFiles)
                    {
                        File.Delete(iterFile);
                    }
                }   // all the deletions made
            }
            catch (Exception x)
            {
                statusLabel.Text = SoaScapeLib.OutputLog.PROCESS_EXCEPTION("Error while deleting", x);
            }
            rebuildLists();
        }

        /// <summary>
        /// Rebuilds the yyyyMMdd key from display text: "Tuesday, 2024-01-02" splits at the comma
        /// to " 2024-01-02", trims, splits at the dashes and joins "2024", "01" and "02" into
        /// "20240102".
        /// </summary>
        private string getDateString(string listItem)
        {
            // the list is formatted like this: Thursday, 2025-04-30  for a date
            List<string> splitList = listItem.Split(',').ToList();
            List<string> dateAsList = splitList[1].Trim().Split('-').ToList();
            return dateAsList[0] + dateAsList[1] + dateAsList[2];
        }

        private void buttonDeleteForeign_Click(object sender, EventArgs e)
        {
            string dirURI = DatabaseSettings.Default.DatabaseBackupDirectory;
            List<string> checkedList = listBoxForeign.CheckedItems.Cast<string>().ToList();

            statusLabel.Text = "";
            try
            {
                foreach (string iterFile in checkedList) // only files in this directory are to be deleted
                {
                    // Unlike today's list, nothing here asks for confirmation before deleting.
                    File.Delete(dirURI + @"\" + iterFile);
                }
            }
            catch (Exception x)
            {
                statusLabel.Text = SoaScapeLib.OutputLog.PROCESS_EXCEPTION("Error while deleting", x);
            }
            rebuildLists();
        }

        private void checkAll_P_CheckedChanged(object sender, EventArgs e)
        {
            // The exact type is checked, so a control derived from CheckBox is ignored.
            if (sender.GetType() != typeof(System.Windows.Forms.CheckBox))
                return;

            // Checking the box selects entries and unchecking it clears them; the same pattern
            // serves all three lists.
            checkAll_common(((CheckBox)sender).CheckState == CheckState.Checked, listBoxPrevious);
        }

        private void checkAll_T_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(System.Windows.Forms.CheckBox))
                return;

            checkAll_common(((CheckBox)sender).CheckState == CheckState.Checked, listBoxTodays);
        }

        private void checkAll_U_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(System.Windows.Forms.CheckBox))
                return;

            checkAll_common(((CheckBox)sender).CheckState == CheckState.Checked, listBoxForeign);
        }

        // never any user checkbox states to be saved
        private void checkAll_common(bool toCheck, CheckedListBox listFiles)
        {
            int howManyToCheck;

            // For example, 7 items check indices 0 to 2, while the last four keep whatever state
            // they had; with 4 or fewer items checking does nothing, and unchecking clears every
            // item.
            if (toCheck) // the last four items in each list are left unchecked
            {
                if (listFiles.Items.Count < 5)
                {
                    return;
                }
                else
                {
                    howManyToCheck = listFiles.Items.Count - 4;
                }
            }
            else
            {
                howManyToCheck = listFiles.Items.Count;
            }

            for (int i = 0; i < howManyToCheck; i++)
            {
                listFiles.SetItemChecked(i, toCheck);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only a non-null components container is disposed here; base.Dispose handles the
            // form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler; the "123" placeholder items are cleared
        /// by the populate methods on Load, and both NumericUpDown controls are limited to 1 to 99.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            label4 = new Label();
            label2 = new Label();
            upDownMaxDays = new NumericUpDown();
            upDownMaxPerDay = new NumericUpDown();
            labelDirName = new Label();
            label1 = new Label();
            labelForeign = new Label();
            labelPrevious = new Label();
            labelTodays = new Label();
            listBoxTodays = new CheckedListBox();
            listBoxPrevious = new CheckedListBox();
            listBoxForeign = new CheckedListBox();
            buttonDeleteToday = new Button();
            buttonDeleteForeign = new Button();
            buttonDeletePrevious = new Button();
            buttonDone = new Button();
            statusStrip1 = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            checkAll_P = new CheckBox();
            checkAll_U = new CheckBox();
            checkAll_T = new CheckBox();
            panel1.SuspendLayout();
            ((ISupportInitialize)upDownMaxDays).BeginInit();
            ((ISupportInitialize)upDownMaxPerDay).BeginInit();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(upDownMaxDays);
            panel1.Controls.Add(upDownMaxPerDay);
            panel1.Controls.Add(labelDirName);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(labelForeign);
            panel1.Controls.Add(labelPrevious);
            panel1.Controls.Add(labelTodays);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(2, 3, 2, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(901, 82);
            panel1.TabIndex = 11;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(709, 44);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(115, 15);
            label4.TabIndex = 9;
            label4.Text = "MAX BACKUP DAYS:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(709, 16);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(123, 15);
            label2.TabIndex = 7;
            label2.Text = "MAX BACKUPS / DAY:";
            // 
            // upDownMaxDays
            // 
            upDownMaxDays.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            upDownMaxDays.Location = new Point(851, 42);
            upDownMaxDays.Margin = new Padding(2);
            upDownMaxDays.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            upDownMaxDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            upDownMaxDays.Name = "upDownMaxDays";
            upDownMaxDays.Size = new Size(38, 23);
            upDownMaxDays.TabIndex = 6;
            upDownMaxDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // upDownMaxPerDay
            // 
            upDownMaxPerDay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            upDownMaxPerDay.Location = new Point(851, 13);
            upDownMaxPerDay.Margin = new Padding(2);
            upDownMaxPerDay.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            upDownMaxPerDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            upDownMaxPerDay.Name = "upDownMaxPerDay";
            upDownMaxPerDay.Size = new Size(38, 23);
            upDownMaxPerDay.TabIndex = 5;
            upDownMaxPerDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelDirName
            // 
            labelDirName.AutoSize = true;
            labelDirName.Font = new Font("Segoe UI", 10.8f, FontStyle.Bold);
            labelDirName.ForeColor = Color.MidnightBlue;
            labelDirName.Location = new Point(30, 34);
            labelDirName.Margin = new Padding(2, 0, 2, 0);
            labelDirName.Name = "labelDirName";
            labelDirName.Size = new Size(25, 20);
            labelDirName.TabIndex = 4;
            labelDirName.Text = "... ";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10.8f);
            label1.Location = new Point(8, 15);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(256, 20);
            label1.TabIndex = 3;
            label1.Text = "Contents of the DB backup directory: ";
            // 
            // labelForeign
            // 
            labelForeign.Anchor = AnchorStyles.Top;
            labelForeign.AutoSize = true;
            labelForeign.Font = new Font("Segoe UI Semilight", 10.2f);
            labelForeign.Location = new Point(615, 65);
            labelForeign.Margin = new Padding(2, 0, 2, 0);
            labelForeign.Name = "labelForeign";
            labelForeign.Size = new Size(94, 19);
            labelForeign.TabIndex = 2;
            labelForeign.Text = "Unknown files";
            // 
            // labelPrevious
            // 
            labelPrevious.Anchor = AnchorStyles.Top;
            labelPrevious.AutoSize = true;
            labelPrevious.Font = new Font("Segoe UI Semilight", 10.2f);
            labelPrevious.Location = new Point(327, 65);
            labelPrevious.Margin = new Padding(2, 0, 2, 0);
            labelPrevious.Name = "labelPrevious";
            labelPrevious.Size = new Size(115, 19);
            labelPrevious.TabIndex = 1;
            labelPrevious.Text = "Previous Backups";
            // 
            // labelTodays
            // 
            labelTodays.Anchor = AnchorStyles.Top;
            labelTodays.AutoSize = true;
            labelTodays.Font = new Font("Segoe UI Semilight", 10.2f);
            labelTodays.Location = new Point(34, 65);
            labelTodays.Margin = new Padding(2, 0, 2, 0);
            labelTodays.Name = "labelTodays";
            labelTodays.Size = new Size(108, 19);
            labelTodays.TabIndex = 0;
            labelTodays.Text = "Today's Backups";
            // 
            // listBoxTodays
            // 
            listBoxTodays.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            listBoxTodays.BackColor = SystemColors.Control;
            listBoxTodays.BorderStyle = BorderStyle.FixedSingle;
            listBoxTodays.CheckOnClick = true;
            listBoxTodays.FormattingEnabled = true;
            listBoxTodays.Items.AddRange(new object[] { "123" });
            listBoxTodays.Location = new Point(35, 121);
            listBoxTodays.Margin = new Padding(2);
            listBoxTodays.Name = "listBoxTodays";
            listBoxTodays.Size = new Size(249, 182);
            listBoxTodays.TabIndex = 13;
            // 
            // listBoxPrevious
            // 
            listBoxPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            listBoxPrevious.BackColor = SystemColors.Control;
            listBoxPrevious.BorderStyle = BorderStyle.FixedSingle;
            listBoxPrevious.CheckOnClick = true;
            listBoxPrevious.FormattingEnabled = true;
            listBoxPrevious.Items.AddRange(new object[] { "123" });
            listBoxPrevious.Location = new Point(325, 121);
            listBoxPrevious.Margin = new Padding(2);
            listBoxPrevious.Name = "listBoxPrevious";
            listBoxPrevious.Size = new Size(249, 182);
            listBoxPrevious.TabIndex = 14;
            // 
            // listBoxForeign
            // 
            listBoxForeign.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            listBoxForeign.BackColor = SystemColors.Control;
            listBoxForeign.BorderStyle = BorderStyle.FixedSingle;
            listBoxForeign.CheckOnClick = true;
            listBoxForeign.FormattingEnabled = true;
            listBoxForeign.Items.AddRange(new object[] { "123" });
            listBoxForeign.Location = new Point(618, 121);
            listBoxForeign.Margin = new Padding(2);
            listBoxForeign.Name = "listBoxForeign";
            listBoxForeign.Size = new Size(249, 182);
            listBoxForeign.TabIndex = 17;
            // 
            // buttonDeleteToday
            // 
            buttonDeleteToday.Anchor = AnchorStyles.Bottom;
            buttonDeleteToday.AutoSize = true;
            buttonDeleteToday.BackColor = SystemColors.Control;
            buttonDeleteToday.FlatAppearance.BorderColor = Color.Silver;
            buttonDeleteToday.FlatStyle = FlatStyle.Flat;
            buttonDeleteToday.Font = new Font("Segoe UI Semilight", 10.8f);
            buttonDeleteToday.Image = Properties.Resources.erase;
            buttonDeleteToday.Location = new Point(105, 314);
            buttonDeleteToday.Margin = new Padding(2);
            buttonDeleteToday.Name = "buttonDeleteToday";
            buttonDeleteToday.Size = new Size(101, 44);
            buttonDeleteToday.TabIndex = 19;
            buttonDeleteToday.Text = "Selected";
            buttonDeleteToday.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonDeleteToday.UseVisualStyleBackColor = false;
            buttonDeleteToday.Click += new EventHandler(buttonDeleteToday_Click);
            // 
            // buttonDeleteForeign
            // 
            buttonDeleteForeign.Anchor = AnchorStyles.Bottom;
            buttonDeleteForeign.AutoSize = true;
            buttonDeleteForeign.BackColor = SystemColors.Control;
            buttonDeleteForeign.FlatAppearance.BorderColor = Color.Silver;
            buttonDeleteForeign.FlatStyle = FlatStyle.Flat;
            buttonDeleteForeign.Font = new Font("Segoe UI Semilight", 10.8f);
            buttonDeleteForeign.Image = Properties.Resources.erase;
            buttonDeleteForeign.Location = new Point(694, 314);
            buttonDeleteForeign.Margin = new Padding(2);
            buttonDeleteForeign.Name = "buttonDeleteForeign";
            buttonDeleteForeign.Size = new Size(101, 44);
            buttonDeleteForeign.TabIndex = 18;
            buttonDeleteForeign.Text = "Selected";
            buttonDeleteForeign.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonDeleteForeign.UseVisualStyleBackColor = false;
            buttonDeleteForeign.Click += new EventHandler(buttonDeleteForeign_Click);
            // 
            // buttonDeletePrevious
            // 
            buttonDeletePrevious.Anchor = AnchorStyles.Bottom;
            buttonDeletePrevious.AutoSize = true;
            buttonDeletePrevious.BackColor = SystemColors.Control;
            buttonDeletePrevious.FlatAppearance.BorderColor = Color.Silver;
            buttonDeletePrevious.FlatStyle = FlatStyle.Flat;
            buttonDeletePrevious.Font = new Font("Segoe UI Semilight", 10.8f);
            buttonDeletePrevious.Image = Properties.Resources.erase;
            buttonDeletePrevious.Location = new Point(393, 314);
            buttonDeletePrevious.Margin = new Padding(2);
            buttonDeletePrevious.Name = "buttonDeletePrevious";
            buttonDeletePrevious.Size = new Size(101, 44);
            buttonDeletePrevious.TabIndex = 16;
            buttonDeletePrevious.Text = "Selected";
            buttonDeletePrevious.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonDeletePrevious.UseVisualStyleBackColor = false;
            buttonDeletePrevious.Click += new EventHandler(buttonDeletePrevious_Click);
            // 
            // buttonDone
            // 
            buttonDone.Anchor = AnchorStyles.Bottom;
            buttonDone.AutoSize = true;
            buttonDone.BackColor = SystemColors.Control;
            buttonDone.FlatAppearance.BorderColor = Color.Silver;
            buttonDone.Font = new Font("Segoe UI Semilight", 10.8f);
            buttonDone.Image = Properties.Resources.done32_24;
            buttonDone.Location = new Point(393, 376);
            buttonDone.Margin = new Padding(2);
            buttonDone.Name = "buttonDone";
            buttonDone.Size = new Size(101, 48);
            buttonDone.TabIndex = 20;
            buttonDone.Text = "DONE";
            buttonDone.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonDone.UseVisualStyleBackColor = false;
            buttonDone.Click += new EventHandler(buttonDone_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(20, 20);
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusLabel });
            statusStrip1.Location = new Point(0, 436);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new Padding(1, 0, 10, 0);
            statusStrip1.Size = new Size(901, 22);
            statusStrip1.TabIndex = 21;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(16, 17);
            statusLabel.Text = "...";
            // 
            // checkAll_P
            // 
            checkAll_P.Anchor = AnchorStyles.Top;
            checkAll_P.AutoSize = true;
            checkAll_P.Location = new Point(325, 92);
            checkAll_P.Margin = new Padding(2);
            checkAll_P.Name = "checkAll_P";
            checkAll_P.Size = new Size(74, 19);
            checkAll_P.TabIndex = 22;
            checkAll_P.Text = "All/None";
            checkAll_P.UseVisualStyleBackColor = true;
            checkAll_P.CheckedChanged += new EventHandler(checkAll_P_CheckedChanged);
            // 
            // checkAll_U
            // 
            checkAll_U.Anchor = AnchorStyles.Top;
            checkAll_U.AutoSize = true;
            checkAll_U.Location = new Point(618, 92);
            checkAll_U.Margin = new Padding(2);
            checkAll_U.Name = "checkAll_U";
            checkAll_U.Size = new Size(74, 19);
            checkAll_U.TabIndex = 23;
            checkAll_U.Text = "All/None";
            checkAll_U.UseVisualStyleBackColor = true;
            checkAll_U.CheckedChanged += new EventHandler(checkAll_U_CheckedChanged);
            // 
            // checkAll_T
            // 
            checkAll_T.Anchor = AnchorStyles.Top;
            checkAll_T.AutoSize = true;
            checkAll_T.Location = new Point(35, 92);
            checkAll_T.Margin = new Padding(2);
            checkAll_T.Name = "checkAll_T";
            checkAll_T.Size = new Size(74, 19);
            checkAll_T.TabIndex = 24;
            checkAll_T.Text = "All/None";
            checkAll_T.UseVisualStyleBackColor = true;
            checkAll_T.CheckedChanged += new EventHandler(checkAll_T_CheckedChanged);
            // 
            // FormBackup
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(901, 458);
            Controls.Add(checkAll_T);
            Controls.Add(checkAll_U);
            Controls.Add(checkAll_P);
            Controls.Add(statusStrip1);
            Controls.Add(buttonDone);
            Controls.Add(buttonDeleteToday);
            Controls.Add(buttonDeleteForeign);
            Controls.Add(listBoxForeign);
            Controls.Add(buttonDeletePrevious);
            Controls.Add(listBoxPrevious);
            Controls.Add(listBoxTodays);
            Controls.Add(panel1);
            Font = new Font("Segoe UI", 9f);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Margin = new Padding(2);
            Name = "FormBackup";
            Text = "Backup Maintenance";
            Load += new EventHandler(FormBackup_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)upDownMaxDays).EndInit();
            ((ISupportInitialize)upDownMaxPerDay).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
