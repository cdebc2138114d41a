/*
 * Handles the menus, toolbar buttons and mouse events of the policy form. Each handler reads the
 * tag object of the selected tree node, acts on the registry entities it holds, then marks the
 * database as needing a save and redraws the affected trees or grids, in that order. The
 * multiple-policy tree is read by fixed depth: the endpoint sits two levels above a clicked entry,
 * the application one level above, and the removable entries are leaves. Switching to policy mode
 * merges policies and resolves whitelists. Log mode first needs a verified logging database, whose
 * path is kept in user settings. The association dialogs are fed endpoints collected from the
 * consumer nodes in m_allConsumerNodes.
 */
namespace Reconciler
{
    using SoaGui;
    using SoaScapeLib;
    using SoaScapeReg;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Web;
    using SdefGenerateLib;


    public partial class FormPolicy : FormRoot
    {

        /// <summary>
        /// Removes one surplus entry. The selected node's tag must be exactly c_surplusType, a pair
        /// of the application and the three-string key that RemoveIgnoreConsume takes. Any other
        /// tag, or none, returns without marking a save.
        /// </summary>
        private void menuRemoveSurplus_Click(object sender, EventArgs e)
        {
            int displayMode = getIndDisplayMode();
            if (displayMode > 1) { FsB.INFORM("NOT IMPLEMENTED! (m_consumerDispIdx != 0)"); return; }
            TreeNode m_consInd = treeMultiple.SelectedNode;



            TreeNode epNode = null;
            EndpointEntity menuClickedEndpoint = null;
            // The endpoint node is found from the clicked node's grandparent, so it must be looked
            // up before the selection moves to the parent below. The bool result is not used, and
            // epNode stays null when the lookup fails.
            getEndpointNode(displayMode, m_consInd, out epNode, out menuClickedEndpoint);
            
            if (m_consInd.Tag != null)
            {
                if (m_consInd.Tag.GetType() == c_surplusType)
                {
                    Tuple<ApplEntity, Tuple<string, string, string>> tuple = m_consInd.Tag as Tuple<ApplEntity, Tuple<string, string, string>>;
                    // The selection moves up to the parent, so it rests on a node that stays after
                    // the entry is removed and redrawn.
                    treeMultiple.SelectedNode = m_consInd.Parent;
                    ApplEntity appl = tuple.Item1;
                    Tuple<string, string, string> surplus = tuple.Item2;
                    appl.RemoveIgnoreConsume(surplus.Item1, surplus.Item2, surplus.Item3);

                    // Redraws only the endpoint's branch; when redisplayEndpointNode returns
                    // false, the whole tree for the current domain is rebuilt instead.
                    if (!redisplayEndpointNode(epNode))
                    { redisplayTreeMultiple(getCurrentDomain()); }
                    treeMultiple.Focus();
                }
                else { return; }
            }
            else { return; }
            // Reached only after a removal, because both other branches return early.
            databaseSaveNeeded(true) ;
        }

        /// <summary>
        /// Looks two levels up from the clicked node: clicked entry, then its parent, then the
        /// endpoint node. Returns true only when that grandparent exists and its tag is an
        /// EndpointEntity. Otherwise it logs a notice and returns false. The out values are null
        /// unless the grandparent exists; if its tag is of another type, endpointNode is set and
        /// endpoint stays null.
        /// </summary>
        private bool getEndpointNode(int consumerDispIdx, TreeNode menuClickedNode, out TreeNode endpointNode, out EndpointEntity endpoint)
        {
            endpointNode = null;
            endpoint = null;

            if (menuClickedNode.Parent != null && menuClickedNode.Parent.Parent != null)
            {
                endpointNode = menuClickedNode.Parent.Parent;
                endpoint = endpointNode.Tag as EndpointEntity;
                if (endpoint != null)
                { return true; }
            }

            OutputLog.LOG_NOTIFY("Internal error in selecting endpoint node");
            return false;
        }

        private void menuRemoveAllMissing_Click(object sender, EventArgs e)
        {
            removeAllMissingMultiple();
        }


        /// <summary>
        /// Walks exactly three levels of treeMultiple (root, child, grandchild) and removes each
        /// grandchild whose tag is exactly a string triple. It uses the ApplEntity tag of that
        /// grandchild's parent. Nodes deeper than the third level are not visited.
        /// </summary>
        private void removeAllMissingMultiple()
        {
            bool changes = false;
            foreach (TreeNode n1 in treeMultiple.Nodes)
            {
                foreach (TreeNode n2 in n1.Nodes)
                {
                    foreach (TreeNode n3 in n2.Nodes)
                    {
                        if (n3.Tag != null)
                        {
                            if (n3.Tag.GetType() == typeof(Tuple<string, string, string>))
                            {
                                ApplEntity appl = n3.Parent.Tag as ApplEntity;
                                Tuple<string, string, string> surplus = n3.Tag as Tuple<string, string, string>;
                                // The tree is only rebuilt after all loops finish, so the node
                                // collections do not change while they are being enumerated.
                                appl.RemoveIgnoreConsume(surplus.Item1, surplus.Item2, surplus.Item3);
                                changes = true;
                            }
                        }
                    }
                }
            }
            // One redraw and one save flag cover the whole batch. When no triple was found, the
            // user is told and nothing is marked dirty.
            if (changes)
            {
                redisplayTreeMultiple(getCurrentDomain());
                databaseSaveNeeded(true);
                treeMultiple.Focus();
            }
            else
            {
                MessageBox.Show(this, "No 'MISSING' Endpoints to remove!");
            }
        }


        /// <summary>
        /// Chooses the grid layout by the tag's exact type: an EndpointPolicy gets the whitelist
        /// layout, any other tag gets the asset layout. A column count of two marks the asset
        /// layout, so a rebuild happens only when switching between the two layouts. Any exception
        /// is logged and not rethrown.
        /// </summary>
        private void updatePropertyGrid(TreeView tree, TreeNode node)
        {
            try
            {

                // entity is null for tags that are not an Entity; treeMultiple_AfterSelect passes
                // only Entity tags here.
                Entity entity = node.Tag as Entity;
                if (node.Tag.GetType() == typeof(EndpointPolicy))
                {
                    EndpointPolicy polind = (EndpointPolicy)node.Tag;
                    if (propertyGridAny.Columns.Count == 2)
                    {
                        FsB.RebuildPropGridForPolicy(propertyGridAny);
                    }
                    // The whitelist key comes from the node three levels up: a PolicyKey gives its
                    // Identification, an AddressEntity gives its Address. In every other case,
                    // including a shallower node, the key stays null.
                    string key = null;
                    if (node.Parent != null && node.Parent.Parent != null && node.Parent.Parent.Parent != null)
                    {
                        if (node.Parent.Parent.Parent.Tag != null)
                        {
                            if (node.Parent.Parent.Parent.Tag.GetType() == typeof(PolicyKey))
                            {
                                key = (node.Parent.Parent.Parent.Tag as PolicyKey).Identification;
                            }
                            else if (node.Parent.Parent.Parent.Tag.GetType() == typeof(AddressEntity))
                            {
                                key = (node.Parent.Parent.Parent.Tag as AddressEntity).Address;
                            }
                        }
                    }
                    UtilGrid.PopulateWhitelistDataGrid(propertyGridAny, polind, key);
                }
                else
                {
                    if (propertyGridAny.Columns.Count != 2)
                    {
                        FsB.RebuildPropGridForAsset(propertyGridAny);
                    }
                    UtilGrid.PopulatePropertyGrid(propertyGridAny, entity);
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("updatePropertyGrid internal error", ex, false);
            }
        }

        private void treeMultiple_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the selected tab from tabControlAction rather than from the event arguments, and
        /// switches the pending tab's image between the selected and unselected keys.
        /// </summary>
        private void tabControl2_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControlAction.SelectedTab == tabPending)
            {
                tabPending.ImageKey = "queueS";
            }
            else
            {
                tabPending.ImageKey = "queue";
            }
        }

        private void toolAnalyzeLogFile_Click(object sender, EventArgs e)
        {
        }

        private void toolPurgeCommands_Click(object sender, EventArgs e)
        {
            purgeAllCommands();
            redisplay(false);
        }

        /// <summary>
        /// Policy mode checks the menu item, merges the registry's policies for the current domain,
        /// and then resolves whitelists. The resolution therefore sees the merged policies.
        /// </summary>
        private void toolModePolicy_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null) { modeSetCommon(item); }
            RegistryAccessor.CurrentRegistry.MergePoliciesInDomain(getCurrentDomain());
            resolveWhiteLists();
         }


        private void toolModeManual_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null) { modeSetCommon(item); }
        }


        /// <summary>
        /// The log item is checked first. If no usable logging database can be opened, only the
        /// check mark reverts to the policy item; the policy merge in toolModePolicy_Click does not
        /// run. On success, log findings are merged for the current domain before resolveLog runs.
        /// </summary>
        private void toolModeLog_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if(item!= null) { modeSetCommon( item); }
            if (!getLoggingDatabase())
            {
                modeSetCommon(toolModePolicy);
                return;
            }
            LogReconciler.MergeLogFindingsInDomain(this.getCurrentDomain());
            resolveLog();
        }


        /// <summary>
        /// Works like a radio group: every drop-down item is unchecked, then the given one is
        /// checked and its text becomes the caption of toolMode. Each drop-down item must be a
        /// ToolStripMenuItem, because the foreach cast throws for any other item type.
        /// </summary>
        private void modeSetCommon(ToolStripMenuItem menu)
        {
            toolMode.Text = menu.Text;
            foreach(ToolStripMenuItem i in toolMode.DropDownItems) { i.CheckState = CheckState.Unchecked; }
            menu.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// The tree is chosen by the active tab: treeView1 for the services tab, treeView2
        /// otherwise. Only right clicks are handled. The node under the pointer is selected so the
        /// context menu acts on it.
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            TreeView tree = tabControlAction.SelectedTab == tabServices ? treeView1 : treeView2;

            if(e.Button != MouseButtons.Right) { return; }

            System.Drawing.Point p = new Point(e.X, e.Y);
            TreeNode node = tree.GetNodeAt(p);
            if (node is not null)
            {
                TreeNode curNode = tree.SelectedNode;
                tree.SelectedNode = node;
            }
            // A click on empty space or on an untagged node leaves both menu items enabled or
            // disabled as they were.
            if (node?.Tag == null) { return; }

            // Exact type comparisons: Delete is enabled only for links, and Associate only for
            // host, address or policy key tags, not for subclasses of these.
            this.menuDelete.Enabled = node.Tag.GetType() == typeof(LinkEntity);
            bool anyEnabled = node.Tag.GetType() == typeof(HostEntity) || node.Tag.GetType() == typeof(AddressEntity) || node.Tag.GetType() == typeof(PolicyKey);

            this.menuAssocToAppl.Enabled = anyEnabled;
        }


        private void menuDelete_Click(object sender, EventArgs e)
        {
            TreeView tree = tabControlAction.SelectedTab == tabServices ? treeView1 : treeView2;
            if (tree.SelectedNode == null) { return; }
            // A node without a tag is ignored, like any tag other than a link.
            if (tree.SelectedNode.Tag?.GetType() != typeof(LinkEntity)) { return; }
            // The parent is captured before deletion, so the selection can move to it before the
            // trees are rebuilt.
            TreeNode parentNode = tree.SelectedNode.Parent;
            LinkEntity consume = tree.SelectedNode.Tag as LinkEntity;
            if (!deleteLink(consume)) { return; }

            tree.SelectedNode = parentNode;

            ServiceDomainEntity domain = getCurrentDomain();
            redisplayTrees(domain);
        }

        /// <summary>
        /// Asks for confirmation in a dialog and returns true only when the user answers OK. The
        /// display name is read before Delete, so the save message names the link as it was. The
        /// change is then propagated to every model event.
        /// </summary>
        private bool deleteLink(LinkEntity link)
        {
            FormDeleteRename formDel = new FormDeleteRename(link, "DELETING CONSUME RELATIONSHIP", imageList1);
            var dialresult = formDel.ShowDialog();
            if (dialresult == DialogResult.OK)
            {
                string linkName = link.DisplayName;
                link.Delete();
                databaseSaveNeeded(true, "API consuming deleted: " + linkName);
                Unifier.PropagateChange(this, ModelEvent.All);
                return true;
            }
            return false;
        }

        /// <summary>
        /// When this form closes, EnforceForm is asked for a FormServices form; a null result is
        /// reported as a warning with the text it returns.
        /// </summary>
        private void FormPolicy_FormClosed(object sender, FormClosedEventArgs e)
        {
            string equipText;
            FormRoot frm = FsB.EnforceForm(typeof(FormServices), out equipText);
            if(frm == null) { FsB.INFORM_WARNING("Cannot open: " + equipText); }
        }

        /// <summary>
        /// Returns the chosen path, or an empty string on cancel, a blank name, a file that does
        /// not exist, or any exception (its message is shown). The result is never null.
        /// </summary>
        public string getDbFile(string title)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                try
                {
                    openFileDialog1.Title = title;
                    openFileDialog1.FileName = "";
                    openFileDialog1.Filter = "SQlite File(*.db)|*.db|SQlite File(*.sdf)|*.sdf|All files(*.*)|*.*";
                    if (openFileDialog1.ShowDialog() != DialogResult.OK || String.IsNullOrWhiteSpace(openFileDialog1.FileName)) { return ""; }


                    if (!File.Exists(openFileDialog1.FileName)) { return ""; }

                    return openFileDialog1.FileName;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return "";
                }
            }
        }


        /// <summary>
        /// Steps in order: take the stored path (unless forceNew is set), prompt when it is blank
        /// or missing, verify the database, store the path if it changed, refuse when the
        /// intermediaries have changed, then rebuild summaries. Example: forceNew true sets dbPath
        /// to an empty string, so the user is always prompted.
        /// </summary>
        private bool getLoggingDatabase(bool forceNew = false)
        {

            string dbPath = forceNew ? "" : Properties.Settings.Default.ServiceInvocationsLogDB;

            if (String.IsNullOrWhiteSpace(dbPath) || !File.Exists(dbPath))
            {
                dbPath = getDbFile("Get LOGGING Database");
            }

            if (String.IsNullOrWhiteSpace(dbPath))
            {
                OutputLog.LOG_NOTIFY("Logging DB not selected. Use SoaScape Log Utility to create a new one.");
                return false;
            }

            if (!ServiceUseLog.LogDbAccess.VerifyDB(dbPath))
            {
                OutputLog.LOG_NOTIFY("Internal error! Cannot load the database: " + ServiceUseLog.LogDbAccess.DatabaseName + "\r\nLast Error: " + ServiceUseLog.LogDbAccess.LastError, OutputLog.LOG_TYPE.ERROR, this);
                return false;
            }

            // The settings are written only when the path differs. The write happens before the
            // intermediaries check, so a database refused there is still remembered, and the next
            // call will not prompt.
            if (!dbPath.Equals(Properties.Settings.Default.ServiceInvocationsLogDB))
            {
                Properties.Settings.Default.ServiceInvocationsLogDB = dbPath;
                Properties.Settings.Default.Save();
            }
            if (ServiceUseLog.LogDbAccess.IntermediariesChanged)
            {
                OutputLog.LOG_NOTIFY("Intermediary list in the Logging DB is not up to date! Use SoaScape Log Utility to update it.\r\nLast Error: " + ServiceUseLog.LogDbAccess.LastError);
                return false;
            }

            return LogReconciler.RebuildSummaries();
        }



        /// <summary>
        /// Associates one selected consumer with application whitelists. A host must not be an
        /// infrastructure host and must have exactly one IP address, which becomes the address. An
        /// address node uses its own host. A policy key has no address.
        /// </summary>
        private void menuAssocToAppl_Click(object sender, EventArgs e)
        {
            TreeView tree = tabControlAction.SelectedTab == tabServices ? treeView1 : treeView2;
            if (tree.SelectedNode == null) { return; }

            List<EndpointRegistry> endpoints;
            AddressEntity address = null;
            HostEntity host = null;
            PolicyKey polKey = null;
            Entity whiteListEntry = null;

            if (tree.SelectedNode.Tag == null) { return; }
            if (tree.SelectedNode.Tag.GetType() == typeof(HostEntity))
            {
                host = tree.SelectedNode.Tag as HostEntity;
                if (host.IsInfrastructureHost)
                {
                    MessageBox.Show("Host " + host.VerboseNameInDomain + "is an Infrastructure Host and cannot host Applications.");
                    return;
                }
                if (host.IpAddresses.Count != 1)
                {
                    MessageBox.Show("Host " + host.VerboseNameInDomain + c_textMultipleHosts);
                    return ;
                }
                address = host.IpAddresses.First();
                whiteListEntry = host;
            }
            else if (tree.SelectedNode.Tag.GetType() == typeof(AddressEntity))
            {
                address = tree.SelectedNode.Tag as AddressEntity;
                host = address.Host;
                whiteListEntry = address;
            }
            else if (tree.SelectedNode.Tag.GetType() == typeof(PolicyKey))
            {
                polKey = tree.SelectedNode.Tag as PolicyKey;
                whiteListEntry = polKey;
            }
            else { return; }
            // The consumer node is matched by comparing tag object references, so it must carry
            // the very instance taken from the selected node. No match ends the action silently.
            TreeNode consNode = m_allConsumerNodes.Find(n => n.Tag == whiteListEntry);
            if (consNode == null) { return; }
            endpoints = getEndpointsFromNode(consNode);


            // address is null only in the policy key branch, so the key constructor is used just
            // for that case.
            using (FormRegWhitelists2 frm = address is not null ? new FormRegWhitelists2(address, endpoints) : new FormRegWhitelists2(polKey, endpoints))
            {
                frm.ShowDialog();
                // Only after changes does the code set the save flag and re-resolve, then print a
                // separator and append the dialog's log lines to the output box.
                if (frm.HasChanges)
                {
                    databaseSaveNeeded(true);
                    resolve();
                    OutputLog.LOG("----------------", OutputLog.LOG_TYPE.INFO);
                    foreach (string s in frm.LogLines)
                    { textOutput.AppendText(s + "\r\n"); }
                }
            }
        }

        /// <summary>
        /// Batch form of menuAssocToAppl_Click. Every node in m_allConsumerNodes must have a
        /// non-null tag, because the filter calls GetType on each one.
        /// </summary>
        private void toolAssociateAll_Click(object sender, EventArgs e)
        {
            List<TreeNode> unrecNodes = m_allConsumerNodes.FindAll(delegate (TreeNode n)
            {
                return n.Tag.GetType() == typeof(HostEntity) || n.Tag.GetType() == typeof(AddressEntity) || n.Tag.GetType() == typeof(PolicyKey);
            });

            if (unrecNodes.Count == 0) { MessageBox.Show("There are no unresolved consumers"); return; }

            Dictionary<AddressEntity, List<EndpointRegistry>> endpointsForAddress = new Dictionary<AddressEntity, List<EndpointRegistry>>();
            Dictionary<PolicyKey, List<EndpointRegistry>> endpointsForKey = new Dictionary<PolicyKey, List<EndpointRegistry>>();
            List<HostEntity> multipleHosts = new List<HostEntity>();
            foreach (TreeNode n in unrecNodes)
            {
                HostEntity host = null;
                AddressEntity address = null;
                PolicyKey key = null;
                List<EndpointRegistry> endpoints = getEndpointsFromNode(n);

                if (n.Tag.GetType() == typeof(HostEntity))
                {
                    host = n.Tag as HostEntity;
                    if (host.IsInfrastructureHost) { continue; }
                    // Infrastructure hosts and hosts with no address are skipped silently. Hosts
                    // with more than one address are collected for the report. A host with exactly
                    // one address is keyed by that address.
                    if (host.IpAddresses.Count > 1) { multipleHosts.Add(host); continue; }
                    if (host.IpAddresses.Count == 0) { continue; }
                    // Dictionary.Add throws if the same address or key is added twice, for example
                    // a single-address host whose address also appears as its own node.
                    endpointsForAddress.Add(host.IpAddresses[0], endpoints);
                }
                else if (n.Tag.GetType() == typeof(AddressEntity))
                {
                    address = n.Tag as AddressEntity;
                    endpointsForAddress.Add(address, endpoints);
                }
                else if (n.Tag.GetType() == typeof(PolicyKey))
                { 
                    key = n.Tag as PolicyKey;
                    endpointsForKey.Add(key, endpoints);
                }
            }

            // Example: two multi-address hosts A and B give c_textMultipleHosts, a line break,
            // then "A" and "B" on separate lines, using VerboseName. With none it is empty, so it
            // can be appended unconditionally.
            string textMultipleHost = (multipleHosts.Count == 0) ? "" : c_textMultipleHosts + "\r\n" + String.Join("\r\n", multipleHosts.ConvertAll<string>((HostEntity h) => h.VerboseName).ToArray());
            
            
            // When nothing remains to process, the multi-address report goes into the message
            // shown. Otherwise it is logged as a warning and processing continues.
            if (endpointsForAddress.Count + endpointsForKey.Count == 0 )
            {
                FsB.INFORM("Nothing to process." + textMultipleHost, null, this);
                return; 
            }
            if(multipleHosts.Count > 0)
            { OutputLog.LOG_NOTIFY(textMultipleHost, OutputLog.LOG_TYPE.WARN, this); }

            using (FormRegWhitelists2 frm = new FormRegWhitelists2(endpointsForAddress, endpointsForKey))
            {
                frm.ShowDialog();
                if (frm.HasChanges)
                {
                    databaseSaveNeeded(true);
                    resolve();
                    OutputLog.LOG("-------- P O L I C Y  P R O C E S S I N G  R E S U L T S --------", OutputLog.LOG_TYPE.INFO);
                    foreach (string s in frm.LogLines)
                    { textOutput.AppendText(s + "\r\n"); }
                }
            }
        }

        /// <summary>
        /// Collects endpoints from the direct children only. An EndpointRegistry tag is used as is.
        /// An EndpointDB contributes its AttachedEndpointRegistry when that is non-null. Other tags
        /// and untagged children are skipped, and the result keeps the child order.
        /// </summary>
        private List<EndpointRegistry> getEndpointsFromNode(TreeNode consNode)
        {
            List<EndpointRegistry> endpoints = new List<EndpointRegistry>();
            foreach (TreeNode c in consNode.Nodes)     // Endpoints
            {
                EndpointRegistry endpoint = null;
                if (c.Tag != null)
                {
                    if (c.Tag.GetType() == typeof(EndpointRegistry)) { endpoint = c.Tag as EndpointRegistry; }
                    else if (c.Tag.GetType() == typeof(EndpointDB)) { endpoint = (c.Tag as EndpointDB).AttachedEndpointRegistry; }
                    if (endpoint != null) 
                    { endpoints.Add(endpoint); }
                }
            }

            return endpoints;
        }

        protected override void dataGridViewAny_MouseMove(object sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseMove(sender, e);
        }

        protected override void dataGridViewAny_MouseDown(object sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseDown(sender, e);
        }

        protected override void dataGridViewAny_MouseUp(object sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseUp(sender, e);
        }

        private void menuFind_Click(object sender, EventArgs e)
        {
            FsB.DoMenuFind(sender, this);
        }

        private void menuDeselect_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        private void toolResolveSome_Click(object sender, EventArgs e)
        {

        }

        protected void tabControlAny_DragDrop(object sender, DragEventArgs e)
        {
            tabControl_DragDrop(sender, e);
        }

        protected void tabControlAny_DragEnter(object sender, DragEventArgs e)
        {
            tabControl_DragEnter(sender, e);
        }

        private void tabControlAny_MouseDown(object sender, MouseEventArgs e)
        {
            tabControl_MouseDown(sender, e);
        }

        protected void tabControlAny_MouseMove(object sender, MouseEventArgs e)
        {
            tabControl_MouseMove(sender, e);
        }

        protected void tabControlAny_MouseUp(object sender, MouseEventArgs e)
        {
            tabControl_MouseUp(sender, e);
        }

        private void menuInvert_Click(object sender, EventArgs e)
        {
            FsB.DoMenuInvert(sender);
        }

        private void buttonRefreshMulti_Click(object sender, EventArgs e)
        {
            redisplayTreeMultiple(getCurrentDomain());
            treeMultiple.Focus();
        }

        /// <summary>
        /// Only Entity tags reach updatePropertyGrid, so selecting any other node leaves the grid
        /// showing its previous content.
        /// </summary>
        private void treeMultiple_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView treeEx = sender as TreeView;
            if (treeEx == null || !(e.Node.Tag is Entity)) { return; }
            updatePropertyGrid(treeEx, e.Node);
        }

        /// <summary>
        /// The view button's caption is the state: 0 when it starts with "End", 1 for anything
        /// else.
        /// </summary>
        protected int getIndDisplayMode() => buttonIndPolicyView.Text.StartsWith("End") ? 0 : 1;

        private void menuMode_Click(object sender, EventArgs e)
        {
            changeIndDisplayMode((sender as ToolStripMenuItem).Text);
        }

        private void menuFilter_Click(object sender, EventArgs e)
        {
            changeIndDisplayFilter((sender as ToolStripMenuItem).Text);
        }

        /// <summary>
        /// Filtering is on unless the filter button's caption starts with "No".
        /// </summary>
        protected bool needToFilterTreeMultiple() => !buttonIndPolicyFilter.Text.StartsWith("No");

        private void changeIndDisplayMode(string text, bool redisplay = true)
        {
            // The clicked item's text becomes the caption that getIndDisplayMode reads back. The
            // selection is cleared before the tree is rebuilt.
            buttonIndPolicyView.Text = text;
            treeMultiple.SelectedNode = null;
            redisplayTreeMultiple(getCurrentDomain());
            treeMultiple.Focus();
        }

        private void changeIndDisplayFilter(string text, bool redisplay = true)
        {
            // Same pattern for the filter caption that needToFilterTreeMultiple reads back.
            buttonIndPolicyFilter.Text = text;
            treeMultiple.SelectedNode = null;
            redisplayTreeMultiple(getCurrentDomain());
            treeMultiple.Focus();
        }

        private void toolResolveDeleted_Click(object sender, EventArgs e)
        {
            if (!queueForReconcile(false, dataGridDeleted))
            { FsB.INFORM("Nothing auto-resolved!"); }
        }

        private void toolResolveCandidates_Click(object sender, EventArgs e)
        {
            if (!queueForReconcile(false, dataGridCandidates))
            { FsB.INFORM("Nothing auto-resolved!"); }
        }

        /// <summary>
        /// Clears the current domain's pending reconcile commands, then resolves so the views
        /// reflect the empty queue.
        /// </summary>
        private void toolDiscardQueued_Click(object sender, EventArgs e)
        {
            getCurrentDomain().Reconciler.PurgePendingCommands();
            resolve();
        }


        /// <summary>
        /// Asks for a CSV path; cancelling returns before any file is touched. CreateText creates
        /// the file or overwrites an existing one. The finally block flushes and closes it whether
        /// or not an error was reported.
        /// </summary>
        private void toolReportInd_Click(object sender, EventArgs e)
        {
            string excelFilename = "";
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV Files (*.csv) | *.csv";
                saveFileDialog.Title = "Select excel filename for saving Access Restrictions";
                if (saveFileDialog.ShowDialog() != DialogResult.OK) { return; }
                excelFilename = saveFileDialog.FileName;
            }
            StreamWriter outputFile = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FileInfo outputfile = new FileInfo(excelFilename);

                outputFile = outputfile.CreateText();
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY ("Error exporting", ex);
            }
            finally
            {
                if (outputFile != null && outputFile.BaseStream != null)
                {
                    outputFile.Flush();
                    outputFile.Close();
                    outputFile.Dispose();
                }
            }
        }



        private void menuCollapseAll3_Click(object sender, EventArgs e)
        {
            TreeNode node = FsB.GetNodeOnMenuClick(sender, e);
            if (node == null) { return; }
            // Updates are suspended around the collapse so the tree repaints once rather than per
            // node. Collapse(false) also collapses all child nodes.
            treeMultiple.BeginUpdate();
            node.Collapse(false);
            treeMultiple.EndUpdate();
        }

        private void menuExpandAll3_Click(object sender, EventArgs e)
        {
            TreeNode node = FsB.GetNodeOnMenuClick(sender, e);
            if (node == null) { return; }
            // Same suspension around ExpandAll, which opens every descendant of the clicked node.
            treeMultiple.BeginUpdate();
            node.ExpandAll();
            treeMultiple.EndUpdate();
        }

        private void buttonRefreshHosts_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity domain = getCurrentDomain();
            redisplayHostGrid(domain);
        }

        private void buttonFilterGridColumnsAny_Click(object sender, EventArgs e)
        {
            base.buttonFilterGridColumnsAny_Click(sender, e);
        }

        private void buttonRefreshDeplApps_Click(object sender, EventArgs e)
        {
            ServiceDomainEntity domain = getCurrentDomain();
            redisplayApplGrid(domain);
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then defers to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void propertyGridAny_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            propertyGrid_CellClick(sender, e);
        }
    }
}
