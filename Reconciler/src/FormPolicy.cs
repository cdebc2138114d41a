/*
 * A Windows Forms window for reconciling service endpoints against their access policies, one
 * service domain at a time. Saving starts in toolSave_Click, which may first run the queued
 * auto-resolved commands, then calls saveDatabase, then resolves again. redisplay rebuilds the
 * grids and the three trees for the domain currently selected in the combo box, and can re-resolve
 * first depending on the checked mode. The multiple-applications tree is driven by
 * epsWithPolicyFlaws, which groups each endpoint's allowed runtime applications into clusters
 * whose match traces are equal. aggregateClusters then merges equal clusters across endpoints, and
 * the tree is shown either by provider application (mode 0) or by application cluster (any other
 * mode).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SoaScapeLib;
using static SoaScapeLib.SoaHelper;
using static SoaGui.FsB;
using SoaGui;
using static SoaGui.FormPick;
using static SoaGui.FormMultiPick;
using static SoaScapeLib.OutputLog;

using Tag = System.Tuple<SoaScapeLib.EndpointEntity, SoaScapeLib.ApplEntity>;
using AppMediatedEndpointEntry = System.Tuple<SoaScapeLib.ApplEntity, SoaScapeLib.EndpointEntity>;
using AbstractEndpointEntry = System.Tuple<SoaScapeLib.ServiceDomainEntity, SoaScapeLib.ServiceContractEntity, SoaScapeLib.OperationName, SoaScapeLib.ApplEntity>;
using ScopedEndpointEntry = System.Tuple<SoaScapeLib.ApplEntity, SoaScapeLib.EndpointEntity>;
using ParamCompatibilityTraces = System.Collections.Generic.List<ApiUseInfo.MatchingCode>;
using System.Data;
using System.Drawing.Design;

namespace Reconciler
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class FormPolicy : FormRoot
    {
        const string c_constructorException = "Non-empty list is required (List<EndpointRegistry>)";

        /// <summary>
        /// Tells the FormRoot base that this form needs service domains, registry access and a
        /// loaded registry; the base decides what to do with these flags.
        /// </summary>
        public override bool RequiresServiceDomains { get; } = true;
        public override bool RequiresRegistryAccess { get; } = true;
        public override bool RequiresRegistryLoaded { get; } = true;
        const string c_textMultipleHosts = " Found host(s) with multiple IP addresses and no application assignment. Use drag/drop application-to-host to assign!";

        /// <summary>
        /// Bold font applied to application-cluster nodes in the multiple-applications tree and
        /// passed on to Unifier.DisplayExcludedAccessTree in mode 1.
        /// </summary>
        Font m_fontBold;
        /// <summary>
        /// Set by ForceDomainToShow just before it changes the combo selection, so a domain change
        /// made from code can be told apart from one the user made.
        /// </summary>
        bool m_enforcedDomainChange;
        bool m_activated;
        ModelEvent m_onActivated;

        private IContainer components;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TabControl tabControlAction;
        private TabPage tabServices;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel statusBarSpacer;
        private OpenFileDialog dlgOpenFile;
        private ToolStripStatusLabel labelDbName;
        private ToolStripComboBox comboServiceDomains;
        private TreeView treeView1;
        private TabPage tabCandidates;
        private TabPage tabReconciled;
        private DataGridView dataGridCandidates;
        private DataGridView dataGridReconciled;
        private TabPage tabPending;
        private DataGridView dataGridAutoResolved;
        private TabPage tabDeletedUse;
        private DataGridView dataGridDeleted;
        private ToolStripDropDownButton toolSettings;
        private ToolStripMenuItem menuMute;
        private ToolStripStatusLabel labelMute;
        private ToolStripButton toolSaveDB;
        private Panel panel2;
        private TabControl tabControl3;
        private TabPage tabPageFindings;
        private Panel panelFindings;
        private TextBox textFindings;
        private TabPage tabPageOutput;
        private TextBox textOutput;
        private TabPage tabConsumers;
        private TreeView treeView2;
        private ToolStripDropDownButton soascapeButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripStatusLabel labelShowSpecEndpoints;
        private ToolStripStatusLabel labelShowSpecConsumers;
        private ToolStripStatusLabel labelDisabled;
        private ToolStripMenuItem menuDisabledEndpoints;
        private ToolStripMenuItem menuSpecialConsumers;
        private ToolStripMenuItem menuSpecialEndpoints;
        private ToolStripStatusLabel labelReconciled;
        private ContextMenuStrip contextMenuTreeMultiple;
        private ToolStripMenuItem menuAddSurplus;
        private ToolStripMenuItem menuRemoveSurplus;
        private ToolStripSeparator toolStripSeparator4;
        private ImageList imageList1;
        private ImageList imageListTab;
        private TabControl tabControl1;
        private TabPage tabPageApps;
        private Panel panelSearchLeft;
        private TabPage tabPageInstructions;
        private TabPage tabMultpileApps;
        private ToolStripDropDownButton toolResolveSome;
        private ToolStripMenuItem toolResolve;
        private ToolStripMenuItem toolPurgeCommands;
        private ToolStripDropDownButton toolMode;
        private ToolStripMenuItem toolModePolicy;
        private ToolStripMenuItem toolModeManual;
        private ToolStripMenuItem toolModeLog;
        private Panel panelSearchRight;
        private Panel panel45;
        private Panel panel33;
        private ContextMenuStrip contextMenuTree;
        private ToolStripMenuItem menuDelete;
        private ToolStripMenuItem menuRemoveAllMissing;
        private ToolStripLabel toolStripLabel1;
        private ToolStripMenuItem menuAssocToAppl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolAssociateAll;
        private ContextMenuStrip contextMenuFindOnly;
        private ToolStripMenuItem menuFind;
        private ToolStripMenuItem menuDeselect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuFind2;
        private ToolStripMenuItem menuDeselect2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuFind3;
        private ToolStripMenuItem menuDeselect3;
        private ToolStripButton toolAssociateUnassigned;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolExecuteSelected;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolAutoResolve;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator10;
        private TabPage tabHosts;
        private DataGridView dataGridHosts;
        private ToolStripMenuItem menuInvert;
        private TabPage tabPageProps;
        private TreeView treeMultiple;
        private ToolStrip toolStripApps;
        private ToolStripButton buttonRefreshMulti;
        private DataGridView propertyGridAny;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ToolStripSplitButton buttonIndPolicyView;
        private ToolStripMenuItem menuMode0;
        private ToolStripMenuItem menuMode1;
        private ToolStrip toolStripCandidates;
        private ToolStripButton toolResolveCandidates;
        private ToolStrip toolStrip2;
        private ToolStripButton toolExecuteAutoResolved;
        private ToolStripButton toolDiscardQueued;
        private ToolStrip toolStripDeleted;
        private ToolStripButton toolResolveDeleted;
        private ToolStripButton toolReportInd;
        private ToolStripSplitButton buttonIndPolicyFilter;
        private ToolStripMenuItem menuFilterNo;
        private ToolStripMenuItem menuFilterWork;
        private ToolStripSeparator separator7;
        private ToolStripMenuItem menuExpandAll3;
        private ToolStripMenuItem menuCollapseAll3;
        private ToolStrip toolStrip3;
        private ToolStripButton buttonRefreshHosts;
        private ToolStripButton buttonGridColumnsHosts;
        private DataGridView dataGridDeplApplications;
        private ToolStrip toolStrip4;
        private ToolStripButton buttonRefreshDeplApps;
        private ToolStripButton buttonGridColumnsDeplApps;

        List<TreeNode> m_allConsumerNodes = new List<TreeNode>();
        Type c_surplusType = typeof(Tuple<ApplEntity, Tuple<string, string, string>>);

        public FormPolicy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the save button to the base class, which can then manage it generically;
        /// showStatus also updates it here after each save and redisplay.
        /// </summary>
        public override ToolStripItem GetDbSaveButton()
        {
            return toolSaveDB;
        }

        /// <summary>
        /// Handles event loadDatabase of model...
        /// </summary>
        public void ProcessSoaBrowserDbLoad()
        {
            // Called after the model loads a database: shows the database name and rebuilds the
            // view without re-resolving first, because resolveFirst defaults to false.
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
            redisplay();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // When auto-resolved commands are queued, Cancel aborts before anything is saved, Yes
            // runs execute so their effects are included in the save, and No saves while leaving
            // the queue as it is.
            if (saveConsumersNeeded())
            {
                DialogResult res = FsB.PROMPT("There are auto-resolved commands to be processed. Do you want to execute those commands before saving?",
                    MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Cancel) return;
                else if (res == DialogResult.Yes) execute();
            }

            // The needs-save state is cleared only when saveDatabase reports success; a save
            // refused by acceptHostsDeleteIfAny leaves it set.
            if (saveDatabase()) databaseSaveNeeded(false, null);

            // resolve runs after every save attempt, successful or not; only Cancel in the prompt
            // above skips it.
            resolve();
        }

        private bool saveDatabase()
        {
            // acceptHostsDeleteIfAny returns false only when its dialog is cancelled, which stops
            // the save before any database connection is opened.
            if (!acceptHostsDeleteIfAny())
            {
                MessageBox.Show("Database is not saved!", "Save cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            bool success = false;
            // The connection is created before the try block and disposed in finally, so it is
            // released even if SaveDB throws.
            UtilDB db = new UtilDB(SoaBrowser.ConnectionString);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Commands are disabled while saving and re-enabled in finally; if SaveDB throws,
                // the cursor, status label and commands are still restored and the exception goes
                // on to the caller.
                setCommandsAvailability(false);
                success = Unifier.SaveDB(db, false);             
                // The save button reflects the state left by SaveDB, and PropagateChange then
                // sends DatabaseSaved to other listeners of the model, with this form as the
                // source.
                showStatus(toolSaveDB, Unifier.DatabaseNeedsSave);
                Unifier.PropagateChange(this, ModelEvent.DatabaseSaved);
            }
            finally
            {
                db.Dispose();
                Cursor.Current = Cursors.Default;
                statusLabel.Text = "";
                setCommandsAvailability(true);
            }
            return success;
        }

        private bool acceptHostsDeleteIfAny()
        {
            // Collects the hosts of every service domain, not only the current one, whose
            // IsRequired is false.
            List<HostEntity> all_hosts = new List<HostEntity>();

            foreach (ServiceDomainEntity sd in SoaBrowser.AllServiceDomains)
                foreach (HostEntity h in sd.Hosts)
                {
                    if (!h.IsRequired) all_hosts.Add(h);
                }

            string s = "";
            bool delete = false;

            // The list text names each host on its own line with its VerboseName and is the body
            // of the confirmation dialog.
            if (all_hosts.Count > 0)
            {
                delete = false; // For now; never delete hosts silently..
                s += "Host(s) that are not required: \r\n";
                foreach (HostEntity cg in all_hosts)
                    s += "  " + cg.VerboseName + "\r\n";
            }
            // In the dialog, Cancel aborts the save, Yes deletes every collected host, and any
            // other answer keeps them and lets the save go on.
            if (delete)
            {
                FormDlg dlg = new FormDlg("Delete hosts that are not required?", s, "");
                DialogResult res = dlg.ShowDialog();
                if (res == DialogResult.Cancel) return false;
                else if (res == DialogResult.Yes) foreach (HostEntity h in all_hosts) h.Delete();
            }

            // Reached when no dialog was shown or it was not cancelled, so the caller goes on
            // saving.
            return true;
        }

        #region Miscellaneous

        public override void ForceDomainToShow(ServiceDomainEntity dom)
        {
            if (dom == getCurrentDomain()) return; // change must be triggered externally
            m_enforcedDomainChange = true;          // triggered internally
            // Selecting by name assumes the combo items are the domain names; the flag above is
            // set before this assignment because changing the selection is what starts the domain
            // change.
            comboServiceDomains.SelectedItem = dom.Name;
        }

        /// <summary>
        /// With resolveFirst, policy mode re-runs whitelist resolution and log mode re-runs log
        /// resolution; manual mode resolves nothing. The grids are filled before the trees, and the
        /// save button is refreshed last.
        /// </summary>
        private void redisplay(bool resolveFirst = false)
        {
            if (resolveFirst)
            {
                if (toolModePolicy.Checked) resolveWhiteLists();
                else if (toolModeLog.Checked) resolveLog();
            }
            ServiceDomainEntity srvDom = getCurrentDomain();
            redisplayApplGrid(srvDom);
            redisplayHostGrid(srvDom);
            fillConflateGrids(srvDom.Reconciler);
            fillExecutedCommandsGrid();
            redisplayTrees(srvDom);

            showStatus(toolSaveDB, Unifier.DatabaseNeedsSave);
        }

        /// <summary>
        /// Refreshes all trees.
        /// </summary>
        /// <param name="srvDom"></param>
        private void redisplayTrees(ServiceDomainEntity srvDom)
        {
            try
            {
                // The wait cursor is restored in finally, so an exception in any of the three tree
                // rebuilds does not leave it showing.
                Cursor.Current = Cursors.WaitCursor;
                redisplayTree1(srvDom);
                redisplayTree2(srvDom);
                redisplayTreeMultiple(srvDom);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Redisplay code for the Multiple application access treeview (level-1 nodes: app; level-2: finer grained: usage and platform)
        /// </summary>
        /// <param name="dom"></param>
        private void redisplayTreeMultiple(ServiceDomainEntity dom)
        {
            // Mode 0 groups the tree by provider application; any other value groups it by
            // application cluster.
            int mode = getIndDisplayMode();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                treeMultiple.BeginUpdate();
                // The selected entity is remembered before the nodes are cleared so it can be
                // selected again after the rebuild; only nodes tagged with an Entity count, so a
                // selected cluster node, whose tag is a list, is not restored.
                Entity sel = null;
                if (treeMultiple.SelectedNode != null && treeMultiple.SelectedNode.Tag != null && typeof(Entity).IsAssignableFrom(treeMultiple.SelectedNode.Tag.GetType()))
                    sel = (Entity)treeMultiple.SelectedNode.Tag;
                treeMultiple.Nodes.Clear();

                Dictionary<EndpointEntity, List<List<ApplEntity>>> epsClusters;
                // epsWithPolicyFlaws returns the flawed endpoints and also fills epsClusters,
                // whose per-endpoint clusters aggregateClusters then merges into one list without
                // duplicates.
                List<EndpointEntity> endpoints = epsWithPolicyFlaws(dom, out epsClusters);
                List<List<ApplEntity>> applClusters = aggregateClusters(epsClusters);

                if (mode == 0) redisplayTreeMultiple0(dom, endpoints, epsClusters, applClusters);
                else redisplayTreeMultiple1(dom, endpoints, epsClusters, applClusters);

                if (sel != null)
                    SelectNodeForEntity(treeMultiple, sel);
            }
            catch (Exception ex)
            {
                // Errors are only logged, not shown to the user, and EndUpdate in finally makes
                // sure the tree is not left suspended.
                OutputLog.PROCESS_EXCEPTION("Error in displaying treeMultiple", ex, notify: false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                treeMultiple.EndUpdate();
            }
        }

        /// <summary>
        /// Multiple applications access tree, mode 0 (display grouped by ep provider)
        /// </summary>
        /// <param name="dom"></param>
        /// <param name="endpoints"></param>
        /// <param name="epsClusters"></param>
        /// <param name="applClusters"></param>
        private void redisplayTreeMultiple0(ServiceDomainEntity dom,
                                                    List<EndpointEntity> endpoints,
                                                    Dictionary<EndpointEntity, List<List<ApplEntity>>> epsClusters,
                                                    List<List<ApplEntity>> applClusters)
        {
            // Determine provider applications for endpoints with at least one policy flaw
            Dictionary<ApplEntity, List<EndpointEntity>> dictProviders = new Dictionary<ApplEntity, List<EndpointEntity>>();
            // Only endpoints whose parent has a deployed application are grouped; the dictionary
            // collects the endpoints per provider application, creating each list on the first
            // endpoint seen for that application.
            foreach (EndpointEntity e in endpoints)
                if (e.Parent != null && e.Parent.DeployedApplication != null)
                {
                    ApplEntity app = e.Parent.DeployedApplication;
                    if (!dictProviders.TryGetValue(app, out List<EndpointEntity>? eps))
                    {
                        eps = new List<EndpointEntity>();
                        dictProviders[app] = eps;
                    }
                    eps.Add(e);
                }

            // Determines whether to include a given endpoint among the children of a given ep provider
            bool filtering = needToFilterTreeMultiple();

            // Display epprovider -> endpoints aggregations
            foreach (KeyValuePair<ApplEntity, List<EndpointEntity>> kv in dictProviders)
            {
                // Creates one top-level node per provider application, labelled with its in-domain
                // verbose name and shown with the provider image.
                TreeNode nodeProvider = TreeNodeSoaAssetAlt(treeMultiple.Nodes, kv.Key, "SERVICE PROVIDER: " + kv.Key.VerboseName2InDomain, false, "appl_as_provider", "appl_as_provider");
                nodeProvider.ForeColor = Color.DarkSlateBlue;
                foreach (EndpointEntity e in kv.Value)
                {
                    TreeNode nodeEp = TreeNodeSoaAssetAlt(nodeProvider, e, e.DisplayName);
                    // DisplayExcludedAccessTree fills the endpoint node and reports whether it
                    // added anything; when filtering, empty endpoint nodes are removed, and a
                    // provider left with no children is removed as well. For example, a provider
                    // whose two endpoints both return false disappears from the tree.
                    bool any = Unifier.DisplayExcludedAccessTree(nodeEp, e, filtering);
                    if (filtering && !any) nodeProvider.Nodes.Remove(nodeEp);
                }
                if (filtering && nodeProvider.Nodes.Count == 0)
                    treeMultiple.Nodes.Remove(nodeProvider);
            }
        }

        /// <summary>
        /// Multiple applications access tree, mode 1 (display grouped by application cluster)
        /// </summary>
        /// <param name="dom"></param>
        /// <param name="endpoints"></param>
        /// <param name="epsClusters"></param>
        /// <param name="applClusters"></param>
        private void redisplayTreeMultiple1(ServiceDomainEntity dom,
                                                    List<EndpointEntity> endpoints,
                                                    Dictionary<EndpointEntity, List<List<ApplEntity>>> epsClusters,
                                                    List<List<ApplEntity>> applClusters)
        {
            // Each application cluster becomes a top-level node, and its children are the flawed
            // endpoints that allow every application in that cluster.
            bool filtering = needToFilterTreeMultiple();

            // Display appcluster -> endpoints aggregations
            foreach (List<ApplEntity> apps in applClusters)
            {
                // The label joins the origin applications' display names, so a cluster of
                // applications named A and B is shown as "A, B".
                TreeNode nodeAppCluster = new TreeNode(
                    String.Join(", ", apps.ConvertAll(a => a.OriginAppl.DisplayName).ToArray()));
                List<EndpointEntity> epsCluster = getClusterEpIntersection(apps, endpoints);
                treeMultiple.Nodes.Add(nodeAppCluster);
                // The cluster list stored in Tag is what redisplayEndpointNode reads back from an
                // endpoint node's parent in mode 1.
                nodeAppCluster.Tag = apps;
                nodeAppCluster.NodeFont = m_fontBold;
                nodeAppCluster.ForeColor = Color.DarkSlateBlue;
                // The image is chosen by key, so this string must match the key of an image in the
                // tree's image list exactly as spelled.
                nodeAppCluster.ImageKey = "agreggate";
                nodeAppCluster.SelectedImageKey = nodeAppCluster.ImageKey;
                foreach (EndpointEntity e in epsCluster)
                {
                    TreeNode nodeEp = TreeNodeSoaAssetAlt(nodeAppCluster, e, e.DisplayName2);
                    // The cluster's applications are passed so the access tree is built for this
                    // cluster rather than for the provider alone.
                    bool any = Unifier.DisplayExcludedAccessTree(nodeEp, e, filtering, apps, fontBold: m_fontBold);
                    if (filtering && !any) nodeAppCluster.Nodes.Remove(nodeEp);
                }
                if (filtering && nodeAppCluster.Nodes.Count == 0)
                    treeMultiple.Nodes.Remove(nodeAppCluster);
            }
        }

        /// <summary>
        /// Multiple applications access tree: updates the content of the provided TreeNode
        /// </summary>
        /// <param name="endpointNode"></param>
        private bool redisplayEndpointNode(TreeNode endpointNode)
        {
            try
            {
                // EndUpdate runs in finally, so the early returns below also end the update.
                treeMultiple.BeginUpdate();
                EndpointEntity ep = endpointNode.Tag as EndpointEntity;
                // A node whose tag is not an endpoint is left untouched, and false tells the
                // caller not to repaint.
                if (ep == null) return false;
                // Existing children are removed before being rebuilt with the current filter and
                // display mode.
                endpointNode.Nodes.Clear();

                // Determine whether to include in search those applications that are declared as irrelevant for this endpoint
                int mode = getIndDisplayMode();
                bool filtering = needToFilterTreeMultiple();
                if (mode == 0)
                {
                    Unifier.DisplayExcludedAccessTree(endpointNode, ep, filtering);
                }
                else
                {
                    // In cluster mode the applications come from the parent cluster node's tag;
                    // without such a parent the method returns false after the children have
                    // already been cleared.
                    TreeNode nodeAppCluster = endpointNode.Parent;
                    if (nodeAppCluster == null) return false;
                    List<ApplEntity> apps = nodeAppCluster.Tag as List<ApplEntity>;
                    if (apps == null) return false;
                    Unifier.DisplayExcludedAccessTree(endpointNode, ep, filtering, apps, true, m_fontBold);
                }

                // The whole tree is collapsed and only this node and its direct children are
                // expanded, so the refreshed endpoint is the only open branch; it is then scrolled
                // into view and selected.
                treeMultiple.CollapseAll();
                endpointNode.Expand();

                foreach (var n in endpointNode.Nodes) ((TreeNode)n).Expand();

                endpointNode.EnsureVisible();
                treeMultiple.SelectedNode = endpointNode;

                return true; // re-paint
            }
            catch (Exception ex)
            {
                // Unlike the full tree rebuild, errors here are reported to the user as well as
                // logged.
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal error", ex);
                return false;
            }
            finally
            {
                treeMultiple.EndUpdate();
            }
        }

        /// <summary>
        /// Retrurns an intersection of an application cluster given as a parameter.
        /// </summary>
        /// <param name="applCluster"></param>
        /// <param name="eps"></param>
        /// <returns></returns>
        private List<EndpointEntity> getClusterEpIntersection(List<ApplEntity> applCluster, List<EndpointEntity> eps, bool purgeExcluded=false)
        {
            // Starts from the endpoints that allow the first application and intersects them with
            // those that allow each following one. For example, with cluster [A, B], where E1
            // allows A and B and E2 allows only A, the result is [E1]. The cluster must not be
            // empty, because index 0 is read unconditionally, and the result order follows the
            // hash set, not the input list.
            HashSet<EndpointEntity> output = new HashSet<EndpointEntity>(
                (purgeExcluded? eliminateExcluded(applCluster[0], eps): eps).FindAll(e => e.Policy.AllowedRuntimeApps.Contains(applCluster[0])));
            for (int i = 1; i < applCluster.Count; i++)
            {
                // With purgeExcluded, each application's candidates first lose the endpoints it
                // ignores as a consumer, so an endpoint survives only if no application in the
                // cluster ignores it.
                HashSet<EndpointEntity> currentApplSet = new HashSet<EndpointEntity>(
                                                            (purgeExcluded? eliminateExcluded(applCluster[i], eps) : eps)
                                                            .FindAll(e => e.Policy.AllowedRuntimeApps.Contains(applCluster[i])));
                output.IntersectWith(currentApplSet);
            }
            return output.ToList();
        }

        /// <summary>
        /// Removes endpoints from eps that have app as an ignored consumer
        /// </summary>
        /// <param name="app"></param>
        /// <param name="eps"></param>
        /// <returns></returns>
        private List<EndpointEntity> eliminateExcluded(ApplEntity app, List<EndpointEntity> eps)
        {
            // An endpoint is kept when none of the application's ignored-consume tuples matches
            // it. The intermediary name and given id are compared ignoring case, while the
            // resolution path uses plain Equals without that option.
            List<EndpointEntity> output = new List<EndpointEntity>();
            foreach (EndpointEntity ep in eps)
            {
                if (app.GetIgnoredConsumes().Find(t =>
                        t.Item1.Equals(ep.Intermediary.Name, StringComparison.OrdinalIgnoreCase) &&
                        t.Item2.Equals(ep.IntermediaryGivenId, StringComparison.OrdinalIgnoreCase) &&
                        t.Item3.Equals(ep.ResolutionPath)) == null) output.Add(ep);
            }
            return output;
        }

        /// <summary>
        /// Aggregates epsClusters into a list of distinct application clusters
        /// </summary>
        /// <param name="epsClusters"></param>
        /// <returns></returns>
        private List<List<ApplEntity>> aggregateClusters(Dictionary<EndpointEntity, List<List<ApplEntity>>> epsClusters)
        {
            // Clusters are compared as sets by sorting both with the default ordering of
            // ApplEntity and comparing element by element, so {A, B} from one endpoint and {B, A}
            // from another produce one entry, and the first one seen is kept. Each new cluster is
            // checked against all clusters kept so far.
            List<List<ApplEntity>> aggregated = new List<List<ApplEntity>>();

            foreach (KeyValuePair<EndpointEntity, List<List<ApplEntity>>> kvpEpCluster in epsClusters)
            {
                for (int i = 0; i < kvpEpCluster.Value.Count; i++)
                {
                    bool equalClusterFound = false;
                    for (int j = 0; j < aggregated.Count; j++)
                    {
                        if (kvpEpCluster.Value[i].OrderBy(fElement => fElement).SequenceEqual(aggregated[j].OrderBy(sElement => sElement)))
                        {
                            equalClusterFound = true;
                            break;
                        }
                    }
                    if (!equalClusterFound) aggregated.Add(kvpEpCluster.Value[i]);
                }
            }
            return aggregated;
        }

        /// <summary>
        /// Retrieve endpoints having ALG flaws by querying policy information WRT EndpointPolicy.AllowedRuntimeApps
        /// </summary>
        /// <param name="dom"></param>
        /// <returns></returns>
        private List<EndpointEntity> epsWithPolicyFlaws(ServiceDomainEntity dom, out Dictionary<EndpointEntity, List<List<ApplEntity>>> epsClusters)
        {
            // For each mediated endpoint with a policy, every pair of allowed applications is
            // compared by its match trace against the endpoint's policy access info, and
            // applications with equal traces are put into the same cluster. An endpoint is
            // reported only when at least one such pair exists.
            List<EndpointEntity> output = new List<EndpointEntity>();
            int eps = dom.AllMediatedEndpoints.Count();
            epsClusters = new Dictionary<EndpointEntity, List<List<ApplEntity>>>();
            foreach (EndpointEntity e in dom.AllMediatedEndpoints)
            {

                if (e.Policy != null)
                {
                    List<ApplEntity> l = e.Policy.AllowedRuntimeApps;
                    int c = l.Count;

                    if (c > 0)
                    {
                        List<List<ApplEntity>> clusters = new List<List<ApplEntity>>();
                        // The outer loop stops one short of the end because each pair is handled
                        // once with j greater than i; an endpoint with a single allowed
                        // application forms no pair and so no cluster.
                        for (int i = 0; i < (c - 1); i++)
                        {
                            List<Tuple<ApiUseInfo.MatchingCode, string>> currentTrace;
                            EndpointPolicy.MatchAlgorithmAndTrace(e.PolicyAccessInfo, l[i], out currentTrace);
                            for (int j = i + 1; j < c; j++)
                            {
                                List<Tuple<ApiUseInfo.MatchingCode, string>> nextTrace;
                                // The trace for l[j] is computed again for every i, so each pair
                                // comparison runs the match algorithm for the second application
                                // once more.
                                EndpointPolicy.MatchAlgorithmAndTrace(e.PolicyAccessInfo, l[j], out nextTrace);
                                if (EndpointPolicy.TracesEqual(currentTrace, nextTrace))
                                {
                                    // A match is merged into the cluster that already holds l[i];
                                    // otherwise a new two-member cluster starts. For example, with
                                    // A, B and C all having equal traces, pair A-B creates [A, B],
                                    // pair A-C adds C, and pair B-C finds both already present and
                                    // changes nothing.
                                    List<ApplEntity> foundList = null;
                                    foreach (List<ApplEntity> list in clusters)
                                        if (list.Contains(l[i]))
                                        {
                                            foundList = list;
                                            break;
                                        }
                                    if (foundList == null)
                                        clusters.Add(new List<ApplEntity>() { l[i], l[j] });
                                    else if (!foundList.Contains(l[j]))
                                        foundList.Add(l[j]);
                                }
                            }
                        }
                        if (clusters.Count > 0)
                        {
                            output.Add(e);
                            epsClusters[e] = clusters;
                        }
                    }
                }
            }
            output.Distinct();
            return output;
        }

        /// <summary>
        /// Returns endpoints that have policy-flaws, doesn't return epsClusters!
        /// </summary>
        /// <param name="dom"></param>
        /// <returns></returns>
        private List<EndpointEntity> epsWithPolicyFlawsShort(ServiceDomainEntity dom)
        {
            // Same pairwise trace test as epsWithPolicyFlaws, but without building clusters: it
            // stops at the first pair with equal traces.
            List<EndpointEntity> output = new List<EndpointEntity>();

            int eps = dom.AllMediatedEndpoints.Count();
            foreach (EndpointEntity e in dom.AllMediatedEndpoints)
            {

                if (e.Policy != null)
                {
                    List<ApplEntity> l = e.Policy.AllowedRuntimeApps;
                    int c = l.Count;
                    for (int i = 0; i < (c - 1); i++)
                    {
                        bool foundSth = false;
                        List<Tuple<ApiUseInfo.MatchingCode, string>> currentTrace;
                        EndpointPolicy.MatchAlgorithmAndTrace(e.PolicyAccessInfo, l[i], out currentTrace);
                        for (int j = i + 1; j < c; j++)
                        {
                            List<Tuple<ApiUseInfo.MatchingCode, string>> nextTrace;
                            EndpointPolicy.MatchAlgorithmAndTrace(e.PolicyAccessInfo, l[j], out nextTrace);
                            if (EndpointPolicy.TracesEqual(currentTrace, nextTrace))
                            {
                                // The break leaves the inner loop, and the foundSth check below
                                // leaves the outer one, so each endpoint is added at most once,
                                // and endpoints with fewer than two allowed applications are never
                                // added.
                                output.Add(e);
                                foundSth = true;
                                break;
                            }
                        }
                        if (foundSth) break;
                    }
                }
            }
            return output;
        }
        #endregion
    }
}
