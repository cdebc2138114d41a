/*
 * Drives the right-click menu of the asset trees on the portfolio form. On a right mouse-up the
 * clicked node becomes the selection. The menu entries are then shown, hidden, enabled and
 * relabelled by the selected entity's exact type and realm, and the Move and Remove-from-composite
 * submenus are filled with items whose Tag holds the target entity. The dropdown click handlers
 * read treeView1's selected node and the clicked item's Tag, ask for confirmation, change the
 * model, flag the database for saving and redraw the trees. Other handlers cover drag-and-drop
 * into property grids, row-selection helpers for the applications grid, contact popups, add-on
 * property removal and saving layout on close.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Web;
using System.Windows.Forms;

namespace Reconciler
{
    public partial class FormPortfolio : FormRoot
    {
        /// <summary>
        /// Copies the static ApplEntity contact setting into the check mark each time the menu
        /// opens, so a change made elsewhere shows up here. The opening is never cancelled.
        /// </summary>
        private void contextMenuAssets_Opening(object sender, CancelEventArgs e)
        {
            assetsMenuShowContacts.Checked = ApplEntity.ShowContactsAsProperties;
            e.Cancel = false;
        }

        /// <summary>
        /// Handled on mouse-up so the node under the pointer becomes the selection before the
        /// entries are arranged for it. Releases of any other button are ignored.
        /// </summary>
        private void treeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right) // Right Click
            {
                return;
            }
            // Get the TreeNode at the point of the click

            System.Windows.Forms.TreeView tree = sender as System.Windows.Forms.TreeView;
            if (tree == null)
            {
                return;
            }
            System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);

            // GetNodeAt takes client coordinates, which the mouse event already supplies.
            System.Windows.Forms.TreeNode selectedNode = tree.GetNodeAt(pt);

            // A click on empty space keeps the previous selection, and the menu is arranged for
            // that node instead.
            if (selectedNode != null)
            {
                var current = tree.SelectedNode;
                tree.SelectedNode = selectedNode;
            }
            try
            {
                // Both the form and the menu suspend layout while many items change. The finally
                // block resumes them on every path, including each early return below.
                this.SuspendLayout();
                this.contextMenuAssets.SuspendLayout();
                // These five items are hidden first, so after any branch returns only the items it
                // reopens are visible. Add and Delete are not reset here, so each branch sets
                // their state itself.
                assetsMenuMove2New.Visible = false;
                assetsMenuMove.Visible = false;
                assetsMenuRemoveFromComp.Visible = false;
                assetsMenuAddSrv2App.Visible = false;
                assetsMenuAddComp.Visible = false;
                ToolStripItem addMenu = this.assetsMenuAdd;
                ToolStripItem deleteMenu = this.assetsMenuDelete;
                // The model entity is carried in the node's Tag. Nodes without an entity tag yield
                // null.
                var selected = tree.SelectedNode == null ? null : tree.SelectedNode.Tag as SoaEntity;
               
                // With no entity, Add and Delete are disabled and the other items keep whatever
                // state an earlier right-click left them in.
                if (selected == null)
                {
                    // A menu with no selection - not useful
                    addMenu.Enabled = false;
                    deleteMenu.Enabled = false;
                    return;
                }
                // The branches below compare exact types, so a subclass of ApplEntity,
                // ServiceEntity and so on matches none of them and falls through to the generic
                // handling further down. The dependencies item is the exception: it is shown for
                // any strict subclass of AgentEntity.
                Type selectedClass = selected.GetType();
                this.assetsMenuDependencies.Visible = selectedClass.IsSubclassOf(typeof(AgentEntity));

                // Applications are handled by realm. Portfolio entries can get versions,
                // composites and services. Inventory entries get deployments. Firmware entries can
                // only be moved.
                if (selectedClass == typeof(ApplEntity))
                {
                    deleteMenu.Enabled = true;
                    switch (selected.EntityRealm)
                    {
                        case Realm.Portfolio:
                            this.assetsMenuAddComp.Visible = true;
                            this.assetsMenuAddSrv2App.Visible = true;
                            var appl = (ApplEntity)selected;
                            // Move submenus are built only for treeView1 because the move handlers
                            // read treeView1.SelectedNode.
                            if (tree == this.treeView1)
                            {
                                arrangeMoveForOutline(appl.BusinessUnit);
                            }
                            addMenu.Enabled = true;
                            addMenu.Text = "Add Version ...";                            
                            return;
                        case Realm.Inventory:
                            addMenu.Enabled = true;
                            addMenu.Text = "Add Deployment ...";
                            return;
                        case Realm.Firmware:
                            addMenu.Enabled = false;// Firmware version cannot be added
                            if (tree == this.treeView1)
                            {
                                this.assetsMenuMove.Visible = true;
                                this.assetsMenuMove.Text = "Move to another Version";
                                this.assetsMenuMove2New.Visible = true;
                                // The firmware application's OriginAppl is its inventory version,
                                // and that version's OriginAppl is the portfolio application,
                                // whose Originated list holds every sibling version. Example:
                                // portfolio app P has versions V1, V2 and V3, and the firmware
                                // sits under V2; the submenu then offers V1 and V3.
                                ApplEntity origin = ((ApplEntity)selected).OriginAppl; // Origin appl is in inventory
                                ApplEntity ogin = origin.OriginAppl;
                                if (ogin.Originated.Count > 1)
                                {
                                    this.assetsMenuMove.Enabled = true;
                                    this.assetsMenuMove.DropDownItems.Clear();
                                    foreach (ApplEntity f in ogin.Originated)
                                    {
                                        if (f != origin)
                                        {
                                            ToolStripMenuItem menu = new ToolStripMenuItem();
                                            menu.Text = f.Version;
                                            menu.Tag = f;
                                            this.assetsMenuMove.DropDownItems.Add(menu);
                                        }
                                    }
                                }
                                else
                                {
                                    this.assetsMenuMove.Enabled = false;
                                    this.assetsMenuMove.DropDownItems.Clear();
                                }
                            }
                            return;
                    }
                    // Applications in any other realm get Delete enabled, and the rest of the menu
                    // is left as reset above.
                    return;
                }
                // Composites get neither contact item. Move and Remove are offered only in
                // treeView1, and only when the composite holds more than one application.
                if (selectedClass == typeof(CompositeApplEntity))
                {
                    this.arrangeContacts(false);
                    deleteMenu.Enabled = true;
                    addMenu.Enabled = false;
                    addMenu.Text = "Add ...";
                    CompositeApplEntity comp = selected as CompositeApplEntity;
                    if (tree == this.treeView1 && comp.Applications.Count > 1)
                    {
                        arrangeMoveForOutline(comp.BusinessUnit);
                        arrangeRemoveFromComposites(comp);
                    }
                    return;
                }
                if (selectedClass == typeof(LinkEntity))
                {
                    this.arrangeContacts(false);
                    deleteMenu.Enabled = true;
                    addMenu.Enabled = false;
                    addMenu.Text = "Add ...";
                    return;
                }
                // Connectors are the only type handled here that cannot be deleted from this menu.
                if (selectedClass == typeof(ConnectorEntity))
                {
                    this.arrangeContacts(false);
                    deleteMenu.Enabled = false;
                    addMenu.Enabled = false;
                    addMenu.Text = "Add ...";
                    return;
                }
                // From here on, both contact items are enabled for every remaining type, including
                // endpoints, services, business units and organizations.
                arrangeContacts(true);
                if (selectedClass == typeof(EndpointDB) || selectedClass == typeof(EndpointEntity))
                {
                    deleteMenu.Enabled = true;
                    addMenu.Enabled = false;
                    addMenu.Text = "Add ...";
                    return;
                }
                // Delete is enabled for every type that reaches this line. Services can get a new
                // version only in the Portfolio realm.
                deleteMenu.Enabled = true;
                if (selectedClass == typeof(ServiceEntity))
                {
                    if (selected.EntityRealm == Realm.Portfolio)
                    {
                        addMenu.Enabled = true;
                        addMenu.Text = "Add Version";
                    }
                    else
                    {
                        addMenu.Enabled = false;
                        addMenu.Text = "Add ...";
                    }
                    return;
                }
                // Add is enabled for business units, organizations and any other remaining type.
                // For types other than the two below, the label stays as a previous right-click
                // set it.
                addMenu.Enabled = true;
                if (selectedClass == typeof(BusinessUnitEntity))
                {
                    this.assetsMenuAdd.Text = "Add Application ...";
                    this.assetsMenuMove.Visible = true;
                    this.assetsMenuMove.Enabled = true;
                    this.assetsMenuMove.Text = "Move to another Organization";
                    this.assetsMenuMove.DropDownItems.Clear();
                    BusinessUnitEntity bu = (BusinessUnitEntity)selected;
                    // A business unit can move to any organization except its current one. Each
                    // Tag holds the OrgEntity that the move handler casts back.
                    foreach (OrgEntity org in SoaBrowser.AllOrganizations)
                    {
                        if (org != bu.Organization)
                        {
                            ToolStripMenuItem menu = new ToolStripMenuItem();
                            menu.Text = org.Name;
                            menu.Tag = org;
                            this.assetsMenuMove.DropDownItems.Add(menu);
                        }
                    }
                    return;
                }
                if (selectedClass == typeof(OrgEntity))
                {
                    this.assetsMenuAdd.Text = "Add Business Unit ...";
                }                
            }
            catch (Exception ex)
            {
                // Errors while arranging the menu are logged rather than rethrown, so the event
                // does not bring down the form.
                OutputLog.PROCESS_EXCEPTION(@"Internal error", ex, false);
            }
            finally
            {
                this.ResumeLayout();
                this.contextMenuAssets.ResumeLayout();
            }
        }

        /// <summary>
        /// Both contact items are always toggled together.
        /// </summary>
        private void arrangeContacts(bool enable)
        {
            this.assetsMenuConsumersContacts.Enabled = enable;
            this.assetsMenuOwnContacts.Enabled = enable;
        }

        /// <summary>
        /// Adds one entry per application in the composite, each tagged with its ApplEntity. Its
        /// click handler detaches the application named by that tag.
        /// </summary>
        private void arrangeRemoveFromComposites(CompositeApplEntity composite)
        {
            this.assetsMenuRemoveFromComp.Visible = true;
            this.assetsMenuRemoveFromComp.Enabled = true;
            this.assetsMenuRemoveFromComp.DropDownItems.Clear();
            foreach (ApplEntity app in composite.Applications)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();
                menu.Text = app.Name;
                menu.Tag = app;
                this.assetsMenuRemoveFromComp.DropDownItems.Add(menu);
            }
        }

        /// <summary>
        /// Fills the business-unit move list. Example: the current unit is Sales in the home
        /// organization, which holds Sales, Ops and an infrastructure unit Infra. The list then
        /// shows only "Ops", followed by the External submenu. For a non-home organization X with
        /// units A and B, where A is current, the list shows "X::B" and then the home
        /// organization's units.
        /// </summary>
        private void arrangeMoveForOutline(BusinessUnitEntity currentBu)
        {
            this.assetsMenuMove.Visible = true;
            this.assetsMenuMove.Enabled = true;
            this.assetsMenuMove.Text = "Move to another Business Unit";
            this.assetsMenuMove.DropDownItems.Clear();
            OrgEntity co = currentBu.Organization;
            bool home = co.IsHomeOrganization;
            foreach (BusinessUnitEntity bu in co.BusinessUnits)
            {
                if (bu != currentBu && !bu.Infrastructure)
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem();
                    menu.Text = home ? bu.Name : co.Name + "::" + bu.Name;
                    menu.Tag = bu;
                    this.assetsMenuMove.DropDownItems.Add(menu);
                }
            }
            // Home-organization units are added without the Infrastructure filter used for the
            // current organization's units.
            if (!home)
            {
                foreach (BusinessUnitEntity bu in SoaBrowser.HomeOrganization.BusinessUnits)
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem();
                    menu.Text = bu.Name;
                    menu.Tag = bu;
                    this.assetsMenuMove.DropDownItems.Add(menu);
                }
            }
            // Items nested under External raise DropDownItemClicked on their own parent, so the
            // move handler is attached to that parent directly. A new External item is created on
            // every right-click, so the handler is attached only once per item.
            ToolStripMenuItem externs = new ToolStripMenuItem();
            externs.Text = "External";
            this.assetsMenuMove.DropDownItems.Add(externs);
            externs.DropDownItemClicked += this.assetsMenuMove_DropDownItemClicked;
            // Lists every unit of every other organization as "Org::Unit", infrastructure units
            // included.
            foreach (OrgEntity org in SoaBrowser.AllOrganizations)
            {
                if (org != co)
                {
                    foreach (BusinessUnitEntity ebu in org.BusinessUnits)
                    {
    
                        ToolStripMenuItem menu = new ToolStripMenuItem();
                        menu.Text = org.Name + "::" + ebu.Name;
                        menu.Tag = ebu;
                        externs.DropDownItems.Add(menu);
                    }
                }
            }
        }
        private void buttonTree1Layout_Click(object sender, EventArgs e)
        {
            changeAssetTreeLayout();
        }
        private void propertyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards the click to the base form's handler.
            base.propertyGrid_CellClick(sender, e);
        }
        /// <summary>
        /// With UseShellExecute the operating system opens the URL or document in its registered
        /// default program. The process working directory is restored in finally whether or not the
        /// start succeeds.
        /// </summary>
        private void executeShell(string sUrl)
        {
            string originalDir = Environment.CurrentDirectory;
            try
            {
                //Run the url with its default program
                ProcessStartInfo info = new ProcessStartInfo(sUrl);
                info.UseShellExecute = true;
                Process.Start(info);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Failed starting default program with \"" + sUrl + "\"", ex, false);
            }
            finally
            {
                Environment.CurrentDirectory = originalDir;
            }
        }
        private void dataGrid_DragDrop(object sender, DragEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // The selected-entity grid keeps its entity in grid.Tag. Other grids keep one entity
            // per row in row.Tag.
            bool gridEntities = grid == this.gridSelectedEntity; // otherwise Applications
            string dragInfo = null;
            Point ptClient;
            // ptClient.X is used as a cell index into the row, so it carries the column under the
            // drop point rather than a pixel position.
            var row = FsB.GetDestinationRow(grid, e, out ptClient);
            if (row == null)
            {
                return;
            }
            // Drops onto read-only cells are ignored.
            if (row.Cells[ptClient.X].ReadOnly)
            {
                return;
            }
            // File drops take precedence over text. Only the first dropped path is used, and only
            // when FsB.CheckFile accepts it.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                Array files = (Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                if (files == null)
                {
                    return;
                }
                dragInfo = files.GetValue(0).ToString();
                if (!FsB.CheckFile(dragInfo))
                {
                    return;
                }
            }
            else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.StringFormat))
                dragInfo = (string)e.Data.GetData(System.Windows.Forms.DataFormats.StringFormat);
            if (dragInfo == null)
            {
                return;
            }
            // The entity lookup only guards the write. Setting the cell value raises the grid's
            // CellValueChanged event, which is where an attached handler sees the dropped text or
            // path.
            var entity = gridEntities ? grid.Tag as SoaEntity : row.Tag as SoaEntity;
            if (entity == null)
            {
                return;
            }
            ((DataGridViewTextBoxCell)row.Cells[ptClient.X]).Value = dragInfo;
        }

        /// <summary>
        /// The value-changed handler is detached while the grid is filled, so filling does not
        /// count as user edits, and reattached afterwards. The Generic checkbox applies only to
        /// applications and business units.
        /// </summary>
        private void populateOwnGrid(SoaEntity entity, DataGridView grid)
        {
            grid.CellValueChanged -= gridSelectedEntity_CellValueChanged;
            UtilGrid.PopulatePropertyGrid(grid, entity, true);
            grid.CellValueChanged += gridSelectedEntity_CellValueChanged;
            if (entity is ApplEntity || entity is BusinessUnitEntity)
            {
                this.checkGeneric.Visible = true;
                this.checkGeneric.Checked = entity.Generic;
            }
            else
            {
                this.checkGeneric.Visible = false;
            }
        }
        /// <summary>
        /// Offers a Link effect only for text or file drops. Any other data is refused, so no drop
        /// is delivered for it.
        /// </summary>
        private void gdataGrid_DragEnter(object sender, DragEventArgs e)
        {
            if(e.Data.GetDataPresent(System.Windows.Forms.DataFormats.StringFormat) || e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Handles every Move submenu, External included. It dispatches on the exact type of the
        /// selected entity and of the clicked item's Tag.
        /// </summary>
        private void assetsMenuMove_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            TreeNode selected = this.treeView1.SelectedNode;
            // The menus are closed before any confirmation box appears, so the dialog is not
            // hidden behind an open menu.
            this.assetsMenuMove.DropDown.Close();
            this.contextMenuAssets.Close();
            if (selected == null || selected.Tag == null)
            {
                return;
            }
            if (e.ClickedItem == null || e.ClickedItem.Tag == null)
            {
                return;
            }
            if (selected.Tag.GetType() == typeof(ApplEntity))
            {
                ApplEntity appl = (ApplEntity)selected.Tag;
                Type t = e.ClickedItem.Tag.GetType();
                if (t == typeof(BusinessUnitEntity))
                {
                    BusinessUnitEntity newBu = (BusinessUnitEntity)e.ClickedItem.Tag;
                    this.moveApplToAnotherBU(appl, newBu);
                }
                else if (t == typeof(ApplEntity))
                {
                    ApplEntity newBu = (ApplEntity)e.ClickedItem.Tag;
                    // A firmware application may only move to a version of the same portfolio
                    // application, which is its Origin.Origin.
                    if (appl.EntityRealm != Realm.Firmware || newBu.Origin != appl.Origin.Origin)
                    {
                        MessageBox.Show("Internal error, cannot move!", "INTERNAL ERROR");
                        return;
                    }
                    MessageBox.Show("Not implemented");
                }

            }
            else if (selected.Tag.GetType() == typeof(CompositeApplEntity))
            {
                CompositeApplEntity comp = (CompositeApplEntity)selected.Tag;
                if (e.ClickedItem.Tag.GetType() == typeof(BusinessUnitEntity))
                {
                    BusinessUnitEntity newBu = (BusinessUnitEntity)e.ClickedItem.Tag;
                    this.moveCompositeToAnotherBU(comp, newBu);
                }
            }
            else if (selected.Tag.GetType() == typeof(BusinessUnitEntity))
            {
                BusinessUnitEntity bu = (BusinessUnitEntity)selected.Tag;
                // For business units, the submenu was filled with OrgEntity tags, which this cast
                // relies on.
                OrgEntity org = (OrgEntity)e.ClickedItem.Tag;
                if (MessageBox.Show("Are you sure you want to move business unit" + bu.VerboseName + " to " + org.Name + "?\r\n\r\nYou may need to edit associated contacts after the move.", @"SoaScape", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // After a move the data is flagged for saving and both trees are rebuilt from the
                // model.
                bu.MoveTo(org);
                this.databaseSaveNeeded(true);
                redisplayTrees();
            }
            else
            {
                MessageBox.Show("Not Implemented");
            }
        }
        /// <summary>
        /// Detaches the chosen application from the composite shown in treeView1.
        /// </summary>
        private void assetsMenuRemoveFromComp_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            TreeNode selected = this.treeView1.SelectedNode;
            this.assetsMenuMove.DropDown.Close();
            this.contextMenuAssets.Close();
            if (selected == null || selected.Tag == null || e.ClickedItem.Tag == null)
            {
                return;
            }
            ApplEntity appl = e.ClickedItem.Tag as ApplEntity;
            CompositeApplEntity comp = selected.Tag as CompositeApplEntity;
            if(appl == null || comp == null)
            {
                FsB.INFORM("Internal error, Application: " + e.ClickedItem.Tag.ToString() + " Composite: " + selected.Tag.ToString(), "INTERNAL ERROR", this);
            }
            appl.DettachFromComposite();
            // Removing the last application deletes the composite. The tree selection is cleared
            // so the handlers do not keep acting on the deleted node.
            if (comp.Applications.Count == 0)
            {
                comp.Delete();
                this.treeView1.SelectedNode = null;
            }
            this.databaseSaveNeeded(true);
            this.redisplayAssetsTree(this.treeView1);
            return;
        }

        /// <summary>
        /// An application that shares a composite with others cannot move alone; moving the
        /// composite moves them all. A composite with a single member does not block the move. The
        /// confirmation defaults to No.
        /// </summary>
        private void moveApplToAnotherBU(ApplEntity applToMove, BusinessUnitEntity bu)
        {
            if (applToMove.Composite != null && applToMove.Composite.Applications.Count > 1)
            {
                MessageBox.Show("Cannot move. You need to move the Composite Application of which this Application is a part of.");
                return;
            }
            if (MessageBox.Show(this, "Are you sure you want to move application" + applToMove.VerboseName + " to " + bu.Name + "?\r\n\r\nYou may need to edit associated contacts after the move.", @"SoaScape", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            applToMove.MoveTo(bu);
            this.databaseSaveNeeded(true);
            this.redisplayTrees();
        }

        /// <summary>
        /// Moves the composite as a whole after a confirmation that also defaults to No.
        /// </summary>
        private void moveCompositeToAnotherBU(CompositeApplEntity compositeToMove, BusinessUnitEntity bu)
        {
            if (MessageBox.Show(this, "Are you sure you want to move application" + compositeToMove.VerboseName + " to " + bu.Name + "?\r\n\r\nYou may need to edit associated contacts after the move.", @"SoaScape", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            compositeToMove.MoveTo(bu);
            this.databaseSaveNeeded(true);
            this.redisplayTrees();
        }
        /// <summary>
        /// Moves a firmware deployment to a new version. The user adds the version under the
        /// portfolio application, and the deployment is then moved onto it.
        /// </summary>
        private void assetsMenuMove2New_Click(object sender, EventArgs e)
        {
            TreeNode selected = this.treeView1.SelectedNode;
            if (selected == null || selected.Tag == null)
            {
                return;
            }
            if (selected.Tag.GetType() != typeof(ApplEntity))
            {
                return;
            }
            // The wait cursor is reset in finally, including after the early returns inside try.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ApplEntity originalAppl = (ApplEntity)selected.Tag;

                if (originalAppl.EntityRealm != Realm.Firmware)
                {
                    return; // something is rotten
                }
                SoaEntity origin = originalAppl.Origin.Origin; // must be the Portfolio

                bool b;
                // b comes back false when the user does not complete the add, and nothing is moved
                // in that case.
                SoaEntity newAppl = promptUserToAdd(origin, out b, FormAdd.ACTION.Undefined);
                if (!b)
                {
                    return;
                }
                SoaBrowser.MoveDeployedApplication(originalAppl, (ApplEntity) newAppl);                
                // finalizeAdd receives the new version once the deployment has been moved to it.
                this.finalizeAdd(newAppl);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Selects each application row whose inventory versions have no firmware children.
        /// Example: an app whose versions are V1 with no firmware and V2 with one firmware is
        /// deselected, while an app with no versions is selected. The grid is hidden during the
        /// loop and shown again in finally. Exceptions are swallowed, so rows already processed
        /// keep their new selection.
        /// </summary>
        private void menuSelectUndeployed_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGridApplications.Visible = false;
                foreach (DataGridViewRow row in this.dataGridApplications.Rows)
                {
                    var application = row.Tag as ApplEntity;
                    bool select = true;
                    foreach (ApplEntity inventoryAppl in application.Originated)
                    {
                        if (inventoryAppl.Originated.Count > 0)
                        {
                            select = false; // this one has some firmware version deployed LIKELY
                        }
                    }
                    row.Selected = select;
                }
            }
            catch
            {
            }
            finally
            {
                this.dataGridApplications.Visible = true;
            }
        }
        /// <summary>
        /// Deselects an application if any of its firmware deployments deploys a service with a
        /// non-direct endpoint, or consumes a non-direct endpoint. Applications without firmware
        /// stay selected. Example: a single firmware that consumes one non-direct endpoint
        /// deselects the whole row.
        /// </summary>
        private void menuSelectOtherSource_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGridApplications.Visible = false;
                foreach (DataGridViewRow row in this.dataGridApplications.Rows)
                {
                    var application = row.Tag as ApplEntity;
                    bool select = true;
                    foreach (ApplEntity inventoryAppl in application.Originated)// For every version
                    {
                        if (inventoryAppl.Originated.Count > 0) // it has firmware
                        {
                            foreach (ApplEntity firmwareAppl in inventoryAppl.Originated) // For every firmware
                            {
                                if (firmwareAppl.HasServices)
                                {
                                    foreach(ServiceEntity service in firmwareAppl.DeployedServices)
                                    {
                                        EndpointEntity ep = service.Endpoints.Find(endpoint => !endpoint.IsDirectEndpoint);
                                        if (ep != null)
                                        {
                                            select = false;
                                            // This break leaves only the service loop. select is
                                            // already false, so the consumed-endpoint check below
                                            // is skipped.
                                            break;
                                        }
                                    }
                                }
                                
                                if (select)
                                {
                                    EndpointEntity ep = firmwareAppl.ConsumedEndpoints.Find(endpoint => !endpoint.IsDirectEndpoint);
                                    if (ep !=null)
                                    {
                                        select = false;
                                        // This break leaves the firmware loop. The version loop
                                        // keeps running, but select can no longer become true
                                        // again.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    row.Selected = select;
                }
            }
            catch
            {
            }
            finally
            {
                this.dataGridApplications.Visible = true;
            }
        }
        private void buttonRefresh1_Click(object sender, EventArgs e)
        {
            redisplayAssetsTree(this.treeView1);
        }
        private void assetsMenuShowContacts_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is static, so it affects how every application shows contacts, not just
            // the selected one.
            ApplEntity.ShowContactsAsProperties = this.assetsMenuShowContacts.Checked;
        }
        private void assetsMenuPopupOwnContacts_Click(object sender, EventArgs e)
        {
            TreeView tree;
            // The base form resolves the entity and its tree from the menu that raised the click.
            var selected = base.GetTreeContextMenuEntity(sender, out tree);
            this.popupContacts(selected, tree, true);
        }

        private void assetsMenuConsumersContacts_Click(object sender, EventArgs e)
        {
            TreeView tree;
            var selected = base.GetTreeContextMenuEntity(sender, out tree);
            this.popupContacts(selected, tree, false);
        }
        /// <summary>
        /// Lists either the entity's own contacts or its consumers' contacts in a modal list. The
        /// dialog icon is taken from the image index of the tree's selected node.
        /// </summary>
        private void popupContacts(SoaEntity selectedEntity, TreeView tree, bool own)
        {
            if(selectedEntity == null)
            {
                return;
            }

            List<AdministratorEntity> contacts;
            string info;
            System.Drawing.Image icon = tree.ImageList.Images[tree.SelectedNode.ImageIndex];
            if (own)
            {
                contacts = selectedEntity.GetOwnContacts();
                info = selectedEntity.GetOwnContactsInfo();
            }
            else 
            {
                contacts = selectedEntity.GetConsumersContacts();
                info = selectedEntity.GetConsumersContactsInfo();
            }
            // A null or empty contact list shows a message naming the entity instead of an empty
            // dialog.
            if(contacts == null || contacts.Count == 0)
            {
                MessageBox.Show("No contacts to show for "+info);
                return;
            }
            using (SoaGui.FormList list = new FormList(selectedEntity, contacts.Cast<Entity>().ToList(), "CONTACTS", "Showing contacts of " + info, icon))
            {
                // The dialog gets a clone of the form's icon, so it holds its own instance. The
                // using block disposes the list form after it closes.
                list.Icon = (System.Drawing.Icon)this.Icon.Clone();
                list.ShowDialog();
            }
        }
        /// <summary>
        /// Saves the form layout, the tree display choices and the last used tree choice when the
        /// form closes.
        /// </summary>
        private void FormPortfolio_FormClosing(object sender, FormClosingEventArgs e)
        {
            FsB.SaveFormLayout(this);
            FsB.SaveTreeDisplayChoices();
            FsB.SaveLastUsedTreeChoice();
        }

        private void menuRemoveAddon_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when add-on properties exist; otherwise it informs the
            // user and stops.
            if (ApplEntity.HasAddOnProperties)
            {
                if (MessageBox.Show("Are you sure you want to remove additional properties of applications?", @"SoaScape", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("There are no additional properties for Applications","SoaScape", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The removal goes through ApplEntity.InitializeAddOnProperties. The data is then
            // flagged for saving, and both the application grid and the composite grid are
            // redrawn.
            ApplEntity.InitializeAddOnProperties();
            this.databaseSaveNeeded(true);
            this.redisplayApplGrid();
            this.redisplayCompositeGrid();
        }

        /// <summary>
        /// A double-click on a column header toggles between fill sizing and none. Any mode other
        /// than Fill switches to Fill.
        /// </summary>
        private void dataGrid_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridApplications.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
            {
                this.dataGridApplications.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }
            else
            {
                this.dataGridApplications.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        private void tabControlPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// When a redisplay request is pending, the trees are rebuilt before the new tab is shown.
        /// The request field is not cleared here.
        /// </summary>
        private void tabControlPortfolio_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (this.m_redisplayRequestingTab != null)
            {
                this.redisplayTrees();
            }
        }

        private void dummyMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
