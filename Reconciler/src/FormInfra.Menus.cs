/*
 * Drives the infrastructure form: setting it up on load, handling its menus and refresh buttons,
 * tracking what the property grid shows, and running drag-and-drop and context menus across its
 * trees. Load copies image lists and SoaScape menu items from FsB.MasterForm, which must exist
 * before anything else works. Most handlers act on the service domain returned by getCurrentDomain
 * and redraw the affected tree or grid afterwards. Drag-and-drop works in three steps: ItemDrag
 * starts the drag with either a single node or a list of checked entities, DragEnter allows or
 * refuses the payload by its exact type, and DragDrop checks the drop target and creates the
 * association or host assignment. The fields m_propGridLocked and m_hostGridResized hold state
 * shared with other members of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using SoaGui;
using SoaScapeLib;

namespace Reconciler
{
    public partial class FormInfra : FormRoot
    {
        #region establish
        /// <summary>
        /// Shows a modal list of administrators for the intermediary selected in
        /// treeIntermediaries, the provider-side admins when own is true and the consumer-side
        /// admins otherwise. It returns silently when no node is selected or the node's Tag is not
        /// an intermediary, and it shows a message instead of opening an empty list.
        /// </summary>
        private void popupContacts(bool own)
        {
            if (treeIntermediaries.SelectedNode == null) { return; }
            IntermediaryEntity selectedInter = treeIntermediaries.SelectedNode.Tag as IntermediaryEntity;
            if (selectedInter == null) { return; }

            List<AdministratorEntity> contacts;
            string msg;
            // The selected node's image is looked up by its ImageKey and passed to the list
            // dialog, so the dialog shows the same icon as the tree.
            Image img = treeIntermediaries.ImageList.Images[treeIntermediaries.SelectedNode.ImageKey];
            if (own)
            {
                contacts = selectedInter.GetAllProviderAdmins();
                msg = "applications that provide services via the intermediary " + selectedInter.Name;
            }
            else
            {
                contacts = selectedInter.GetAllConsumerAdmins();
                msg = "applications that consume services via the intermediary " + selectedInter.Name;
            }
            // A null result and an empty result are handled the same way, as nothing to show.
            if (contacts == null || contacts.Count == 0) { FsB.INFORM("No contacts to show for " + msg); return; }

            FormList fList = new FormList(selectedInter, contacts.Cast<Entity>().ToList(), "CONTACTS", "Showing contacts of " + msg, img);
            fList.ShowDialog();
        }
        /// <summary>
        /// Closes the form at once when there is no master form, because the menus, image lists and
        /// browser setup below all come from it.
        /// </summary>
        private void FormInfra_Load(object sender, EventArgs e)
        {
            if (FsB.MasterForm == null) { Close(); return; }
            FsB.UpdateContextMenusNew(this, menuFind_Click, menuDeselect_Click);
            FsB.SetBrowserEnvironment(this.docBrowser);

            // The handler is detached while the combo is filled, so loading its items does not
            // trigger a domain change and a redisplay in the middle of setup. It is attached again
            // right after.
            comboServiceDomains.SelectedIndexChanged -= comboServiceDomains_SelectedIndexChanged;
            this.initializeServiceDomainsCombo(comboServiceDomains);
            comboServiceDomains.SelectedIndexChanged += comboServiceDomains_SelectedIndexChanged;

            FsB.MasterForm.CopySoaScapeMenuItems(this, soascapeButton, menuSoaScape_Click, true);
            // imageListInfra has to be filled before any tree that uses it draws nodes by image
            // key.
            buildTreeImageList();
            treeAddresses.ImageList = FsB.MasterForm.TreeImageListOne();
            treeApps.ImageList = FsB.MasterForm.TreeImageListOne();
            treeKeys.ImageList = FsB.MasterForm.TreeImageListOne();
            treeRanges.ImageList = FsB.MasterForm.TreeImageListOne();

            // Adds padding and makes every row 5 pixels taller than the template height.
            propertyGridAny.Padding = new Padding(0, 1, 0, 5);
            propertyGridAny.RowTemplate.Height = propertyGridAny.RowTemplate.Height + 5;
        }
        /// <summary>
        /// Merges the master form's tree images and then the form's own imageInfraBase images into
        /// imageListInfra, keeping each image's key so nodes can refer to images by name. If both
        /// lists share a key, lookup by key finds the earlier entry, so the master form's image
        /// wins.
        /// </summary>
        private void buildTreeImageList()
        {
            for (int i = 0; i < FsB.MasterForm.ImageListTree.Images.Count; i++)
            {
                imageListInfra.Images.Add(FsB.MasterForm.ImageListTree.Images.Keys[i], FsB.MasterForm.ImageListTree.Images[i]);
            }
            for (int i = 0; i < imageInfraBase.Images.Count; i++)
            {
                imageListInfra.Images.Add(imageInfraBase.Images.Keys[i], imageInfraBase.Images[i]);
            }
        }

        /// <summary>
        /// Registered during load as the click handler for the copied SoaScape menu items, so those
        /// items behave the same way they do on other forms.
        /// </summary>
        private void menuSoaScape_Click(object sender, EventArgs e)
        {
            this.MenuSoaScapeClick(sender, e);
        }
        /// <summary>
        /// The flag is true for the providers menu and false for the consumers menu, in the same
        /// way popupContacts uses its own flag.
        /// </summary>
        private void intermediaryMenuProviders_Click(object sender, EventArgs e)
        {
            popupApplications(true);
        }

        private void intermediaryMenuConsumers_Click(object sender, EventArgs e)
        {
            popupApplications(false);
        }
        #endregion establish

        #region menu
        /// <summary>
        /// This handler and the next are passed to FsB.UpdateContextMenusNew during load. Each
        /// passes its sender so the shared helper can tell which menu item was used.
        /// </summary>
        private void menuFind_Click(object sender, EventArgs e)
        {
            FsB.DoMenuFind(sender, this);
        }
        private void menuDeselect_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        /// <summary>
        /// Runs special-endpoint verification once for each intermediary that SoaBrowser returns
        /// for the current domain, in the order the list gives.
        /// </summary>
        private void menuVerifySpecialEndpoints_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity domain = this.getCurrentDomain();
            List<IntermediaryEntity> lint = SoaBrowser.GetIntermediariesFor(domain);
            foreach (IntermediaryEntity inter in lint)
            {
                this.verifySpecialEndpoints(inter);
            }
        }

        /// <summary>
        /// Loops over the current domain's intermediaries and calls the per-intermediary overload.
        /// includeNotRequired is true from the "Incl" purge menu and false from the "Excl" purge
        /// menu.
        /// </summary>
        private void verifySpecialConsumers(bool includeNotRequired)
        {
            ServiceDomainEntity domain = this.getCurrentDomain();
            List<IntermediaryEntity> lint = SoaBrowser.GetIntermediariesFor(domain);
            foreach (IntermediaryEntity inter in lint)
            {
                this.verifySpecialConsumers(inter, includeNotRequired);
            }
        }

        private void menuPurgeConsumersIncl_Click(object sender, EventArgs e)
        {
            verifySpecialConsumers(true);
        }

        private void menuPurgeConsumersExcl_Click(object sender, EventArgs e)
        {
            verifySpecialConsumers(false);
        }

        /// <summary>
        /// This handler and the next differ only in the flag passed to removeObsoleteHosts: true
        /// here, false in the Excl variant.
        /// </summary>
        private void menuRemoveHostsIncl_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity domain = this.getCurrentDomain();
            removeObsoleteHosts(domain, true);
        }

        private void menuRemoveHostsExcl_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity domain = this.getCurrentDomain();
            removeObsoleteHosts(domain, false);
        }

        /// <summary>
        /// Deletion requires a selected node tagged with an intermediary that has no endpoints in
        /// EndpointsDB, followed by the user's confirmation. If any check fails, it shows a message
        /// and nothing changes.
        /// </summary>
        private void IntermediaryMenuDel_Click(object sender, EventArgs e)
        {
            IntermediaryEntity inter = null;
            if (treeIntermediaries.SelectedNode != null)
            {
                inter = treeIntermediaries.SelectedNode.Tag as IntermediaryEntity;
            }
            if (inter == null)
            {
                FsB.INFORM(" Select an Intermediary Node first!");
                return;
            }
            if (inter.EndpointsDB.Count > 0)
            {
                FsB.INFORM(" Intermediary has " + inter.EndpointsDB.Count.ToString() + " Endpoints. Cannot be deleted!");
                return;
            }
            if (FsB.PROMPT_WARNING("Are you sure you want to delete the " + inter.IntermediaryType + " Intermediary " + inter.Name + "?", MessageBoxButtons.YesNo) == DialogResult.No) { return; }

            // processIntermediaryTreeChange runs after the delete so the tree no longer shows the
            // removed intermediary.
            inter.Delete();
            processIntermediaryTreeChange();
        }
        /// <summary>
        /// The master form's needs-configuration indicator is refreshed after every close of the
        /// dialog. Only when the dialog reports DbSaveNeeded is the form marked dirty and the
        /// intermediaries tree redrawn for the current domain.
        /// </summary>
        private void menuConfig_Click(object sender, EventArgs e)
        {
            FormInfraConfig fc = new FormInfraConfig();
            fc.ShowDialog();
            FsB.MasterForm.VisualizeNeedsConfiguration();
            if (fc.DbSaveNeeded)
            {
                this.databaseSaveNeeded(true);
                this.redisplayTreeIntermediaries(this.getCurrentDomain());
            }
        }

        private void menuInfo_Click(object sender, EventArgs e)
        {
            FormInfo f = new FormInfo();
            f.ShowDialog();            
        }


        private void menuTest_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn c in dataGridHosts.Columns)
            {                
            }
        }
        #endregion menu

        #region Grids
        /// <summary>
        /// Records that the user resized a host grid column. Other members read m_hostGridResized.
        /// </summary>
        private void dataGridHosts_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_hostGridResized = true;
        }
        /// <summary>
        /// Collects the row indexes covered by the selection, whether the user selected single
        /// cells or whole rows, with duplicates removed. For example, selected cells in rows 2, 2
        /// and 5 plus selected row 5 give [2, 5], kept in order of first occurrence.
        /// </summary>
        private List<int> prepareGridForRefresh(DataGridView grid)
        {
            List<int> temp = new List<int>();

            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                temp.Add(cell.RowIndex);
            }
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                temp.Add(row.Index);
            }

            return temp.Distinct().ToList();
        }

        /// <summary>
        /// Rebuilds the host grid for the current domain, then moves focus back to the grid.
        /// </summary>
        private void buttonRefreshHosts_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

            redisplayHostGrid(this.getCurrentDomain());

            dataGridHosts.Focus();
            stopwatch.Restart();
        }

        private void buttonRefreshEndpoints_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
            redisplayEndpointsGrid(this.getCurrentDomain());

            dataGridEndpoints.Focus();
            stopwatch.Stop();
        }
        #endregion Grids

        #region Trees

        private void buttonRefreshAddresses_Click(object sender, EventArgs e)
        {
            redisplayTreeAddresses(this.getCurrentDomain());
            treeAddresses.Focus();
        }

        private void buttonRefreshGateways_Click(object sender, EventArgs e)
        {
            redisplayTreeIntermediaries(this.getCurrentDomain());
            treeIntermediaries.Focus();
        }
        /// <summary>
        /// Rebuilds a tree through the given delegate while keeping the user's selection. The
        /// selected entity is remembered, the tree is rebuilt, and the node holding that same
        /// entity is found and selected again. Layout is suspended and the tree hidden during the
        /// rebuild. The finally block makes the tree visible again even if the redisplay throws.
        /// Exceptions are logged, not rethrown.
        /// </summary>
        private void refreshTreeKeepSelected(TreeView tree, RedisplayDelegate redisplay)
        {
            // The selection is stored as the entity rather than the TreeNode, so it can still be
            // found with GetSoaEntityNode after the redisplay.
            Entity selected = tree.SelectedNode == null || tree.SelectedNode.Tag == null ? null : tree.SelectedNode.Tag as Entity;
            tree.SuspendLayout();
            try
            {
                tree.Visible = false;

                redisplay(this.getCurrentDomain());

                tree.Focus();
                if (selected != null)
                {
                    TreeNode node = FsB.GetSoaEntityNode(tree, selected);
                    // If the entity is no longer in the rebuilt tree, the selection stays as the
                    // redisplay left it.
                    if (node != null)
                    {
                        tree.SelectedNode = node;
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error", ex);
            }
            finally
            {
                tree.ResumeLayout();
                tree.Visible = true;
            }
        }
        /// <summary>
        /// The three refresh buttons below each pass their own tree and the matching redisplay
        /// method to refreshTreeKeepSelected.
        /// </summary>
        private void buttonRefreshRanges_Click(object sender, EventArgs e)
        {
            RedisplayDelegate refresh = redisplayTreeRanges;
            refreshTreeKeepSelected(treeRanges, refresh);
        }

        private void buttonRefreshApps_Click(object sender, EventArgs e)
        {
            RedisplayDelegate refresh = redisplayTreeApps;
            refreshTreeKeepSelected(treeApps, refresh);
        }

        private void buttonRefreshKeys_Click(object sender, EventArgs e)
        {
            RedisplayDelegate refresh = redisplayTreeKeys;
            refreshTreeKeepSelected(treeKeys, refresh);
        }

        #endregion Trees

        #region property box
        /// <summary>
        /// Records which entity and caption the property grid shows, using the grid's Tag and the
        /// label text. It returns true only when it changed them. It returns false when the grid is
        /// locked and force is false, or when the same entity and caption are already shown. For
        /// example, with m_propGridLocked true and force false it returns false and changes
        /// nothing.
        /// </summary>
        private bool checkAndSetPropGrid(Entity entityToShow, string toShow, bool force = false)
        {
            if (!m_propGridLocked || force)
            {
                // Tag is typed object, so this is a reference comparison: an equal but different
                // entity instance still counts as a change.
                if ((entityToShow == propertyGridAny.Tag) && toShow.Equals(labelDisplayingProp.Text))
                    return false;

                propertyGridAny.Tag = entityToShow;
                labelDisplayingProp.Text = toShow;
                return true;
            }
            return false;
        }
        #endregion

        #region drag and drop

        /// <summary>
        /// Allows a Move drop when the drag carries a TreeNode whose Tag's exact runtime type is in
        /// dataTypes, or, for data that is not a node, when any listed type is present as a data
        /// format. Anything else gets None. Matching on the exact type means subclasses of a listed
        /// type are refused. On acceptance, any warning shown is cleared.
        /// </summary>
        private void dragEnterCommon(DragEventArgs e, Type[] dataTypes)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (node.Tag != null)
                {
                    Type data = node.Tag.GetType();
                    foreach (Type type in dataTypes)
                    {
                        if (type == data)
                        {
                            e.Effect = DragDropEffects.Move;
                            clearWarning();
                            return;
                        }
                    }
                }
            }
            else
            {
                foreach (Type type in dataTypes)
                {
                    if (e.Data.GetDataPresent(type))
                    {
                        e.Effect = DragDropEffects.Move;
                        clearWarning();
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Turns a drop into a list of entities plus their type. A list payload, as built by
        /// getCheckedEntities, takes its type from its first element. A single object is wrapped in
        /// a one-item list. It returns false when nothing matches allowedDataTypes or the list is
        /// empty.
        /// </summary>
        private bool getDroppedEntity(DragEventArgs e, Type[] allowedDataTypes, out Type dataType, out List<Entity> dropped)
        {
            dropped = new List<Entity>();
            dataType = typeof(object);

            object droppedObj = getDroppedObject(e, allowedDataTypes);
            if (droppedObj == null) { return false; }

            Type objType = droppedObj.GetType();
            // The generic IList check tells the checked-entities list from a drag of a single
            // node's entity.
            if (objType.IsGenericType && typeof(System.Collections.IList).IsAssignableFrom(objType))
            {
                dropped = droppedObj as List<Entity>;
                if (dropped == null || dropped.Count == 0) { return false; }
                dataType = dropped[0].GetType();
                return true;
            }
            dropped.Add(droppedObj as Entity);
            dataType = droppedObj.GetType();
            return true;
        }
        /// <summary>
        /// Uses the same matching rules as dragEnterCommon but returns the node's Tag or the data
        /// object itself. Any exception while reading the drag data is swallowed and treated as no
        /// match.
        /// </summary>
        private object getDroppedObject(DragEventArgs e, Type[] dataTypes)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    if (node.Tag == null) { return null; }
                    foreach (Type type in dataTypes)
                    {
                        if (node.Tag.GetType() == type)
                        {
                            return node.Tag;
                        }
                    }
                    return null;
                }
                foreach (Type type in dataTypes)
                {
                    if (e.Data.GetDataPresent(type))
                    {
                        return e.Data.GetData(type);
                    }
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Associates an application with a policy key when an ApplEntity node is dropped onto a
        /// PolicyKey node in the keys tree. A drop on empty space is ignored without a warning.
        /// Wrong targets or payloads show a warning. The trees are redrawn only when the
        /// association succeeds.
        /// </summary>
        private void treeKeys_DragDrop(object sender, DragEventArgs e)
        {
            TreeView treeView = treeKeys; // Assigns the treeView object to a new object.
            // Drag event coordinates are in screen space, so they are converted to the tree's
            // client coordinates before finding the node under the cursor.
            Point treeViewCoordinate = treeView.PointToClient(new Point(e.X, e.Y));
            TreeNode hoverNode = treeView.GetNodeAt(treeViewCoordinate);
            if (hoverNode == null) { return; }

            if (hoverNode.Tag == null || !(hoverNode.Tag is PolicyKey))
            {
                showWarning("Only Policy Keys can be associated with Applications");
                return;
            }
            if (!e.Data.GetDataPresent(typeof(TreeNode)))
            {
                showWarning("Wrong item dropped");
                return;
            }
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

            if (draggedNode.Tag == null || !(draggedNode.Tag is ApplEntity))
            {
                showWarning("Wrong item dropped");
                return;
            }

            ApplEntity draggedAppl = draggedNode.Tag as ApplEntity;
            PolicyKey targetKey = hoverNode.Tag as PolicyKey;

            if (!associateAppl2PolicyKey(draggedAppl, targetKey)) { return; }
            redisplayAfterKeyAssociation(draggedNode, draggedAppl, hoverNode, targetKey, getCurrentDomain(), treeKeys);
        }

        /// <summary>
        /// The target must be an application node. A dropped PolicyKey node creates a key
        /// association. A dropped AddressEntity node assigns that address's host to the
        /// application. HostEntity data that is not a node assigns that host directly. Any other
        /// node payload shows a warning, while any other non-node payload is ignored.
        /// </summary>
        private void treeApps_DragDrop(object sender, DragEventArgs e)
        {
            TreeView treeView = treeApps; // Assigns the treeView object to a new object.
            Point treeViewCoordinate = treeView.PointToClient(new Point(e.X, e.Y));
            TreeNode hoverNode = treeView.GetNodeAt(treeViewCoordinate);
            if (hoverNode == null) { return; }

            if (hoverNode.Tag == null || !(hoverNode.Tag is ApplEntity))
            {
                showWarning("Only Applications can be a drop destination");
                return;
            }

            ApplEntity targetAppl = hoverNode.Tag as ApplEntity;

            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (draggedNode.Tag != null)
                {
                    if (draggedNode.Tag is PolicyKey || draggedNode.Tag is AddressEntity)
                    {
                        if (draggedNode.Tag is PolicyKey)
                        {
                            PolicyKey key = draggedNode.Tag as PolicyKey;
                            if (!associateAppl2PolicyKey(targetAppl, key)) { return; }
                            // The arguments here are in the opposite roles to treeKeys_DragDrop:
                            // the hovered node is the application and the dragged node is the key.
                            redisplayAfterKeyAssociation(hoverNode, targetAppl, draggedNode, key, getCurrentDomain(), treeApps);
                            return;
                        }
                        else if (draggedNode.Tag is AddressEntity)
                        {
                            AddressEntity addr = (AddressEntity)draggedNode.Tag;
                            // An address with no host cannot be assigned, so the user is warned
                            // instead.
                            HostEntity assignee = addr.Host;
                            if (assignee == null)
                            {
                                showWarning(addr.Address + " appears invalid - not assigned to a host");
                                return;
                            }
                            processApplHostAssign(assignee, targetAppl);
                            return;
                        }
                    }
                }
                showWarning("Wrong item dropped");
                return;
            }
            if (e.Data.GetDataPresent(typeof(HostEntity)))
            {
                HostEntity assignee = (HostEntity)e.Data.GetData(typeof(HostEntity));
                processApplHostAssign(assignee, targetAppl);
            }
        }

        /// <summary>
        /// Redraws one application's branch in treeApps when its node can be found, and falls back
        /// to rebuilding the whole tree for the domain when it cannot.
        /// </summary>
        private void redisplayDeployedApp(ApplEntity appl, ServiceDomainEntity dom)
        {
            TreeNode appNode = FsB.GetSoaEntityNode(treeApps, appl);

            if (appNode != null)
            {
                // Workaround to recollapse
                treeApps.SelectedNode = null;
                redisplayAppNode(appNode, appl, dom);
                treeApps.SelectedNode = appNode;
            }
            else
            {
                redisplayTreeApps(dom);
            }
        }

        /// <summary>
        /// Walks up from the given node and application together, one parent node for each
        /// OriginAppl step, until it reaches the deployed-realm application. The redraw therefore
        /// assumes derived applications sit one tree level below their origin. For example, a node
        /// two levels below its deployed origin takes two steps and ends at its grandparent node.
        /// If the walk runs past the root, nothing is redrawn.
        /// </summary>
        private void redisplayAppNode(TreeNode appNode, ApplEntity appl, ServiceDomainEntity dom)
        {
            ApplEntity ent = appl;
            TreeNode node = appNode;

            // Find deployed appl, and its parent node
            while (node != null && ent.EntityRealm != Realm.deployed)
            {
                ent = ent.OriginAppl;
                node = node.Parent;
            }
            if (node != null)
            {
                RedisplayDrillInAppNode(node, ent, dom, null);
            }
            if (node == null) { return; }
            // Make sure the latest changes are displayed
            node.TreeView.SelectedNode = node;
            node.ExpandAll();
            node.EnsureVisible();
        }

        /// <summary>
        /// Marks the database as needing a save and refreshes both sides of a new application-key
        /// association. Nodes passed in from the wrong tree are looked up again: the application in
        /// treeApps, and the key in treeKeys for authorization keys or in treeRanges for governance
        /// keys. Any other key kind leaves only the application side refreshed. Focus then returns
        /// to the tree that received the drop.
        /// </summary>
        private void redisplayAfterKeyAssociation(TreeNode appSourceNode, ApplEntity appl, TreeNode keySourceNode, PolicyKey key, ServiceDomainEntity dom, TreeView droppedOn)
        {
            clearWarning();
            databaseSaveNeeded(true);
            TreeNode appNode = appSourceNode;
            TreeNode keyNode = keySourceNode;

            // Check if dropped on by drag and drop or edit right-click as defaults
            if (appNode.TreeView != treeApps)
            {
                appNode = FsB.GetSoaEntityNode(treeApps, appl);
            }
            // A null key node is accepted here and triggers the lookup by key kind.
            if (keyNode == null || keyNode.TreeView != treeKeys)
            {
                keyNode = null;
                switch (key.Kind)
                {
                    case ApiUseInfo.RestrictionType.authorization: keyNode = FsB.GetSoaEntityNode(treeKeys, key); break;
                    case ApiUseInfo.RestrictionType.governance: keyNode = FsB.GetSoaEntityNode(treeRanges, key); break;

                }
            }

            if (appNode != null)
            {
                redisplayAppNode(appNode, appl, dom);
            }
            if (keyNode != null)
            {
                redisplayKeyNodeApps(keyNode, key, dom, null);
                keyNode.Expand();
                keyNode.TreeView.SelectedNode = keyNode;
                keyNode.EnsureVisible();
            }

            droppedOn.Focus();
        }

        /// <summary>
        /// Refuses the association with a warning when the realms differ, when the application
        /// already holds the key, or when key.AddApplication returns false. Callers redraw only
        /// when it returns true.
        /// </summary>
        private bool associateAppl2PolicyKey(ApplEntity applIn, PolicyKey key)
        {
            ApplEntity appl = applIn;
            ServiceDomainEntity domain = appl.ServiceDomain;
            if (appl.EntityRealm != key.EntityRealm)
            {
                showWarning("Realm mismatch. Cannot associate " + appl.VerboseName + " with " + key.ToString());
                return false;
            }
            if (appl.PolicyKeys.Contains(key))
            {
                showWarning(appl.VerboseName + " already associated with " + key.ToString());
                return false;
            }

            if (!key.AddApplication(appl))
            {
                showWarning("Failed to associate " + appl.VerboseName + " with " + key.ToString());
                return false;
            }
            clearWarning();
            return true;
        }
        /// <summary>
        /// The applications tree accepts key and address nodes, and host data that is not a node.
        /// </summary>
        private void treeApps_DragEnter(object sender, DragEventArgs e)
        {
            dragEnterCommon(e, [typeof(PolicyKey), typeof(AddressEntity), typeof(HostEntity)]);
        }
        /// <summary>
        /// In a tree with checkboxes, the drag carries the list of checked entities at the dragged
        /// node's level, which may leave out the dragged node itself if it is unchecked. In other
        /// trees it carries the node, but only when its Tag is an Entity or a subclass.
        /// </summary>
        private void treeAny_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode transferNode = e.Item as TreeNode;
            if (transferNode == null) { return; }

            TreeView tree = transferNode.TreeView;
            if (tree.CheckBoxes)
            {
                DoDragDrop(getCheckedEntities(transferNode, tree), DragDropEffects.Move);
            }
            else
            {
                if (transferNode.Tag == null || !transferNode.Tag.GetType().IsAssignableTo(typeof(Entity)))
                {
                    return;
                }
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Collects the checked, Entity-tagged nodes among the dragged node's siblings, or among
        /// the root nodes when it has no parent. For example, with siblings A checked, B unchecked
        /// and C checked, dragging B yields [A, C]. The list can be empty.
        /// </summary>
        private object getCheckedEntities(TreeNode node, TreeView tree)
        {
            TreeNode topNode = node.Parent;
            TreeNodeCollection nodes;
            List<Entity> entities = new List<Entity>();

            if (topNode == null) { nodes = tree.Nodes; }
            else { nodes = topNode.Nodes; }
            foreach (TreeNode subNode in nodes)
            {
                if (subNode.Checked && subNode.Tag != null)
                {
                    if (subNode.Tag is Entity)
                    {
                        entities.Add(subNode.Tag as Entity);
                    }
                }
            }
            return entities;
        }
        /// <summary>
        /// The keys tree accepts only application entities as drop data.
        /// </summary>
        private void treeKeys_DragEnter(object sender, DragEventArgs e)
        {
            dragEnterCommon(e, [typeof(ApplEntity)]);
        }
        #endregion drag and drop

        /// <summary>
        /// Restores the saved form layout once the form is visible.
        /// </summary>
        private void FormInfra_Shown(object sender, EventArgs e)
        {
            FsB.LoadFormLayoutFromSettings(this);
        }

        /// <summary>
        /// Clears any warning on every mouse-up, then handles right-clicks only. A click on empty
        /// space or on an untagged node shows the find-only menu. Otherwise the clicked node is
        /// selected, menu items are shown or hidden for that tree and node type, and the associate
        /// menu opens. In treeKeys, Remove Association appears only for an application two levels
        /// under a key. In treeRanges, it appears for an application directly under another
        /// application.
        /// </summary>
        private void treeAnyAssoc_MouseUp(object sender, MouseEventArgs e)
        {
            TreeView tree = sender as TreeView; if (tree == null) { return; }
            clearWarning();
            if (e.Button != MouseButtons.Right) { return; }
            // MouseEventArgs coordinates are already relative to the tree, so they are used as
            // they are for the hit test and to place the menu.
            Point clickedAt = new Point(e.X, e.Y);
            tree.PointToClient(clickedAt);
            TreeNode clickedNode = tree.GetNodeAt(clickedAt);
            if (clickedNode == null || clickedNode.Tag == null)
            {
                contextMenuFindOnly.Show(tree, clickedAt);
                return;
            }
            // Selecting the node matters because the menu handlers act on tree.SelectedNode, not
            // on the click position.
            tree.SelectedNode = clickedNode;

            if (tree == this.treeApps)
            {
                this.menuRemoveAssociation.Visible = clickedNode.Tag is PolicyKey;
                this.menuHostAnalyze.Visible = clickedNode.Tag is ApplEntity;
                this.menuShowHints.Visible = false;
                this.menuShowPolicy.Visible = clickedNode.Tag is EndpointDB || clickedNode.Tag is EndpointRegistry;
            }
            else if (tree == this.treeKeys)
            {
                this.menuRemoveAssociation.Visible = clickedNode.Parent != null && clickedNode.Parent.Parent != null && clickedNode.Parent.Parent.Tag is PolicyKey && clickedNode.Tag is ApplEntity;
                this.menuShowHints.Visible = clickedNode.Tag is PolicyKey;
                this.menuHostAnalyze.Visible = false;
                this.menuShowPolicy.Visible = false;
            }
            else if (tree == this.treeRanges)
            {
                this.menuRemoveAssociation.Visible = clickedNode.Parent != null && clickedNode.Parent.Tag is ApplEntity && clickedNode.Tag is ApplEntity;
                this.menuShowHints.Visible = false;
                this.menuHostAnalyze.Visible = false;
                this.menuShowPolicy.Visible = false;
            }

            this.contextMenuAssociate.Show(tree, clickedAt);
        }

        /// <summary>
        /// Finds the tree through the menu's SourceControl, so one menu item works for whichever
        /// tree opened it. The tree is hidden during ExpandAll and shown again afterwards.
        /// </summary>
        private void expandAllMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem; if (tsmi == null) { return; }
            ContextMenuStrip cms = tsmi.Owner as ContextMenuStrip; if (cms == null) { return; }
            TreeView tree = cms.SourceControl as TreeView; if (tree == null) { return; }

            if (tree.SelectedNode != null)
            {
                tree.Visible = false;
                tree.SelectedNode.ExpandAll();
                tree.Visible = true;
            }
        }

        private void collapseMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem; if (tsmi == null) { return; }
            ContextMenuStrip cms = tsmi.Owner as ContextMenuStrip; if (cms == null) { return; }
            TreeView tree = cms.SourceControl as TreeView; if (tree == null) { return; }

            if (tree.SelectedNode != null)
            {
                tree.Visible = false;
                tree.SelectedNode.Collapse();
                tree.Visible = true;
            }
        }

        /// <summary>
        /// Acts on the node that the right-click selected. If the selection is gone or is not an
        /// entity, the user is asked to select again. The removal itself is done by
        /// removeAssociated.
        /// </summary>
        private void menuRemoveAssociation_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem; if (tsmi == null) { return; }
            ContextMenuStrip cms = tsmi.Owner as ContextMenuStrip; if (cms == null) { return; }
            TreeView tree = (TreeView)cms.SourceControl; if (tree == null) { return; }
            TreeNode clickedNode = tree.SelectedNode;
            if (clickedNode == null || clickedNode.Tag == null || !(clickedNode.Tag is Entity))
            {
                showWarning("Please, select a node again ...");
                return;
            }
            removeAssociated(tree, clickedNode);
        }
    }
}
