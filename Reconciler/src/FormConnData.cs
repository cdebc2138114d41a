using ServiceUseLog;
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using static SoaGui.FsB;
using Microsoft.Web.WebView2.WinForms;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormConnData : FormConnector
    {
        public FormConnData()
        {
            InitializeComponent();
        }
        #region EVENT HANDLERS

        private void FormConnData_Load(object sender, EventArgs e)
        {
            // call parent method
            this.formLoad();                   // mandatory, called at the beginning of each Form_Load method
            this.Text = "Data Exchange Connections";
            // customize left (data connectors) and right (Applications) panels to reflect view content
            labelTitleLeft.Text = "\"Data Exchange Connectors\" (non-API interconnections)";
            labelTitleRight.Text = "Applications";
            toolFindRelevant.Text = "Applications using \"Data Connectors\"";
            toolFindRelevant.ToolTipText = "Find and highlight all Application-attachments to any \"Data Connector\" and allow browsing via the \"Find\" widget";
            treeLeft.ContextMenuStrip = contextMenuLeft;

        }

        #endregion
        #region INHERITED ABSTRACTS

        // display the whole tree content "on" the treeview
        protected override void redisplay()
        {
            this.redisplayTreeLeft();
            this.redisplayTreeRight();
        }

        // display the left treeview, on show requires an entity in input and parameter for expanding the tree
        protected override void redisplayTreeLeft(SoaEntity? toSelect = null, bool expandAll = false)
        {
            // called by methods in "FormConnector.cs"
            AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("connTreeLeft");
            // Realm and domain choices below must mirror redisplayTreeRight so that both trees
            // show the same scope.
            List<Tuple<Realm, Type>> listEntRealm = new List<Tuple<Realm, Type>>();

            choice.ShowCompositeConsumers = false;
            choice.ShowCompositeOrApps = false;
            choice.HideGenericElts = true;
            choice.UndefinedUseAsHost = true;
            choice.HideExtBusinessUnits = false;
            choice.HideExtApps = false;

            // remember current selection
            SoaEntity? eltSel = this.treeLeft.SelectedNode == null || this.treeLeft.SelectedNode.Tag == null ? null : this.treeLeft.SelectedNode.Tag as SoaEntity;
            // An explicit toSelect wins over the current selection, which is lost when the tree is
            // rebuilt.
            SoaEntity? eltToSelect = toSelect == null ? eltSel : (SoaEntity)toSelect;
            List<ServiceDomainEntity?> listDoms = new List<ServiceDomainEntity?>();

            if (this.showingRealization())
            {
                listEntRealm.Add(Tuple.Create(Realm.ENTERPRISE_ARCH, typeof(ApplEntity)));
                choice.PathSwitch = Realm.ENTERPRISE_ARCH;
            }
            else
            {
                listEntRealm.Add(Tuple.Create(Realm.RUNTIME_EXEC, typeof(ApplEntity)));
                // In Deployment mode only the current domain is shown; in Realization mode the
                // domain list stays empty.
                listDoms.Add(this.getCurrentDomain());
                choice.PathSwitch = Realm.RUNTIME_EXEC;
            }

            choice.EntitiesToShow = listEntRealm;
            choice.DomainsChoice = listDoms;
            // data connectors in Deployment mode may change in each of the runtime domains
            this.DisplayConnectorsTree(this.treeLeft, choice, !this.showingRealization());

            if (eltToSelect != null)
            {
                FsB.SelectNodeForEntity(this.treeLeft, (Entity)eltToSelect, false, false);
                // ExpandAll is applied only when the entity was found and selected again after the
                // rebuild.
                if (this.treeLeft.SelectedNode != null && expandAll)
                {
                    this.treeLeft.SelectedNode.ExpandAll();
                }
            }
        }

        // display the right treeview
        protected override void redisplayTreeRight()
        {
            // called by methods in "FormConnector.cs"
            AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("serviceTreeRight");

            List<Tuple<Realm, Type>> listEntRealm = new List<Tuple<Realm, Type>>();

            choice.ShowCompositeConsumers = false;
            choice.ShowCompositeOrApps = false;
            choice.HideGenericElts = true;
            choice.UndefinedUseAsHost = true;
            choice.HideExtBusinessUnits = false;
            choice.HideExtApps = false;
            List<ServiceDomainEntity?> listDoms = new List<ServiceDomainEntity?>();

            // only think about stuff in domains; BU's would have an empty list of suspects
            if (this.showingRealization())
            {
                listEntRealm.Add(Tuple.Create(Realm.ENTERPRISE_ARCH, typeof(ApplEntity)));
                choice.PathSwitch = Realm.ENTERPRISE_ARCH;
            }
            else
            {
                listEntRealm.Add(Tuple.Create(Realm.RUNTIME_EXEC, typeof(ApplEntity)));
                listDoms.Add(this.getCurrentDomain());
                choice.PathSwitch = Realm.RUNTIME_EXEC;
            }
            choice.EntitiesToShow = listEntRealm;
            choice.DomainsChoice = listDoms;

            base.DisplayAssetTree(this.treeRight, choice, false, false);
        }

        // Data Connector check
        protected override void doDataConnCheck_Click()
        {
            // A defined connector (no service domain) whose Originated list is empty has no
            // runtime implementation; these are passed on as suspects.
            List<Entity> suspects = SoaBrowser.AllConnectors.FindAll(c => c.ServiceDomain == null && c.Originated.Count == 0).Cast<Entity>().ToList();
            this.processSuspects(suspects, "Defined connectors without a runtime implementation", "",
                "such Connectors.", true, true, false); // hide properties and clear views
        }

        protected override void doTreeLeftMouseUp(TreeNode? node, TreeNode oldSelectNode)
        {
            // Ordinary right-clicks reach here with a null node; every node that does arrive is
            // dereferenced through Tag without a check, so each node the left tree builds must
            // carry a non-null Tag.
            if (node == null) return;   // e.g. users clicks on empty space in tree
            Type nodeType = node.Tag.GetType();
            // The exact type is compared, not a type test, so only nodes tagged precisely
            // ConnectorEntity or ApplEntity enable Delete; nodes tagged with a subclass leave it
            // disabled.
            this.menuDelete.Enabled = nodeType == typeof(ConnectorEntity) || nodeType == typeof(ApplEntity);
            this.menuEdit.Enabled = nodeType == typeof(ConnectorEntity);
            // Adding is offered only on connector-type organizer nodes and only in Deployment
            // mode; menuAddConnector_Click checks the mode again because the menu state is set
            // only on mouse-up.
            this.menuAddConnector.Enabled = nodeType == typeof(SDEF.ConnType) && !this.showingRealization();
        }

        // connect the dropped application to the connector or the selected link slot
        protected override void procesDropOnLeftTree(ApplEntity appl, TreeNode destinationNode)
        {
            // The appl's own realm is checked, not the view mode, so in Realization mode every
            // drop is refused here, before the destination node is looked at.
            if (appl.EntityRealm != Realm.RUNTIME_EXEC)
            {
                FsB.INFORM("You may connect applications only in runtime (Deployment) mode!");
                return;
            }

            ConnectorEntity? connector = null;
            // Stays Dataconsumer when the drop lands directly on a synchronous connector; only a
            // role node overrides it.
            SDEF.ApplRole role = SDEF.ApplRole.Dataconsumer;    // default

            Type dest = destinationNode.Tag.GetType();
            if (dest == typeof(ConnectorEntity))
            {
                connector = destinationNode.Tag as ConnectorEntity;
                // Message_Queue and Pub_Sub connectors need an explicit role, so a drop on the
                // connector node itself is refused and the user is pointed to a role node.
                SDEF.ConnType type = connector.Type;
                if (type == SDEF.ConnType.Message_Queue || type == SDEF.ConnType.Pub_Sub)
                {
                    FsB.INFORM("Drop the application on a role (provider, consumer, subscriber ...) and not on the connector");
                    return;
                }
                // else SYNCH so get the default
            }
            else if (dest == typeof(SDEF.ApplRole))
            {
                // we have the role and need the parent, at [order: 0] it is the connector
                connector = destinationNode.Parent.Tag as ConnectorEntity;
                // A role node is expected to sit directly under its connector; any other parent
                // means the tree no longer matches the model.
                if (connector == null)
                {
                    FsB.INFORM_WARNING("Internal error, please refresh the tree on the left");
                    return;
                }
                role = (SDEF.ApplRole)destinationNode.Tag;
            }
            else
            {
                FsB.INFORM("Drop the application on a connector or on a role (provider, consumer, subscriber ...)");
                return;
            }

            // attach the appl to the connector, among the proper role
            string? newOrigConn;
            // newOrigConn holds the failure text when the call returns false and an optional note
            // to the user when it returns true.
            if (!connector.ConnectApplication(appl, role, out newOrigConn))
            {
                FsB.INFORM("Failed to connect " + newOrigConn);
            }
            else if (!string.IsNullOrWhiteSpace(newOrigConn))
            {
                FsB.INFORM(newOrigConn);
            }

            // The tree is rebuilt with the connector selected and expanded, so the newly attached
            // application is visible under it; the save flag and log entry follow only when no
            // earlier check returned.
            this.redisplayTreeLeft(connector, true);
            this.databaseSaveNeeded(true);
            OutputLog.LOG_TIME(
            "Added connector relationship; Connector: " + connector.VerboseName + "; APPLICATION: " + appl.VerboseNameInDomain, OutputLog.LOG_TYPE.DESIGN

            );
        }

        #endregion
        #region MENU ITEMS EVENT HANDLERS

        private void menuAddConnector_Click(object sender, EventArgs e)
        {
            // Connectors are added only in Deployment mode, because runtime connectors override
            // the realization ones.
            if (this.showingRealization())
            {
                // should not be allowed in realization view: these are overriden in runtime 
                return;
            }

            // select the highest organizer node
            TreeNode? node = FsB.GetNodeOnMenuClick(sender, e, true, typeof(SDEF.ConnType));
            if (node == null) return;

            // bring up the form for adding a connector
            var frmAdd = new FormAddConn((SDEF.ConnType)node.Tag, getCurrentDomain(), this.treeLeft.ImageList);
            // ShowDialog blocks until the dialog closes; only an OK result leads to a redisplay
            // with the new connector selected and the save flag set.
            frmAdd.ShowDialog();

            if (frmAdd.DialogResult != DialogResult.OK) return;
            this.redisplayTreeLeft(frmAdd.Connector);
            this.databaseSaveNeeded(true);  // decides further action at close time
        }

        // event handler for edit
        private void menuEdit_Click(object sender, EventArgs e)
        {
            TreeNode? node = FsB.GetNodeOnMenuClick(sender, e, true, typeof(ConnectorEntity));
            if (node == null) return;

            // bring up the form for editing a connector
            Form frmEdit = new FormAddConn(node.Tag as ConnectorEntity, this.treeLeft.ImageList);
            frmEdit.ShowDialog();

            if (frmEdit.DialogResult != DialogResult.OK) return;
            // refresh connector name
            node.Text = (node.Tag as ConnectorEntity).Name;
            this.databaseSaveNeeded(true);
        }

        // event handler for find in left tree
        private void menuFind_Click(object sender, EventArgs e)
        {
            FsB.DoMenuFind(sender, this);
        }

        // event handler for deselect in left tree
        private void menuDeselectAll_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        // event handler for delete - removes a connector or detaches an application from its connector
        private void menuDelete_Click(object sender, EventArgs e)
        {
            TreeNode? node = FsB.GetNodeOnMenuClick(sender, e);
            if (node == null) return;
            if (node.Tag == null) return;   // nothing in treeview should get selected in that case
            // we have only two meaningful types: Connector, Application
            if (node.Tag.GetType() == typeof(ConnectorEntity))
            {
                ConnectorEntity conn = node.Tag as ConnectorEntity;
                string wording = conn.VerboseName;

                // Only in Realization mode is the list of runtime implementations added to the
                // prompt text, and only when there are any; the same text then goes into the log
                // entry.
                if (this.showingRealization() && conn.Originated.Count > 0)
                {
                    // Names each implementation by its service domain, for example "and
                    // implementations in: DomA, DomB".
                    string implements = "and implementations in: " + string.Join(", ",
                    conn.Originated.ConvertAll<string>(c => (c as ConnectorEntity).ServiceDomain.Name)
            );
                    wording += " " + implements;
                }


                if (FsB.PROMPT("Are you sure, you you want to delete \r\n " + wording + "?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                conn.Delete();
                this.redisplayTreeLeft();
                this.databaseSaveNeeded(true);
                OutputLog.LOG_TIME(
            "Connector: " + wording + " deleted", OutputLog.LOG_TYPE.DESIGN
            );
            }
            else if (node.Tag.GetType() == typeof(ApplEntity))
            {
                // application or role
                ApplEntity appl = node.Tag as ApplEntity;
                // undefined works as a sentinel; if it survives the branch below, the exception
                // that follows is thrown.
                SDEF.ApplRole role = SDEF.ApplRole.undefined;   // placeholder
                ConnectorEntity parentConn;

                // application could be directly attached to the connector or to role (pub/sub)
                if (node.Parent.Tag.GetType() == typeof(ConnectorEntity))
                {
                    // Must match the default that procesDropOnLeftTree uses for drops on a
                    // synchronous connector, or the detach looks up a role the application was
                    // never attached with.
                    role = SDEF.ApplRole.Dataconsumer; // default for synchronous (request/response) connectors
                    parentConn = node.Parent.Tag as ConnectorEntity;
                }
                else
                {
                    role = (SDEF.ApplRole)node.Parent.Tag;
                    parentConn = node.Parent.Parent.Tag as ConnectorEntity;
                }

                // programming error?
                if (parentConn == null || role == SDEF.ApplRole.undefined)
                    throw new Exception("Internal error in FormConnData");

                string newerConn;
                // On failure newerConn carries the message shown to the user; the tree is
                // refreshed and the save flag set either way.
                if (!parentConn.DisconnectApplication(appl, role, out newerConn))
                {
                    FsB.INFORM(newerConn);
                }

                this.redisplayTreeLeft(parentConn, true);
                this.databaseSaveNeeded(true);
            }
        }

        // expand all children of selected node
        private void menuExpandAll_Click(object sender, EventArgs e)
        {
            TreeNode? node = FsB.GetNodeOnMenuClick(sender, e);
            if (node == null) return;
            node.ExpandAll();
        }

        // find and highlight all Applications that have a connector in their connector collection
        protected override void findRelevant(object sender, EventArgs e)
        {
            List<Tuple<TreeNode, Entity>> entitiesHighlight = new List<Tuple<TreeNode, Entity>>();

            // Realization mode reads the enterprise-architecture realm with no domain; Deployment
            // mode reads the runtime realm restricted to the current domain.
            Realm realm = showingRealization() ? Realm.ENTERPRISE_ARCH : Realm.RUNTIME_EXEC;
            ServiceDomainEntity? dom = realm == Realm.RUNTIME_EXEC ? getCurrentDomain() : null;

            // traverse the right treeview and look for Applications that have connectors in their connectors collection
            foreach (TreeNode node in this.treeRight.Nodes)
            {
                traverseAndHighlight(node, entitiesHighlight, realm, dom);
            }

            // When nothing is found, the earlier highlight and branches are left as they were.
            if (entitiesHighlight.Count == 0)
            {
                FsB.INFORM("No user declared API-consuming relationships!");
                return;
            }

            // clear any previous highlight
            FsB.ClearHighlight(this.treeRight);
            FsB.HightlightEntities(
                entitiesHighlight.ConvertAll<Entity>(t => t.Item2),
                this.treeRight, true, true, false
            );
            foreach (Tuple<TreeNode, Entity> t in entitiesHighlight)
            {
                // for every appl in the tree, visualize the participation in connectors under it
                // redisplay the branch and add connector nodes to the application branch
                this.ConnectorsBranch(t.Item1, (t.Item2 as ApplEntity), realm, dom); // adds the Connnodes
                t.Item1.Expand();
            }

            FsB.DoMenuFindBrowse(this.treeRight, this, "Applications using \"data connectors\"");

            // needed to show highlighted
            this.treeRight.Focus();
        }

        // traverses the tree and collects the Application nodes whose applications have connectors
        private void traverseAndHighlight(TreeNode? node, List<Tuple<TreeNode, Entity>> bucket, Realm realm, ServiceDomainEntity? dom)
        {
            // Recursion stops at an application node, so applications nested under another
            // application are never visited.
            if (node == null || node.Tag == null) return;

            // not interested in any connectors attached at busines level - only direct application-to-conector attachements
            if (node.Tag is ApplEntity)
            {
                // clear previous and start anew (just to make sure)
                if (node.Nodes.Count > 0) node.Nodes.Clear();
                ApplEntity appl = node.Tag as ApplEntity;

                if (appl.Connectors.Count > 0)
                {
                    bucket.Add(new(node, appl));
                }

                // no inner nodes of interest below an appl - we are done
                return;
            }

            foreach (TreeNode n in node.Nodes)
            {
                // look for appl's deeper in the tree
                traverseAndHighlight(n, bucket, realm, dom);
            }
        }

        // select in the left tree the entity (or the consumed entity of a link) double-clicked in the right tree
        protected override void processDoubleClickRight(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView? tree = sender as TreeView;
            if (tree == null) return;
            // The double-clicked node is selected first so that the checks and lookup below act on
            // it and not on an older selection.
            if (tree.SelectedNode != e.Node)
            {
                // if necessary set the tree + node as visually selected
                tree.SelectedNode = e.Node;
            }
            if (tree.SelectedNode == null || tree.SelectedNode.Tag == null
                || !typeof(Entity).IsAssignableFrom(tree.SelectedNode.Tag.GetType())) { return; }

            // if the selected node is a link then select its consumed entity, otherwise select any entities
            Entity eltToSelect = (Entity)tree.SelectedNode.Tag;
            // An exact type match, so a subclass of LinkEntity is selected as itself and not
            // through its consumed entity.
            if (tree.SelectedNode.Tag.GetType() == typeof(LinkEntity)) // robust for derived classes
            {
                eltToSelect = ((LinkEntity)eltToSelect).Consumed;
            }
            FsB.SelectNodeForEntity(this.treeLeft, eltToSelect, false, true);
        }
        #endregion
    }
}
