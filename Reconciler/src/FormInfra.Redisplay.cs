/*
 * Builds and refreshes the trees and grids that show one service domain: applications, policy keys
 * grouped by kind, IP ranges, addresses, hosts and endpoints, and the child nodes listing ignored
 * endpoints and consumers. Most redisplay methods first call treeDelayedRedisplay or
 * gridDelayedRedisplay. These clear the control and let the rebuild run only when its tab is the
 * selected one; otherwise they tint the refresh button to show the content is stale. Key and range
 * nodes get their application and endpoint children from shared helpers. A caller can pass these
 * helpers the parent node it just created, or leave it out and let tryGetNode find or create the
 * child. Grid rebuilds detach their change and click handlers while rows are repopulated and
 * reattach them afterwards. The label-edit handlers allow only directory and reason nodes to be
 * edited, write the new text to the current registry and mark the database as needing a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Linq;

// Our own stuff
using SoaScapeLib;
using ApiUseInfo;
using SoaGui;
using PluginHandler;
using SoaScapeReg;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormInfra : FormRoot
    {
        /// <summary>
        /// Tuple order is intermediary name, endpoint id, resource path, reason, auto flag, as
        /// packed by the overload below. For path "/orders", id "42", reason "test" and auto true,
        /// the label becomes "/orders(42) &gt;&gt; AUTO: test". The node's Tag holds the endpoint
        /// id, which treeIntermediaries_AfterLabelEdit passes to the registry. The editable
        /// "reason" child holds the reason text alone.
        /// </summary>
        TreeNode addIgnoredEndpointNode(TreeNode ignoreNode, Tuple<string, string, string, string, bool> epId)
        {
            string res = epId.Item5 ? epId.Item3 + "(" + epId.Item2 + ") >> AUTO: " + epId.Item4 : epId.Item3 + "(" + epId.Item2 + ") >> " + epId.Item4;
            var newNode = ignoreNode.Nodes.Add("endpoint", res, "endpoint", "endpoint");
            newNode.Tag = epId.Item2;
            newNode.Nodes.Add("reason", epId.Item4, "empty", "empty");
            adjustSpecialNode(ignoreNode, true, "ENDPOINTS", "endpoint");
            return newNode;
        }

        /// <summary>
        /// Packs the separate arguments into the tuple form, so both entry points build identical
        /// nodes.
        /// </summary>
        TreeNode addIgnoredEndpointNode(TreeNode ignoreNode, string intermediaryName, string epId, string resPath, string reason, bool auto)
        {
            return addIgnoredEndpointNode(ignoreNode, Tuple.Create(intermediaryName, epId, resPath, reason, auto));
        }

        /// <summary>
        /// Key is the consumer identifier and Value is the reason, giving a label such as "host
        /// &gt;&gt; reason". The Tag holds the Key, which the label-edit handler uses to look up
        /// the consumer when its reason child is edited.
        /// </summary>
        TreeNode addIgnoredConsumerNode(TreeNode ignoreNode, KeyValuePair<string, string> epId)
        {
            var newNode = ignoreNode.Nodes.Add("consumer", epId.Key + " >> " + epId.Value, "ip", "ip");
            newNode.Tag = epId.Key;
            newNode.Nodes.Add("reason", epId.Value, "empty", "empty");
            adjustSpecialNode(ignoreNode, true, "CONSUMERS", "listC");
            return newNode;
        }

        /// <summary>
        /// Stops at once when the applications tab is not showing. The tree was already cleared by
        /// then, so a refresh is needed later.
        /// </summary>
        private void redisplayTreeApps(ServiceDomainEntity dom)
        {
            if (!treeDelayedRedisplay(treeApps, tabAppls, buttonRefreshApps))
                return;

            try
            {
                treeApps.BeginUpdate();
                Cursor.Current = Cursors.WaitCursor;
                // Builds the whole drill-in tree for the domain, limited by the current
                // hosting-environment filter. The loop below then expands the top two levels.
                DisplayApiDrillInTree(treeApps, dom, true, m_hostingEnvFilter);
                foreach (TreeNode applN in treeApps.Nodes)
                {
                    applN.Expand();
                    foreach (TreeNode tn in applN.Nodes)
                        tn.Expand();
                }
                // Scrolls back to the first root node after the rebuild.
                treeApps.Nodes[0].EnsureVisible();
            }
            catch (Exception except)
            {
                OutputLog.PROCESS_EXCEPTION("Error in displaying treeApps", except);
                return;
            }
            finally
            {
                // Runs whether or not the build threw, so the wait cursor and the suspended
                // painting are always undone.
                Cursor.Current = Cursors.Default;
                treeApps.EndUpdate();
            }
        }

        /* Go down the tree looking for APIGEE proxy deployments in returned nodes collection.
         */
        private TreeNodeCollection getDeploymentNodes(TreeNode applNode)
        {
            // Walks down through the first child whose Tag is an ApplEntity until it reaches one
            // in the Proxy realm, and returns that node's children. Returns null when a level has
            // no children or no ApplEntity child.
            TreeNodeCollection nodes = applNode.Nodes;
            if (nodes.Count == 0)
                return null;

            TreeNode tn = null;
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && node.Tag is ApplEntity)
                {
                    tn = node;
                    break;
                }
            }
            if (tn == null)
                return null;

            if ((tn.Tag as ApplEntity).EntityRealm == Realm.Proxy)
                return tn.Nodes;
            return getDeploymentNodes(tn);
        }


        /// <summary>
        /// Each key is inserted at index 0, so key nodes end up above the existing children in
        /// reverse order. For keys A then B, the result is B, A, then the earlier children.
        /// </summary>
        private void insertPolicyKeyNodes(ApplEntity appl, TreeNode applNode)
        {
            foreach (PolicyKey key in appl.PolicyKeys)
            {
                TreeNode keyNode = new TreeNode(key.Identification);
                keyNode.ImageKey = key.DisplayImageKey();
                keyNode.SelectedImageKey = key.DisplaySelectedImageKey();
                keyNode.Tag = key;
                applNode.Nodes.Insert(0, keyNode);
            }
        }


        /// <summary>
        /// Fills the static list once and returns the same cached instance on every later call.
        /// Each tuple holds the restriction type, node name, group label, image key and selected
        /// image key.
        /// </summary>
        private static List<(RestrictionType, string, string, string, string)> getTreeListKeys()
        {
            if (c_keyListEntries.Count > 0)
                return c_keyListEntries;           

            // Certificates come first with their own labels and image. The five types after them
            // use their enum name as node name and the shared "key" image.
            c_keyListEntries.Add((RestrictionType.combo_certificate, "certs", "CERTIFICATES", "cert", "cert"));
            RestrictionType[] keys = new RestrictionType[] { RestrictionType.apikey, RestrictionType.token, RestrictionType.basic, RestrictionType.oauthv2, RestrictionType.ipaddr };
            foreach (var k in keys)
                c_keyListEntries.Add((k, k.ToString(), AccessRestriction.RestrictionNames[k], "key", "key"));
            return c_keyListEntries;
        }

        private void redisplayTreeKeys(ServiceDomainEntity dom)
        {
            if (!treeDelayedRedisplay(treeKeys, tabKeys, buttonRefreshKeys))
                return;
            try
            {
                treeKeys.BeginUpdate();
                Cursor.Current = Cursors.WaitCursor;

                List<(RestrictionType, string, string, string, string)> keyEntries = getTreeListKeys();
                foreach (var E in keyEntries)
                {
                    // Picks every known policy key of this group's kind. Kinds that have no keys
                    // at all get no group node.
                    List<PolicyKey> listKs = SoaBrowser.AllPolicyKeys.FindAll((PolicyKey k) => { return k.Kind == E.Item1; });
                    if (listKs.Count == 0)
                        continue;

                    // The three check boxes remove keys after the empty check above, so a group
                    // node can still be added with no children when the filters remove all its
                    // keys.
                    if (checkExcludeAssoc.Checked)
                        listKs.RemoveAll((PolicyKey k) => { return k.Applications.Count > 0; });

                    if (checkExcludeSourced.Checked)
                        listKs.RemoveAll((PolicyKey k) => { return k.Sources.Count > 0; });

                    // Keeps only keys that have at least one source endpoint in the selected
                    // domain. A key with no sources is therefore dropped as well.
                    if (checkKeysCurrentDomain.Checked)
                        listKs.RemoveAll((PolicyKey k) => { return k.Sources.FirstOrDefault((EndpointRegistry e) => { return e.ServiceDomain == dom; }) == null; });
                    
                    listKs.Sort();

                    var keysN = treeKeys.Nodes.Add(E.Item2, E.Item3, E.Item4, E.Item5);

                    int iter = 0;
                    foreach (PolicyKey k in listKs)
                    {
                        // Node names combine the group name and a running counter, such as
                        // "apikey0" and "apikey1", so each name is distinct within its group.
                        var keyN = keysN.Nodes.Add(E.Item2 + iter++.ToString(), k.Identification, E.Item4, E.Item5);
                        keyN.Tag = k;

                        if (k.Applications.Count > 0)
                        {
                            TreeNode appsN = keyN.Nodes.Add("Apps", "Associated Applications");
                            redisplayKeyNodeApps(keyN, k, dom, appsN);
                        }

                        // Endpoint references are shown only when a registry is loaded and the key
                        // actually has sources.
                        if (SoaBrowser.IsRegistryLoaded && k.Sources != null && k.Sources.Count > 0)
                        {
                            TreeNode epsN = keyN.Nodes.Add("Eps", c_refPolicy);
                            redisplayKeyNodeEndpoints(keyN, k, dom, epsN);
                        }
                    }

                    keysN.Expand();
                    keysN.EnsureVisible();
                    // Sorts the whole tree by node text after each group is added.
                    treeKeys.Sort();               
                }
             }
             catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("redisplayTreeKeys", e);
                 return;
            }
            finally
            {
                treeKeys.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        private void redisplayTreeRanges(ServiceDomainEntity dom)
        {
            if (!treeDelayedRedisplay(treeRanges, tabRanges, buttonRefreshRanges))
                return;

            // Unlike the keys tree, there are no check-box filters here: only ip-range keys that
            // belong to the selected domain are listed.
            List<PolicyKey> listKs = SoaBrowser.AllPolicyKeys.FindAll((PolicyKey k) => { return k.Kind == RestrictionType.iprange && k.ServiceDomain == dom; });

            listKs.Sort();

            foreach (PolicyKey k in listKs)
            {
                // Every range node shares the name "range", so Find by name cannot tell ranges
                // apart. Use the Tag to identify one.
                TreeNode keyN = treeRanges.Nodes.Add("range", k.Identification, "ip-range", "ip-range");
                keyN.Tag = k;

                if (k.Applications.Count > 0)
                {
                    TreeNode appsN = keyN.Nodes.Add("Apps", "Associated Applications");
                    redisplayRangeNodeApps(keyN, k, dom, appsN);
                }

                if (SoaBrowser.IsRegistryLoaded && k.Sources != null && k.Sources.Count > 0)
                {
                    TreeNode epsN = keyN.Nodes.Add("Eps", c_refPolicy);
                    redisplayKeyNodeEndpoints(keyN, k, dom, epsN);
                }
            }
            treeKeys.Sort();
            treeRanges.Visible = true;
        }

        /* Redisplay all used DNS names and IP addresses, according to current filtering settings.
         */
        private void redisplayTreeAddresses(ServiceDomainEntity dom)
        {
            if (!treeDelayedRedisplay(treeAddresses, tabAddresses, toolRefreshAddresses))
                return;

            // Check boxes appear only in multi-address mode. The property is assigned only when it
            // actually changes.
            if (treeAddresses.CheckBoxes != checkMultiAddr.Checked)
                treeAddresses.CheckBoxes = checkMultiAddr.Checked;

            List<AddressEntity> ipAddrs = new List<AddressEntity>();
            List<AddressEntity> dnsAddrs = new List<AddressEntity>();
            foreach (AddressEntity ae in SoaBrowser.AllAddresses)
            {
                if (ae.ServiceDomain == dom)
                {
                    // Keeps an address when there is no filter or no host. Otherwise, with
                    // Inclusion true it keeps hosts whose environment is selected, and with
                    // Inclusion false it keeps hosts whose environment is not selected. For
                    // example, Inclusion true with the environment in Selection gives true ^ true
                    // = false, so the address is kept.
                    if (m_hostingEnvFilter == null || ae.Host == null || !(m_hostingEnvFilter.Inclusion ^ m_hostingEnvFilter.Selection.Contains(ae.Host.HostingEnv)))
                    {
                        if (ae.IsDnsName)
                            dnsAddrs.Add(ae);
                        else
                            ipAddrs.Add(ae);
                    }
                }                
            }
            ipAddrs.Sort();
            dnsAddrs.Sort();

            TreeNode ipsN = treeAddresses.Nodes.Add("IP Addresses");
            foreach (var a in ipAddrs)
            {
                // Registry comments are appended only when a registry is loaded. IP labels use "
                // >> " while DNS labels use " =>".
                string label = SoaBrowser.IsRegistryLoaded && a.Comments.Count > 0 ? a.Address + " >> " + a.CommentString : a.Address; 
                TreeNode addrN = ipsN.Nodes.Add("addr", label, "ip", "ip");
                addrN.Tag = a;

                if (SoaBrowser.IsRegistryLoaded)
                {
                    // IP addresses can get two reference groups, one for API sources and one for
                    // policy sources, each built only when that source list is non-empty.
                    if (a.ApiSources != null && a.ApiSources.Count > 0)
                        FsB.ShowEndpointsRegInTree(addrN.Nodes.Add("EpsApi", c_refApi),a.ApiSources.ToList(), false, getCurrentDomain());
                    if (a.PolicySources != null && a.PolicySources.Count > 0)
                        FsB.ShowEndpointsRegInTree(addrN.Nodes.Add("EpsPolicy", c_refPolicy), a.PolicySources.ToList(), true, getCurrentDomain());
                }
            }

            TreeNode dnsN = treeAddresses.Nodes.Add("DNS Names");
            foreach (var a in dnsAddrs)
            {
                string label = SoaBrowser.IsRegistryLoaded && a.Comments.Count > 0 ? a.Address + " =>" + a.CommentString : a.Address; 
                TreeNode addrN = dnsN.Nodes.Add("addr", label, "_empty-lines", "_empty-lines");
                addrN.Tag = a;

                // DNS names get only the API-source group.
                if (SoaBrowser.IsRegistryLoaded && a.ApiSources != null && a.ApiSources.Count > 0)
                    FsB.ShowEndpointsRegInTree(addrN.Nodes.Add("EpsApi", c_refApi), a.ApiSources.ToList(), false, getCurrentDomain());
            }
            treeAddresses.Visible = true;
            return;
        }

        /// <summary>
        /// When appsNode is null, the "Apps" child is found or created through tryGetNode, and the
        /// method gives up if more than one exists. The child is always cleared and rebuilt, so
        /// repeated calls do not duplicate entries.
        /// </summary>
        private void redisplayKeyNodeApps(TreeNode keyNode, PolicyKey key, ServiceDomainEntity dom, TreeNode appsNode = null)
        {
            TreeNode keyApps;
            if (appsNode == null)
            {
                if (!tryGetNode(keyNode, "Apps", out keyApps))
                    return;
            }
            else
                keyApps = appsNode;

            keyApps.Nodes.Clear();
            foreach (ApplEntity appl in key.Applications)
            {
                List<ApplEntity> deployments = appl.DeployedInDomain(dom);
                // Applications without a deployment in the domain are still listed, but marked,
                // for example "Billing <== (not in PROD)".
                string label = deployments.Count == 0 ? appl.Name + " <== (not in " + dom.Name + ")" : appl.Name;

                TreeNode appN = FsB.TreeNodeSoaAssetAlt(keyApps.Nodes, appl, label, false);

                if (deployments.Count > 0)
                {
                    foreach (ApplEntity dep in appl.DeployedInDomain(dom))
                    {
                        FsB.TreeNodeSoaAssetAlt(appN, dep, false, false);
                    }
                }
            }
        }

        private void redisplayRangeNodeApps(TreeNode keyNode, PolicyKey key, ServiceDomainEntity dom, TreeNode appsNode = null)
        {
            TreeNode keyApps;
            if (appsNode == null)
            {
                if (!tryGetNode(keyNode, "Apps", out keyApps))
                    return;
            }
            else
                keyApps = appsNode;

            keyApps.Nodes.Clear();
            // Maps each associated entity to its Application and removes duplicates with a
            // HashSet. Several deployments of one application then give a single node labelled
            // "BusinessUnit::Name".
            foreach (ApplEntity diff in key.Applications.ConvertAll((ApplEntity a) => { return a.Application; }).ToHashSet())
            {
                string label = diff.BusinessUnit.Name + "::" + diff.Name;
                TreeNode appN = FsB.TreeNodeSoaAssetAlt(keyApps.Nodes, diff, label, false);

                List<ApplEntity> deployments = new List<ApplEntity>();
                // Under each application, lists only the domain deployments that are themselves
                // associated with the range key.
                foreach (ApplEntity full in diff.DeployedInDomain(dom))
                {
                    if (key.Applications.Contains(full))
                        deployments.Add(full);
                }
                foreach (ApplEntity dep in deployments)
                {
                    FsB.TreeNodeSoaAssetAlt(appN, dep, false, false);
                }                
            }
        }

        private bool tryGetNode(TreeNode keyNode, string key, out TreeNode found)
        {
            // Searches only direct children by node name.
            var s_apps = keyNode.Nodes.Find(key, false);
            if (s_apps.Count() == 1)
            {
                found = s_apps[0];
                return true;
            }

            // With no match, a new child is created and returned, so callers can rebuild into it.
            if (s_apps.Count() == 0)
            {
                found = keyNode.Nodes.Add("Apps", "Associated Applications");
                return true;
            }

            // More than one match is reported to the user, and false is returned so the caller
            // skips the rebuild.
            FsB.INFORM("Internal error! Try redisplaying the tree");
            found = null;
            return false;
        }

        private void redisplayKeyNodeEndpoints(TreeNode keyNode, PolicyKey key, ServiceDomainEntity dom, TreeNode epsNode = null)
        {
            TreeNode keySources;
            if (epsNode == null)
            {
                if (!tryGetNode(keyNode, "Eps", out keySources))
                    return;
            }
            else
                keySources = epsNode;

            // Passes the key's source endpoints to the shared renderer. The true argument matches
            // the flag used for policy-source lists elsewhere in this form.
            FsB.ShowEndpointsRegInTree(keySources, key.Sources.ToList(), true, getCurrentDomain());
        }

        private bool gridDelayedRedisplay(DataGridView grid, TabPage gridTabPage, ToolStripButton buttonRefesh)
        {
            // Any open search is closed before the grid's contents can change.
            FsB.CloseSearchIfActive(this);

            // Assumes the page sits directly inside a TabControl; the cast throws otherwise.
            if (((TabControl)gridTabPage.Parent).SelectedTab == gridTabPage)
                buttonRefesh.BackColor = SystemColors.Control;
            else
            {
                // When the tab is hidden, the rows are cleared and the button is highlighted.
                // Returning false tells the caller to skip the rebuild until the user refreshes.
                buttonRefesh.BackColor = Color.PaleGoldenrod;
                grid.Rows.Clear();
                return false;
            }

            return true;
        }

        private bool treeDelayedRedisplay(TreeView tree, TabPage treeTabPage, ToolStripButton buttonRefesh)
        {
            bool res = treeDelayedRedisplayCommon(tree, treeTabPage);

            // The button colour follows the result: normal control colour when the tree was
            // rebuilt, highlighted when it is stale.
            buttonRefesh.BackColor = res ? SystemColors.Control : Color.PaleGoldenrod;
            return res;
        }

        private bool treeDelayedRedisplayCommon(TreeView tree, TabPage treeTabPage)
        {
            // The tree is hidden and emptied every time, even when it is about to be rebuilt. It
            // is made visible again only if its tab is selected.
            tree.Visible = false;
            tree.Nodes.Clear();
            FsB.CloseSearchIfActive(this);

            if (((TabControl)treeTabPage.Parent).SelectedTab == treeTabPage)
            {
                tree.Visible = true;
                return true;
            }
            return false;
        }

        private void databaseSaveNeeded(bool needed)
        {
            // Passes the save button so the master form can update it for the new save state.
            FsB.MasterForm.DoOnDatabaseSaveNeeded(toolSaveDB, needed);
        }

        private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the combo is disabled are ignored.
            if (!comboServiceDomains.Enabled)
                return;

            redisplay();

            // Recursion/cannot inform other forms of this change otherwise - gross hack
            if (!m_enforcedDomainChange)
                FsB.PropagateSelectedDomainChange(this, getCurrentDomain());
            // The flag is reset after each change, so only the one change that had it set skips
            // propagation to other forms.
            m_enforcedDomainChange = false;

            if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{ESC}"); // under Mono (X11) a sent ESC may crash the runtime
        }

        private void treeIntermediaries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            return;
        }        

        #region Label and database saving state management        
        /// <summary>
        /// Reuses the database label to show the warning text in yellow. m_hasWarning records that
        /// the label no longer shows the database name.
        /// </summary>
        protected void showWarning(string text)
        {
            labelDbName.Text = text;
            labelDbName.BackColor = Color.Yellow;
            m_hasWarning = true;
        }

        protected override void clearWarning()
        {
            // Puts back the "DB: name" text and the normal colour.
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
            labelDbName.BackColor = Color.LightGoldenrodYellow;
            m_hasWarning = false;
        }

        #endregion Label and database saving state management

        #region Hosts Grid handling

        private void redisplayHostGrid(ServiceDomainEntity srvDom, HostEntity toSelectHost = null)
        {
            // Brings the properties tab to the front so the host grid is visible.
            if (tabControlRightDown.SelectedTab != tabProperties)
                tabControlRightDown.SelectedTab = tabProperties;

            List<Entity> gridEntities = srvDom.Hosts.Cast<Entity>().ToList();

            // Both handlers are detached so that filling the grid and reapplying column filters do
            // not trigger them. They are attached again at the end.
            dataGridHosts.CellValueChanged -= dataGridHosts_CellValueChanged;
            dataGridHosts.ColumnWidthChanged -= dataGridHosts_ColumnWidthChanged;
            UtilGrid.RedisplayGrid(dataGridHosts, gridEntities, true, true);
            ReApplyColumnsFiltering(dataGridHosts);
            dataGridHosts.CellValueChanged += dataGridHosts_CellValueChanged;
            dataGridHosts.ColumnWidthChanged += dataGridHosts_ColumnWidthChanged;               
        }
                                
        /* Note that this method is not called for existing grid rows: all content is updated in this context.
            */
        private void populateHostRow(HostEntity host, DataGridViewRow row)
        {
            // Detached for the same reason as in redisplayHostGrid, while this row's cells are
            // written.
            dataGridHosts.CellValueChanged -= dataGridHosts_CellValueChanged;
            
            // Infrastructure hosts get a LavenderBlush background so they stand out.
            if (host.IsInfrastructureHost)
                row.DefaultCellStyle.BackColor = Color.LavenderBlush;

            UtilGrid.PopulateGridRowWithEntity(row, host, true, true);

            dataGridHosts.CellValueChanged += dataGridHosts_CellValueChanged;
        }
        #endregion Hosts Grid handling

        #region Endpoints Grid handling
        private void redisplayEndpointsGrid(ServiceDomainEntity dom)
        {
            if (!gridDelayedRedisplay(dataGridEndpoints, tabEndpoints, buttonRefreshEndpoints))
                return;

            try
            {
                // Click handlers are detached during the rebuild. The finally block attaches them
                // again even if loading fails.
                dataGridEndpoints.CellClick -= dataGridEndpoints_CellClick;
                dataGridEndpoints.RowHeaderMouseClick -= dataGridEndpoints_RowHeaderMouseClick;

                List<Entity> gridEntities;
                // The endpoint list comes from the registry when one is loaded. Otherwise it comes
                // from the domain's mediated endpoints.
                if (SoaBrowser.IsRegistryLoaded)
                    gridEntities = RegistryAccessor.CurrentRegistry.EndpointsInDomain(dom).Cast<Entity>().ToList();
                else
                    gridEntities = dom.AllMediatedEndpoints.Cast<Entity>().ToList();

                // The display style is the index of the checked drop-down item.
                UtilGrid.RedisplayGridSpecial(dataGridEndpoints, gridEntities, false, getEpRedisplayStyle());
                ReApplyColumnsFiltering(dataGridEndpoints);
            }
            catch (Exception) { }
            finally
            {                
                dataGridEndpoints.CellClick += dataGridEndpoints_CellClick;
                dataGridEndpoints.RowHeaderMouseClick += dataGridEndpoints_RowHeaderMouseClick;
            }
        }

        /* A poor man's enumeration would not enforce default value...*/
        private int getEpRedisplayStyle()
        {
            // Returns the index of the first checked item. With three items and the second
            // checked, the result is 1. With none checked, the result equals the item count, 3.
            // Every drop-down item must be a ToolStripMenuItem for the cast to succeed.
            int select = 0;

            foreach (var item in buttonGridEpsSel.DropDownItems)
            {
                if (((ToolStripMenuItem)item).Checked)
                    break;
                ++select;
            }
            return select;
        }
        #endregion Endpoints Grid handling

        private void processIntermediaryTreeChange()
        {
            // Looks up the domain by the name selected in the combo, rebuilds the intermediaries
            // tree and marks the database as needing a save.
            ServiceDomainEntity dom = SoaBrowser.GetServiceDomain((string)comboServiceDomains.SelectedItem);
            redisplayTreeIntermediaries(dom);
            databaseSaveNeeded(true);
        }

        private void treeIntermediaries_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == null)
                return;

            // Only monitor-directory nodes ("a-dir") and reason nodes can be renamed. Editing any
            // other node is cancelled before it starts.
            if (!e.Node.Name.Equals("a-dir") && !e.Node.Name.Equals("reason"))
                e.CancelEdit = true;
        }

        private void treeIntermediaries_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the user cancelled the edit or did not change the text, so there
            // is nothing to store.
            if (e.Node == null || e.Label == null)
                return;

            TreeNode node = e.Node;
            if (node.Name.Equals("a-dir"))
            {
                // The directory node's parent is the intermediary node, whose Tag holds the
                // IntermediaryEntity.
                IntermediaryEntity inter = (IntermediaryEntity)node.Parent.Tag;
                RegistryAccessor.CurrentRegistry.SetMonitorDirectoryName(inter, e.Label);
                node.EndEdit(false);
                databaseSaveNeeded(true);
                return;
            }

            bool success = false;
            if (node.Name.Equals("reason"))
            {
                // A reason node sits under an endpoint or consumer node, which sits under the
                // ignore node, which sits under the intermediary node. That is why the entity is
                // taken from three levels up.
                IntermediaryEntity entk = (IntermediaryEntity)node.Parent.Parent.Parent.Tag;
                // The parent's node name chooses between the endpoint and consumer registry
                // update. Its Tag holds the id set when the node was built.
                if (node.Parent.Name.Equals("endpoint"))
                    success = RegistryAccessor.CurrentRegistry.ModifySpecialEndpointReason(entk, (string)node.Parent.Tag, e.Label);
                else if (node.Parent.Name.Equals("consumer"))
                    success = RegistryAccessor.CurrentRegistry.ModifySpecialConsumerReason(entk, (string)node.Parent.Tag, e.Label);                    
            }

            if (success)
            {
                node.EndEdit(false);
                int dash = node.Parent.Text.IndexOf(">>");
                if (dash < 0)
                    return;
                // Keeps the text up to and including ">> " and appends the new reason. For
                // example, "/orders(42) >> old" becomes "/orders(42) >> new". A parent label
                // without ">>" returns early, before the save flag is set.
                node.Parent.Text = node.Parent.Text.Substring(0, dash + 3) + e.Label;
                databaseSaveNeeded(true);
            }
            else
                node.EndEdit(true);
        }

        private void toolSaveDB_Click(object sender, EventArgs e)
        {
            // Saving is handled by the master form, which is given this form and its save button.
            FsB.MasterForm.SaveDatabaseInForm(this, toolSaveDB);
        }

        private void treeIntermediaries_DragEnter(object sender, DragEventArgs e)
        {
            // Only hosts, addresses, database or registry endpoints, and tree nodes can be
            // dropped. Any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(typeof(HostEntity))
                || e.Data.GetDataPresent(typeof(AddressEntity))
                || e.Data.GetDataPresent(typeof(EndpointDB))
                || e.Data.GetDataPresent(typeof(EndpointRegistry))
                || e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
                // Accepting a drag clears any warning shown in the database label.
                clearWarning();
            }
            else
                e.Effect = DragDropEffects.None;
        }
    }
}
