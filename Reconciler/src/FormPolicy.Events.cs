/*
 * Event handlers and helpers of a WinForms form that turns service-policy or log findings into
 * reconcile commands for each service domain, shows them in grids, queues them and runs them.
 * resolve fills each domain reconciler's new-use and deleted-use command lists and may prompt to
 * prune exclusion entries. queueForReconcile moves chosen commands into pending lists, and execute
 * runs the pending commands of all domains and moves them to the executed grid. Grids and trees
 * are refreshed from the domain selected in comboServiceDomains, even when work covered every
 * domain. Other handlers cover drag-and-drop assignment, display filter toggles and the tree menu
 * that adds consuming-relationship exclusions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Reconciler.Logic;
using SoaScapeLib;
using SoaScapeReg;
using SoaGui;
using System.Net.WebSockets;
using System.Security.Cryptography;
using ArchiMateExchange;
using PluginHandler;
using InstallUtil;
using Reconciler.Properties;

namespace Reconciler
{
    public partial class FormPolicy : FormRoot
    {
        /// <summary>
        /// Handles a drop on the deployed-applications grid. It finds the row under the drop point
        /// and takes its ApplEntity tag. Only a dragged HostEntity is tried for assignment, and
        /// processAssigned runs only when assignApplicationToHost returns true. Any other payload
        /// gets a message box, while a drop outside a row or on an untagged row returns silently.
        /// </summary>
        private void dataGridDeplApplications_DragDrop(object sender, DragEventArgs e)
        {
            DataGridViewRow row;

            row = FsB.GetDestinationRow(dataGridDeplApplications, e);

            if (row == null) return;

            // The cast throws InvalidCastException if the row tag holds some other type; a null
            // tag is tolerated by the next check.
            ApplEntity appl = (ApplEntity)row.Tag;
            if (appl == null) return;
            HostEntity host = null;

            if (e.Data.GetDataPresent(typeof(HostEntity)))
            {
                host = (HostEntity)e.Data.GetData(typeof(HostEntity));
                if (assignApplicationToHost(appl, host))
                    processAssigned(appl, host);
            }
            else
                MessageBox.Show("The application " + appl.VerboseName + " cannot be assigned to the dragged object (it is not a host)!");
        }

        /// <summary>
        /// Queues, for every domain, all new and deleted commands that need no user decision;
        /// nothing runs until the execute button is used, and the boolean result is ignored.
        /// </summary>
        private void toolAutoResolved_Click(object sender, EventArgs e)
        {
            queueForReconcile(true);
        }

        /// <summary>
        /// Keeps the commands that need no decision, either from the start or once their dialog has
        /// settled them. The loop stops as soon as a dialog reports CancelAll, so later commands
        /// are dropped. The command whose dialog set CancelAll is still kept if its decisions were
        /// completed.
        /// </summary>
        private List<ReconcileCommand> checkUserDecisionOnReconcile(List<ReconcileCommand> commands)
        {
            // only displays the dialog for the commands requiring user input
            List<ReconcileCommand> toDo = new List<ReconcileCommand>();
            bool cancelAll;

            foreach (ReconcileCommand command in commands)
            {
                if (checkUserDecisionNotRequired(command, out cancelAll))
                    toDo.Add(command);
                if (cancelAll) break;
            }
            return toDo;
        }

        /// <summary>
        /// Returns true at once, without a dialog, when no decision is needed. Otherwise it shows
        /// FormCommand2 modally and reads UserDecisionsRequired again afterwards, so the result
        /// depends on what the user settled in the dialog.
        /// </summary>
        private bool checkUserDecisionNotRequired(ReconcileCommand command, out bool cancelAll)
        {
            cancelAll = false;

            if (!command.UserDecisionsRequired) return true;
            using (FormCommand2 dlg = new FormCommand2(command))
            {
                dlg.ShowDialog();
                // CancelAll is read inside the using block, before the dialog is disposed.
                cancelAll = dlg.CancelAll;
            }
            return !command.UserDecisionsRequired;
        }

        /// <summary>
        /// Clears the output pane, opens the "PolicyWhitelists" log and, for every domain, resolves
        /// whitelist policies and then checks for surplus exclusions, which may show a confirmation
        /// dialog for each domain. After the log closes, only the current domain's grids are
        /// refreshed and the candidates tab is shown.
        /// </summary>
        private void resolveWhiteLists()
        {
            textOutput.Clear();
            if (tabControl3.SelectedTab != tabPageOutput)
                tabControl3.SelectTab(tabPageOutput);

            OutputLog.OPEN_LOG("PolicyWhitelists");
            OutputLog.LOG_TIME("PROCESSING WHITE LISTS FROM SERVICE POLICIES", OutputLog.LOG_TYPE.INFO);

            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                RegistryAccessor.CurrentRegistry.ResolveWhitelistPolicies(dom);
                checkMultipleDeployments(dom);
            }

            OutputLog.CLOSE_LOG();

            // All domains were processed above, but the grids show the reconciler of the domain
            // selected in the combo box.
            fillConflateGrids(getCurrentDomain().Reconciler);
            tabControlAction.SelectedTab = tabCandidates;
        }

        /// <summary>
        /// Follows the same steps as resolveWhiteLists but for invocation log records. For each
        /// domain it writes a summary block of endpoint and invoker-address pairs, then resolves
        /// the log findings and checks for surplus exclusions.
        /// </summary>
        private void resolveLog()
        {
            textOutput.Clear();
            if (tabControl3.SelectedTab != tabPageOutput)
                tabControl3.SelectTab(tabPageOutput);

            OutputLog.OPEN_LOG("LogRecords");
            OutputLog.LOG_TIME("PROCESSING LOG RECORDS (IP ADDRESSES OF SERVICE_INVOCATIONS)", OutputLog.LOG_TYPE.INFO);

            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                OutputLog.LOG("SUMMARY FOR: " + dom.Name, OutputLog.LOG_TYPE.INFO);
                foreach (ServiceConsumeRecord rec in LogReconciler.InvocationsInDomain(getCurrentDomain()))
                {
                    // Only records whose endpoint belongs to the domain being summarised are
                    // printed, as "endpoint << address".
                    if (dom == rec.Endpoint.ServiceDomain)
                        OutputLog.LOG("    " + rec.Endpoint.LongName + " << " + rec.InvokerAddress, OutputLog.LOG_TYPE.INFO);
                }

                OutputLog.LOG("END SUMMARY", OutputLog.LOG_TYPE.INFO);
                // An empty log line separates one domain's summary from the next.
                OutputLog.LOG("", OutputLog.LOG_TYPE.INFO);

                LogReconciler.ResolveLogFindings(dom);
                checkMultipleDeployments(dom);
            }

            OutputLog.CLOSE_LOG();

            fillConflateGrids(getCurrentDomain().Reconciler);
            tabControlAction.SelectedTab = tabCandidates;
        }

        /// <summary>
        /// Asks the registry which exclusion entries (string triples grouped by application) are
        /// surplus in the domain, along with a text describing them. Nothing is shown when the
        /// dictionary is empty. Otherwise a Yes/No dialog lists them, and on consent each triple is
        /// removed from its application and a save is flagged. Exceptions are reported and not
        /// rethrown, so a failure during removal keeps earlier removals and skips the save flag.
        /// </summary>
        private void checkMultipleDeployments(ServiceDomainEntity dom)
        {
            try
            {
                Dictionary<ApplEntity, List<Tuple<string, string, string>>> toDelete =
                    RegistryAccessor.CurrentRegistry.VerifyMultipleDeployments(dom, out string message);

                if (toDelete.Count > 0)
                    using (FormDlg dlg = new FormDlg("Exclusion lists require changes; Service Domain: " + dom.Name, message,
                        "The above entries will be deleted", FormDlg.Style.YesNo))
                    {
                        DialogResult res = dlg.ShowDialog(this);
                        // Either Yes or OK counts as consent; any other result leaves the
                        // exclusion lists untouched.
                        if (res == DialogResult.Yes || res == DialogResult.OK)
                        {
                            foreach (var kvp in toDelete)
                            {
                                foreach (Tuple<string, string, string> entry in kvp.Value)
                                    kvp.Key.RemoveIgnoreConsume(entry.Item1, entry.Item2, entry.Item3);
                            }
                            databaseSaveNeeded(true, "One or more exclusions of consuming relationships have ben removed");
                        }
                    }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Error verifying/deleting surplus declarations", ex);
            }
        }

        /// <summary>
        /// Logs a header per domain and purges each reconciler's policy commands; it does not
        /// refresh any grid.
        /// </summary>
        private void purgeAllCommands()
        {
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                OutputLog.LOG("* SERVICE DOMAIN " + dom.Name, OutputLog.LOG_TYPE.INFO);
                dom.Reconciler.PurgePolicyCommands();
            }
        }

        /// <summary>
        /// An empty or null list clears the grid rows. For the pending grid it also resets the tab
        /// icon to "queue" and greys the execute button. A non-empty list marks the pending tab
        /// "queueS" and turns the button orange before the rows are redrawn.
        /// </summary>
        private void fillGridFromReconcileCommands(DataGridView grid, List<ReconcileCommand> commands)
        {
            if (commands == null || commands.Count == 0)
            {
                grid.Rows.Clear();
                if (grid == dataGridAutoResolved)
                {
                    tabPending.ImageKey = "queue";
                    toolExecuteAutoResolved.BackColor = FsB.BackColorInactive;
                }

                return;
            }

            if (grid == dataGridAutoResolved)
            {
                tabPending.ImageKey = "queueS";
                toolExecuteAutoResolved.BackColor = FsB.BackColorOrange;
            }

            // ToList builds a new list, so the grid receives a separate list and not the
            // reconciler's own.
            UtilGrid.RedisplayGrid(grid, commands.Cast<Entity>().ToList());
        }

        /// <summary>
        /// Refreshes the new-use, deleted-use and pending grids from the given reconciler. With
        /// visibleOnly set, grids that are not currently visible are skipped, which is how the
        /// double-click and tab-refresh paths limit redraws.
        /// </summary>
        private void fillConflateGrids(RegistryReconciler activeReconciler, bool visibleOnly = false)
        {
            if (!visibleOnly || dataGridCandidates.Visible)
                fillGridFromReconcileCommands(dataGridCandidates, activeReconciler.NewUseCommands);

            if (!visibleOnly || dataGridDeleted.Visible)
                fillGridFromReconcileCommands(dataGridDeleted, activeReconciler.DeletedUseCommands);

            if (!visibleOnly || dataGridAutoResolved.Visible)
                fillGridFromReconcileCommands(dataGridAutoResolved, activeReconciler.PendingCommands);
        }

        /// <summary>
        /// Queues the rows selected in the current domain's grids, with dialogs where decisions are
        /// needed, then runs execute. execute runs even when nothing new was queued, so commands
        /// already pending in any domain run too.
        /// </summary>
        private void toolExecuteSelected_Click(object sender, EventArgs e)
        {
            queueForReconcile(false);
            execute();
        }

        /// <summary>
        /// Central queuing step, which returns false without changes while the domain combo box is
        /// disabled. all=true takes every domain's new and deleted commands that need no decision.
        /// all=false with no grid takes the current domain's selected rows in both grids, running
        /// them through the decision dialogs. A named grid takes every decision-free command of
        /// that kind for the current domain. Example: all=true over two domains yielding 3 and 0
        /// commands gives cnt=3 and a true result.
        /// </summary>
        private bool queueForReconcile(bool all, DataGridView grid = null)
        {
            if (!comboServiceDomains.Enabled) return false;

            List<ServiceDomainEntity> doms = new List<ServiceDomainEntity>();
            int cnt = 0;

            if (all)
                doms.AddRange(SoaBrowser.AllServiceDomains);
            else
                doms.Add(getCurrentDomain());

            foreach (ServiceDomainEntity dom in doms)
            {
                RegistryReconciler reconciler = dom.Reconciler;
                List<ReconcileCommand> toDo = new List<ReconcileCommand>();

                if (all)
                {
                    // On this path, commands that need a user decision are left out silently; they
                    // can only be queued through row selection and the dialog.
                    toDo.AddRange(reconciler.NewUseCommands.FindAll(elt => !elt.UserDecisionsRequired));
                    toDo.AddRange(reconciler.DeletedUseCommands.FindAll(elt => !elt.UserDecisionsRequired));
                }
                else if (grid == null)
                {
                    // The selected rows come from grids filled from the current domain, matching
                    // the single domain in doms for this branch.
                    toDo.AddRange(checkUserDecisionOnReconcile(commandsSelectedInGrid(dataGridCandidates)));

                    toDo.AddRange(checkUserDecisionOnReconcile(commandsSelectedInGrid(dataGridDeleted)));
                }
                else if (grid == dataGridCandidates)
                {
                    toDo.AddRange(reconciler.NewUseCommands.FindAll(elt => !elt.UserDecisionsRequired));
                }
                else if (grid == dataGridDeleted)
                {
                    toDo.AddRange(reconciler.DeletedUseCommands.FindAll(elt => !elt.UserDecisionsRequired));
                }

                cnt += toDo.Count;
                reconciler.AddToPendingCommands(toDo);
            }

            // When nothing was queued, the tabs, grids and executed-commands grid are left as they
            // were.
            if (cnt == 0) return false;
            tabControlAction.SelectedTab = tabPending;

            fillConflateGrids(getCurrentDomain().Reconciler);
            clearExecutedCommandsGrid();
            // The execute button is enabled only on the bulk paths; the selection path is followed
            // straight away by execute in toolExecuteSelected_Click.
            if (all || grid != null) toolExecuteAutoResolved.Enabled = true;

            return true;
        }

        private void preProcessCommands(List<ReconcileCommand> toDo, List<ReconcileCommand> verifiedCommands, List<ReconcileCommand> suspectedCommands)
        {
            foreach (ReconcileCommand command in toDo)
            {
                if (command.Verify())
                    verifiedCommands.Add(command);
                else
                {
                    suspectedCommands.Add(command);
                    OutputLog.LOG("Cannot process: " + command.LastError, OutputLog.LOG_TYPE.INFO);
                }
            }
        }

        private void clearExecutedCommandsGrid()
        {
            dataGridReconciled.Rows.Clear();
            showReconciledStatus();
        }

        /// <summary>
        /// Reads each selected row's command from the row tag, falling back to the first cell's
        /// tag; rows carrying neither are skipped. Only rows in SelectedRows count, so cells
        /// selected without their whole row are not included.
        /// </summary>
        private List<ReconcileCommand> commandsSelectedInGrid(DataGridView aGrid)
        {
            List<ReconcileCommand> res = new List<ReconcileCommand>();

            foreach (DataGridViewRow row in aGrid.SelectedRows)
            {
                object obj = row.Tag;
                if (obj == null)
                    obj = row.Cells[0].Tag;

                if (obj != null)
                    res.Add((ReconcileCommand)obj);
            }

            return res;
        }

        private void toolExecuteAutoResolved_Click(object sender, EventArgs e)
        {
            execute();
        }

        /// <summary>
        /// Returns true as soon as any domain has at least one pending command.
        /// </summary>
        private bool saveConsumersNeeded()
        {
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                if (dom.Reconciler.PendingCommands.Count > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs every domain's pending commands, each inside its own log named after the domain. It
        /// then gathers executed commands from all domains into the reconciled grid, flags a save
        /// unconditionally, and refreshes the current domain's pending grid and trees. The finally
        /// block restores the cursor, sets the status text and propagates CommExecuted even when an
        /// exception escapes; exceptions are not caught here.
        /// </summary>
        private void execute()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                tabControl3.SelectTab(tabPageOutput);

                foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                {
                    OutputLog.OPEN_LOG("Use -" + dom.Name + "-");

                    dom.Reconciler.ExecutePendingCommands();

                    OutputLog.LOG("Processing Completed", OutputLog.LOG_TYPE.INFO);
                    OutputLog.CLOSE_LOG();
                }

                fillExecutedCommandsGrid();
                databaseSaveNeeded(true);
                fillGridFromReconcileCommands(dataGridAutoResolved, getCurrentDomain().Reconciler.PendingCommands);
                redisplayTrees(getCurrentDomain());
                tabControlAction.SelectedTab = tabReconciled;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                statusLabel.Text = "Completed";
                Unifier.PropagateChange(this, ModelEvent.CommExecuted);
            }
        }

        /// <summary>
        /// Uses the first selected cell, not the event's row index, to locate the row, and reads
        /// the command from the row tag or else the first cell's tag. A command needing decisions
        /// gets the dialog first. It is run in the current domain only when no decisions remain,
        /// and the views are refreshed only if it reports Executed.
        /// </summary>
        private void gridNewOrDeleted_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The exact type test means a control derived from DataGridView is ignored.
            if (sender.GetType() != typeof(DataGridView)) return;
            DataGridView grid = (DataGridView)sender;
            DataGridViewCell cell = grid.SelectedCells[0];
            int row = cell.RowIndex;
            cell = grid.Rows[row].Cells[0];

            ReconcileCommand command = (ReconcileCommand)grid.Rows[row].Tag;
            if (command == null)
            {
                command = (ReconcileCommand)grid.Rows[row].Cells[0].Tag;
                if (command == null) return;
            }

            if (command.UserDecisionsRequired)
            {
                try
                {
                    FormCommand2 dlg = new FormCommand2(command);
                    // The form is disabled while the dialog is open and re-enabled in finally,
                    // even if the dialog throws.
                    Enabled = false;
                    dlg.ShowDialog(this);
                }
                finally
                {
                    Enabled = true;
                }
            }

            // The first cell is rewritten with the command name whether or not the dialog changed
            // anything.
            cell.Value = command.CommandName;
            if (!command.UserDecisionsRequired)
            {
                ServiceDomainEntity dom = getCurrentDomain();

                dom.Reconciler.ExecuteSingleCommand(command);
                if (command.Executed)
                {
                    databaseSaveNeeded(true);
                    fillConflateGrids(dom.Reconciler, true);
                    fillExecutedCommandsGrid();
                    redisplayTrees(dom);
                }
            }
        }

        /// <summary>
        /// Combines the ExecutedCommands of all domains into one list for the reconciled grid, then
        /// updates the count label.
        /// </summary>
        private void fillExecutedCommandsGrid()
        {
            List<ReconcileCommand> executed = new List<ReconcileCommand>();

            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                executed.AddRange(dom.Reconciler.ExecutedCommands);

            fillGridFromReconcileCommands(dataGridReconciled, executed);

            showReconciledStatus();
        }

        /// <summary>
        /// Enables or disables the four execute, save and resolve tool buttons together.
        /// </summary>
        private void setCommandsAvailability(bool stat)
        {
            toolExecuteAutoResolved.Enabled = stat;
            toolSaveDB.Enabled = stat;
            toolAutoResolve.Enabled = stat;
            toolExecuteSelected.Enabled = stat;
        }

        /// <summary>
        /// Accepts only file drops, as a copy; any other data gets no drop effect.
        /// </summary>
        private void aConflateGrid_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Dropping a file onto a command row sets that command's source to the file path, or to
        /// dropped text when no file list is present. It runs only after FsB.CheckFile accepts the
        /// path. Only the target row is repopulated afterwards, and drops outside rows or on
        /// non-command rows are ignored.
        /// </summary>
        private void aConflateGrid_DragDrop(object sender, DragEventArgs e)
        {
            string fileName = null;

            DataGridView grid = sender as DataGridView;
            if (grid == null)
                return;
            DataGridViewRow row = FsB.GetDestinationRow(grid, e);
            if (row == null)
                return;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                System.Array file = (System.Array)e.Data.GetData(DataFormats.FileDrop);
                if (file == null) return;
                // When several files are dropped, only the first path is used.
                fileName = file.GetValue(0).ToString();
            }
            else if (e.Data.GetDataPresent(DataFormats.StringFormat))
                fileName = (string)e.Data.GetData(DataFormats.StringFormat);

            if (fileName == null) return;

            ReconcileCommand command = row.Tag as ReconcileCommand;
            if (command == null) return;

            if (!FsB.CheckFile(fileName)) return;

            command.SetSourceURL(fileName);

            UtilGrid.PopulateGridRowWithEntity(grid, row, command, false);
        }

        /// <summary>
        /// Copies the menu check state into Unifier.Mute, redraws the first tree, saves the
        /// application settings on each toggle and recolours the mute label.
        /// </summary>
        private void menuMute_CheckedChanged(object sender, EventArgs e)
        {
            Unifier.Mute = menuMute.Checked;
            redisplayTree1(getCurrentDomain());

            Settings.Default.Save();
            showMuteStatus();
        }

        /// <summary>
        /// Shows the mute label red while muted and light grey otherwise, the same colours
        /// showStatus uses.
        /// </summary>
        private void showMuteStatus()
        {
            if (Unifier.Mute)
                labelMute.BackColor = Color.FromArgb(233, 63, 46); // bright red
            else
                labelMute.BackColor = Color.LightGray;
        }

        /// <summary>
        /// When hostToSelect is given, a row matches if its application's Host is that host, and
        /// applToSelect is ignored. Otherwise it matches the application itself, and with both null
        /// nothing matches. A matching row is selected and scrolled to the top of the view, and
        /// true is returned so the caller's loop stops.
        /// </summary>
        private bool matchInApplGrid(DataGridView grid, int i, ApplEntity applToSelect, HostEntity hostToSelect)
        {
            ApplEntity appl = (ApplEntity)grid.Rows[i].Tag;
            if (hostToSelect != null)
            {
                if (appl.Host == hostToSelect)
                {
                    grid.Rows[i].Selected = true;
                    grid.FirstDisplayedScrollingRowIndex = i;
                    return true;
                }
            }
            else if (applToSelect != null)
            {
                if (appl == applToSelect)
                {
                    grid.Rows[i].Selected = true;
                    grid.FirstDisplayedScrollingRowIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans from the top and stops at the first match, so only the first row for the host is
        /// selected.
        /// </summary>
        private void selectHostInGrid(DataGridView grid, HostEntity host)
        {
            for (int i = 0; i < grid.RowCount; i++)
                if (matchInHostGrid(grid, i, host))
                    break;
        }

        private void selectApplicationInGrid(DataGridView grid, ApplEntity appl)
        {
            for (int i = 0; i < grid.RowCount; i++)
                if (matchInApplGrid(grid, i, appl, null))
                    break;
        }

        /// <summary>
        /// A null host matches nothing; the check comes after the cast, so a row tag of another
        /// type still throws.
        /// </summary>
        private bool matchInHostGrid(DataGridView grid, int i, HostEntity hostToMatch)
        {
            HostEntity aHost = (HostEntity)grid.Rows[i].Tag;
            if (hostToMatch == null) return false;
            if (aHost == hostToMatch)
            {
                grid.Rows[i].Selected = true;
                grid.FirstDisplayedScrollingRowIndex = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the flag and optional reason to Unifier, then colours the save button red when a
        /// save is needed and grey otherwise.
        /// </summary>
        private void databaseSaveNeeded(bool isNeeded, string reason = null)
        {
            Unifier.DatabaseSaveNeeded(isNeeded, reason);
            showStatus(toolSaveDB, isNeeded);
        }

        /// <summary>
        /// Shared indicator colouring: red (233, 63, 46) for true and light grey for false, used
        /// for the save button and the filter labels.
        /// </summary>
        private void showStatus(ToolStripItem label, bool value)
        {
            if (value)
                label.BackColor = Color.FromArgb(233, 63, 46);
            else
                label.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Shows "Reconciled: n" from the grid's row count and hides the label at zero; for
        /// example, 4 rows give "Reconciled: 4".
        /// </summary>
        private void showReconciledStatus()
        {
            if (dataGridReconciled.RowCount > 0)
            {
                labelReconciled.Visible = true;
                labelReconciled.Text = "Reconciled: " + dataGridReconciled.RowCount.ToString();
            }
            else labelReconciled.Visible = false;
        }

        private void toolResolve_Click(object sender, EventArgs e)
        {
            resolve();
        }

        /// <summary>
        /// The toolbar mode decides the source. Policy mode merges the current domain's policies
        /// and then resolves whitelists for all domains, and log mode does the same with log
        /// findings. Policy mode wins if both are checked, and with neither checked it returns
        /// before redisplay.
        /// </summary>
        private void resolve()
        {
            if (toolModePolicy.Checked)
            {
                RegistryAccessor.CurrentRegistry.MergePoliciesInDomain(getCurrentDomain());
                resolveWhiteLists();
            }
            else if (toolModeLog.Checked)
            {
                LogReconciler.MergeLogFindingsInDomain(getCurrentDomain());
                resolveLog();
            }
            else return;

            redisplay(false);
        }

        /// <summary>
        /// Stores the flag in Unifier, recolours its status label and redraws the trees for the
        /// current domain; the two handlers below do the same for FsB's special-consumer and
        /// special-endpoint flags.
        /// </summary>
        private void menuDisabledEndpoints_CheckStateChanged(object sender, EventArgs e)
        {
            Unifier.IncludeDisabledEndpoints = menuDisabledEndpoints.Checked;
            showStatus(labelDisabled, Unifier.IncludeDisabledEndpoints);
            redisplayTrees(getCurrentDomain());
        }

        private void menuSpecialConsumers_CheckStateChanged(object sender, EventArgs e)
        {
            FsB.ShowSpecialConsumers = menuSpecialConsumers.Checked;
            showStatus(labelShowSpecConsumers, FsB.ShowSpecialConsumers);
            redisplayTrees(getCurrentDomain());
        }

        private void menuSpecialEndpoints_CheckStateChanged(object sender, EventArgs e)
        {
            FsB.ShowSpecialEndpoints = menuSpecialEndpoints.Checked;
            showStatus(labelShowSpecEndpoints, FsB.ShowSpecialEndpoints);
            redisplayTrees(getCurrentDomain());
        }

        /// <summary>
        /// After sorting, the current cell is made the first displayed cell, so it stays in view.
        /// </summary>
        private void dataGridAny_Sorted(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.CurrentCell != null)
                grid.FirstDisplayedCell = grid.CurrentCell;
        }

        /// <summary>
        /// Looks the domain up by the combo box's selected text; the cast throws if the selected
        /// item is not a string.
        /// </summary>
        private ServiceDomainEntity getCurrentDomain()
        {
            return SoaBrowser.GetServiceDomain((string)comboServiceDomains.SelectedItem);
        }

        /// <summary>
        /// Flips the menu item rather than the flag, so the setting and its check mark stay in one
        /// place; the next two label handlers work the same way.
        /// </summary>
        private void labelDisabled_Click(object sender, EventArgs e)
        {
            menuDisabledEndpoints.Checked = !menuDisabledEndpoints.Checked;
        }

        private void labelShowSpecConsumers_Click(object sender, EventArgs e)
        {
            menuSpecialConsumers.Checked = !menuSpecialConsumers.Checked;
        }

        private void labelShowSpecEndpoints_Click(object sender, EventArgs e)
        {
            menuSpecialEndpoints.Checked = !menuSpecialEndpoints.Checked;
        }

        /// <summary>
        /// Refreshes whatever the selected action tab holds by checking each child control. The
        /// reconciled grid, the host grid and the trees each have their own refresh, and any other
        /// grid gets a visible-only conflate refresh. The findings tab is shown afterwards. Type
        /// checks are exact, so derived grid types are skipped.
        /// </summary>
        private void tabControl2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ServiceDomainEntity dom = getCurrentDomain();
            RegistryReconciler reconciler = dom.Reconciler;

            foreach (Control ctrl in tabControlAction.SelectedTab.Controls)
            {
                if (ctrl.GetType() == typeof(DataGridView))
                {
                    if (ctrl == dataGridReconciled) fillExecutedCommandsGrid();
                    else if (ctrl == dataGridHosts) redisplayHostGrid(dom);
                    else fillConflateGrids(reconciler, true);
                }
                else if (ctrl == treeView1) redisplayTree1(dom);
                else if (ctrl == treeView2) redisplayTree2(dom);
            }
            tabControl3.SelectTab(tabPageFindings);
        }

        private void labelMute_Click(object sender, EventArgs e)
        {
            menuMute.Checked = !menuMute.Checked;
        }

        /// <summary>
        /// Right-click only. The node under the pointer is selected so the context menu acts on it,
        /// and expand/collapse are enabled only when it has children. A c_surplusType tag allows
        /// removal, while a LinkEntity or a non-root ApplEntity allows adding. Untagged nodes, root
        /// applications and any other type disable both surplus items.
        /// </summary>
        private void treeMultiple_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            Point clickPoint = new Point(e.X, e.Y);
            TreeNode node = treeMultiple.GetNodeAt(clickPoint);
            if (node == null) return;
            treeMultiple.SelectedNode = node;

            bool subNodes = (node.Nodes.Count > 0);
            menuExpandAll3.Enabled = subNodes;
            menuCollapseAll3.Enabled = subNodes;

            if (node.Tag != null)
            {
                Type nodeType = node.Tag.GetType();

                if (nodeType == c_surplusType)
                {
                    menuAddSurplus.Enabled = false;
                    menuRemoveSurplus.Enabled = true;
                    return;
                }
                else if (nodeType == typeof(LinkEntity) )
                {
                    menuAddSurplus.Enabled = true;
                    menuRemoveSurplus.Enabled = false;
                    return;
                }
                else if (nodeType == typeof(ApplEntity) && node.Parent != null)
                {
                    menuAddSurplus.Enabled = true;
                    menuRemoveSurplus.Enabled = false;
                    return;
                }
            }
            menuAddSurplus.Enabled = false;
            menuRemoveSurplus.Enabled = false;
        }

        /// <summary>
        /// Display modes above 1 stop with a notice. The selected node must resolve to its
        /// enclosing endpoint node and endpoint. A link must have a consumer and point at that same
        /// endpoint, and it is deleted first, so the exclusion is added only if deleteLink
        /// succeeds. The application, from the link or the node tag, then gets the endpoint added
        /// as an ignored consumption and a save is flagged with a reason.
        /// </summary>
        private void menuAddSurplus_Click(object sender, EventArgs e)
        {
            int dispMode = getIndDisplayMode();
            if (dispMode > 1)
            {
                FsB.INFORM("NOT IMPLEMENTED! (m_consumerDispIdx != 0)", null, null);
                return;
            }

            TreeNode nodetoadd = treeMultiple.SelectedNode;
            // Nodes without a tag do nothing.
            if (nodetoadd.Tag == null) return;

            ApplEntity appl = null;
            TreeNode pnode;
            EndpointEntity endp;
            if (!getEndpointNode(dispMode, nodetoadd, out pnode, out endp))
            {
                OutputLog.LOG_NOTIFY("Internal Error", OutputLog.LOG_TYPE.INFO);
                return;
            }

            if (nodetoadd.Tag.GetType() == typeof(LinkEntity))
            {
                LinkEntity link = nodetoadd.Tag as LinkEntity;
                appl = link.Consumer;
                EndpointEntity prov = link.ConsumedEndpoint;
                // The link must point at the endpoint of the enclosing tree node; a mismatch means
                // the tree no longer matches the model.
                if (appl == null || prov == null || prov != endp)
                {
                    OutputLog.LOG_NOTIFY("Internal error - restart the Reconciler!\r\n" +
                        "Error in relationship (link): " + link.DisplayName, OutputLog.LOG_TYPE.INFO);
                    return;
                }

                if (!deleteLink(nodetoadd.Tag as LinkEntity))
                    return;
            }
            else if (nodetoadd.Tag.GetType() == typeof(ApplEntity))
            {
                appl = nodetoadd.Tag as ApplEntity;
            }
            else
            {
                OutputLog.LOG_NOTIFY("Internal Error", OutputLog.LOG_TYPE.INFO);
                return;
            }

            appl.AddIgnoreConsume(endp);

            databaseSaveNeeded(true, "Added excepted concuming relationship: " + appl.DisplayName + " --> " + endp.DisplayName);
            
            // Only the endpoint node is redrawn when possible; if that fails, all trees of the
            // current domain are redrawn.
            if (!redisplayEndpointNode(pnode))
                redisplayTrees(getCurrentDomain());

            treeMultiple.Focus();
        }
    }
}
