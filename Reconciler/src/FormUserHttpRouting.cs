/*
 * Lets the user pick one protected URL for each endpoint whose policy lists several HTTP routings,
 * and returns the choices split into resolved and still unresolved endpoints. On load, and again
 * on every restart, the Unresolved list is grouped by intermediary into m_unresolved and the tree
 * is rebuilt with two top nodes: endpoints from AlreadyResolved, and endpoints still to resolve.
 * Selecting an endpoint node stores it in m_currentEp, fills the checked list with its policy's
 * routings and shows its properties in the grid. Checking a routing inserts or updates a "url"
 * child as the endpoint node's first child, and unchecking removes it, so the tree itself holds
 * the working choices. OK reads those children back through collectFromTree, while restart throws
 * every choice away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using SoaGui;
using SoaScapeLib;
using Point = System.Drawing.Point;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormUserHttpRouting : Form
    {
        /// <summary>
        /// Input list of endpoints to resolve. It must be set before the form loads, otherwise
        /// loading cancels the dialog; buildUnresolvedDict replaces it with a copy that has no
        /// duplicates.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<EndpointRegistry>? Unresolved { get; set; }
        /// <summary>
        /// Output filled by collectFromTree when OK is pressed. It is keyed by every API gateway
        /// intermediary, including gateways that end up with an empty list.
        /// </summary>
        public Dictionary<IntermediaryEntity, List<EndpointRegistry>>? Resolved { get; private set; } = new ();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<EndpointRegistry>? RemainedUnresolved { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<IntermediaryEntity, List<EndpointRegistry>>? AlreadyResolved { get; set; } = new();

        /// <summary>
        /// Unresolved grouped by intermediary, rebuilt on each restart; it feeds the "To Resolve"
        /// part of the tree.
        /// </summary>
        private Dictionary<IntermediaryEntity, List<EndpointRegistry>> m_unresolved = new();
        /// <summary>
        /// Endpoint of the selected tree node, or null when the selection is not an endpoint or
        /// after a restart. processUrlChecked compares it with the selected node's tag to detect a
        /// restart in between.
        /// </summary>
        private EndpointRegistry? m_currentEp;
        private Font m_urlFont;
        /// <summary>
        /// Used as the Name of the two top nodes, so toolReuseProtected can locate the unresolved
        /// section with Nodes.Find.
        /// </summary>
        private const string c_resolved = "resolved", c_unresolved = "unresolved";
        private const string c_iErr = "Internal Error, restarting ...";
        /// <summary>
        /// Appended to url node text to give the label layout room; readers Trim it off before
        /// comparing or storing the URL.
        /// </summary>
        private const string c_padding = "                       ";

        public FormUserHttpRouting()
        {
            InitializeComponent();
            // Derived from the tree's own font so url nodes keep the same family and size but
            // stand out as bold italic.
            m_urlFont = new Font(treeView1.Font.FontFamily, treeView1.Font.Size, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// Rejects top nodes, which have no Tag, and url nodes, whose Tag is the string "url", so
        /// only entity nodes reach the list and grid updates.
        /// </summary>
        private bool checkTreeEvent(TreeView? tree, TreeNode? node)
        {
            if (tree == null)
            {
                return false;
            }
            if (node == null ||
                node.Tag == null ||
                node.Tag is string)  // for url
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// The grid uses two columns for the asset layout and a different layout for policies, so
        /// the column count shows which layout is active and a rebuild happens only when switching.
        /// </summary>
        private void updatePropertyGrid(TreeView? tree, TreeNode node)
        {
            if (node.Tag is not Entity ent)
            {
                return;
            }

            try
            {
                if (node.Tag.GetType() == typeof(EndpointPolicy))
                {
                    EndpointPolicy pol = (EndpointPolicy)node.Tag;
                    if (propertyGridAny.Columns.Count == 2)
                    {
                        FsB.RebuildPropGridForPolicy(propertyGridAny);
                    }
                    // For a policy node the great-grandparent tag supplies context: a PolicyKey
                    // gives its Identification, an AddressEntity its Address, and anything else
                    // leaves null.
                    string? highLevel = null;
                    if (node.Parent != null &&
                        node.Parent.Parent != null &&
                        node.Parent.Parent.Parent != null &&
                        node.Parent.Parent.Parent.Tag != null)
                    {
                        object gtag = node.Parent.Parent.Parent.Tag;
                        if (gtag.GetType() == typeof(PolicyKey))
                        {
                            highLevel = (gtag as PolicyKey)!.Identification;
                        }
                        else if (gtag.GetType() == typeof(AddressEntity))
                        {
                            highLevel = (gtag as AddressEntity)!.Address;
                        }
                    }
                    UtilGrid.PopulateWhitelistDataGrid(propertyGridAny, pol, highLevel);
                }
                else
                {
                    if (propertyGridAny.Columns.Count != 2)
                    {
                        FsB.RebuildPropGridForAsset(propertyGridAny);
                    }
                    UtilGrid.PopulatePropertyGrid(propertyGridAny, ent, true);
                }
            }
            catch (Exception ee)
            {
                OutputLog.PROCESS_EXCEPTION("updatePropertyGrid internal error", ee, false);
            }
        }
        private void setWarning(string text)
        {
            labelWarning.Text = text;
        }
        /// <summary>
        /// Builds the resolved section first and the to-resolve section second, then selects the
        /// to-resolve top node. That node has no Tag, so the resulting AfterSelect clears the list
        /// and stops at checkTreeEvent.
        /// </summary>
        private void redisplayTree()
        {
            try
            {
                treeView1.SuspendLayout();
                treeView1.Nodes.Clear();
                redisplayTreePart(true);
                TreeNode? selected = redisplayTreePart(false);
                treeView1.SelectedNode = selected;
                return;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("redisplayTree", e, false);
                return;
            }
            finally
            {
                treeView1.ResumeLayout();
            }
        }
        /// <summary>
        /// The label counts endpoints, not intermediaries: two intermediaries with 3 and 2
        /// endpoints give "To Resolve(5)". The top node is still added and returned when there is
        /// nothing to show.
        /// </summary>
        private TreeNode redisplayTreePart(bool resolved)
        {
            Dictionary<IntermediaryEntity, List<EndpointRegistry>> toShow = resolved ? AlreadyResolved! : m_unresolved;
            int epsCount = 0;
            foreach(var kv in toShow)
            {
                epsCount +=  kv.Value.Count;
            }

            string label = (resolved ? "Resolved in previous sessions" : "To Resolve") + "(" + epsCount.ToString() + ")";
            string tag = resolved ?  c_resolved : c_unresolved;
            TreeNode topNode = new (label) { Name = tag, ImageKey = "empty", SelectedImageKey = "empty" };
            treeView1.Nodes.Add(topNode);
            if (toShow.Count == 0)
            {
                return topNode;
            }
            foreach (var kv in toShow)
            {
                TreeNode imNode = new (kv.Key.Name) { Tag = kv.Key, ImageKey = "HostEntity", SelectedImageKey = "HostEntity" };
                topNode.Nodes.Add(imNode);
                // Endpoint nodes are placed under imNode here; addUserSetUrl, collectFromTree and
                // toolReuseProtected expect their Tag to be an EndpointRegistry.
                FsB.ShowEndpointsRegInTree(imNode, kv.Value, true, null, false);
                if (resolved)
                {
                    addUserSetUrl(imNode);
                }
                imNode.ExpandAll();
            }

            return topNode;
        }
        /// <summary>
        /// Shows each already resolved endpoint's stored ProtectedEndpoint as its url child, so
        /// collectFromTree also counts these endpoints as resolved. The loop stops at the first
        /// child that is not an EndpointRegistry.
        /// </summary>
        private void addUserSetUrl(TreeNode imNode)
        {
            foreach(TreeNode eNode in imNode.Nodes)
            {
                if (eNode.Tag is not EndpointRegistry ereg)
                {
                    return;
                }
                string? url = ereg.ProtectedEndpoint;
                getNewUrlNode(url!, eNode, true);
            }
        }
        private void FormUserHttpRouting_Load(object sender, EventArgs e)
        {
            // Closing from Load with Cancel tells the caller that nothing was processed.
            if (Unresolved == null) // null list of unresolved EndpointRegistry, just continue, nothing to do
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // The image list must be set before restart builds nodes, because the nodes refer to
            // it by image key.
            treeView1.ImageList = FsB.MasterForm.TreeImageListOne();
            restart("");
        }
        /// <summary>
        /// Refills the checked list from the current endpoint's routings. If the selected node
        /// already has a url child, the matching routing (compared case-insensitively) is checked
        /// again.
        /// </summary>
        private void redisplayList(TreeNode? selectedNode = null)
        {
            listUrls.Items.Clear();
            if (m_currentEp == null)
            {
                return;
            }
            string? selectedUrl = null;
            if (selectedNode != null &&
                selectedNode.Nodes.Count > 0 &&
                selectedNode.Nodes[0].Name == "url")
            {
                selectedUrl = selectedNode.Nodes[0].Text.Trim();
            }

            // The endpoint's Tag must be an EndpointPolicy with a MultipleHttpRoutings list;
            // otherwise a warning is shown and the list stays empty.
            EndpointPolicy? pol = m_currentEp.Tag as EndpointPolicy;
            if (pol?.AccessInfo?.MultipleHttpRoutings == null)
            {
                setWarning("Endpoint " + (m_currentEp as EndpointEntity)!.IntermediaryGivenName + " is not loaded correctly!");
                return;
            }
            setWarning("");
            int i = 0;
            int checkedItemIndex = -1;
            foreach(string u in pol.AccessInfo.MultipleHttpRoutings)
            {
                listUrls.Items.Add(u);
                if (selectedUrl != null && selectedUrl.Equals(u, StringComparison.OrdinalIgnoreCase))
                {
                    checkedItemIndex = i;
                }
                i++;
            }
            if (checkedItemIndex >= 0) // check existing url
            {
                // The handler is detached so that restoring the check does not run
                // processUrlChecked and rewrite the tree.
                listUrls.ItemCheck -= listUrls_ItemCheck;
                listUrls.SetItemChecked(checkedItemIndex, true);
                listUrls.ItemCheck += listUrls_ItemCheck;
            }
        }
        private void restart(string warning) // initial load + any later restart
        {
            setWarning(warning);
            // Lets the warning label repaint before the tree is rebuilt.
            Application.DoEvents();
            buildUnresolvedDict();
            m_currentEp = null;
            redisplayTree();
            redisplayList(null);
        }
        private void buildUnresolvedDict()
        {
            m_unresolved = new(); // new
            // Distinct keeps an endpoint from appearing twice in the tree, which would count it
            // twice in the summary.
            Unresolved = Unresolved!.Distinct().ToList(); // just precaution
            foreach (var ereg in Unresolved!)
            {
                List<EndpointRegistry>? lst;
                // Every entry is assumed to have an Intermediary; entries that share one end up in
                // the same list and under the same tree node.
                if (!m_unresolved.TryGetValue(ereg.Intermediary!, out lst))
                {
                    lst = new List<EndpointRegistry>();
                    m_unresolved.Add(ereg.Intermediary!, lst);
                }
                lst.Add(ereg);
            }
        }
        /// <summary>
        /// Runs when the user unchecks a routing. It reselects the node of m_currentEp and drops
        /// its leading url child; any mismatch along the way resets the whole form through restart.
        /// </summary>
        private void removeUrlFromTree()
        {
            Application.DoEvents();
            if (m_currentEp == null)
            {
                restart(c_iErr);
                return;
            }
            TreeNode? epNode = FsB.GetSoaEntityNode(treeView1, m_currentEp); // should be the same TreeView Object as "treeView1" (but risk)
            if (epNode == null)
            {
                restart(c_iErr);
                return;
            }
            treeView1.SelectedNode = epNode;
            TreeNode? urlNode = treeView1.SelectedNode.Nodes[0];
            if (urlNode == null ||
                urlNode.Name != "url")
            {
                restart(c_iErr);
                return;
            }
            treeView1.SelectedNode.Nodes.RemoveAt(0);
        }
        /// <summary>
        /// Runs from ItemCheck before the new check state is applied. It unchecks every other item
        /// so at most one routing stays checked, then mirrors the choice in the tree. The handler
        /// is detached meanwhile, so those unchecks do not call removeUrlFromTree, and it is
        /// reattached in finally on every path.
        /// </summary>
        private void processUrlChecked(string url, int listIndex)
        {
            if (m_currentEp != treeView1.SelectedNode.Tag) // restarted meanwhile
            {
                return;
            }
            Application.DoEvents();
            try
            {
                listUrls.ItemCheck -= listUrls_ItemCheck; // temporarily disabled
                foreach (int i in listUrls.CheckedIndices)
                {
                    if (i != listIndex)
                    {
                        listUrls.SetItemChecked(i, false);
                    }
                }
                // update tree
                if (m_currentEp != treeView1.SelectedNode.Tag)
                {
                    restart(c_iErr);
                    return;
                }
                // A url node is always inserted at index 0, so the first child alone shows whether
                // a URL was already chosen; if so only its text changes.
                TreeNode? urlNode = treeView1.SelectedNode.FirstNode;
                if (urlNode?.Name == "url")
                {
                    urlNode.Text = url + c_padding; // work of the layout
                }
                else
                {
                    urlNode = getNewUrlNode(url, treeView1.SelectedNode);
                    if (!treeView1.SelectedNode.IsExpanded)
                    {
                        treeView1.SelectedNode.Expand();
                    }
                }
                return;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error", e, false);
                restart(c_iErr);
                return;
            }
            finally
            {
                listUrls.ItemCheck += listUrls_ItemCheck;
            }
        }
        /// <summary>
        /// Crimson marks a URL the user chose and DarkSalmon one reused by toolReuseProtected. The
        /// Name "url" is what Find and the other checks look for, and the string Tag makes
        /// checkTreeEvent ignore the node.
        /// </summary>
        private TreeNode getNewUrlNode(string url, TreeNode parentNode, bool userChosen = true)
        {
            Color co = userChosen ? Color.Crimson : Color.DarkSalmon;
            TreeNode? urlNode = new (url + c_padding)
            {
                Name = "url",
                Tag = "url",
                ForeColor = co,
                NodeFont = m_urlFont
            };
            parentNode.Nodes.Insert(0, urlNode);
            return urlNode;
        }
        private void collectFromTree()
        {
            Resolved = new Dictionary<IntermediaryEntity, List<EndpointRegistry>>();
            RemainedUnresolved = new List<EndpointRegistry>();

            foreach (var gg in SoaBrowser.AllIntermediaries)
            {
                if (gg.IsApiGateway)
                {
                    Resolved.Add(gg, new List<EndpointRegistry>()); // add all GATE's (even empty lists)
                }
            }

            int unresolvedCount = 0;
            foreach (var o1 in treeView1.Nodes) // unresolved at start (good or bad ...)
            {
                foreach (var o2 in ((TreeNode)o1).Nodes) // immediaries
                {
                    foreach (TreeNode o3 in ((TreeNode)o2).Nodes) // endpoints
                    {
                        if (o3.Tag is not EndpointRegistry)
                        {
                            OutputLog.LOG_NOTIFY("Internal error - input is lost", OutputLog.LOG_TYPE.Error);
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        EndpointRegistry ereg = (EndpointRegistry)o3.Tag;
                        if (o3.Nodes.Count > 0 && o3.Nodes[0].Name == "url") // user selected url ...
                        {
                            // both here and in the main form
                            Resolved[ereg.Intermediary!].Add(ereg);
                            ereg.SetProtectedEndpoint(o3.Nodes[0].Text.Trim());
                        }
                        else
                        {
                            RemainedUnresolved.Add(ereg);
                            unresolvedCount++;
                        }
                    }
                }
            }
            // Both counts sum list sizes. For example, 4 endpoints chosen now out of 6 unresolved
            // at the start, with 2 resolved earlier, report 6, 2 and 4, plus 2 left unresolved;
            // the 4 chosen now include any already resolved endpoint that kept its url child.
            int uromlisaCount = Resolved.Values.ToList().ConvertAll(x => x.Count).Sum(); // resolved now ...
            int resolvedCount = AlreadyResolved!.Values.ToList().ConvertAll(x => x.Count).Sum(); // already resolved at start
            string more = unresolvedCount == 0 ? " and no unresolved HTTP routings" : " and " + unresolvedCount.ToString() + " Endpoints with unresolved HTTP routing";
            FsB.INFORM("Processing started with " + Unresolved!.Count.ToString() +
                        " Endpoints with multiple \"protected url's\" and " + resolvedCount.ToString() +
                        " already resolved. The result is " + uromlisaCount.ToString() +
                        " user selected protected url's " + more, null);
        }
        private void treeAny_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Cleared first so that selecting a top node or a url node leaves the routing list
            // empty.
            listUrls.Items.Clear();
            TreeView? tree = sender as TreeView;
            if (!checkTreeEvent(tree, e.Node))
            {
                return;
            }
            // Set before redisplayList, which reads m_currentEp to find the routings.
            m_currentEp = e.Node.Tag is EndpointRegistry ? (EndpointRegistry)e.Node.Tag : null;
            redisplayList(e.Node);
            var tv = sender as TreeView;
            updatePropertyGrid(tv, e.Node);
        }
        /// <summary>
        /// ItemCheck fires before the state changes, so NewValue tells whether a routing is being
        /// chosen or dropped.
        /// </summary>
        private void listUrls_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            if (e.NewValue == CheckState.Checked)
            {
                string url = (string)listUrls.Items[e.Index];
                processUrlChecked(url, e.Index);
                return;
            }
            // e.NewValue == CheckState.Unchecked)
            removeUrlFromTree();
        }
        private void btnRestart_Click(object sender, EventArgs e)
        {
            restart("");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The choices are collected before DialogResult is set, because setting it closes the
            // modal dialog.
            collectFromTree();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works only under the "To Resolve" top node. Each endpoint whose stored ProtectedEndpoint
        /// is not blank, appears among its routings (ignoring case) and has no url child yet gets
        /// that URL as a DarkSalmon url node. For example, routings [a, b] with a stored "B" add a
        /// node with text "B". Endpoints that already have a url child are skipped and not counted.
        /// </summary>
        private void toolReuseProtected_Click(object sender, EventArgs e)
        {
            try
            {
                treeView1.SuspendLayout();
                TreeNode[] foundArea = treeView1.Nodes.Find(c_unresolved, false);
                if (foundArea.Length == 0)
                {
                    return;
                }
                int changes = 0;
                foreach (TreeNode imNode in foundArea[0].Nodes)
                {
                    foreach (TreeNode epNode in imNode.Nodes)
                    {
                        EndpointRegistry? epReg = epNode.Tag as EndpointRegistry;
                        if (string.IsNullOrWhiteSpace(epReg!.ProtectedEndpoint))
                        {
                            continue;
                        }
                        EndpointPolicy eDet = epReg!.Tag as EndpointPolicy;
                        List<string> urls = eDet.AccessInfo!.MultipleHttpRoutings!;
                        if (urls.Find(s => s.Equals(epReg.ProtectedEndpoint, StringComparison.OrdinalIgnoreCase)) == null)
                        {
                            continue;
                        }
                        if (epNode.Nodes.Find("url", false).Length == 0) // new
                        {
                            getNewUrlNode(epReg.ProtectedEndpoint, epNode, false);
                            epNode.Expand();
                            changes++;
                        }
                    }
                }
                FsB.INFORM(changes == 0 ? "Nothing resolved" : "Resolved routings: " + changes.ToString(), null);
                return;
            }
            catch(Exception e14)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error in FormUserHttpRouting.ReuseProtected" ,e14, false);
                return;
            }
            finally
            {
                treeView1.ResumeLayout();
            }
        }

        private void toolGoStart_Click(object sender, EventArgs e)
        {

        }


        private void toolGoPrev_Click(object sender, EventArgs e)
        {

        }

        private void toolGoNext_Click(object sender, EventArgs e)
        {

        }

        private void toolGoLast_Click(object sender, EventArgs e)
        {

        }
    }
}
