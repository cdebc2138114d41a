/*
 * Shows, for the service domain picked in the toolbar combo, the pending reconcile commands of
 * that domain's Reconciler and the ones it has executed, and lets the user review and run them.
 * Load fills the combo under the m_filling guard, and changing the combo records the chosen domain
 * in FsB.CurrentServiceDomain. A double-click or PROCESS hands a list to processCommands, which
 * opens FormCommand modally for each command and executes those left without pending user
 * decisions. Every path ends in redisplay, which rebuilds both grids, the rationale text and the
 * status line.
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
using SoaGui;
using ApiUseInfo;

namespace Reconciler
{
    /// <summary>
    /// "API REGISTRY": per service domain, the commands the registry merge produced
    /// (ApiRegistry.MergeEndpoints > RegistryReconciler.Merge). PROCESS (or a double-click) opens
    /// FormCommand for each chosen command in turn; a command the user accepted is executed at
    /// once, a held one stays, and "Hold and Cancel All" stops the round. The commands executed
    /// since the last save are listed below; SAVE saves the database.
    /// </summary>
    public partial class FormServices : FormRoot
    {
        public override bool RequiresServiceDomains { get; } = true;
        public override bool RequiresRegistryAccess { get; } = true;
        public override bool RequiresRegistryLoaded { get; } = true;

        /// <summary>
        /// True only while Load fills the combo, so SelectedIndexChanged returns at once instead of
        /// recording and redisplaying the initial selection; Load redisplays once at its end.
        /// </summary>
        bool m_filling;

        public FormServices()
        {
            InitializeComponent();
        }

        public override ToolStripItem GetDbSaveButton()
        {
            return toolSaveDB;
        }

        /// <summary>
        /// Another window changed the model (or saved it): the lists are shown again.
        /// </summary>
        public void ModelChanged(ModelEvent p0, bool p1, ServiceDomainEntity p2)
        {
            // All three arguments are ignored: any event refreshes the save button and both grids
            // from the domain now in the combo.
            Unifier.ShowStatusDbButton(toolSaveDB);
            redisplay();
        }

        public override void ForceDomainToShow(ServiceDomainEntity dom)
        {
            // Setting SelectedItem raises SelectedIndexChanged, which records the domain and
            // redisplays; a null domain or the one already shown changes nothing.
            if (dom != null && dom != getCurrentDomain())
                comboServiceDomains.SelectedItem = dom.Name;
        }

        private void FormServices_Load(object sender, EventArgs e)
        {
            Icon = FsB.GetIcon();
            FsB.LoadFormLayoutFromSettings(this);
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
            m_filling = true;
            comboServiceDomains.Items.Clear();
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                comboServiceDomains.Items.Add(dom.Name);
            // With no current domain the first one is taken; with no domains at all nothing is
            // selected, and redisplay then shows empty lists.
            ServiceDomainEntity current = FsB.CurrentServiceDomain ?? SoaBrowser.AllServiceDomains.FirstOrDefault();
            if (current != null)
                comboServiceDomains.SelectedItem = current.Name;
            m_filling = false;
            Unifier.ShowStatusDbButton(toolSaveDB);
            redisplay();
        }

        private void FormServices_FormClosing(object sender, FormClosingEventArgs e)
        {
            FsB.SaveFormLayout(this);
        }

        private ServiceDomainEntity getCurrentDomain()
        {
            // The combo holds domain names, not entities, so the domain is looked up by name on
            // every call.
            return SoaBrowser.GetServiceDomain((string)comboServiceDomains.SelectedItem);
        }

        private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_filling) return;
            FsB.CurrentServiceDomain = getCurrentDomain();
            redisplay();
        }

        private void redisplay()
        {
            ServiceDomainEntity dom = getCurrentDomain();
            // A null domain gives empty lists, so both grids clear and the status counts read 0.
            List<ReconcileCommand> commands = dom == null ? new List<ReconcileCommand>() : dom.Reconciler.RegistryCommands;
            UtilGrid.RedisplayGrid(gridCommands, commands.Cast<Entity>().ToList(), false, true);
            List<ReconcileCommand> executed = dom == null ? new List<ReconcileCommand>() : dom.Reconciler.ExecutedCommands.ToList();
            UtilGrid.RedisplayGrid(gridExecuted, executed.Cast<Entity>().ToList(), false, true);
            // Brings the rationale text in line with the rebuilt grid's first selected row,
            // clearing it when none is selected.
            gridCommands_SelectionChanged(gridCommands, EventArgs.Empty);
            if (!SoaBrowser.IsRegistryLoaded)
                statusLabel.Text = "The API Registry is not loaded (Registry > Load API Registry).";
            else
                statusLabel.Text = commands.Count + " command(s) to process, " + executed.Count + " executed since the last save";
        }

        private List<ReconcileCommand> selectedCommands()
        {
            // SelectedRows is not in display order, so rows are sorted by Index: selecting row 5
            // and then row 2 yields the commands of rows 2 and 5 in that order. Rows whose Tag is
            // not a ReconcileCommand are dropped.
            return gridCommands.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.Tag as ReconcileCommand).Where(c => c != null).ToList();
        }

        private void gridCommands_SelectionChanged(object sender, EventArgs e)
        {
            ReconcileCommand command = selectedCommands().FirstOrDefault();
            textRationale.Text = command == null ? "" : command.Name + "\r\n" + command.Rationale();
        }

        private void gridCommands_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked.
            if (e.RowIndex < 0) return;
            if (gridCommands.Rows[e.RowIndex].Tag is ReconcileCommand command)
                processCommands(new List<ReconcileCommand> { command });
        }

        private void toolProcess_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity dom = getCurrentDomain();
            if (dom == null) return;
            List<ReconcileCommand> commands = selectedCommands();
            // With no row selected, every registry command of the domain is processed; ToList
            // hands processCommands a copy of that list as it stands now.
            processCommands(commands.Count > 0 ? commands : dom.Reconciler.RegistryCommands.ToList());
        }

        /// <summary>
        /// Opens FormCommand for each command in turn; an accepted command is executed at once. A
        /// command that cannot be executed is reported and stays; "Hold and Cancel All" ends the
        /// round.
        /// </summary>
        private void processCommands(List<ReconcileCommand> commands)
        {
            ServiceDomainEntity dom = getCurrentDomain();
            int executed = 0;
            foreach (ReconcileCommand command in commands)
            {
                bool cancelAll;
                using (FormCommand dlg = new FormCommand(command))
                {
                    dlg.ShowDialog(this);
                    cancelAll = dlg.CancelAll;
                }
                // The command is executed only when, after the dialog, it no longer requires user
                // decisions; otherwise it is left untouched.
                if (!command.UserDecisionsRequired)
                {
                    dom.Reconciler.ExecuteSingleCommand(command);
                    // Executed reports success; a failure is shown with LastError and the loop
                    // goes on with the next command.
                    if (command.Executed)
                        ++executed;
                    else
                        FsB.INFORM_WARNING("Cannot execute " + command.Name + ":\r\n" + command.LastError, "Not executed", this);
                }
                // Checked only after the current command was handled, so the command shown when
                // cancelling is still executed if it needs no more decisions.
                if (cancelAll) break;
            }
            // Done once per round: if three commands were chosen and two executed, the message
            // reads "2 registry command(s) executed".
            if (executed > 0)
            {
                Unifier.DatabaseSaveNeeded(true, executed + " registry command(s) executed");
                Unifier.ShowStatusDbButton(toolSaveDB);
                Unifier.PropagateChange(this, ModelEvent.CommExecuted, dom);
            }
            redisplay();
        }

        private void toolSaveDB_Click(object sender, EventArgs e)
        {
            UtilDB db = new UtilDB(SoaBrowser.ConnectionString);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Unifier.SaveDB(db, false, this);
                Unifier.ShowStatusDbButton(toolSaveDB);
                // Other windows are told only after a successful save; a failure is logged and
                // notified through OutputLog instead.
                Unifier.PropagateChange(this, ModelEvent.DatabaseSaved);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Save DB failed", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                db.Dispose();
                // Runs whether the save succeeded or failed, so the grids and counts show the
                // state after the attempt.
                redisplay();
            }
        }
    }
}
