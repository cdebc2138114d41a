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
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    public partial class FormRoot : Form
    {
        private const string c_deployKeyPrefix = "deploy:";
        private const string c_applGroupKey = "applGroup";
        private readonly Dictionary<DataGridView, HashSet<string>> m_hiddenColumns = new Dictionary<DataGridView, HashSet<string>>();
        private bool m_restoringCell;
        private TabPage m_draggedTab;
        private Rectangle m_dragBox = Rectangle.Empty;
        private int m_dragRowIndex = -1;
        private bool m_drillInPolicies;

        /// <summary>
        /// The service domains by name, sorted; the combo's items are the names (getCurrentDomain
        /// looks the selected name up).
        /// </summary>
        protected void initializeServiceDomainsCombo(ToolStripComboBox combo)
        {
            combo.Items.Clear();
            List<ServiceDomainEntity> domains = SoaBrowser.AllServiceDomains;
            domains.Sort();
            foreach (ServiceDomainEntity dom in domains)
                combo.Items.Add(dom.Name);
            // The combo ends with its final selection: the current domain, else the first.
            if (combo.Items.Count > 0)
                combo.SelectedIndex = Math.Max(0, combo.Items.IndexOf(FsB.CurrentServiceDomain?.Name ?? ""));
        }
        /// <summary>
        /// A SoaScape menu item holds the type of the form it opens in its Tag (see
        /// Form1.initSoaScapeMenu); an item without one (a submenu's parent) opens nothing.
        /// </summary>
        protected void MenuSoaScapeClick(object sender, EventArgs e)
        {
            Type formType = (sender as ToolStripItem)?.Tag as Type;
            if (formType == null)
                return;
            if (FsB.EnforceForm(formType, out string err) == null)
                FsB.INFORM_WARNING("Cannot open: " + err);
        }

        /// <summary>
        /// The master form holds the SoaScape menu (and overrides this); other forms get it from there.
        /// </summary>
        public virtual void CopySoaScapeMenuItems(Form destinationForm, ToolStripDropDownButton targetButton, EventHandler handler, bool removeFirst)
        {
            if (FsB.MasterForm != null && FsB.MasterForm != this)
                FsB.MasterForm.CopySoaScapeMenuItems(destinationForm, targetButton, handler, removeFirst);
        }

        /// <summary>
        /// Hides again the columns the user left out with the column filter of the grid
        /// (buttonFilterGridColumnsAny_Click); a refill of the grid shows every column.
        /// </summary>
        protected void ReApplyColumnsFiltering(DataGridView grid)
        {
            if (!m_hiddenColumns.TryGetValue(grid, out HashSet<string> hidden))
                return;
            foreach (DataGridViewColumn column in grid.Columns)
                column.Visible = !hidden.Contains(column.Name);
        }

        /// <summary>
        /// The assets tree: organisations, their business units, and under them the applications
        /// as the display choice shows them (see ApplBranch). With keepState the expanded nodes
        /// and the selection are restored; otherwise organisations and business units are
        /// expanded.
        /// </summary>
        protected void DisplayAssetTree(TreeView tree, AssetTreeDisplayChoice choice, bool showPolicies, bool keepState)
        {
            List<object> expanded = keepState ? allTreeNodes(tree.Nodes).Where(n => n.IsExpanded && n.Tag != null).Select(n => n.Tag).ToList() : null;
            object selected = keepState ? tree.SelectedNode?.Tag : null;
            tree.BeginUpdate();
            try
            {
                tree.SelectedNode = null;
                tree.Nodes.Clear();
                List<OrgEntity> orgs = SoaBrowser.AllOrganizations;
                orgs.Sort();
                foreach (OrgEntity org in orgs.OrderBy(o => !o.IsHomeOrganization))
                {
                    if (!org.IsHomeOrganization && choice.HideExtApps)
                        continue;
                    TreeNode orgNode = FsB.TreeNodeSoaAssetAlt(tree, org, org.Name);
                    List<BusinessUnitEntity> units = org.BusinessUnits;
                    units.Sort();
                    foreach (BusinessUnitEntity bu in units)
                    {
                        if (choice.HideGenericElts && bu.Generic)
                            continue;
                        TreeNode buNode = !org.IsHomeOrganization && choice.HideExtBusinessUnits ? orgNode : FsB.TreeNodeSoaAssetAlt(orgNode, bu, bu.Name);
                        Dictionary<CompositeApplEntity, TreeNode> compositeNodes = new Dictionary<CompositeApplEntity, TreeNode>();
                        List<ApplEntity> applications = bu.Applications;
                        applications.Sort();
                        foreach (ApplEntity appl in applications)
                        {
                            if (choice.HideGenericElts && appl.Generic)
                                continue;
                            TreeNode parent = buNode;
                            if (choice.ShowCompositeOrApps && appl.Composite != null)
                            {
                                if (!compositeNodes.TryGetValue(appl.Composite, out parent))
                                {
                                    parent = FsB.TreeNodeSoaAssetAlt(buNode, appl.Composite, appl.Composite.Name);
                                    compositeNodes[appl.Composite] = parent;
                                }
                            }
                            ApplBranch(appl, choice, parent, showPolicies, true);
                        }
                    }
                }
                if (keepState && expanded.Count > 0)
                {
                    foreach (TreeNode node in allTreeNodes(tree.Nodes).Where(n => n.Tag != null && expanded.Contains(n.Tag)).ToList())
                        node.Expand();
                }
                else
                {
                    foreach (TreeNode orgNode in tree.Nodes)
                    {
                        orgNode.Expand();
                        foreach (TreeNode buNode in orgNode.Nodes)
                            buNode.Expand();
                    }
                }
                if (selected != null)
                {
                    TreeNode node = allTreeNodes(tree.Nodes).FirstOrDefault(n => n.Tag == selected);
                    if (node != null)
                        tree.SelectedNode = node;
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Displaying the assets tree", ex, false);
            }
            finally
            {
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// The interconnections of the applications of one level (the deployments of the domain
        /// for the runtime): the APIs each consumes and the applications consuming its APIs, and
        /// the connectors it is connected by with the other applications of the connector. Only
        /// applications with an interconnection of the chosen kind are listed.
        /// </summary>
        protected void DisplayInterconnectionsTree(TreeView tree, ConnectorDisplayChoice choice, Realm realm, ServiceDomainEntity dom)
        {
            bool apis = choice.ShowingAllInterconnections || choice.ShowingApiInterconnections;
            bool others = choice.ShowingAllInterconnections || !choice.ShowingApiInterconnections;
            List<ApplEntity> applications = realm == Realm.Outline ? SoaBrowser.AllApplications
                                          : realm == Realm.REALIZATION ? SoaBrowser.AllApplVersions
                                          : dom == null ? SoaBrowser.AllDeployedApplications : dom.DeployedApplications;
            object selected = tree.SelectedNode?.Tag;
            tree.BeginUpdate();
            try
            {
                tree.SelectedNode = null;
                tree.Nodes.Clear();
                foreach (ApplEntity appl in applications.OrderBy(a => a.VerboseName2, StringComparer.OrdinalIgnoreCase))
                {
                    TreeNode applNode = new TreeNode(appl.VerboseName2) { Tag = appl, ImageKey = appl.DisplayImageKey(), SelectedImageKey = appl.DisplayImageKey() };
                    if (apis)
                    {
                        foreach (ServiceEntity service in appl.ConsumedServices)
                            FsB.TreeNodeSoaAssetAlt(applNode, service, "consumes " + service.VerboseName);
                        foreach (ApplEntity consumer in appl.ConsumedByApplications)
                            FsB.TreeNodeSoaAssetAlt(applNode, consumer, "consumed by " + consumer.VerboseName2);
                    }
                    if (others)
                    {
                        foreach (ConnectorEntity connector in appl.Connectors.Where(c => dom == null || c.ServiceDomain == dom))
                        {
                            TreeNode connNode = FsB.TreeNodeSoaAssetAlt(applNode, connector, "connector " + connector.VerboseName);
                            foreach (Tuple<ApplEntity, ApplRole> connection in connector.Connections)
                            {
                                ApplEntity other = connection.Item1.AtLevel(realm);
                                if (other != null && other != appl)
                                    FsB.TreeNodeSoaAssetAlt(connNode, other, other.VerboseName2 + " (" + connection.Item2 + ")");
                            }
                        }
                    }
                    if (applNode.Nodes.Count > 0)
                        tree.Nodes.Add(applNode);
                }
                if (tree.Nodes.Count == 0)
                    tree.Nodes.Add("No interconnections to show");
                else if (selected != null)
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag == selected) ?? allTreeNodes(tree.Nodes).FirstOrDefault(n => n.Tag == selected);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Displaying the interconnections tree", ex, false);
            }
            finally
            {
                tree.EndUpdate();
            }
        }
        /// <summary>
        /// The applications deployed in the domain (on hosts the hosting filter lets pass), each
        /// drilled in: its versions, their deployments in the domain, the deployed APIs with their
        /// endpoints and, with showPolicies, the policy keys identifying the deployment.
        /// </summary>
        protected void DisplayApiDrillInTree(TreeView tree, ServiceDomainEntity dom, bool showPolicies, Filter filter)
        {
            m_drillInPolicies = showPolicies;
            tree.Nodes.Clear();
            foreach (ApplEntity appl in SoaBrowser.AllApplications.FindAll(a => drillInDeployments(a, dom, filter).Count > 0)
                                                                  .OrderBy(a => a.VerboseName2, StringComparer.OrdinalIgnoreCase))
            {
                RedisplayDrillInAppNode(FsB.TreeNodeSoaAssetAlt(tree, appl, appl.VerboseName2), appl, dom, filter);
            }
            if (tree.Nodes.Count == 0)
                tree.Nodes.Add("No applications deployed in " + dom?.Name + (filter == null ? "" : " (" + filter + ")"));
        }

        /// <summary>
        /// Builds the node of an application (outline or deployment; without one given, the
        /// node's own) again, as DisplayApiDrillInTree shows it.
        /// </summary>
        protected void RedisplayDrillInAppNode(TreeNode node, ApplEntity appl, ServiceDomainEntity dom, Filter filter)
        {
            appl ??= node.Tag as ApplEntity;
            if (appl == null)
                return;
            node.Nodes.Clear();
            if (appl.IsDeployed)
            {
                node.Text = appl.VerboseNameInDomainExtended;
                drillInDeployment(node, appl);
                return;
            }
            node.Text = appl.Application.VerboseName2;
            List<ApplEntity> deployments = drillInDeployments(appl.Application, dom, filter);
            foreach (ApplEntity version in appl.Application.Originated.FindAll(v => deployments.Exists(d => d.OriginAppl == v)).OrderBy(v => v.Version))
            {
                TreeNode versionNode = FsB.TreeNodeSoaAssetAlt(node, version, "v" + version.Version);
                foreach (ApplEntity deployment in deployments.FindAll(d => d.OriginAppl == version))
                    drillInDeployment(FsB.TreeNodeSoaAssetAlt(versionNode, deployment, deployment.VerboseNameInDomainExtended), deployment);
            }
        }

        private void drillInDeployment(TreeNode node, ApplEntity deployment)
        {
            foreach (ServiceEntity service in deployment.Services.OrderBy(s => s.Name))
            {
                TreeNode serviceNode = FsB.TreeNodeSoaAssetAlt(node, service, service.NameAndVersion);
                foreach (EndpointEntity endpoint in service.Endpoints)
                    FsB.TreeNodeSoaAssetAlt(serviceNode, endpoint, endpoint.IsDirectEndpoint ? "direct: " + endpoint.Name : endpoint.LongName);
            }
            if (m_drillInPolicies)
                policyKeyNodes(node, deployment);
        }

        private static List<ApplEntity> drillInDeployments(ApplEntity appl, ServiceDomainEntity dom, Filter filter)
        {
            return appl.DeployedInDomain(dom).FindAll(d => filter == null || filter.Selection == null
                || filter.Selection.Contains(d.Host?.HostingEnv) == filter.Inclusion);
        }

        /// <summary>
        /// The branch of an application under the parent node: the levels the choice shows
        /// (application and APIs, versions and API versions with their consumes, deployments in
        /// the chosen domains with DeployedSvcsBranch); a level not shown passes its children to
        /// the level above. Returns the topmost node added, null when nothing was added.
        /// </summary>
        protected TreeNode ApplBranch(ApplEntity appl, AssetTreeDisplayChoice choice, TreeNode node, bool showPolicies, bool showEndpoints)
        {
            TreeNode top = null;
            TreeNode applNode = node;
            if (shows(choice, Realm.Outline, typeof(ApplEntity)))
                applNode = top = FsB.TreeNodeSoaAssetAlt(node, appl, appl.Name);
            if (shows(choice, Realm.Outline, typeof(ServiceEntity)))
            {
                foreach (ServiceEntity service in appl.Services.OrderBy(s => s.Name))
                    FsB.TreeNodeSoaAssetAlt(applNode, service, service.Name);
            }
            if (showPolicies && shows(choice, Realm.Outline, typeof(ApplEntity)))
                policyKeyNodes(applNode, appl);
            foreach (ApplEntity version in appl.Originated.OrderBy(v => v.Version))
            {
                List<ApplEntity> deployments = version.Originated.FindAll(d => choice.DomainsChoice.Count == 0 || choice.DomainsChoice.Contains(d.ServiceDomain));
                TreeNode versionNode = applNode;
                if (shows(choice, Realm.REALIZATION, typeof(ApplEntity)))
                {
                    versionNode = FsB.TreeNodeSoaAssetAlt(applNode, version, applNode == node ? version.VerboseName : version.VerboseTreeName);
                    top ??= versionNode;
                }
                if (shows(choice, Realm.REALIZATION, typeof(ServiceEntity)))
                {
                    foreach (ServiceEntity service in version.Services.OrderBy(s => s.Name))
                        FsB.TreeNodeSoaAssetAlt(versionNode, service, service.NameAndVersion);
                }
                if (shows(choice, Realm.REALIZATION, typeof(LinkEntity)))
                {
                    foreach (LinkEntity link in SoaBrowser.c_links.FindAll(l => l.Consumer == version))
                        FsB.TreeNodeSoaAssetAlt(versionNode, link, "consumes " + link.ConsumedService?.VerboseName);
                }
                foreach (ApplEntity deployment in deployments.OrderBy(d => d.ServiceDomain?.Name).ThenBy(d => d.Alias))
                {
                    TreeNode deploymentNode = versionNode;
                    if (shows(choice, Realm.RUNTIME, typeof(ApplEntity)))
                    {
                        deploymentNode = FsB.TreeNodeSoaAssetAlt(versionNode, deployment, versionNode == node ? deployment.VerboseName : "@" + deployment.VerboseTreeName);
                        top ??= deploymentNode;
                    }
                    DeployedSvcsBranch(deploymentNode, choice, deployment, showPolicies, showEndpoints);
                }
            }
            return top;
        }

        /// <summary>
        /// Under the node: the deployed APIs of the deployment with their endpoints (when the
        /// choice shows them and showEndpoints), its runtime consumes, and with showPolicies the
        /// policy keys that identify it.
        /// </summary>
        protected void DeployedSvcsBranch(TreeNode node, AssetTreeDisplayChoice choice, ApplEntity appl, bool showPolicies, bool showEndpoints)
        {
            bool endpoints = showEndpoints && shows(choice, Realm.RUNTIME, typeof(EndpointEntity));
            foreach (ServiceEntity service in appl.Services.OrderBy(s => s.Name))
            {
                TreeNode serviceNode = node;
                if (shows(choice, Realm.RUNTIME, typeof(ServiceEntity)))
                    serviceNode = FsB.TreeNodeSoaAssetAlt(node, service, service.NameAndVersion);
                if (endpoints)
                {
                    foreach (EndpointEntity endpoint in service.Endpoints)
                        FsB.TreeNodeSoaAssetAlt(serviceNode, endpoint, endpoint.IsDirectEndpoint ? "direct: " + endpoint.Name : endpoint.LongName);
                }
            }
            if (shows(choice, Realm.RUNTIME, typeof(LinkEntity)))
            {
                foreach (LinkEntity link in SoaBrowser.c_links.FindAll(l => l.Consumer == appl))
                    FsB.TreeNodeSoaAssetAlt(node, link, "consumes " + (link.ConsumedEndpoint?.LongName ?? link.ConsumedService?.VerboseName));
            }
            if (showPolicies && appl.IsDeployed)
                policyKeyNodes(node, appl);
        }

        private static void policyKeyNodes(TreeNode node, ApplEntity appl)
        {
            foreach (PolicyKey key in appl.PolicyKeys)
                FsB.TreeNodeSoaAssetAlt(node, key, key.VerboseName);
        }

        private static bool shows(AssetTreeDisplayChoice choice, Realm realm, Type type)
        {
            return choice.EntitiesToShow.Exists(e => e.Item1 == realm && e.Item2 == type);
        }

        private static IEnumerable<TreeNode> allTreeNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in allTreeNodes(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>
        /// Gives every node under the node the check state.
        /// </summary>
        protected void checkAllSpan(TreeView tree, TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = check;
                checkAllSpan(tree, child, check);
            }
        }

        /// <summary>
        /// The level named in a realm menu text ("SHOW OUTLINE", "REALIZATION (VERSIONS)",
        /// "RUNTIME (DEPLOYMENT)").
        /// </summary>
        protected Realm getRealm(string text)
        {
            string upper = (text ?? "").ToUpperInvariant();
            if (upper.Contains("OUTLINE"))
                return Realm.Outline;
            if (upper.Contains("REALIZATION") || upper.Contains("VERSION"))
                return Realm.REALIZATION;
            return Realm.RUNTIME;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr sendMessageTreeItem(IntPtr hWnd, int msg, IntPtr wParam, ref TVITEM lParam);

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        /// <summary>
        /// Removes the check box of one node of a tree with check boxes (a Windows tree view
        /// message; elsewhere the box stays).
        /// </summary>
        protected void HideCheckBox(TreeNode node)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || node.TreeView == null)
                return;
            const int TVIF_STATE = 0x8, TVIS_STATEIMAGEMASK = 0xF000, TVM_SETITEM = 0x1100 + 63;
            TVITEM item = new TVITEM { hItem = node.Handle, mask = TVIF_STATE, stateMask = TVIS_STATEIMAGEMASK, state = 0 };
            sendMessageTreeItem(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref item);
        }

        /// <summary>
        /// The tree of a registry command shows the whole runtime: versions, deployments, their
        /// APIs, endpoints and consumes, in every domain.
        /// </summary>
        protected AssetTreeDisplayChoice GetDisplayChoice4Commands()
        {
            AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("commands");
            choice.EntitiesToShow.Add(Tuple.Create(Realm.Outline, typeof(ApplEntity)));
            choice.EntitiesToShow.Add(Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)));
            choice.EntitiesToShow.AddRange(AssetTreeDisplayChoice.SelectableEntities.FindAll(e => e.Item1 == Realm.RUNTIME));
            choice.PathSwitch = Realm.RUNTIME;
            return choice;
        }
        protected Point HintsOffset { get; set; }

        /// <summary>
        /// Rows of deployments (listed when a version is deployed several times in a domain) are
        /// shaded and cannot be edited.
        /// </summary>
        protected void HighlightVerGridRow(ApplEntity appl, DataGridViewRow row)
        {
            if (row == null || appl == null || !appl.IsDeployed)
                return;
            row.DefaultCellStyle.BackColor = Color.Honeydew;
            row.ReadOnly = true;
        }

        /// <summary>
        /// An edit in a list grid whose rows hold entities: a deployment flag (a domain column of
        /// the versions grid) adds or removes the deployment, the generic flag goes through
        /// ChangeApplGroupFlag, any other column through Unifier.UpdateEntityFromGrid. A refused
        /// edit puts the entity's value back in the cell.
        /// </summary>
        protected void processGridValueChanged(DataGridView grid, DataGridViewCellEventArgs e)
        {
            if (m_restoringCell || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewRow row = grid.Rows[e.RowIndex];
            SoaEntity entity = row.Tag as SoaEntity;
            if (entity == null)
                return;
            string key = grid.Columns[e.ColumnIndex].Name;
            object value = row.Cells[e.ColumnIndex].Value;
            bool result;
            try
            {
                if (key.StartsWith(c_deployKeyPrefix) && entity is ApplEntity version)
                {
                    result = changeDeployment(version, SoaBrowser.GetServiceDomain(key.Substring(c_deployKeyPrefix.Length)), isYes(value));
                }
                else if (key == c_applGroupKey && entity is ApplEntity appl)
                {
                    result = appl.ChangeApplGroupFlag(isYes(value));
                    if (!result)
                        FsB.INFORM(appl.LastError, null, this);
                }
                else
                {
                    result = Unifier.UpdateEntityFromGrid(entity, grid, e.RowIndex, e.ColumnIndex, false, out string error, out bool needsRedisplay);
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error", ex, false);
                result = false;
            }
            refreshGridRow(grid, row, entity);
            if (result)
                InformSomeChangeApplied();
        }

        /// <summary>
        /// Ticking deploys the version in the domain (no alias); unticking removes its single
        /// deployment there after the user confirms what goes with it.
        /// </summary>
        private bool changeDeployment(ApplEntity version, ServiceDomainEntity dom, bool deploy)
        {
            if (!version.IsVersion || dom == null)
                return false;
            List<ApplEntity> deployments = version.DeployedInDomain(dom);
            if (deployments.Count > 0 && deploy || deployments.Count != 1 && !deploy)
            {
                FsB.INFORM("Changing deployment in this grid is only possible for single deployments per Service Domain (" + dom.Name + ")", null, this);
                return false;
            }
            if (deploy)
                return SoaBrowser.AddDeployedApplication(version, dom, "") != null;
            using (FormDeleteRename form = new FormDeleteRename(deployments[0], "", FsB.MasterForm?.ImageListTree2))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return false;
            }
            deployments[0].Delete();
            return true;
        }

        private static bool isYes(object value)
        {
            if (value is bool b)
                return b;
            string text = (value ?? "").ToString().Trim();
            return text.Equals("Yes", StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase)
                || text == "1" || text.Equals("x", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the entity's current values in the row (the versions grid uses the deployment
        /// fields), without handling them as edits.
        /// </summary>
        private void refreshGridRow(DataGridView grid, DataGridViewRow row, SoaEntity entity)
        {
            List<GridEntry> fields = entity is ApplEntity appl && grid.Columns.Contains(c_applGroupKey)
                ? appl.GetGridFieldsDeplVers(false, false) : entity.GetGridFields(true);
            m_restoringCell = true;
            try
            {
                foreach (GridEntry field in fields)
                {
                    if (!grid.Columns.Contains(field.Key))
                        continue;
                    object text = field.Value is bool b ? (b ? "Yes" : "No") : field.Value == null ? "" : field.Value.ToString();
                    if (!Equals(row.Cells[field.Key].Value, text))
                        row.Cells[field.Key].Value = text;
                }
            }
            finally
            {
                m_restoringCell = false;
            }
        }

        protected virtual void clearWarning()
        {
        }
        public virtual void UpdateClipboardDisplay(bool notEmpty)
        {
        }
        public virtual bool RequiresRegistryLoaded { get; }
        public virtual bool UseHintsWindow { get; set; }
        public virtual bool RequiresServiceDomains { get; }
        public virtual bool RequiresRegistryAccess { get; }
        public virtual ToolStripItem GetDbSaveButton() => null;

        /// <summary>
        /// A window with a domain choice shows the domain (overridden where there is one).
        /// </summary>
        public virtual void ForceDomainToShow(ServiceDomainEntity dom)
        {
        }

        /// <summary>
        /// Starts dragging the entity of a grid row once the pointer leaves the drag box around
        /// the point where the button went down.
        /// </summary>
        protected virtual void dataGridViewAny_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null || (e.Button & MouseButtons.Left) == 0 || m_dragBox == Rectangle.Empty || m_dragBox.Contains(e.X, e.Y))
                return;
            if (m_dragRowIndex < 0 || m_dragRowIndex >= grid.Rows.Count)
                return;
            object data = grid.Rows[m_dragRowIndex].Tag;
            m_dragBox = Rectangle.Empty;
            if (data != null)
                grid.DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Link);
        }
        protected virtual void dataGridViewAny_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null)
                return;
            m_dragRowIndex = grid.HitTest(e.X, e.Y).RowIndex;
            if (m_dragRowIndex < 0 || e.Button != MouseButtons.Left)
            {
                m_dragBox = Rectangle.Empty;
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            m_dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
        }
        protected virtual void dataGridViewAny_MouseUp(object sender, MouseEventArgs e)
        {
            m_dragBox = Rectangle.Empty;
            m_dragRowIndex = -1;
        }

        /// <summary>
        /// A change made in this window: the database needs saving and the other windows are told.
        /// </summary>
        public virtual void InformSomeChangeApplied()
        {
            Unifier.DatabaseSaveNeeded(true);
            Unifier.PropagateChange(this, ModelEvent.All, null);
        }

        /// <summary>
        /// A window with an assets tree shows and highlights the entities (overridden there).
        /// </summary>
        public virtual void EnforceTree(Realm realm, ServiceDomainEntity dom = null, List<Entity> bucket = null, string searchCaption = "")
        {
        }

        /// <summary>
        /// The column filter of a grid: the user ticks the columns to show; the others stay
        /// hidden, also after the grid is filled again (ReApplyColumnsFiltering). The grid is the
        /// one on the tab page of the button's tool strip.
        /// </summary>
        public void buttonFilterGridColumnsAny_Click(object p0, EventArgs p1)
        {
            Control strip = p0 as Control ?? (p0 as ToolStripItem)?.Owner;
            DataGridView grid = null;
            for (Control parent = strip?.Parent; parent != null && grid == null; parent = parent.Parent)
                grid = parent.Controls.OfType<DataGridView>().FirstOrDefault();
            if (grid == null || grid.Columns.Count == 0)
                return;
            using (Form dialog = new Form { Text = "Columns shown", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 360), ShowInTaskbar = false })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (DataGridViewColumn column in grid.Columns)
                    list.Items.Add(column.HeaderText, column.Visible);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button all = new Button { Text = "ALL" };
                all.Click += (s, e) => { for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true); };
                buttons.Controls.AddRange(new Control[] { cancel, ok, all });
                dialog.Controls.Add(list);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                HashSet<string> hidden = new HashSet<string>();
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (!list.GetItemChecked(i))
                        hidden.Add(grid.Columns[i].Name);
                }
                m_hiddenColumns[grid] = hidden;
                if (p0 is ToolStripButton button)
                    button.Text = hidden.Count == 0 ? "All Columns (no filter)" : hidden.Count + " Columns hidden";
            }
            ReApplyColumnsFiltering(grid);
        }

        /// <summary>
        /// The entity of the node the tree's context menu was opened on (the selected node).
        /// </summary>
        public SoaEntity GetTreeContextMenuEntity(object sender, out TreeView tree)
        {
            tree = null;
            for (ToolStripItem item = sender as ToolStripItem; item != null; item = item.OwnerItem)
            {
                if (item.Owner is ContextMenuStrip menu)
                {
                    tree = menu.SourceControl as TreeView;
                    break;
                }
            }
            return tree?.SelectedNode?.Tag as SoaEntity;
        }

        /// <summary>
        /// The policy of the endpoint selected in the tree the menu was opened on, as text.
        /// </summary>
        public void menuShowPolicy_Click(object p0, EventArgs p1, out string p2)
        {
            TreeNode node = FsB.GetNodeOnMenuClick(p0, p1);
            EndpointEntity endpoint = node?.Tag as EndpointEntity;
            if (endpoint == null)
                p2 = "Select an endpoint first";
            else if (endpoint.Policy == null)
                p2 = "No policy for " + endpoint.LongName;
            else
                p2 = endpoint.LongName + ": " + endpoint.Policy.RuleText();
        }

        /// <summary>
        /// A click on an editable value of a property grid starts editing it.
        /// </summary>
        public void propertyGrid_CellClick(object p0, DataGridViewCellEventArgs p1)
        {
            DataGridView grid = p0 as DataGridView;
            if (grid == null || p1.RowIndex < 0 || p1.ColumnIndex < 1)
                return;
            DataGridViewCell cell = grid.Rows[p1.RowIndex].Cells[p1.ColumnIndex];
            if (!cell.ReadOnly && !grid.IsCurrentCellInEditMode)
            {
                grid.CurrentCell = cell;
                grid.BeginEdit(true);
            }
        }

        /// <summary>
        /// The realm button shows the level chosen ("OUTLINE", "REALIZATION", "RUNTIME"); the
        /// domain choice applies only to the runtime.
        /// </summary>
        public void realmChanged(string p0, ToolStripSplitButton p1, ToolStripComboBox p2)
        {
            Realm realm = getRealm(p0);
            p1.Text = realm == Realm.Outline ? "OUTLINE" : realm == Realm.REALIZATION ? "REALIZATION" : "RUNTIME";
            p2.Enabled = realm == Realm.RUNTIME;
        }

        /// <summary>
        /// A tab dropped on another tab takes its place.
        /// </summary>
        public void tabControl_DragDrop(object p0, DragEventArgs p1)
        {
            TabControl tabs = p0 as TabControl;
            if (tabs == null || !p1.Data.GetDataPresent(typeof(TabPage)))
                return;
            TabPage dragged = (TabPage)p1.Data.GetData(typeof(TabPage));
            TabPage target = tabAt(tabs, tabs.PointToClient(new Point(p1.X, p1.Y)));
            if (target == null || target == dragged || !tabs.TabPages.Contains(dragged))
                return;
            int index = tabs.TabPages.IndexOf(target);
            tabs.TabPages.Remove(dragged);
            tabs.TabPages.Insert(index, dragged);
            tabs.SelectedTab = dragged;
        }

        /// <summary>
        /// A tab being reordered may be dropped; anything else dragged onto a tab opens that tab,
        /// so it can be dropped on the tab's contents.
        /// </summary>
        public void tabControl_DragEnter(object p0, DragEventArgs p1)
        {
            TabControl tabs = p0 as TabControl;
            if (tabs == null)
                return;
            if (p1.Data.GetDataPresent(typeof(TabPage)))
            {
                p1.Effect = DragDropEffects.Move;
                return;
            }
            p1.Effect = DragDropEffects.None;
            TabPage target = tabAt(tabs, tabs.PointToClient(new Point(p1.X, p1.Y)));
            if (target != null)
                tabs.SelectedTab = target;
        }
        public void tabControl_MouseDown(object p0, MouseEventArgs p1)
        {
            TabControl tabs = p0 as TabControl;
            m_draggedTab = tabs != null && p1.Button == MouseButtons.Left ? tabAt(tabs, p1.Location) : null;
        }
        public void tabControl_MouseMove(object p0, MouseEventArgs p1)
        {
            TabControl tabs = p0 as TabControl;
            if (tabs == null || m_draggedTab == null || p1.Button != MouseButtons.Left)
                return;
            if (tabAt(tabs, p1.Location) == m_draggedTab)
                return;
            TabPage dragged = m_draggedTab;
            m_draggedTab = null;
            tabs.AllowDrop = true;
            tabs.DoDragDrop(dragged, DragDropEffects.Move);
        }
        public void tabControl_MouseUp(object p0, MouseEventArgs p1)
        {
            m_draggedTab = null;
        }

        private static TabPage tabAt(TabControl tabs, Point point)
        {
            for (int i = 0; i < tabs.TabPages.Count; i++)
            {
                if (tabs.GetTabRect(i).Contains(point))
                    return tabs.TabPages[i];
            }
            return null;
        }

        /// <summary>
        /// Checking a node checks (or unchecks) everything under it.
        /// </summary>
        public void treeAny_AfterCheck(object p0, TreeViewEventArgs p1)
        {
            if (p1.Action == TreeViewAction.Unknown)
                return;
            checkAllSpan(p1.Node.TreeView, p1.Node, p1.Node.Checked);
        }

        /// <summary>
        /// Only nodes holding an entity can be checked.
        /// </summary>
        public void treeAny_BeforeCheck(object p0, TreeViewCancelEventArgs p1)
        {
            if (p1.Node != null && !(p1.Node.Tag is Entity) && !p1.Node.Checked)
                p1.Cancel = true;
        }

        /// <summary>
        /// A right click selects the node under the pointer (the tree's own context menu then
        /// opens on it); true with the node's entity when there is one.
        /// </summary>
        public bool treeAnyMenuMouseUp(object p0, MouseEventArgs p1, out Entity p2)
        {
            p2 = null;
            TreeView tree = p0 as TreeView;
            if (tree == null || p1.Button != MouseButtons.Right)
                return false;
            TreeNode node = tree.GetNodeAt(p1.X, p1.Y);
            if (node == null)
                return false;
            tree.SelectedNode = node;
            p2 = node.Tag as Entity;
            return p2 != null;
        }
    }
}
