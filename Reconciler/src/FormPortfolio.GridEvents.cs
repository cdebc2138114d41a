/*
 * Handles the portfolio window's toolbar, menu, grid and tree events and keeps its displays in
 * step with the shared model held by SoaBrowser and Unifier. Excel export collects a file name and
 * options from two dialogs, then writes one workbook per set of components through doSaveExcel,
 * which switches the static ApplEntity.DisplayAddOnProperties flag only for the length of one
 * save. Model changes reported through ModelChanged are OR-ed into the m_onActivated bag and
 * processed at once when the form is active or processing is forced; otherwise they wait until the
 * Activated handler calls processModelChange, which clears the bag. Grid edits go through
 * Unifier.UpdateEntityFromGrid: success marks the database as needing a save and redraws trees,
 * and failure refills the entity grid from the entity. Tree deletions first confirm any
 * administrators that would go with the entity, then delete, redraw and propagate ModelEvent.All.
 */
using Microsoft.Win32;
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using DataObject = SoaScapeLib.DataObject;

namespace Reconciler
{
    public partial class FormPortfolio : FormRoot
    {
        /// <summary>
        /// Asks for the target file first and the export options second; cancelling either dialog
        /// returns before anything is written. A failed save stops all remaining files, so the
        /// workbooks written before it stay on disk and the rest are never attempted.
        /// </summary>
        private void toolSaveExcel_Click(object sender, EventArgs e)
        {
            string filenamePattern= "";
            bool saveAll = false;
            bool saveComposites = false;
            List<ServiceDomainEntity> domains = new List<ServiceDomainEntity>();
            bool useNewLine = false;
            bool includeProperties = false;

            using (FormSaveExcel form = new FormSaveExcel())
            {
                SaveFileDialog saveAppls = new SaveFileDialog();
                saveAppls.Filter = "Excel Files (*.xlsx) | *.xlsx";
                saveAppls.Title = "Select excel filename for saving Applications";
                if (saveAppls.ShowDialog() != DialogResult.OK) return;

                // Drops the last five characters, the length of ".xlsx", to get a base name that
                // later gets suffixes. Example: "C:\out\apps.xlsx" gives "C:\out\apps", which
                // becomes "C:\out\apps.xlsx" and "C:\out\apps(comp).xlsx" for everything, or
                // "C:\out\apps_Prod.xlsx" for a domain named Prod.
                filenamePattern = saveAppls.FileName.Substring(0, saveAppls.FileName.Length - 5);
                if (form.ShowDialog() != DialogResult.OK) return;

                saveAll = form.SaveAll;
                saveComposites = form.SaveComposites;
                domains = form.DomainsToSave.ToList();
                useNewLine = form.UseNewLine;
                includeProperties = form.IncludeProperties;
            }

            var currIncludeProps = ApplEntity.DisplayAddOnProperties;
            // The all-applications files are written first; the per-domain files below are written
            // whether or not SaveAll was chosen.
            if (saveAll)
            {
                var apps = SoaBrowser.AllApplications.ConvertAll(a => (ComponentEntity)a);
                if (!doSaveExcel(apps, includeProperties, filenamePattern+".xlsx", useNewLine)) return;
                
                if (saveComposites)
                {
                    // Redundant composites are left out of every composites workbook, here and in
                    // the per-domain loop.
                    var comps = SoaBrowser.AllComposites.FindAll(c => !c.IsRedundant).ConvertAll(a => (ComponentEntity)a);
                    if (!doSaveExcel(comps, includeProperties, filenamePattern + "(comp).xlsx", useNewLine)) return;
                }            
            }
            
            // Each selected domain gets its own applications workbook and, with SaveComposites,
            // its own composites workbook; an empty selection writes no domain files.
            foreach (ServiceDomainEntity domain in domains)
            {
                string fileSuffix = filenamePattern+"_"+domain.Name;
                var apps = domain.DeployedApplications.ConvertAll(a => (ComponentEntity)a);
                if (!doSaveExcel(apps, includeProperties, fileSuffix+".xlsx", useNewLine)) return;    

                if (saveComposites)
                {
                    // Only non-redundant composites deployed in this particular domain are
                    // exported with it.
                    var comps = SoaBrowser.AllComposites.FindAll(c => !c.IsRedundant && c.IsDeployedInDomain(domain)).ConvertAll(a => (ComponentEntity)a);
                    if (!doSaveExcel(comps, includeProperties, fileSuffix+"(comp).xlsx", useNewLine)) return;
                }
            }
        }

        /// <summary>
        /// Returns true only when UtilExcel.SaveDataAndExit reports success; a reported failure is
        /// shown as a warning with the message it returned, and an exception is logged with
        /// notification and also gives false. The wait cursor and the static property flag are
        /// restored in finally, so they come back even when the save throws.
        /// </summary>
        bool doSaveExcel(List<ComponentEntity> apps, bool includeProperties, string fileName, bool useNewLine)
        {
            // DisplayAddOnProperties is static and shared by every ApplEntity, so its current
            // value is kept here to be put back once this one save is done.
            bool saveApplsPropsValue = ApplEntity.DisplayAddOnProperties;
            bool output = false;
            try
            {
                // Set before the export runs, so it is in force for everything SaveDataAndExit
                // does with the components.
                ApplEntity.DisplayAddOnProperties = includeProperties;
                UtilExcel util = new UtilExcel();
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;            
                string errorMsg;
                output = util.SaveDataAndExit(fileName, apps, useNewLine, out errorMsg);
                if (!output) FsB.INFORM_WARNING(errorMsg, null, null);
            }
            catch (Exception ex)
            {
                 OutputLog.PROCESS_EXCEPTION_NOTIFY("Saving Excel", ex);
                 output = false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                ApplEntity.DisplayAddOnProperties = saveApplsPropsValue;
            }            
            return output;
        }

        /// <summary>
        /// Copies dataGridApplications into a DataTable: one column per grid column, named after
        /// the grid column's Name with the header text as caption, and one row per grid row.
        /// Columns are added by name only, so they get the DataTable default column type.
        /// </summary>
        private System.Data.DataTable tableFromApplGrid()
        {
            DataTable dt = new DataTable();

            foreach (DataGridViewColumn dc in this.dataGridApplications.Columns)
            {
                dt.Columns.Add(dc.Name).Caption = dc.HeaderText;
            }

            DataRow dr = null;
            foreach (DataGridViewRow row in this.dataGridApplications.Rows)
            {
                dr = dt.NewRow();
                foreach (DataGridViewColumn dc in this.dataGridApplications.Columns)
                {
                    // Cells are looked up by column name rather than position, so the copy follows
                    // names even if grid columns were reordered.
                    dr[dc.Name] = row.Cells[dc.Name].Value;
                }
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Saves the whole model through Unifier.SaveDB using a connection opened from
        /// SoaBrowser.ConnectionString, refreshes the save button and tells other forms. The UtilDB
        /// is disposed in finally, so the connection is released on success and on failure alike.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            UtilDB db = new UtilDB(SoaBrowser.ConnectionString);
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                Unifier.SaveDB(db, false);
                Unifier.ShowStatusDbButton(this.toolSaveDB);
                // DatabaseSaved is the flag that ModelChanged in this class reacts to by turning
                // the save button grey.
                Unifier.PropagateChange(this, ModelEvent.DatabaseSaved);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Save DB failed", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                db.Dispose();
            }
        }

        #region --------------------- Framework events -----------------

        /// <summary>
        /// Runs on every activation: checks that the database is loaded, points the output log at
        /// this form's textbox, syncs mute and save indicators and processes any model changes that
        /// arrived while the form was inactive. The setup after the m_activated guard runs only on
        /// the first activation.
        /// </summary>
        private void FormPortfolio_Activated(object sender, EventArgs e)
        {
            if (!SoaBrowser.IsLoaded())
            {
                MessageBox.Show("Load the Soabrowser database!");
                this.Close();
            }

            // Re-pointed on every activation, so log output goes to the textbox of this form
            // whenever it gains focus.
            OutputLog.SET_TEXTBOX(textOutput);

            menuMute.Checked = Unifier.Mute;
            showStatus(this.labelMute, Unifier.Mute);
            Unifier.ShowStatusDbButton(this.toolSaveDB);

            // A non-zero bag means ModelChanged recorded changes that were deferred because the
            // form was not active.
            if (m_onActivated != 0)
            {
                processModelChange();
            }

            FsB.ShowRegistryLoaded(labelRegLoaded, SoaBrowser.IsRegistryLoaded);

            // Everything below runs once per form instance: layout, database load, tree choices
            // and the first full tree redraw.
            if (m_activated) return;
            m_activated= true;

            FsB.LoadFormLayoutFromSettings(this);

            ProcessSoaBrowserDbLoad();

            FsB.GetTreeChoicesFromSettings();
            FsB.LoadLastUsedTreeChoice();
            populateComboViewOptions();

            // redisplay everything:
            redisplayTrees();
        }

        /// <summary>
        /// Does nothing when the domain is already selected. Otherwise the m_enforcedDomainChange
        /// flag is raised before the combo changes, because assigning SelectedItem raises the
        /// combo's selection events right away and the flag must already be set while they run.
        /// </summary>
        public override void ForceDomainToShow(ServiceDomainEntity dom)
        {
            if (dom == getCurrentDomain()) return;

            m_enforcedDomainChange = true;
            comboServiceDomains.SelectedItem = dom.Name;
        }

        /// <summary>
        /// The combo holds domain names as strings; the selected name is turned back into its
        /// entity through SoaBrowser.
        /// </summary>
        protected ServiceDomainEntity getCurrentDomain()
        {
            return SoaBrowser.GetServiceDomain((string)comboServiceDomains.SelectedItem);
        }

        /// <summary>
        /// Rebuilds the view-options combo: sorted user choices first, then the generic choices in
        /// their own order. Returns the choice whose name equals AssetTreeDisplayChoice.LastUsed,
        /// or the first combo item when no last-used name is stored or none matches.
        /// </summary>
        private AssetTreeDisplayChoice populateComboViewOptions()
        {
            // The handler is detached during the rebuild so clearing and refilling the items does
            // not fire it; it is reattached once the items are in.
            comboViewOptions.SelectedIndexChanged -= comboViewOptions_SelectedIndexChanged;
            comboViewOptions.Items.Clear();
            // A separate list is built so Sort reorders only this copy, not
            // AssetTreeDisplayChoice.UserChoices itself.
            List<AssetTreeDisplayChoice> sanitizedUserCreatedChoices = new List<AssetTreeDisplayChoice>();
            sanitizedUserCreatedChoices.AddRange(AssetTreeDisplayChoice.UserChoices);
            sanitizedUserCreatedChoices.Sort();
            sanitizedUserCreatedChoices.AddRange(AssetTreeDisplayChoice.GenericChoices);
            comboViewOptions.Items.AddRange(sanitizedUserCreatedChoices.ToArray());
            comboViewOptions.SelectedIndexChanged += comboViewOptions_SelectedIndexChanged;
            if (String.IsNullOrWhiteSpace(AssetTreeDisplayChoice.LastUsed)) return comboViewOptions.Items[0] as AssetTreeDisplayChoice;

            var lastUsed = sanitizedUserCreatedChoices.Find(c => c.ChoiceName.Equals(AssetTreeDisplayChoice.LastUsed));
            if (lastUsed == null) return comboViewOptions.Items[0] as AssetTreeDisplayChoice;

            return lastUsed;
        }

        #endregion --------------------- Framework events --------------

        #region --------------- redisplay routines ------------
        /// <summary>
        /// Redraws both trees except the one on the tab that asked for the redisplay. With
        /// m_redisplayRequestingTab equal to tabTree only the interconnections tree is redrawn;
        /// with tabConns only the assets tree; null or any other tab redraws both. It is reset to
        /// null so the skip applies to a single call.
        /// </summary>
        private void redisplayTrees()
        {
            if(m_redisplayRequestingTab == null || m_redisplayRequestingTab != tabTree)
                redisplayAssetsTree(this.treeView1); // deals with its colors only
            if (m_redisplayRequestingTab == null ||m_redisplayRequestingTab != tabConns)
                redisplayInterconnectionsTree();  // deals with only its colors
            m_redisplayRequestingTab= null;
        }

        /// <summary>
        /// Redraws only what sits on the selected tab; tabs not listed, such as the connections
        /// tab, get nothing.
        /// </summary>
        private void redisplayVisible()
        {
            TabPage currPage = tabControlPortfolio.SelectedTab;
            if (currPage == tabApplications)
            {
                
                redisplayApplGrid();
            }
            else if (currPage == tabApplVersions)
            {
                redisplayApplVerGrid(true);

            }
            else if (currPage == tabComposites)
            {
                redisplayCompositeGrid();

            }
            else if (currPage == tabTree)
            {
                redisplayAssetsTree(treeView1);
            }
            else if (currPage == tabServices)
            {
                redisplayServiceGrid();
            }
        }

        /// <summary>
        /// Maps a grid control to its own redisplay routine; any other grid is ignored.
        /// </summary>
        private void redisplayGrid(DataGridView grid)
        {
            if (grid == dataGridApplications) redisplayApplGrid();
            else if (grid == dataGridApplVersions) redisplayApplVerGrid(true);
            else if (grid == dataGridComposites) redisplayCompositeGrid();
            else if (grid == dataGridServices) redisplayServiceGrid();
        }

        /// <summary>
        /// Keys from several calls accumulate; for example Applications and then DatabaseSaved
        /// while inactive leave both bits set, and the next processing greys the save button and
        /// redraws the trees once. The save button is greyed here right away, even when processing
        /// waits for activation.
        /// </summary>
        public void ModelChanged(ModelEvent key, bool forceProcessing, ServiceDomainEntity dom = null)
        {
            m_onActivated |= key; // keep adding to the bag until this form is activated.
            if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
            {
                showStatus(this.toolSaveDB, false);
            }

            if (forceProcessing || this == Form.ActiveForm)
            {
                processModelChange();
            }
        }

        /// <summary>
        /// Only All or Applications cause a tree redraw; any other bits are dropped with the rest.
        /// The bag is reset to zero so the same changes are not handled again on the next
        /// activation.
        /// </summary>
        private void processModelChange()
        {
            if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
            {
                showStatus(this.toolSaveDB, false);
            }
            if ((m_onActivated & ModelEvent.All) != 0 || (m_onActivated & ModelEvent.Applications) != 0)
            {
                redisplayTrees();
            }
            m_onActivated = 0;
        }

        /// <summary>
        /// True paints the item red (233, 63, 46) and false light grey; it serves both the mute
        /// label and the save button.
        /// </summary>
        private void showStatus(ToolStripItem label, bool value)
        {
            if (value)
            {
                label.BackColor = Color.FromArgb(233, 63, 46);
            }
            else
            {
                label.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Records the dirty state in Unifier first, so the button refresh that follows reads the
        /// new state.
        /// </summary>
        private void databaseSaveNeeded(bool needed = true)
        {
            Unifier.DatabaseSaveNeeded(needed);
            Unifier.ShowStatusDbButton(this.toolSaveDB);
        }
        #endregion -------- redisplay routines -------

        #region ------ Menu bar ---------
        private void menuSoaScape_Click(object sender, EventArgs e)
        {
            MenuSoaScapeClick(sender, e);
        }
        /// <summary>
        /// EnforceForm returns null when the window cannot be opened and reports the failing type
        /// through failedType for the warning.
        /// </summary>
        private void menuArchi_Click(object sender, EventArgs e)
        {
            string failedType;
            if (FsB.EnforceForm(typeof(FormArchi2), out failedType) == null)
            {
                FsB.INFORM_WARNING("Cannot open: " + failedType, null, null);
            }
        }

        #endregion --------- Menu bar -------------

        #region ---------- event handling ---------

        /// <summary>
        /// Handles edits in the entity property grids, whose Tag holds the entity being shown;
        /// header rows (negative index) and grids without an entity are ignored. The update is made
        /// with entityOwnGrid set to true, the one-property-per-row layout, and its outcome goes to
        /// attemptedChange.
        /// </summary>
        private void gridSelectedEntity_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            DataGridView grid = sender as DataGridView;
            if (grid == null)
            {
                // Only DataGridView senders are expected; anything else is treated as an internal
                // error and thrown.
                throw new Exception("Internal error in dataGrid_CellValueChanged! Grid event invoked from: " + sender.GetType().ToString());
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            SoaEntity value = grid.Tag as SoaEntity;
            if (value == null) return;

            // Know which data to update:
            try
            {
                bool result;
                string message;
                bool needsRedisplay;
                result = Unifier.UpdateEntityFromGrid(value, grid, e.RowIndex, e.ColumnIndex, true, out message, out needsRedisplay);

                attemptedChange(value, result, needsRedisplay, sender as Control);
            }
            catch (Exception ex)
            {
                // Exceptions from the update are logged here instead of propagating out of the
                // grid event.
                OutputLog.PROCESS_EXCEPTION("Internal error", ex, false);
            }
        }

        /// <summary>
        /// On success marks the database dirty and redraws: both trees when needsRedisplay is set,
        /// otherwise the assets tree for gridSelectedEntity and the interconnections tree for any
        /// other sender. On failure, only the two entity grids are refilled from the entity, which
        /// overwrites the rejected input with the stored values.
        /// </summary>
        private void attemptedChange(SoaEntity entity, bool status, bool needsRedisplay, Control sender)
        {
            if (status)
            {
                databaseSaveNeeded(true);

                if (needsRedisplay)
                    redisplayTrees();
                else if (sender == gridSelectedEntity) redisplayAssetsTree(this.treeView1);
                else redisplayInterconnectionsTree();
            }
            else if (sender == gridSelectedEntity || sender == gridSelEntity2)
            {
                // force overwrite with previous values in grid against the  wrong input:
                populateOwnGrid(entity, sender as DataGridView);
            }
        }

        /// <summary>
        /// Handles edits in the list grids and passes them on to processGridValueChanged.
        /// </summary>
        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            DataGridView grid = sender as DataGridView;
            if (grid == null)
            {
                throw new Exception("Internal error in dataGrid_CellValueChanged! Grid event invoked from: " + sender.GetType().ToString());
            }

            processGridValueChanged(grid, e);
        }

        private void dataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Finds which property changed: in an entity's own grid the property name is the Tag of
        /// the row's first cell and its value sits in the second cell; in a list grid the name is
        /// the column's Name. Applications and services are refused while the Services, Policy or
        /// Infrastructure windows are open. The needsRedisplay values set below are replaced by the
        /// one UpdateEntityFromGrid hands back through its out argument.
        /// </summary>
        private bool updateEntityFromGrid(SoaEntity entity, DataGridView grid, int rowIndex, int columnIndex, bool entityOwnGrid, out bool needsRedisplay)
        {
            string name;
            DataGridViewCell cell;
            if (entityOwnGrid)
            {
                name = grid.Rows[rowIndex].Cells[0].Tag.ToString();
                cell = grid.Rows[rowIndex].Cells[1];
            }
            else 
            {
                name = grid.Columns[columnIndex].Name;
                cell = grid.Rows[rowIndex].Cells[name];
            }

            SoaEntity subject = entity;
            needsRedisplay = false;
            Type type = entity.GetType();

            if (type == typeof(ApplEntity) || type == typeof(ServiceEntity))
            {
                // in this case, we are about to change name or version, i.e. an entity's ID
                // enforcing switch of opened instances from Services, Policy, or Infrastractures
                // because Delete & Recreate strategy - resulting in loss of state
                if (!checkOtherFormsClosed()) 
                    return false;
            }


            // The comparison is case-sensitive, so only a property named exactly "name" takes this
            // path.
            if (name.Equals("name"))
            {
                needsRedisplay = true;
                // For a non-asset application or service the rename applies to its parent
                // Application or Service, and the user must confirm it in FormDeleteRename;
                // cancelling returns false with nothing changed.
                if (entity.EntityRealm != Realm.Asset)
                {
                    if (type == typeof(ApplEntity))
                        subject = (entity as ApplEntity).Application;
                    else if (type == typeof(ServiceEntity))
                        subject = (entity as ServiceEntity).Service;

                    if (subject != entity)
                    {
                        FormDeleteRename fr = new FormDeleteRename(subject, "Renaming '" + subject.Name + "'", this.imageList1, true);
                        if (fr.ShowDialog() != DialogResult.OK)
                            return false;
                    }
                }
            }
            else if (name.Equals("version") || name.Equals("ver"))
            {
                needsRedisplay = true;
                // Only composite entities need this confirmation: the version change goes to their
                // Origin, and cancelling the dialog leaves the entity unchanged.
                if (entity.EntityRealm == Realm.Composite)
                {
                    if (type == typeof(ApplEntity))
                        subject = (entity as ApplEntity).Origin;
                    else if (type == typeof(ServiceEntity))
                        subject = (entity as ServiceEntity).Origin;

                    if (subject != entity)
                    {
                        FormDeleteRename fr = new FormDeleteRename(subject, "Changing the Version of '" + subject.Name + "'", this.imageList1, true);
                        if (fr.ShowDialog() != DialogResult.OK)
                            return false;
                    }
                }
            }
            string msg;
            bool result;
            try
            {
                result = Unifier.UpdateEntityFromGrid(entity, grid, rowIndex, columnIndex, entityOwnGrid, out msg, out needsRedisplay);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error", ex, false);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when none of the three windows is open; otherwise it tells the user
        /// and returns false.
        /// </summary>
        private bool checkOtherFormsClosed()
        {
            if (Unifier.GetServicesForm() == null && Unifier.GetPolicyForm() == null && Unifier.GetInfraForm() == null) return true;

            FsB.INFORM("Services, Consumers and Infrastructure Windows may not be opened when changing properties of Applications and Services", null, null);
            return false;
        }


        /// <summary>
        /// Delegates to ChangeApplGroupFlag and shows the entity's LastError when the change is
        /// refused.
        /// </summary>
        private bool processChangeApplGroupFlag(ApplEntity appl, bool newValue)
        {
            bool res = appl.ChangeApplGroupFlag(newValue);
            if (!res)
            {
                MessageBox.Show((appl as SoaEntity).LastError);
            }

            return res;
        }

        /// <summary>
        /// Works only for Origin applications; other realms return false with no message. Checking
        /// is allowed only when the domain has no deployment yet, and unchecking only when it has
        /// exactly one. For example, two deployments and an uncheck give the message and false;
        /// none and a check add a deployment with an empty third argument; one and an uncheck ask
        /// for confirmation and then delete that deployment.
        /// </summary>
        private bool processDeploymentChange(ApplEntity appl, ServiceDomainEntity dom, bool newValue)
        {
            if (appl.EntityRealm == Realm.Origin)
            {
                var deployedApplsBag = appl.DeployedInDomain(dom);
                // && binds tighter than ||, so this reads (count > 0 and checking) or (count not 1
                // and unchecking).
                if (deployedApplsBag.Count > 0 && newValue || deployedApplsBag.Count != 1 && !newValue)
                {
                    MessageBox.Show("Changing deployment in this grid is only possible for single deployments per Service Domain (" + dom.Name + ")");
                    return false;
                }

                if (newValue)
                {
                    SoaBrowser.AddDeployedApplication(appl, dom, "");
                }
                else
                {
                    var deployedAppl = deployedApplsBag[0];
                    FormDeleteRename fr = new FormDeleteRename(deployedAppl, "", this.imageList1);
                    if (fr.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    deployedAppl.Delete();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Calling EndEdit on checkbox columns commits the click at once, so CellValueChanged fires
        /// right away instead of when the cell loses focus.
        /// </summary>
        private void dataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // deal with the combo boxes changes:
            DataGridView grid = (DataGridView)sender;
            if (e.ColumnIndex < 0)
                return; // "Not sure why, but with this line the error doesn't show up."
            if (grid.Columns[e.ColumnIndex].CellType == typeof(DataGridViewCheckBoxCell))
            {
                grid.EndEdit();
            }
        }

        private void dataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        private void menuAddNewAppl_Click(object sender, EventArgs e)
        {
            SoaBrowser.AddApplication(null, "ERROR!", false);
        }

        #endregion ------- event handling ------

        /// <summary>
        /// Double-clicking a link cell swaps it for a text cell with the same text, so the value
        /// can be edited instead of opened.
        /// </summary>
        private void dataGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
            {
                string value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex] = new DataGridViewTextBoxCell();
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            }
        }

        /// <summary>
        /// A single click on a link cell opens its value through the shell when it is an existing
        /// file, an existing directory or a well-formed absolute URI. A value without a scheme,
        /// such as a bare host name, is not absolute and only gives a message in the output pane.
        /// </summary>
        private void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView grid = sender as DataGridView;
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
            {
                string value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                if (File.Exists(value) || Directory.Exists(value) || Uri.IsWellFormedUriString(value, UriKind.Absolute))
                {
                    FsB.ExecuteShell(value);
                }
                else
                {
                    showInOutput("Link is neither an existing file path nor a valid URL", true);
                }
            }
        }

        /// <summary>
        /// Redraws every grid or tree container on the selected tab and then switches the lower
        /// display to the output page.
        /// </summary>
        private void tabControlPortfolio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            foreach (Control control in tabControlPortfolio.SelectedTab.Controls)
            {
                if (control.GetType() == typeof(DataGridView))
                {
                    if (control == dataGridApplications) redisplayApplGrid();
                    else if (control == dataGridApplVersions) redisplayApplVerGrid(true);
                    else if (control == dataGridComposites) redisplayCompositeGrid();
                    else if (control == dataGridServices) redisplayServiceGrid();
                }
                else if (control == splitContainer2)
                {
                    // Assets
                    redisplayAssetsTree(treeView1);
                }
                else if (control == splitContainer3)
                {
                    // Network
                    redisplayInterconnectionsTree();
                }
            }

            tabControlDisplay.SelectTab(tabPageOutput);
        }

        private void menuDeleteAppl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the entity behind the tree context menu. A deployed API asks what to remove: Yes
        /// targets the whole Service, No only the OriginService version, and Cancel aborts. The
        /// Home Organization is never deleted; organizations and business units gather the
        /// administrators that would be deleted with them for confirmation first.
        /// </summary>
        private void assetsMenuDelete_Click(object sender, EventArgs e)
        {
            TreeView tree;
            SoaEntity entity = GetTreeContextMenuEntity(sender, out tree);
            if (entity == null)
            {
                return;
            }

            // Captured before the API branch may swap the entity, so the organization and
            // business-unit checks below use the type of the node that was clicked.
            var entityType = entity.GetType();

            if (entityType == typeof(ServiceEntity) && entity.EntityRealm == Realm.Composite)
            {
                // API (Service) has been deployed and we must disambiguate
                // what entity user intended to delete

                ServiceEntity service = (ServiceEntity)entity;
                var res = FsB.PROMPT("Do you want to delete the entire API" + service.Name + "? " +
                    "\r\nAnswer 'No' if you want to delete only the version " + service.NameAndVersion, MessageBoxButtons.YesNoCancel, "Cannot delete a Deployed API!", this);
                if (res == DialogResult.Cancel) return;
                if (res == DialogResult.Yes) 
                    entity = service.Service;
                else entity = service.OriginService;
            }

            List<AdministratorEntity> affectedAdminsBag = new List<AdministratorEntity>();

            if (entityType == typeof(OrgEntity))
            {
                if ((entity as OrgEntity).IsHomeOrganization)
                {
                    MessageBox.Show("It is not allowed to delete the Home Organization", "Ambiguous Command");
                    return;
                }
                else
                {
                    foreach (BusinessUnitEntity unit in (entity as OrgEntity).BusinessUnits)
                    {
                        affectedAdminsBag.AddRange(unit.Administrators);
                    }
                }
            }

            if (entityType == typeof(BusinessUnitEntity))
            {
                affectedAdminsBag.AddRange((entity as BusinessUnitEntity).Administrators);
            }

            if (cannotDeleteAdmins(affectedAdminsBag, entity.Name)) return;
            deleteEntityWithPrompt(entity, tree);
        }

        /// <summary>
        /// After confirmation, selection moves to the parent node before the entity is deleted, so
        /// the tree no longer has the removed entity's node selected. Both trees are then redrawn,
        /// the database is marked dirty and ModelEvent.All is propagated.
        /// </summary>
        private void deleteEntityWithPrompt(SoaEntity entity, TreeView tree)
        {
            FormDeleteRename fr = new FormDeleteRename(entity, "", this.imageList1);
            if (fr.ShowDialog() == DialogResult.OK)
            {
                TreeNode newSel = tree.SelectedNode.Parent;
                tree.SelectedNode = newSel;
                entity.Delete();

                databaseSaveNeeded(true);
                redisplayInterconnectionsTree();
                redisplayAssetsTree(treeView1);
                // Records the current tab so the next redisplayTrees call skips the tree on this
                // tab, which has just been redrawn.
                m_redisplayRequestingTab = tabControlPortfolio.SelectedTab;
                Unifier.PropagateChange(this, ModelEvent.All);
            }
        }

        /// <summary>
        /// Returns true, meaning stop, only when there are affected administrators and the user
        /// answers No. Duplicates are removed with Distinct before the names are listed, and an
        /// empty list allows the deletion without asking.
        /// </summary>
        private bool cannotDeleteAdmins(List<AdministratorEntity> affectedAdminsBag, string name)
        {
            if (affectedAdminsBag.Count == 0)
                return false;

            var list = affectedAdminsBag.Distinct().ToList();
            var res = FsB.PROMPT("Deleting of \"" + name + "\" involves deleting of Administrators: \r\n" +
                string.Join(",", list.ConvertAll(a => a.Name)) + "\r\n\r\nDo you want to proceed?", MessageBoxButtons.YesNo);

            return res == DialogResult.No;
        }

        #region ------------ treeView --------------
        private void splitContainer2_Panel2_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the tree through the context menu's SourceControl and expands the selected node's
        /// whole subtree. The tree is hidden while expanding so it is not redrawn node by node;
        /// nothing happens without a selected node.
        /// </summary>
        private void menuExpandAll_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) return;
            ContextMenuStrip strip = item.Owner as ContextMenuStrip;
            if (strip == null) return;
            var tree = (TreeView)strip.SourceControl;
            if (tree.SelectedNode != null)
            {
                tree.Visible = false;
                tree.SelectedNode.ExpandAll();
                tree.Visible = true;
            }
        }

        /// <summary>
        /// A TreeView does not select a node on right-click by default; selecting it on every click
        /// makes the context menu act on the clicked node and raises AfterSelect.
        /// </summary>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView tree = sender as TreeView;
            if (tree == null) return;
            tree.SelectedNode = e.Node;
        }

        /// <summary>
        /// The layout dialog can add, rename or delete choices, so the combo is rebuilt whatever
        /// the result. OK redraws the assets tree. A changed LastUsed name after a cancel means the
        /// old choice is gone, so the tree is redrawn with a notice; otherwise the combo selection
        /// is set back to the current choice.
        /// </summary>
        private void changeAssetTreeLayout()
        {
            using (FormAssetSelectDlg ct = new FormAssetSelectDlg())
            {
                var prevUsed = AssetTreeDisplayChoice.LastUsed;
                var res = ct.ShowDialog();
                populateComboViewOptions();
                if (res == DialogResult.OK)
                {
                    redisplayAssetsTree(treeView1);
                }
                else if (!AssetTreeDisplayChoice.LastUsed.Equals(prevUsed))
                {
                    FsB.INFORM("Needs to redisplay - the previous View Options have been deleted or renamed!");
                    redisplayAssetsTree(treeView1);
                }
                else comboViewOptions.SelectedItem = AssetTreeDisplayChoice.GetCurrentChoice();
            }
        }

        #region ----------- Tree selection ----------
        /// <summary>
        /// Shows the selected node's entity in the grid next to its tree: treeView1 fills
        /// gridSelectedEntity and any other tree fills gridSelEntity2. IsSubclassOf skips nodes
        /// tagged with anything that is not a type derived from SoaEntity.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tree = sender as TreeView;
            if (tree == null) return;

            TreeNode tn = tree.SelectedNode;
            if (tn == null || tn.Tag == null) return;

            if (tn.Tag.GetType().IsSubclassOf(typeof(SoaEntity)))
            {
                SoaEntity entity = tn.Tag as SoaEntity;

                if (tree == treeView1)
                {
                    populateOwnGrid(entity, gridSelectedEntity);
                    return;
                }

                populateOwnGrid(entity, gridSelEntity2);
            }

        }
        #endregion -------------- Tree selection
        #endregion ------------ treeViews ------------



    }
}
