using SDEF;
using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// The base of the connection windows (FormConnServices, FormConnData): two trees side by side,
    /// applications on the right that are dragged onto the elements of the left tree, a property
    /// grid and an interconnections tree under each, an output tab, and a realm switch between the
    /// realization (versions) and the runtime realm of one service domain. The derived forms fill
    /// the trees and handle the drop, the menus and the "find relevant" button.
    /// </summary>
    public partial class FormConnector : FormRoot
    {
        private const string c_realization = "REALIZATION (VERSIONS)";
        private const string c_runtime = "RUNTIME (DEPLOYMENT)";

        // The connector kinds the connectors tree lists, with the roles an application takes
        // there; the kinds without roles (synchronous) attach applications directly.
        private static readonly ConnType[] c_connTypes = { ConnType.Queue, ConnType.Topic, ConnType.File, ConnType.DB, ConnType.Other };

        private bool m_realization = true;
        private bool m_loading;

        public FormConnector()
        {
            InitializeComponent();
            initPropertyGrid(gridSelectedLeft);
            initPropertyGrid(gridSelectedRight);
        }

        // Column 0 holds the value and column 1 the property name; the name is shown first.
        private static void initPropertyGrid(DataGridView grid)
        {
            grid.Columns.Add("value", "Value");
            grid.Columns.Add("property", "Property");
            grid.Columns[1].DisplayIndex = 0;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #region Called by the derived forms

        /// <summary>
        /// Called first by each derived Form_Load: images, sorting, the service domains, the
        /// realization realm, the saved layout; then both trees are displayed.
        /// </summary>
        protected void formLoad()
        {
            m_loading = true;
            ImageList images = FsB.MasterForm?.TreeImageListOne();
            treeLeft.ImageList = images;
            treeRight.ImageList = images;
            treeSelectedLeft.ImageList = images;
            treeSelectedRight.ImageList = images;
            treeLeft.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();
            treeRight.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();
            comboServiceDomains.Items.Clear();
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                comboServiceDomains.Items.Add(dom);
            if (comboServiceDomains.Items.Count > 0)
                comboServiceDomains.SelectedItem = FsB.CurrentServiceDomain != null && comboServiceDomains.Items.Contains(FsB.CurrentServiceDomain)
                    ? FsB.CurrentServiceDomain : comboServiceDomains.Items[0];
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
            setRealm(true);
            FsB.LoadFormLayoutFromSettings(this);
            m_loading = false;
            redisplay();
        }

        protected ServiceDomainEntity getCurrentDomain()
        {
            return comboServiceDomains.SelectedItem as ServiceDomainEntity;
        }

        protected bool showingRealization()
        {
            return m_realization;
        }

        /// <summary>
        /// Marks the database as changed (the SAVE button shows it; closing asks to save).
        /// </summary>
        protected void databaseSaveNeeded(bool needed)
        {
            if (FsB.MasterForm != null)
                FsB.MasterForm.DoOnDatabaseSaveNeeded(toolSaveDB, needed);
            else
                FsB.ShowStatus(toolSaveDB, needed);
        }

        /// <summary>
        /// The fields of the entity in the property grid under its tree, and its consumes,
        /// consumers and connectors in the interconnections tree beside it.
        /// </summary>
        protected void populateProperties(SoaEntity entity, TreeView tree)
        {
            bool left = tree == treeLeft;
            DataGridView grid = left ? gridSelectedLeft : gridSelectedRight;
            grid.Rows.Clear();
            grid.Columns[1].HeaderText = entity.EntityClassName;
            grid.Columns[0].HeaderText = "Value";
            foreach (GridEntry field in entity.GetGridFields(true))
                grid.Rows.Add(field.Value, field.Header);
            showInterconnections(entity, left ? treeSelectedLeft : treeSelectedRight);
        }

        /// <summary>
        /// Reports the suspects of a check in the output tab (title, comment, one line each) and
        /// highlights those shown in the left tree for browsing. clearViews first clears the
        /// output and the earlier highlights; hideProperties brings the output tab to the front;
        /// expand expands the highlighted nodes. Without suspects the user is told there are no
        /// noneText.
        /// </summary>
        protected void processSuspects(List<Entity> suspects, string title, string comment, string noneText, bool hideProperties, bool clearViews, bool expand)
        {
            if (clearViews)
            {
                textOutput.Clear();
                FsB.ClearHighlight(treeLeft);
                FsB.ClearHighlight(treeRight);
            }
            if (suspects.Count == 0)
            {
                FsB.INFORM("There are no " + noneText, null, this);
                return;
            }
            textOutput.AppendText(title + ": " + suspects.Count + Environment.NewLine);
            if (!string.IsNullOrEmpty(comment))
                textOutput.AppendText(comment + Environment.NewLine);
            foreach (Entity suspect in suspects)
                textOutput.AppendText("    " + ((suspect as SoaEntity)?.VerboseName ?? suspect.Name) + Environment.NewLine);
            if (hideProperties)
                FsB.TabPageVisible(tabOutput);
            FsB.HightlightEntities(suspects, treeLeft, true, true, expand);
            FsB.DoMenuFindBrowse(treeLeft, this, title);
        }

        #endregion

        #region Trees

        /// <summary>
        /// The applications of the choice's realm (PathSwitch): per business unit the outline
        /// applications, their versions (realization) or their deployments in each chosen domain
        /// (runtime, under a node per domain), with their APIs, endpoints and consumes when the
        /// choice lists them. The choice hides external units and applications and generic ones.
        /// Policies (showPolicies) are not part of this tree; expand expands the two top levels.
        /// </summary>
        protected new void DisplayAssetTree(TreeView tree, AssetTreeDisplayChoice choice, bool showPolicies, bool expand)
        {
            Realm realm = choice.PathSwitch;
            tree.BeginUpdate();
            clearTree(tree);
            if (realm == Realm.RUNTIME)
            {
                IEnumerable<ServiceDomainEntity> doms = choice.DomainsChoice.Count == 0 ? SoaBrowser.AllServiceDomains : choice.DomainsChoice.Where(d => d != null);
                foreach (ServiceDomainEntity dom in doms)
                {
                    TreeNode domNode = FsB.TreeNodeSoaAssetAlt(tree, dom, dom.Name);
                    businessUnitsBranch(domNode.Nodes, choice, realm, dom);
                }
            }
            else
            {
                businessUnitsBranch(tree.Nodes, choice, realm, null);
            }
            if (expand)
            {
                foreach (TreeNode node in tree.Nodes)
                {
                    node.Expand();
                    foreach (TreeNode child in node.Nodes)
                        child.Expand();
                }
            }
            tree.EndUpdate();
        }

        private void businessUnitsBranch(TreeNodeCollection nodes, AssetTreeDisplayChoice choice, Realm realm, ServiceDomainEntity dom)
        {
            bool show(Type type) => choice.EntitiesToShow.Contains(Tuple.Create(realm, type));
            IEnumerable<BusinessUnitEntity> units = choice.HideExtBusinessUnits ? SoaBrowser.AllInternalBusinessUnits
                : SoaBrowser.AllInternalBusinessUnits.Concat(SoaBrowser.AllExternalBusinessUnits);
            foreach (BusinessUnitEntity bu in units)
            {
                if (choice.HideGenericElts && bu.Generic) continue;
                List<ApplEntity> appls = new List<ApplEntity>();
                foreach (ApplEntity appl in bu.Applications)
                {
                    if ((choice.HideGenericElts && appl.Generic) || (choice.HideExtApps && appl.IsExternal)) continue;
                    appls.AddRange(realm == Realm.RUNTIME ? appl.DeployedInDomain(dom) : realm == Realm.REALIZATION ? appl.Originated : new List<ApplEntity> { appl });
                }
                if (appls.Count == 0) continue;
                TreeNode buNode = FsB.TreeNodeSoaAssetAlt(nodes, bu, bu.DisplayName);
                foreach (ApplEntity appl in appls)
                {
                    TreeNode applNode = FsB.TreeNodeSoaAssetAlt(buNode, appl, realm == Realm.RUNTIME ? appl.VerboseNameInDomain : appl.VerboseName);
                    if (!show(typeof(ServiceEntity))) continue;
                    foreach (ServiceEntity service in appl.Services)
                    {
                        TreeNode serviceNode = FsB.TreeNodeSoaAssetAlt(applNode, service, service.NameAndVersion);
                        if (realm != Realm.RUNTIME)
                        {
                            if (show(typeof(LinkEntity)))
                                linkNodes(serviceNode, service.ConsumedBy.FindAll(l => l.Consumed == service));
                            continue;
                        }
                        if (!show(typeof(EndpointEntity))) continue;
                        foreach (EndpointEntity endpoint in service.Endpoints)
                        {
                            TreeNode endpointNode = FsB.TreeNodeSoaAssetAlt(serviceNode, endpoint, endpoint.IsDirectEndpoint ? endpoint.DisplayName : endpoint.LongName);
                            if (show(typeof(LinkEntity)))
                                linkNodes(endpointNode, endpoint.ConsumedBy);
                        }
                    }
                }
            }
        }

        // The consumes of an API version or an endpoint, named by their consumer.
        private static void linkNodes(TreeNode node, List<LinkEntity> links)
        {
            foreach (LinkEntity link in links)
            {
                string sources = link.IsDeployed ? " [" + link.SourcesString + "]" : "";
                FsB.TreeNodeSoaAssetAlt(node, link, "<= " + (link.IsDeployed ? link.Consumer.VerboseNameInDomain : link.Consumer.VerboseName) + sources);
            }
        }

        /// <summary>
        /// The data connectors, a node per kind of connector (tagged with its ConnType). Runtime:
        /// the connectors of the chosen domains with the deployed applications connected, under a
        /// node per role (tagged with the ApplRole) for queues and topics. Realization: the defined
        /// connectors with the versions of the applications connected in any domain.
        /// </summary>
        protected void DisplayConnectorsTree(TreeView tree, AssetTreeDisplayChoice choice, bool runtime)
        {
            tree.BeginUpdate();
            clearTree(tree);
            foreach (ConnType type in c_connTypes)
            {
                TreeNode typeNode = new TreeNode(connTypeText(type)) { Tag = type, ImageKey = "empty", SelectedImageKey = "empty" };
                tree.Nodes.Add(typeNode);
                List<ConnectorEntity> conns = SoaBrowser.AllConnectors.FindAll(c => c.Type == type && (runtime
                    ? c.ServiceDomain != null && (choice.DomainsChoice.Count == 0 || choice.DomainsChoice.Contains(c.ServiceDomain))
                    : c.ServiceDomain == null));
                foreach (ConnectorEntity conn in conns)
                {
                    TreeNode connNode = FsB.TreeNodeSoaAssetAlt(typeNode, conn, choice.DomainsChoice.Count == 1 ? conn.Name : conn.VerboseName);
                    List<Tuple<ApplEntity, ApplRole>> connections = runtime ? conn.Connections
                        : conn.Originated.Cast<ConnectorEntity>().SelectMany(c => c.Connections)
                              .Select(t => Tuple.Create(t.Item1.OriginAppl ?? t.Item1, t.Item2)).Distinct().ToList();
                    ApplRole[] roles = RolesOf(type);
                    if (roles.Length == 0)
                    {
                        foreach (Tuple<ApplEntity, ApplRole> t in connections)
                            FsB.TreeNodeSoaAssetAlt(connNode, t.Item1, runtime ? t.Item1.VerboseNameInDomain : t.Item1.VerboseName);
                        continue;
                    }
                    foreach (ApplRole role in roles)
                    {
                        TreeNode roleNode = new TreeNode(role.ToString()) { Tag = role, ImageKey = "empty", SelectedImageKey = "empty" };
                        connNode.Nodes.Add(roleNode);
                        foreach (Tuple<ApplEntity, ApplRole> t in connections.FindAll(c => c.Item2 == role))
                            FsB.TreeNodeSoaAssetAlt(roleNode, t.Item1, runtime ? t.Item1.VerboseNameInDomain : t.Item1.VerboseName);
                    }
                }
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// The roles an application takes at a queue or a topic; none for the synchronous kinds,
        /// where a connected application is a data consumer.
        /// </summary>
        public static ApplRole[] RolesOf(ConnType type)
        {
            switch (type)
            {
                case ConnType.Queue: return new[] { ApplRole.Producer, ApplRole.Consumer };
                case ConnType.Topic: return new[] { ApplRole.Publisher, ApplRole.Subscriber };
                default: return new ApplRole[0];
            }
        }

        private static string connTypeText(ConnType type)
        {
            switch (type)
            {
                case ConnType.Queue: return "Message Queues";
                case ConnType.Topic: return "Publish/Subscribe Topics";
                case ConnType.File: return "Files";
                case ConnType.DB: return "Databases";
                default: return "Other";
            }
        }

        /// <summary>
        /// Adds under the application's node the connectors it takes part in, with its roles:
        /// runtime, the connectors of the domain; realization, the defined connectors of the
        /// connectors its deployments take part in.
        /// </summary>
        protected void ConnectorsBranch(TreeNode node, ApplEntity appl, Realm realm, ServiceDomainEntity dom)
        {
            Dictionary<ConnectorEntity, List<ApplRole>> roles = new Dictionary<ConnectorEntity, List<ApplRole>>();
            foreach (ConnectorEntity conn in appl.Connectors)
            {
                if (realm == Realm.RUNTIME && dom != null && conn.ServiceDomain != dom) continue;
                ConnectorEntity shown = realm == Realm.RUNTIME ? conn : (conn.Origin as ConnectorEntity) ?? conn;
                if (!roles.ContainsKey(shown)) roles[shown] = new List<ApplRole>();
                foreach (Tuple<ApplEntity, ApplRole> t in conn.Connections.FindAll(t => t.Item1 == appl || t.Item1.OriginAppl == appl))
                {
                    if (!roles[shown].Contains(t.Item2)) roles[shown].Add(t.Item2);
                }
            }
            foreach (KeyValuePair<ConnectorEntity, List<ApplRole>> pair in roles)
                FsB.TreeNodeSoaAssetAlt(node, pair.Key, connTypeText(pair.Key.Type) + ": " + pair.Key.Name + " (" + string.Join(", ", pair.Value) + ")");
        }

        /// <summary>
        /// Adds under the application's node its consumes of the realm (design time: API versions;
        /// runtime: endpoints, in the domain when given); userDefinedOnly keeps those the user
        /// declared.
        /// </summary>
        protected void ConsumersBranch(TreeNode node, ApplEntity appl, Realm realm, bool userDefinedOnly, ServiceDomainEntity dom)
        {
            foreach (LinkEntity link in appl.LinksAsConsumer())
            {
                if (realm == Realm.RUNTIME ? link.ConsumedEndpoint == null || (dom != null && link.Consumer.ServiceDomain != dom) : link.ConsumedService == null) continue;
                if (userDefinedOnly && !link.RelationSourcePolicy.HasFlag(SourcePolicy.USER_DEFINED)) continue;
                string consumed = link.ConsumedService != null ? link.ConsumedService.VerboseName : link.ConsumedEndpoint.VerboseName;
                FsB.TreeNodeSoaAssetAlt(node, link, "=> " + consumed);
            }
        }

        // A tree is rebuilt: the properties shown under it are gone too.
        private void clearTree(TreeView tree)
        {
            tree.Nodes.Clear();
            DataGridView grid = tree == treeLeft ? gridSelectedLeft : tree == treeRight ? gridSelectedRight : null;
            if (grid == null) return;
            grid.Rows.Clear();
            (tree == treeLeft ? treeSelectedLeft : treeSelectedRight).Nodes.Clear();
        }

        // The consumes, consumers and connectors of the selected entity.
        private void showInterconnections(SoaEntity entity, TreeView tree)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            void group(string text, IEnumerable<Tuple<SoaEntity, string>> items)
            {
                List<Tuple<SoaEntity, string>> list = items.ToList();
                if (list.Count == 0) return;
                TreeNode groupNode = tree.Nodes.Add(text + " (" + list.Count + ")");
                foreach (Tuple<SoaEntity, string> item in list)
                    FsB.TreeNodeSoaAssetAlt(groupNode, item.Item1, item.Item2);
            }
            Tuple<SoaEntity, string> linkItem(LinkEntity link, bool byConsumer) => Tuple.Create((SoaEntity)link, byConsumer ? link.Consumer.VerboseName : link.Consumed.VerboseName);
            if (entity is ApplEntity appl)
            {
                group("Consumes", appl.LinksAsConsumer().FindAll(l => l.Consumer == appl).Select(l => linkItem(l, false)));
                group("Consumed by", appl.ConsumedBy.Select(l => linkItem(l, true)));
                group("Connectors", appl.Connectors.Select(c => Tuple.Create((SoaEntity)c, c.VerboseName + " (" + string.Join(", ", c.Connections.FindAll(t => t.Item1 == appl || t.Item1.OriginAppl == appl).Select(t => t.Item2).Distinct()) + ")")));
            }
            else if (entity is LinkEntity link)
            {
                group("Consumer", new[] { Tuple.Create((SoaEntity)link.Consumer, link.Consumer.VerboseName) });
                group("Consumed", new[] { Tuple.Create(link.Consumed, link.Consumed.VerboseName) });
            }
            else if (entity is ConnectorEntity conn)
            {
                group("Connected", conn.Connections.Select(t => Tuple.Create((SoaEntity)t.Item1, t.Item1.VerboseName + " (" + t.Item2 + ")")));
                group("Implementations", conn.Originated.Select(c => Tuple.Create(c, c.VerboseName)));
            }
            else
            {
                group("Consumed by", entity.ConsumedBy.Select(l => linkItem(l, true)));
            }
            tree.ExpandAll();
            tree.EndUpdate();
        }

        #endregion

        #region Overridden by the derived forms

        protected virtual void redisplay()
        {
            redisplayTreeLeft();
            redisplayTreeRight();
        }

        protected virtual void redisplayTreeLeft(SoaEntity toSelect = null, bool expandAll = false)
        {
        }

        protected virtual void redisplayTreeRight()
        {
        }

        protected virtual void doDataConnCheck_Click()
        {
        }

        protected virtual void doTreeLeftMouseUp(TreeNode node, TreeNode oldSelectNode)
        {
        }

        protected virtual void procesDropOnLeftTree(ApplEntity appl, TreeNode destinationNode)
        {
        }

        protected virtual void findRelevant(object sender, EventArgs e)
        {
        }

        protected virtual void processDoubleClickRight(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        protected virtual void doDelete(object toDelete, TreeView tree)
        {
        }

        protected virtual void doRemoveUserDef(object toDelete, TreeView tree)
        {
        }

        #endregion

        #region Event handlers

        private void setRealm(bool realization)
        {
            m_realization = realization;
            toolRealm.Text = realization ? c_realization : c_runtime;
            comboServiceDomains.Enabled = !realization;
        }

        private void toolRealm_ButtonClick(object sender, EventArgs e)
        {
            toolRealm.ShowDropDown();
        }

        private void toolRealmItem_Click(object sender, EventArgs e)
        {
            bool realization = sender == toolRealmRealization;
            if (realization == m_realization) return;
            if (!realization && getCurrentDomain() == null)
            {
                FsB.INFORM("There is no service domain to show.", null, this);
                return;
            }
            setRealm(realization);
            redisplay();
        }

        private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_loading || m_realization) return;
            redisplay();
        }

        private void toolSaveDB_Click(object sender, EventArgs e)
        {
            FsB.MasterForm?.SaveDatabaseInForm(this, toolSaveDB);
        }

        private void menuDataConnCheck_Click(object sender, EventArgs e)
        {
            doDataConnCheck_Click();
        }

        private void menuFindOnly_Click(object sender, EventArgs e)
        {
            FsB.DoMenuFind(sender, this);
        }

        private void menuDeselectOnly_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        private void treeAny_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node?.Tag is SoaEntity entity)
                populateProperties(entity, sender as TreeView);
        }

        // Only application nodes can be dragged.
        private void treeRight_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if ((e.Item as TreeNode)?.Tag is ApplEntity appl)
                DoDragDrop(new System.Windows.Forms.DataObject(typeof(ApplEntity).FullName, appl), DragDropEffects.Link);
        }

        private void treeLeft_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(ApplEntity)) ? DragDropEffects.Link : DragDropEffects.None;
        }

        // The node under the pointer is selected, so the user sees where the drop lands.
        private void treeLeft_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(ApplEntity)) ? DragDropEffects.Link : DragDropEffects.None;
            TreeNode node = treeLeft.GetNodeAt(treeLeft.PointToClient(new Point(e.X, e.Y)));
            if (node != null && node != treeLeft.SelectedNode)
                treeLeft.SelectedNode = node;
        }

        private void treeLeft_DragDrop(object sender, DragEventArgs e)
        {
            ApplEntity appl = e.Data.GetData(typeof(ApplEntity)) as ApplEntity;
            TreeNode node = treeLeft.GetNodeAt(treeLeft.PointToClient(new Point(e.X, e.Y)));
            if (appl == null || node == null || node.Tag == null) return;
            procesDropOnLeftTree(appl, node);
        }

        // A right click selects the node under the pointer before the context menu acts on it.
        private void treeLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            TreeNode old = treeLeft.SelectedNode;
            TreeNode node = treeLeft.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            treeLeft.SelectedNode = node;
            doTreeLeftMouseUp(node, old);
        }

        private void FormConnector_Activated(object sender, EventArgs e)
        {
            FsB.MasterForm?.DoOnFormActivated(textOutput, toolSaveDB);
        }

        private void FormConnector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FsB.MasterForm != null && !FsB.MasterForm.DoOnFormClosing(this, e)) return;
            FsB.CloseSearchIfActive(this);
        }

        #endregion
    }
}
