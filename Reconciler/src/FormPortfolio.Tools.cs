/*
 * Handles the portfolio form's context menus, toolbar buttons and combo boxes: it collapses tree
 * nodes, opens dependency graphs, runs bulk delete and cleanup lists, splits external
 * applications, exports the services grid to Excel, switches the interconnections realm, domain
 * and layout, and adds entities through FormAdd. Menu handlers find the grid or tree they were
 * opened on through the owning ContextMenuStrip's SourceControl or GetTreeContextMenuEntity.
 * Handlers that change the model mostly finish the same way: databaseSaveNeeded, redisplayVisible,
 * storing the selected tab in m_redisplayRequestingTab, then Unifier.PropagateChange with
 * ModelEvent.All so other views refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using SoaGui;
using SoaScapeLib;
using ArchiMateExchange;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Http;

using UseInfoAccess = SoaGui.UseInfo<SoaScapeLib.UseInfoItem>;
using UsageReportAccess = SoaGui.UseInfo<SoaScapeLib.UsageReportItem>;
using static PluginHandler.PluginHandler;

namespace Reconciler
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class FormPortfolio : SoaGui.FormRoot
    {
        // R2.5
        // drag/drop ApiTab
        //
        private void menuCondense_Click_Click(object sender, EventArgs e)
        {
            // The pattern match checks both that the sender is a menu item and that it sits in a
            // context menu, so an item hosted in an ordinary menu strip does nothing.
            if ( (sender is ToolStripMenuItem m) && m.Owner is ContextMenuStrip c )
            {
                // SourceControl is the control the context menu was opened on; the hard cast
                // expects a TreeView and throws InvalidCastException if this menu is opened on any
                // other control.
                TreeView t = (TreeView)c.SourceControl;

                // move your mouse hover over menu items and you will get the control its being used
                // on for context menu of any data grid view like AssetOriented, Applicaitons, and
                // applications version
                // same for tree view also like Assets-Oriented, Applications, Applications versions
                if (t.SelectedNode != null)
                {
                    // The tree is hidden while collapsing so it is redrawn once instead of node by
                    // node.
                    t.Visible = false;
                    // Passing false to Collapse also collapses the child nodes, so re-expanding
                    // the node later shows only one level.
                    t.SelectedNode.Collapse(false);
                    t.Visible = true;
                }
            }
        }
        
        private void menuDependencies_Click(object sender, EventArgs e)
        {
            // This is an exact type comparison, so an instance of a class derived from
            // ToolStripMenuItem is ignored.
            if (sender.GetType() != typeof(ToolStripMenuItem)) return;

            ToolStripMenuItem miSender = sender as ToolStripMenuItem;

            if (miSender.Owner is ContextMenuStrip cmenu)
            {
                Control control = cmenu.SourceControl;

                // Only a plain DataGridView is accepted; a grid of a derived class makes the
                // handler return.
                if (control.GetType() != typeof(DataGridView)) return;

                DataGridView grid = control as DataGridView;

                DataGridViewRow selRow = null;
                // A fully selected row wins; otherwise the row owning the first selected cell is
                // used, and with nothing selected nothing happens.
                if (grid.SelectedRows.Count > 0)
                {
                    selRow = grid.SelectedRows[0];
                }
                else if (grid.SelectedCells.Count > 0)
                {
                    selRow = grid.SelectedCells[0].OwningRow;
                }
                else return;

                // The row's Tag carries the entity; a row whose Tag is null or not an ApplEntity
                // is skipped.
                ApplEntity appl = selRow.Tag == null ? null : selRow.Tag as ApplEntity;
                if (appl == null) return;

                // The application is passed where an AgentEntity is expected, so the same graph
                // code serves grid rows and tree nodes.
                showDependancies(appl);
            }
        }

        private void assetsMenuDependencies_Click(object sender, EventArgs e)
        {
            TreeView t;
            // The entity behind the tree node the menu was opened on is resolved; the tree itself
            // is not used here.
            SoaEntity appl = GetTreeContextMenuEntity(sender, out t);
            if ( appl == null )
                return;
            
            // Only agent entities can show dependencies; any other node type is silently ignored.
            AgentEntity a = appl as AgentEntity;
            if ( a == null )
                return;

            showDependancies(a);
        }

        private void showDependancies(AgentEntity entityToShow)
        {
            // A message replaces an empty graph when the entity has no dependencies.
            if (!entityToShow.HasDependencies())
            {
                MessageBox.Show("No dependencies to show!");
                return;
            }

            List<AgentEntity> es = new List<AgentEntity>() { entityToShow };
            // Only a deployed entity passes its service domain to the graph; other realms pass
            // null. The graph form is shown modeless with this form as Owner.
            ServiceDomainEntity dom = entityToShow.EntityRealm == Realm.deployed ? entityToShow.ServiceDomain : null;

            (new FormGraphic2(es, entityToShow.EntityRealm, dom) { Owner = this }).Show();
        }

        private void deleteAll(List<Entity> toDelete)
        {
            // An empty list returns before any prompt, which also protects the toDelete[0] access
            // below.
            if ( toDelete.Count == 0 )
                return;

            // The noun comes from the first entity's class name plus "s", so a mixed list is
            // worded by its first element; three entities whose EntityClassName is "Service" give
            // "Are you sure you want to delete 3 Services".
            string what = toDelete[0].EntityClassName + "s";

            DialogResult dres = MessageBox.Show("Are you sure you want to delete " + toDelete.Count.ToString() + " " + what,
                "DELETING " + what, MessageBoxButtons.YesNo, MessageBoxIcon.Stop);

            if (dres == DialogResult.No)
                return;

            // d holds the entity currently being deleted so the error message can name it; it
            // stays null only if the failure happens before the first assignment.
            Entity d = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // An exception stops the loop: entities before the failing one are already deleted
                // and the ones after it are left untouched.
                foreach (Entity t in toDelete)
                    (d = t).Delete();
            }
            catch (Exception exc)
            {
                OutputLog.PROCESS_EXCEPTION(d == null ? "Internal error" : "Could not delete " + d.Name, exc);
            }
            finally
            {
                // The refresh and propagation run in finally, so a partly completed delete is
                // still flagged for saving and shown in every view.
                Cursor.Current = Cursors.Default;

                databaseSaveNeeded();
                redisplayVisible();
                m_redisplayRequestingTab = tabControlPortfolio.SelectedTab;
                Unifier.PropagateChange(this, ModelEvent.All, null);
            }
        }

        // split external appl components under their respective domains
        private void menuSeparateExternal_Click(object sender, EventArgs e)
        {
            // Candidates are external applications that both provide services to other
            // applications and consume services themselves.
            List<ApplEntity> lsa = SoaBrowser.AllApplications.FindAll(delegate (ApplEntity a) { return a.ConsumedByApplications.Count > 0 && a.ConsumedServices.Count > 0 && a.IsExternal; });
            if ( lsa.Count == 0 )
            {
                MessageBox.Show("No such applications");
                return;
            }

            lsa.Sort();
            List<Entity> ls = lsa.Cast<Entity>().ToList();

            // The dialog is modal, so SelectedEntities is read only after the user closes the
            // list.
            FormList fl = new FormList(null, ls, "SPLIT EXTERNAL APPLICATION COMPONENTS WHICH CONSUME AND PROVIDE SERVICES", true, false, null, true);
            fl.InfoText = " *** ";
            fl.ShowDialog();

            // Each selected application is split separately; a split that is refused reports in
            // its own message box and the rest continue.
            foreach (Entity s in fl.SelectedEntities)
                splitApplication(s as ApplEntity );

            // The save flag and refresh run even when nothing was selected in the list.
            databaseSaveNeeded();
            redisplayVisible();
            m_redisplayRequestingTab = tabControlPortfolio.SelectedTab;
            Unifier.PropagateChange(this, ModelEvent.All, null);
        }

        private void splitApplication(ApplEntity appl)
        {
            string log = "";
            // Applications with more than one version are refused, since the deployments below are
            // copied from a single version.
            if ( appl.Originated.Count > 1 )
            {
                MessageBox.Show("Cannot split application with more than one version:\r\n" + appl.VerboseName);
                return;
            }

            // split only single version application
            ApplEntity vers = appl.Originated[0];

            // Every domain is checked for more than one deployment of the version, because the
            // copy below takes only the first deployment it finds per domain.
            foreach( ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                if (vers.Originated.FindAll(delegate (ApplEntity s) { return s.ServiceDomain == dom; }).Count > 1)
                {
                    MessageBox.Show("Cannot move. The application is deployed more than once in the domain " + dom.Name);
                    return;
                }

            // The new application joins the same business unit with a suffixed name; "Billing"
            // becomes "Billing (service provider)".
            ApplEntity newCompAppl = SoaBrowser.AddApplication(appl.BusinessUnit, appl.Name +  " (service provider)", false);
            log += "Application created: '" + newCompAppl.VerboseTreeName + "'\r\n";

            // now spawn application version and deployed applications under it - for every version accordingly
            foreach (ApplEntity v in appl.Originated)
            {
                // Each version of the original gets a matching version with the same version
                // string under the new application.
                ApplEntity newCompApplVers = SoaBrowser.AddApplicationVersion(newCompAppl, v.Version, false);
                log += "Application Version created: '" + newCompApplVers.VerboseTreeName + "'\r\n";

                //then deployed
                foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                {
                    // For each domain, the first version's deployment there is looked up; a domain
                    // without one is skipped and gets no new deployment.
                    ApplEntity orgDeployed = appl.Originated
                        [0].DeployedInDomain(dom).Find(delegate (ApplEntity da) { return da.ServiceDomain == dom; });
                    if ( orgDeployed != null )
                    {
                        // The new deployment reuses the original deployment's alias in the same
                        // domain.
                        SoaBrowser.AddDeployedApplication(newCompApplVers, dom, orgDeployed.Alias, false);
                        log += "Deployed Application created: '" + orgDeployed.VerboseTreeName + "'\r\n";
                    }
                }
            }

            log += "\r\nMoving service(s):\r\n\r\n";
            // success is combined with &=, so a single failed move marks the whole split as
            // partially failed while the remaining services are still attempted.
            bool success = true;
            foreach (ServiceEntity srv in appl.Services)
            {
                string info;
                // Services move to the new application entity itself; MoveTo returns a text line
                // that is added to the log.
                success &= srv.MoveTo(newCompAppl, out info);
                log += info + "\r\n";
            }

            // The log and the overall verdict are shown together in one modal dialog owned by this
            // form.
            string res = "Spawning ";
            res += success ? "successful" : "(partially) failed. Do not save the DB!";

            (new FormDlg("Spawning of the new service providing application", log, res, FormDlg.Style.Info))
                .ShowDialog(this);
        }

        private void checkPolicy_CheckedChanged(object sender, EventArgs e)
        {
            redisplayAssetsTree(treeView1);
        }

        // make grids columns narrower
        private void dataGridExcel_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Each added column gets fill weight 10 instead of the default 100; in fill mode
            // widths are shared in proportion to these weights.
            e.Column.FillWeight = 10F;
        }

        private void menuFind_Click(object sender, EventArgs e)
        {
            FsB.DoMenuFind(sender, this);
        }

        private void menuDeselect_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        // R2.6
        // toggle differently redisplays appl and comp grids (togglePropAppl, togglePropComp, setToggleEnable, toggleParallel)
        //
        private void setToggleEnable()
        {
            // Both property toggles are enabled only when applications have add-on properties.
            FsB.SetButtonEnabled(togglePropAppl, ApplEntity.HasAddOnProperties);
            FsB.SetButtonEnabled(togglePropComp, ApplEntity.HasAddOnProperties);

            // When add-on properties exist the toggle states are kept; otherwise any toggle left
            // on is switched off so a disabled button never shows as pressed.
            if ( ApplEntity.HasAddOnProperties )
                return;

            if ( FsB.IsButtonToggleOn(togglePropAppl) )
                FsB.SetButtonToggle(togglePropAppl, false, imgListToggle);

            if ( FsB.IsButtonToggleOn(togglePropComp) )
                FsB.SetButtonToggle(togglePropComp, false, imgListToggle);
        }

        private void togglePropAppl_Click(object sender, EventArgs e)
        {
            toggleParallel(togglePropAppl, togglePropComp);
        }

        private void togglePropComp_Click(object sender, EventArgs e)
        {
            toggleParallel(togglePropComp, togglePropAppl);
        }

        /// <summary>
        /// The two buttons control one shared flag, so clicking either one drives the other.
        /// </summary>
        private void toggleParallel(ToolStripButton source, ToolStripButton target)
        {
            // A click on a disabled toggle is ignored.
            if ( !FsB.IsButtonEnabled(source) )
                return;

            FsB.ToggleButton(source, imgListToggle);
            // The shared static flag takes the clicked button's new state, and the other button is
            // set to match it.
            ApplEntity.DisplayAddOnProperties = FsB.IsButtonToggleOn(source);
            FsB.SetButtonToggle(target, ApplEntity.DisplayAddOnProperties, imgListToggle);
            // Both grids are redrawn because both read ApplEntity.DisplayAddOnProperties.
            redisplayApplGrid();
            redisplayCompositeGrid();
        }

        private void menuTools_DropDownOpening(object sender, EventArgs e)
        {
            menuAppsWithoutComp.Enabled = ApplEntity.HasAddOnProperties;
            // Whatever the property check set, both cleanup items end up enabled only when at
            // least one composite has been loaded.
            bool exist = (SoaBrowser.AllComposites.Count > 0);
            menuDeleteDettached.Enabled = exist;
            menuAppsWithoutComp.Enabled = exist;
        }

        private void processSuspects(List<Entity> suspects, string caption, string info, string noneFoundMsg, bool doDelete = true, bool showList = true, bool showGrid = false)
        {
            if (suspects.Count == 0)
            {
                // noneFoundMsg finishes the sentence "There are no ... !", so callers pass a
                // plural noun phrase.
                MessageBox.Show("There are no " + noneFoundMsg + "!");
                return;
            }

            // Suspects are sorted with the entities' own comparison before they are listed.
            suspects.Sort();

            // The using block disposes the list form once it has closed.
            using (FormList form = new FormList(null, suspects, caption, showList, showGrid, doDelete: doDelete))
            {
                form.Icon = (Icon)Icon.Clone();
                form.InfoText = info;
                form.ShowDialog();

                // With doDelete false the user's selection is ignored; the list only informs.
                if (doDelete)
                    deleteAll(form.SelectedEntities);
            }
        }

        private void menuAlignNames_Click(object sender, EventArgs e)
        {
            // Only applications whose composite asks for name propagation are listed.
            List<Entity> ls = SoaBrowser.AllApplications.FindAll(delegate (ApplEntity a) { return a.Composite != null && a.Composite.ShouldPropagateName; }).Cast<Entity>().ToList();
            if (ls.Count == 0)
            {
                MessageBox.Show("There are no such entities!");
                return;
            }

            ls.Sort();

            using (FormList form = new FormList(null, ls, "Names differ from Excel loaded Application Registry", true, false, doDelete: true))
            {
                // AdjustToString(true) changes how applications print as text while the list is
                // open, and the call at the end of the block switches it back.
                ApplEntity.AdjustToString(true);
                form.Icon = (Icon)Icon.Clone();
                form.InfoText = "Selected Applications will be renamed and the Composite Application Components will be removed.";
                form.ShowDialog();
                if (form.SelectedEntities.Count > 0)
                {
                    // Each selected application takes its composite's name.
                    foreach (ApplEntity f in form.SelectedEntities)
                        f.Rename(f.Composite.Name);

                    // The save flag and propagation are skipped when nothing was selected.
                    informChangeApplied();
                }
                ApplEntity.AdjustToString(false);
            }
        }

        /// <summary>
        /// Shared ending for model changes: flag the save, redraw the visible views, remember the
        /// current tab and tell other views that everything changed.
        /// </summary>
        private void informChangeApplied()
        {
            databaseSaveNeeded();
            redisplayVisible();
            m_redisplayRequestingTab = tabControlPortfolio.SelectedTab;
            Unifier.PropagateChange(this, ModelEvent.All, null);
        }

        /// <summary>
        /// Unlike informChangeApplied, only the trees are redrawn and m_redisplayRequestingTab is
        /// cleared to null instead of recording the current tab.
        /// </summary>
        public override void InformSomeChangeApplied()
        {
            databaseSaveNeeded();

            redisplayTrees();
            m_redisplayRequestingTab = null;

            Unifier.PropagateChange(this, ModelEvent.All, null);
        }

        // R2.5
        // here we want to propagate also to ApiTab level (in Connections tab
        //
        // R2.6
        // fixed issue with finding Deployed also from Interconnections
        //
        public void EnforceAssetsTreeFind(List<Entity> bucket, string selection)
        {
            // The tree tab is selected first, then the old highlight is cleared before the bucket
            // is highlighted and browsed with the selection text.
            tabControlPortfolio.SelectedTab = tabTree;

            FsB.ClearHighlight(treeView1);
            FsB.HightlightEntities(bucket, treeView1, true, true);
            FsB.DoMenuFindBrowse(treeView1, this, selection);
        }

        // R2.4
        // code change - also from Connector Tree highlight and show (menu Find)
        //
        // R2.5
        // expand all deployed domains
        // moving anoter function EnforceTree(... realm ..., ServiceDomain dom
        // because EnforceAssetstTreeFind is called from Add Servcice to Application (to display it under the service)
        // but EnforceTree shouldn't be, because it selects different tab
        //
        public override void EnforceTree(Realm realm, ServiceDomainEntity dom = null, List<Entity> bucket = null, string searchCaption = "")
        {
            // The deployed realm opens the connections tab and switches domain only when a
            // different one is requested; every other realm opens the asset tree tab.
            if ( realm == Realm.deployed )
            {
                tabControlPortfolio.SelectedTab = tabConns;
                if (dom != null && dom != getCurrentDomain())
                    ForceDomainToShow(dom);
            }
            else
                tabControlPortfolio.SelectedTab = tabTree;


            // The tab switch happens anyway, but highlight and browse run only for a non-empty
            // bucket.
            if ( bucket != null && bucket.Count > 0 )
            {
                FsB.ClearHighlight(treeView1);
                FsB.HightlightEntities(bucket, treeView1, true, true);
                FsB.DoMenuFindBrowse(treeView1, this, searchCaption);
            }
        }

        // select only agents
        private void assetsMenuSelectAgents_Click(object sender, EventArgs e)
        {
            (FsB.DoMenuSelectAgents(sender, this)).Show();
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Set the drag node and initiate the DragDrop 
            TreeNode node = (TreeNode)e.Item;
            // A node without a Tag carries no entity and cannot be dragged.
            if (node == null || node.Tag == null)
                return;

            // The TreeNode itself is the drag data, offered only with the Link effect, so drop
            // targets must accept Link.
            DoDragDrop(node, DragDropEffects.Link);
        }

        private void menuAppsWithoutComp_Click(object sender, EventArgs e)
        {
            // Internal applications with no composite are the ones not matched to the loaded
            // registry.
            List<Entity> suspects = SoaBrowser.AllApplications.FindAll(delegate (ApplEntity s) { return !s.IsExternal && s.Composite == null; }).Cast<Entity>().ToList();
            // Here doDelete is false with both list and grid shown, so the list is read-only.
            processSuspects(suspects, "Applications not matched with the Excel Application Registry", "", "such Applications. All SoaScape Applications are reconciled with the EXCEL Application Registry", false, true, true);
        }
        // R2.4
        //
        private void checkNewLineApps_CheckedChanged(object sender, EventArgs e)
        {
            redisplayApplGrid();
        }

        // R2.4
        //
        // Changing the last used View option
        // Consider, if we changed anyting on Appl grid, like add versions it goes always back to Asset Down
        // because comboViewOptions.SelectedItem is set to last used
        //
        // R2.7
        // reverse roles of selected index trigger
        private void comboViewOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; that change is ignored.
            if (comboViewOptions.SelectedIndex < 0)
                return;

            // The choice is stored as last used before the redraw, so the tree is built with it.
            AssetTreeDisplayChoice.SetLastUsed((comboViewOptions.SelectedItem as AssetTreeDisplayChoice).ChoiceName);

            redisplayAssetsTree(treeView1);
        }

        // R2.3
        //
        private void checkNewLineS_CheckedChanged(object sender, EventArgs e)
        {
            redisplayServiceGrid();
        }


        private void toolSaveSrvExcel_Click(object sender, EventArgs e)
        {
            // ask for file name
            string excelFile;
            // The dialog is disposed at the end of the block; only the chosen file name is kept.
            using (SaveFileDialog fileDlg = new SaveFileDialog())
            {
                fileDlg.Filter = @"Excel Files (*.xlsx) | *.xlsx";
                fileDlg.Title = @"Select excel filename for saving APIs";

                if (fileDlg.ShowDialog() != DialogResult.OK)
                    return;

                excelFile = fileDlg.FileName;
            }

            // copy data grid for saving
            System.Data.DataTable dt = new System.Data.DataTable();
            // One table column is created per grid column, named by header text and typed by the
            // column's ValueType; DataTable rejects two columns with the same name.
            foreach (DataGridViewColumn c in dataGridServices.Columns)
            {
                dt.Columns.Add(c.HeaderText, c.ValueType);
            }
            foreach (DataGridViewRow r in dataGridServices.Rows)
            {
                // Every cell value is copied as text; a null cell value is stored as DBNull.
                if (r.IsNewRow)
                    continue;
                // A row is appended and then filled by column index, which lines up because the
                // table columns were added in grid column order.
                dt.Rows.Add();
                foreach (DataGridViewCell cell in r.Cells)
                {
                    dt.Rows[dt.Rows.Count - 1][cell.ColumnIndex] = (object)cell.Value?.ToString() ?? DBNull.Value;
                }
            }

            OutputLog.LOG("Writing EXCEL file " + excelFile, OutputLog.LOG_TYPE._OP_);
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // save and open for general use
                string error;
                // A false result carries an error text that is shown as a warning, while
                // exceptions are logged instead.
                if (!(new UtilExcel()).SaveDataAndExit(excelFile, dt, out error))
                {
                    FsB.INFORM_WARNING(error);
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Writing EXCEL file " + excelFile, ex);
            }
            finally
            {
                // The timing line is logged in finally, even when writing failed.
                OutputLog.LOG_TIME("EXCEL file " + excelFile + " written", OutputLog.LOG_TYPE._OP_);
                Cursor.Current = Cursors.Default;
            }
        }

        // R2.3
        // ConnectorView realm menu request
        private void toolRealm_Click(object sender, EventArgs e)
        {
            // The realm is chosen by the clicked menu item's text.
            changeRealmForInterconnections((sender as ToolStripMenuItem).Text);
            redisplayInterconnectionsTree();
        }

        // R2.3
        // ConnectorView realm menu change
        private void changeRealmForInterconnections(string text)
        {
            // The base form's realmChanged handles the change using the realm menu and the domain
            // combo.
            base.realmChanged(text, toolRealm, comboServiceDomains);
        }

        // R2.3
        // domain menu change for interconnections grid
        private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index changes made while the combo is disabled cause no redraw.
            if (!comboServiceDomains.Enabled)
                return;

            redisplayInterconnectionsTree();

            // While m_enforcedDomainChange is set the change is not propagated to other views; the
            // flag is cleared after every change, so it covers only one.
            if (!m_enforcedDomainChange)
                FsB.PropagateSelectedDomainChange(this, getCurrentDomain());

            m_enforcedDomainChange = false;

            // SendKeys runs only when the Mono runtime type is absent, that is on the .NET
            // runtime.
            if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{ESC}"); // R2.6 - fixed issues with alt highlights in main menu
        }

        // R2.7
        private void buttonTree2Layout_Click(object sender, EventArgs e)
        {
            changeConnectorTreeLayout();
        }

        // R2.5 and R2.7
        // Change tree setting using toggle
        private void changeConnectorTreeLayout()
        {
            // The layout is applied only when the dialog closes with OK.
            using (FormConnectorSelectDlg dlg = new FormConnectorSelectDlg())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    labelInterconnectionsDisplay.Text = ConnectorDisplayChoice.LastUsed.VerboseChoice();

                    // Choices map to indexes: all interconnections give 0, API interconnections
                    // give 1, anything else gives 2; a changed index also fires
                    // comboDisplayChoice_SelectedIndexChanged.
                    if (ConnectorDisplayChoice.LastUsed.ShowingAllInterconnections)
                        comboDisplayChoice.SelectedIndex = 0;
                    else if (ConnectorDisplayChoice.LastUsed.ShowingApiInterconnections)
                        comboDisplayChoice.SelectedIndex = 1;
                    else
                        comboDisplayChoice.SelectedIndex = 2;

                    redisplayInterconnectionsTree();
                }
            }
        }

        private void buttonRefresh2_Click(object sender, EventArgs e)
        {
            redisplayInterconnectionsTree();
        }

        private void comboDisplayChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is stored before the enabled check, so index changes made while the combo
            // is disabled still update it.
            ConnectorDisplayChoice.LastUsed.SetChoiceFromIndex(comboDisplayChoice.SelectedIndex);

            // setting of selection index is incerted on startup
            // label get red only if controls are enabled
            if (!comboDisplayChoice.Enabled)
                return;

            redisplayInterconnectionsTree();
            treeView2.Focus(); // otherwise it stays on the menu item icons, if keys used
        }

        // indicated by the tag from above
        private void assetsMenuPopupContacts_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each check exits quietly unless the sender is a menu item owned by a context menu.
            if (!(sender is ToolStripMenuItem)) return;

            if ((sender as ToolStripMenuItem).Owner == null) return;

            if (!((sender as ToolStripMenuItem).Owner is ContextMenuStrip)) return;
            
            TreeView t = (((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl) as TreeView;

            // The clicked sub-item's Tag receives the tree view, so that item's handler can find
            // the tree it was opened on.
            if (e.ClickedItem != null)
                e.ClickedItem.Tag = t;
        }

        // if clicked item text is '*' we have cleanup case
        private void menuVerify_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = sender as ToolStripMenuItem;

            // Under an owner whose text contains "Verify" the category passed is "*"; otherwise it
            // is the owner's text, with the item's text as the second argument. The model is
            // refreshed only when ToolsVerify returns true.
            if ( Unifier.ToolsVerify(itm.OwnerItem.Text.Contains("Verify") ? "*" : itm.OwnerItem.Text, itm.Text, this) )
                InformSomeChangeApplied();
        }


        // R2.8
        // Remove unneeded aliases
        private void menuRemoveAliases_Click(object sender, EventArgs e)
        {
            // Listed are non-infrastructure deployments that have a non-blank alias while their
            // version has exactly one deployment in the same domain.
            List<ApplEntity> lsa = SoaBrowser.AllDeployedApplications.FindAll(delegate (ApplEntity a) {
                return !a.Infrastructure && !String.IsNullOrWhiteSpace(a.Alias) && a.Origin.Originated.FindAll(a1 => (a1 as ApplEntity).ServiceDomain == a.ServiceDomain).Count == 1; });

            if (lsa.Count == 0)
            {
                FsB.INFORM("No such applications");
                return;
            }

            lsa.Sort();

            List<Entity> suspects = lsa.Cast<Entity>().ToList();

            FormList form = new FormList(null, suspects, "Deployed applications with unneeded alias names", true, false, doDelete: true);
            form.InfoText = @" These applications have alias names but they are deployed only once in their respective Service Domain.";
            form.ShowDialog();


            // Each selected deployment's alias is replaced with an empty string.
            foreach (Entity e1 in form.SelectedEntities)
                (e1 as ApplEntity).ChangeAliasName("");


            // Save flag, refresh and propagation run even when nothing was selected.
            databaseSaveNeeded();
            redisplayVisible();
            m_redisplayRequestingTab = tabControlPortfolio.SelectedTab;
            Unifier.PropagateChange(this, ModelEvent.All, null);
        }



        private void menuTest_Click(object sender, EventArgs e)
        {
            ArchiRepresentation.TestSerialization();
        }




        private void gridSelEntity_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridSelEntity2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }


        /// <summary>
        /// hasChanges is set from the form whatever the dialog result, so a cancelled dialog can
        /// still report changes; the created entity is returned only on OK.
        /// </summary>
        private SoaEntity promptUserToAdd(SoaEntity parentEntity, out bool hasChanges, FormAdd.ACTION forcedAction = FormAdd.ACTION.Undefined)
        {

            using (FormAdd formAdd = new FormAdd(parentEntity, forcedAction))
            {
                DialogResult dres = formAdd.ShowDialog();

                hasChanges = formAdd.HasChanges;

                if (dres != DialogResult.OK)
                    return null;

                return formAdd.CreatedEntity;
            }
        }


        /// <summary>
        /// Both trees are redrawn and, when an entity was created, its node is selected in the
        /// asset tree.
        /// </summary>
        private void finalizeAdd(SoaEntity newEntity)
        {
            databaseSaveNeeded();

            redisplayAssetsTree(treeView1);
            redisplayInterconnectionsTree();

            if ( newEntity != null )
                FsB.SelectNodeForEntity(treeView1, newEntity);

            // Only an exact ApplEntity refreshes the application grids and raises the narrower
            // Applications event; every other entity, and null, raises ModelEvent.All.
            if (newEntity != null && newEntity.GetType() == typeof(ApplEntity))
            {
                redisplayApplGrid();
                redisplayApplVerGrid(true);
                Unifier.PropagateChange(this, ModelEvent.Applications, null);
            }
            else
                Unifier.PropagateChange(this, ModelEvent.All, null);
        }


        // R2.3
        //
        // DB2X missing B11 entities
        // handled through chioce in AtForm
        //
        private void assetsMenuAdd_Click(object sender, EventArgs e)
        {
            TreeView t;
            SoaEntity appl = GetTreeContextMenuEntity(sender, out t);
            if (appl == null)
                return;

            // Deployed entities cannot be added to, so the request is logged and dropped.
            if (appl.EntityRealm == Realm.deployed)
            {
                OutputLog.LOG_NOTIFY("INTERNAL ERROR in assetsMenuAdd_Click. Cannot add to a deployed entity", OutputLog.LOG_TYPE._OP_);
                return;
            }

            bool hasChanges;
            SoaEntity newEntity= promptUserToAdd(appl, out hasChanges);
            // The decision rests on hasChanges, not on the returned entity, so a cancelled dialog
            // that made changes is finalized with a null entity.
            if (!hasChanges)
                return;

            finalizeAdd(newEntity);
        }


        // R2.3
        //
        // DB2X missing B11 entities
        //
        private void assetsMenuAdOrganization_Click(object sender, EventArgs e)
        {
            bool hasChanges;
            // The organization add has no parent and finalizes only when an entity is returned, so
            // changes from a cancelled dialog are not propagated here.
            SoaEntity newEntity= promptUserToAdd(null, out hasChanges);
            if (newEntity != null)
                finalizeAdd(newEntity);
        }


        // R2.3
        // Simplified form for adding service to appl
        //
        private void assetsMenuAddSrv2App_Click(object sender, EventArgs e)
        {
            TreeView t;
            SoaEntity appl = GetTreeContextMenuEntity(sender, out t);

            if (appl == null)
                return;

            if (appl.EntityRealm == Realm.deployed)
            {
                OutputLog.LOG_NOTIFY("INTERNAL ERROR in assetsMenuAdd_Click. Cannot add to a deployed entity", OutputLog.LOG_TYPE._OP_);
                return;
            }

            bool hasChanges;
            // The dialog is forced into service adding for the chosen application.
            SoaEntity newEntity= promptUserToAdd(appl, out hasChanges, FormAdd.ACTION.AddService);
            if (!hasChanges)
                return;

            finalizeAdd(newEntity);
        }


        // R2.3
        // Simplified form for adding applicatione & service to defined composite
        //
        private void assetsMenuAddComp_Click(object sender, EventArgs e)
        {
            TreeView t;
            SoaEntity appl = GetTreeContextMenuEntity(sender, out t);

            if (appl == null)
                return;

            // Composite applications can be added only at the outline realm.
            if (appl.EntityRealm != Realm.outline)
            {
                OutputLog.LOG_NOTIFY("INTERNAL ERROR in assetsMenuAdd_Click. Adding only on the Outline level!", OutputLog.LOG_TYPE._OP_);
                return;
            }

            bool hasChanges;
            SoaEntity newEntity = promptUserToAdd(appl, out hasChanges, FormAdd.ACTION.AddCompositeApp);
            if (!hasChanges)
                return;

            finalizeAdd(newEntity);
        }

    }
} // Reconciler
