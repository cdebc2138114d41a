/*
 * Shows the infrastructure of one service domain in a set of linked views: intermediaries, hosting
 * environments, hosts, addresses, endpoints, applications, keys and ranges. Model events from the
 * master form are merged into a pending bit set by ModelChanged. They are handled at once when
 * forced or when this form is active; otherwise they wait until the next activation. The first
 * activation restores the saved layout, installs the intermediary sorter and rebuilds every view
 * for the current domain through redisplay. The intermediaries tree gains extra branches only for
 * registry-using intermediaries, and gateway branches only for the WSGateway type.
 */
using System;
using Message = SoaScapeLib.OutputLog;
using Settings = SoaScapeLib.EnvSettings;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Collections.Generic;
using SoaScapeLib;
using SoaGui;
using SoaScapeReg;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormInfra : FormRoot
    {
        /// <summary>
        /// Guards the one-time setup in FormInfra_Activated; once set, later activations skip
        /// layout loading and the initial redisplay.
        /// </summary>
        private Boolean m_activated          = false;
        private Boolean m_hasWarning         = false;
        /// <summary>
        /// Pending ModelEvent bits, OR-ed in by ModelChanged and cleared to None by
        /// processModelChange once they have been handled.
        /// </summary>
        private ModelEvent m_onActivated     = 0;
        private TreeNode m_prevTreeSelection = null;
        private Filter m_hostingEnvFilter    = null;

        private Boolean m_hostGridResized = false;

        private FormSelectBag m_hintsForm = null;
        /// <summary>
        /// Set to true by ForceDomainToShow just before it changes the combo selection, so the
        /// domain change can be told apart from a user choice.
        /// </summary>
        private Boolean       m_enforcedDomainChange = false;

        /// <summary>
        /// Created in the constructor at 1.1 times the intermediaries tree font size, bold italic.
        /// For example, 8.25pt becomes about 9.08pt. Hosting-environment and intermediary nodes use
        /// it.
        /// </summary>
        Font m_largeFont;

        private Boolean m_propGridLocked = false;

        private const string cc_regFIrst = "Load the API Registry first!";

        private IContainer components;
        private ToolStrip toolStrip2;
        private ToolStripButton toolSaveDB;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelDbName;
        private ToolStripStatusLabel statusLabel;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TabControl tabControlRightUp;
        private TabPage tabAddresses;
        private TabControl tabControlRightDown;
        private TabPage tabProperties;
        private TabPage tabDocumentation;
        private ToolStripComboBox comboServiceDomains;
        private TabPage tabOutput;
        private TextBox textOutput;
        private TabControl tabControlLeft;
        private TabPage tabHosts;
        private DataGridView dataGridHosts;
        private TabPage tabIntermediaries;
        private ContextMenuStrip treeContextMenuSpecials;
        private ToolStripMenuItem removeSpecialMenuItem;
        private ContextMenuStrip contextMenuHostGrid;
        private ToolStripMenuItem menuItemDeleteHost;
        private TabPage tabEndpoints;
        private DataGridView dataGridEndpoints;
        private ToolStripDropDownButton soascapeButton;
        private ToolStripMenuItem menuItemDeleteAddress;
        private ToolStripMenuItem anAddressMenuItem;
        private ContextMenuStrip contextMenuIntermediary;
        private ToolStripMenuItem intermediaryMenuProvidersContacts;
        private ToolStripMenuItem intermediaryMenuConsumersContacts;
        private ToolStripDropDownButton menuSettings;
        private ToolStripMenuItem menuInfo;
        private ToolStripMenuItem intermediaryMenuProviders;
        private ToolStripMenuItem intermediaryMenuConsumers;
        private ToolStripMenuItem menuItemFind;
        private ToolStripMenuItem menuItemDeselect;
        private ToolStripMenuItem findMenuItem;
        private ToolStripMenuItem deselectMenuItem;
        private ContextMenuStrip contextMenuFindOnly;
        private ToolStripMenuItem find2MenuItem;
        private ToolStripMenuItem deselect2MenuItem;
        private ToolStripDropDownButton menuTools;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuVerifySpecialConsumers;
        private ToolStripMenuItem menuVerifySpecialEndpoints;
        private ToolStripMenuItem menuPurgeConsumersIncl;
        private ToolStripMenuItem menuPurgeConsumersExcl;
        private ToolStripMenuItem menuNotRequiredHosts;
        private ToolStripMenuItem menuRemoveHostsIncl;
        private ToolStripMenuItem menuRemoveHostsExcl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem intermediaryMenuAdd;
        private ToolStripMenuItem intermediaryMenuDel;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton menuConfig;
        private ImageList imageListInfra;
        private ToolStripMenuItem menuTest;
        private Panel panelTopHosts;
        private Panel panelTopAddresses;
        private Panel panelTopEndpoints;
        private ImageList imageInfraBase;
        private TreeView treeIntermediaries;
        private Panel panelTopInt;
        private TabPage tabAppls;
        private TreeView treeApps;
        private TabPage tabKeys;
        private TreeView treeKeys;
        private Panel panelTopKeys;
        private TabPage tabRanges;
        private TreeView treeRanges;
        private Panel panelTopRanges;
        private ToolStripLabel labelRegLoaded;
        private ContextMenuStrip contextMenuAssociate;
        private ToolStripMenuItem menuFind1;
        private ToolStripMenuItem menuDeselect;
        private ToolStripSeparator toolSep;
        private ToolStripMenuItem menuExpand;
        private ToolStripMenuItem menuCollapse;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuRemoveAssociation;
        private ToolStrip toolStripProp;
        protected ToolStripButton toggleLock;
        private ToolStripLabel labelDisplayingProp;
        private DataGridView propertyGridAny;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ImageList imgListToggle;
        private TreeView treeAddresses;
        private ToolStripMenuItem menuReviewCertificates;
        private ToolStripMenuItem menuReviewRanges;
        private ToolStripMenuItem menuReviewCertificatesE;
        private ToolStripMenuItem menuReviewCertificatesI;
        private ToolStripMenuItem menuReviewRangesE;
        private ToolStripMenuItem menuReviewRangesI;
        private ToolStripMenuItem menuValidateAddresses;
        private ToolStripMenuItem menuShowHints;
        private ToolStrip toolStripKeys;
        private ToolStripButton buttonRefreshKeys;
        protected ToolStripButton toggleHints;
        private Button buttonEraseOutput;
        private ToolStripMenuItem menuReviewCertificatesU;
        private ToolStripMenuItem menuReviewCertificatesUA;
        private CheckBox checkExcludeAssoc;
        private CheckBox checkExcludeSourced;
        private Microsoft.Web.WebView2.WinForms.WebView2 docBrowser;
        private ToolStripMenuItem menuReviewMultiDns;
        private ToolStripMenuItem menuReviewMultiIPs;
        private TabPage tabHostingEnvs;
        private Panel panelTopHostings;
        private RadioButton radioShowApps;
        private RadioButton radioShowAddresses;
        private RadioButton radioShowHosts;
        private Label label1;
        private ToolStripDropDownButton toolArrangeTabs;
        private ToolStripMenuItem toolTabDef;
        private ToolStripMenuItem toolTabHost2Inter;
        private ToolStripMenuItem toolTabHosting;
        private TreeView treeHostingEnvs;
        private CheckBox checkMultiAddr;
        private ContextMenuStrip contextMenuHostingTree;
        private ToolStripMenuItem toolFindInEnv;
        private ToolStripMenuItem toolDeselectAllInEnv;
        private Button buttonAddHosting;
        private ToolStripMenuItem menuEnvDelete;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStrip toolStripAddr;
        private ToolStripButton toolRefreshAddresses;
        private ToolStripButton toolFilterAddr;
        private ToolStripLabel labelAddrFilter;
        private ToolStrip toolStripApps;
        private ToolStripMenuItem menuCascaded;
        private ToolStripMenuItem menuCascadedWrongSvc;
        private ToolStripMenuItem menuCascadeNoRouting;
        private ToolStripMenuItem menuCascadedDirectAssoc;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem menuHostAnalyze;
        private ToolStripMenuItem menuItemAnalyzeHost;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton buttonAddApp;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem menuUserRoutings;
        private ToolStripMenuItem menuItemInvert;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem menuShowPolicy;
        private CheckBox checkKeysCurrentDomain;
        private ToolStripLabel labelExcludeKeys;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem menuExpand2;
        private ToolStripMenuItem menuCollapse2;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem menuReviewCertificatesE1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem menuReviewCertificatesI1;
        private ToolStripMenuItem menuReviewRangesE0;
        private ToolStrip toolStrip1;
        private ToolStripButton buttonRefreshHosts;
        private ToolStripButton buttonGridColumnsHosts;
        private ToolStrip toolStripEps;
        private ToolStripButton buttonRefreshEndpoints;
        private ToolStripButton buttonGridColumnsEps;
        private ToolStripButton buttonRefreshApps;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButton3;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton buttonRefreshHostingEnvs;
        private ToolStrip toolStrip5;
        private ToolStripButton buttonRefreshGateways;
        private ToolStrip toolStrip6;
        private ToolStripButton buttonRefreshRanges;
        private ToolStripLabel labelApplFilter;
        private ToolStripButton buttonFilterApps;
        private ToolStripDropDownButton buttonGridEpsSel;
        private ToolStripMenuItem toolEpsGridDef;
        private ToolStripMenuItem toolEpsGridPolicy;
        private ToolStripDropDownButton buttonGridEpsProp;
        private ToolStripMenuItem toolEpsGridPropNo;
        private ToolStripMenuItem toolEpsGridPropEp;
        private ToolStripMenuItem toolEpsGridPropPol;


        /// <summary>
        /// Returning false lets the form open without the API registry. FsB.ShowRegistryLoaded in
        /// Activated then reports the registry state, and checkExcludeSourced is enabled only while
        /// the registry is loaded.
        /// </summary>
        public override Boolean RequiresRegistryLoaded
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Backed directly by the toolbar toggle's Checked state, so setting this property also
        /// updates the button, and the reverse.
        /// </summary>
        public override Boolean UseHintsWindow
        {
            get
            {
                return (toggleHints.Checked);
            }
            set
            {
                toggleHints.Checked = value;
            }
        }


        public override bool RequiresServiceDomains 
        { 
            get; 
        } = true;
        public override bool RequiresRegistryAccess
        { 
            get; 
        } = true;

        /// <summary>
        /// Per-tree flag for shift-selection. The constructor seeds it only for treeAddresses,
        /// copying checkMultiAddr's initial state.
        /// </summary>
        private Dictionary<TreeView, Boolean> m_shiftTreeSelect = new Dictionary<TreeView, bool>();

        private int dragX = -1;
        private int dragY = -1;

        private const string c_refPolicy = "Referred to in Policies of:";
        private const string c_refApi    = "Referred to in Protected Endpoints of:";


        /// <summary>
        /// InitializeComponent must run first, because the next two lines read controls it creates:
        /// treeAddresses, checkMultiAddr and treeIntermediaries.
        /// </summary>
        public FormInfra()
        {
            InitializeComponent();
            m_shiftTreeSelect.Add(treeAddresses, checkMultiAddr.Checked);
            m_largeFont = new Font(treeIntermediaries.Font.FontFamily, treeIntermediaries.Font.Size * 1.1f, FontStyle.Bold | FontStyle.Italic);
        }


        /// <summary>
        /// Exposes the save button so callers outside the form can change its status, as
        /// ModelChanged does through FsB.ShowStatus.
        /// </summary>
        public override ToolStripItem GetDbSaveButton()
        {
            return toolSaveDB;
        }


        /// <summary>
        /// Lazily caches the connector display choice. The first call fetches it from
        /// FsB.GetDisplayChoiceApi and stores it in m_apiOnlyConnChoice; later calls return that
        /// stored object.
        /// </summary>
        private SoaGui.ConnectorDisplayChoice getDisplayChoice()
        {
            if (m_apiOnlyConnChoice != null)
                return m_apiOnlyConnChoice;
            // else
            m_apiOnlyConnChoice = FsB.GetDisplayChoiceApi();
            return m_apiOnlyConnChoice;
        }


        private void FormInfra_Activated(object sender, EventArgs e)
        {
            // Without a loaded database nothing can be shown, so the user is informed and the form
            // is closed.
            if (!SoaBrowser.IsLoaded())
            {
                FsB.INFORM("Load the Soabrowser database!");
                Close();
            }

            // With no master form, the method stops here, and the one-time setup below is not
            // reached on this activation.
            if ( FsB.MasterForm == null)
                return;
            // else
            FsB.MasterForm.DoOnFormActivated(textOutput, toolSaveDB, null, null);

            // Events that arrived while the form was inactive are handled here, before the
            // one-time setup.
            if (m_onActivated != ModelEvent.None)
            {
                processModelChange();
            }
            FsB.ShowRegistryLoaded(labelRegLoaded, SoaBrowser.IsRegistryLoaded);
            // When the registry is absent, the checkbox is also unchecked, so no exclusion based
            // on sourced data stays in effect.
            if (SoaBrowser.IsRegistryLoaded)
            {
                checkExcludeSourced.Enabled = true;
            }
            else
            {
                checkExcludeSourced.Enabled = false;
                checkExcludeSourced.Checked = false;
            }

            if (m_activated) return;
            // else
            m_activated = true;

            // Layout is suspended around restoring the saved layout and the first full rebuild, so
            // the controls lay out once rather than after each change.
            SuspendLayout();

            FsB.LoadFormLayoutFromSettings(this);
            // The sorter is installed before redisplay, because redisplayTreeIntermediaries calls
            // treeIntermediaries.Sort, and Sort uses this sorter.
            treeIntermediaries.TreeViewNodeSorter = new IntermediaryNodeSorter();

            comboServiceDomains.Enabled = true;
            comboServiceDomains.Width = 200;
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;

            redisplay();

            ResumeLayout();

            // Forces any dialog box showing control characters to dismiss itself
            if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{ESC}"); // under Mono (X11) a sent ESC may crash the runtime
        }


        // FormInfra callback to the master form's dispatchModelChangeToForms
        public void ModelChanged(ModelEvent key, bool forceProcessing, ServiceDomainEntity dom = null)
        {
            // Bits are OR-ed rather than assigned, so several events received while inactive are
            // merged. For example, DatabaseSaved followed by another event leaves both bits
            // pending.
            m_onActivated |= key;

            // The save button status is updated straight away, even when the rest of the
            // processing is deferred.
            if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
            {
                FsB.ShowStatus(toolSaveDB, false);
            }

            // ActiveForm is the application's active form; when another form is active and
            // forceProcessing is false, the bits stay pending for FormInfra_Activated.
            if (forceProcessing || (ActiveForm == this))
                processModelChange();
            // else - postpone any action until window is activated
        }

        /// <summary>
        /// Handles every pending bit and then resets the set to None, so each event is handled
        /// once. A Hosts bit only shows a message, and any bit that overlaps ModelEvent.All
        /// triggers a full redisplay.
        /// </summary>
        private void processModelChange()
        {
            if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
            {
                FsB.ShowStatus(toolSaveDB, false);
            }

            if ((m_onActivated & ModelEvent.Hosts) != 0)
            {
                FsB.INFORM("'Hosts' event not supported!");
            }

            // ModelEvent.All is used as a mask here: any pending bit it shares with m_onActivated
            // is enough to rebuild.
            if ((m_onActivated & ModelEvent.All) != 0)
            {
                redisplay();
            }
            m_onActivated = ModelEvent.None;
        }


        /// <summary>
        /// Called after a database load; it refreshes the database label and rebuilds all views for
        /// the current domain.
        /// </summary>
        public void ProcessSoaBrowserDbLoad()
        {
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
            redisplay();
        }


        /// <summary>
        /// Does nothing when the domain is already current. Otherwise it marks the change as
        /// enforced and selects the domain by name, which raises the combo's selection change.
        /// </summary>
        public override void ForceDomainToShow(ServiceDomainEntity dom)
        {
            if (dom == getCurrentDomain())
                return;

            m_enforcedDomainChange = true;
            comboServiceDomains.SelectedItem = dom.Name;
        }


        /// <summary>
        /// Rebuilds every view for the current domain in a fixed order, with a wait cursor shown.
        /// An exception is logged through PROCESS_EXCEPTION and stops the views after the failing
        /// one from being rebuilt. The finally block restores the cursor in every case.
        /// </summary>
        private void redisplay()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ServiceDomainEntity dom = getCurrentDomain();

                Stopwatch sw = Stopwatch.StartNew();
                sw.Start();
                redisplayTreeIntermediaries(dom);

                sw.Restart();
                redisplayTreeHostings(dom);

                sw.Restart();
                redisplayHostGrid(dom);

                sw.Restart();
                redisplayTreeAddresses(dom);

                sw.Restart();
                redisplayEndpointsGrid(dom);

                sw.Restart();
                redisplayTreeApps(dom);

                redisplayTreeKeys(dom);

                redisplayTreeRanges(dom);

                sw.Stop();
            }
            catch (Exception ex)
            {
                SoaScapeLib.OutputLog.PROCESS_EXCEPTION("FormInfra redisplay", ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Rebuilds the hosting tree with one top node per environment from
        /// SoaBrowser.AllHostingEnvs, not filtered by domain. The checked radio button picks the
        /// children: hosts, addresses, or applications grouped by business unit. The previously
        /// selected environment is then found again and reselected.
        /// </summary>
        private void redisplayTreeHostings(ServiceDomainEntity dom)
        {
            // look for currently selected node, and maintain if possible
            HostingEntity selectedHosting = null;
            // Only a HostingEntity tag (or a subtype) is remembered; host, address or application
            // nodes lose their selection in the rebuild.
            if (treeHostingEnvs.SelectedNode != null &&
                treeHostingEnvs.SelectedNode.Tag != null &&
                treeHostingEnvs.SelectedNode.Tag.GetType().IsAssignableTo(typeof(HostingEntity)))
            {
                selectedHosting = treeHostingEnvs.SelectedNode.Tag as HostingEntity;
            }

            try
            {
                this.SuspendLayout();

                treeHostingEnvs.Nodes.Clear();

                foreach (HostingEntity env in SoaBrowser.AllHostingEnvs)
                {
                    // The trailing spaces widen the label. TreeView sizes node text by the tree's
                    // own font, so text in the larger m_largeFont can otherwise be clipped.
                    TreeNode newEnv = new TreeNode(env.Name + "                  ")
                    {
                        Tag              = env,
                        ImageKey         = "hosting",
                        SelectedImageKey = "hosting",
                        NodeFont         = m_largeFont,
                        ForeColor        = Color.DarkSlateBlue
                    };
                    treeHostingEnvs.Nodes.Add(newEnv);

                    if (radioShowHosts.Checked)
                    {
                        // Only hosts whose ServiceDomain is dom are listed, so an environment with
                        // no hosts in the domain shows just its header node.
                        foreach (HostEntity h in env.Hosts.FindAll(h => h.ServiceDomain == dom))
                        {
                            FsB.TreeNodeSoaAssetAlt(newEnv, h, false);
                        }
                    }
                    else if (radioShowAddresses.Checked)
                    {
                        // triage by first obtainig the host entities in the given domain
                        List<HostEntity> hostList = env.Hosts.FindAll(h => h.ServiceDomain == dom);

                        // obtain addresses belonging to those hosts and sort them
                        List<AddressEntity> sortedAds = new List<AddressEntity>();
                        foreach (HostEntity host in hostList)
                        {
                            sortedAds.AddRange(host.Addresses);
                        }
                        // List.Sort with no comparer uses AddressEntity's default comparison.
                        sortedAds.Sort();

                        // display host addresses
                        foreach (AddressEntity address in sortedAds)
                        {
                            String txt = (SoaBrowser.IsRegistryLoaded && address.Comments.Count > 0) ?
                                            address.Address + " >> " + address.CommentString :
                                            address.Address;
                            FsB.TreeNodeSoaAssetAlt(newEnv.Nodes, address, txt, false);
                        }
                    }
                    else if (radioShowApps.Checked)
                    {
                        // Application references are built before env.Applications is read, so the
                        // list below reflects the environment.
                        env.BuildAppReferences();   // ensure appls fetched

                        if (env.Applications.Count > 0)
                        {
                            // A business-unit node is started whenever the owner differs from the
                            // previous application's owner. Owners A, A, B, A therefore produce
                            // three group nodes: A, B and A again.
                            BusinessUnitEntity currOwner = env.Applications[0].BusinessUnit;
                            TreeNode currNode = FsB.TreeNodeSoaAssetAlt(newEnv, currOwner, false);
                            foreach (ApplEntity appl in env.Applications)
                            {
                                // check if application owner changed
                                if (appl.BusinessUnit != currOwner)
                                {
                                    currOwner = appl.BusinessUnit;
                                    currNode = FsB.TreeNodeSoaAssetAlt(newEnv, currOwner, false);
                                }

                                // displaying appl under owner
                                TreeNode appNode = FsB.TreeNodeSoaAssetAlt(currNode, appl, false);
                                
                                // displaying instances of the application in the current environment and domain 
                                foreach (ApplEntity anInstance in appl.DeployedInDomain(dom).FindAll(a => (a.Host != null) && (a.Host.HostingEnv == env)))
                                {
                                    FsB.TreeNodeSoaAssetAlt(appNode, anInstance, false);
                                }
                            }
                        }
                    }
                }

                // The saved entity is looked up in the new nodes. If it still exists, it is
                // selected and expanded; otherwise nothing is selected.
                if (selectedHosting != null)
                {
                    TreeNode newSelectNode = FsB.GetSoaEntityNode(treeHostingEnvs, selectedHosting);
                    if (newSelectNode != null)
                    {
                        treeHostingEnvs.SelectedNode = newSelectNode;
                        newSelectNode.Expand();
                    }
                }

                // Returning inside try still runs the finally block, so ResumeLayout is called on
                // both the normal path and the error path.
                return;
            }
            catch (Exception ex)
            {
                SoaScapeLib.OutputLog.PROCESS_EXCEPTION("Internal error in redisplayTreeHostings", ex, false);
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }


        /// <summary>
        /// Rebuilds the intermediaries tree for dom, hidden during the rebuild. An active search is
        /// closed first because the nodes it refers to are replaced. dom is read for its Name, so
        /// it must not be null.
        /// </summary>
        private void redisplayTreeIntermediaries(ServiceDomainEntity dom)
        {
            treeIntermediaries.Visible = false;
            treeIntermediaries.Nodes.Clear();

            FsB.CloseSearchIfActive(this);

            List<IntermediaryEntity> intermediaries = SoaBrowser.GetIntermediariesFor(dom);

            // Display root of tree
            TreeNode root = treeIntermediaries.Nodes.Add("ALL", "Intermediaries in the Domain: '" + dom.Name + "'", "empty", "empty");
            // The root is tagged with the domain, so selecting it refers to the domain itself.
            root.Tag = dom;

            // Display the intermediaries of the domain and their hosts
            foreach (IntermediaryEntity imed in intermediaries)
            {
                String imedType = imed.IntermediaryType;

                // The intermediary type string serves both as the display suffix and as the image
                // key for the node.
                TreeNode node = root.Nodes.Add("intermediary", imed.Name + " (" + imedType + ")", imedType, imedType);
                node.Tag = imed;
                node.NodeFont = m_largeFont;

                // Intermediaries that do not use the registry appear as a bare node with no
                // children.
                if (imed.IsUsingRegistry())
                {
                    // The monitor-directory node carries the intermediary itself as its tag, so
                    // selecting it resolves to the same entity as its parent.
                    TreeNode monitorDir = node.Nodes.Add("a-dir", RegistryAccessor.CurrentRegistry.GetMonitorDirectoryName(imed), "folder", "folder");
                    monitorDir.Tag = imed;
                    if (imed.Host != null)
                    {
                        TreeNode host = node.Nodes.Add("a-host", imed.Host.VerboseNameInDomain, "host1", "host1");
                        host.Tag = imed.Host;

                        foreach (AddressEntity address in imed.Host.Addresses)
                        {
                            // Address nodes get no tag, so they carry no entity.
                            host.Nodes.Add("id", address.Address, "ip", "ip");
                        }
                    }

                    // Special configurations are only for Special gateways
                    if (imedType.Equals("WSGateway"))
                    {
                        displaySpecialEndpoints(node, imed);
                        displaySpecialConsumers(node, imed);
                        displayUserDefinedRoutings(node, imed);
                        displayInfrastructureServices(node, imed);
                    }
                }
            }

            // Sorting uses TreeViewNodeSorter, which Activated sets to IntermediaryNodeSorter. If
            // no sorter has been set yet, TreeView sorts by node text.
            treeIntermediaries.Sort();

            // Expand the tree as it is helpful in navigation
            root.Expand();
            foreach (TreeNode node in root.Nodes)
                node.Expand();
            root.EnsureVisible();

            clearWarning();
            treeIntermediaries.Visible = true;
        }

        /// <summary>
        /// Flips a branch header between its filled and empty forms. When adding with at least one
        /// child, it shows "SPECIAL " plus the type and imgKey. When removing leaves no children,
        /// it shows "NO SPECIAL " plus the type and the "empty" image. Only ImageKey changes;
        /// SelectedImageKey is left as it was.
        /// </summary>
        private void adjustSpecialNode(TreeNode ignoreNode, bool adding, String typeToShow, String imgKey)
        {
            if (adding)
            {
                if (ignoreNode.Nodes.Count > 0)
                {
                    ignoreNode.ImageKey = imgKey;
                    ignoreNode.Text = "SPECIAL " + typeToShow;
                }
            }
            else
            {
                if (ignoreNode.Nodes.Count == 0)
                {
                    ignoreNode.ImageKey = "empty";
                    ignoreNode.Text = "NO SPECIAL " + typeToShow;
                }
            }
        }


        /// <summary>
        /// Adds the routing header under the gateway node. With no tuples, it is an empty header
        /// using the "empty" image and "endpoint" as the selected image; otherwise each tuple
        /// becomes a child through addRoutingNode.
        /// </summary>
        private TreeNode displayUserDefinedRoutings(TreeNode startNode, IntermediaryEntity intermediary)
        {
            List<Tuple<string, string, string, string, string>> tuples = intermediary.GetUserRoutingTuples();

            TreeNode root;

            if (tuples.Count == 0)
            {
                root = startNode.Nodes.Add("userDefinedHttpRouting", "No User defined HTTP routings", "empty", "endpoint");
            }
            else
            {
                root = startNode.Nodes.Add("userDefinedHttpRouting", "User defined HTTP routings", "endpoint", "endpoint");

                foreach (Tuple<string, string, string, string, string> rId in tuples)
                {
                    addRoutingNode(root, rId);
                }
            }

            return root;
        }


        /// <summary>
        /// Same pattern for special endpoints: the header text and image depend on whether any
        /// tuples exist, and each tuple is added through addIgnoredEndpointNode.
        /// </summary>
        private TreeNode displaySpecialEndpoints(TreeNode startNode, IntermediaryEntity intermediary)
        {
            List<Tuple<string, string, string, string, bool>> tuples = intermediary.GetSpecialEndpointTuples();

            TreeNode root;

            if (tuples.Count == 0)
            {
                root = startNode.Nodes.Add("ignoredEndpoints", "NO SPECIAL ENDPOINTS", "empty", "endpoint");
            }
            else
            {
                root = startNode.Nodes.Add("ignoredEndpoints", "SPECIAL ENDPOINTS", "endpoint", "endpoint");

                foreach (Tuple<string, string, string, string, bool> eId in tuples)
                {
                    addIgnoredEndpointNode(root, eId);
                }
            }

            return root;  
        }


        /// <summary>
        /// Special consumers come as a dictionary; each key/value pair becomes one child through
        /// addIgnoredConsumerNode.
        /// </summary>
        private TreeNode displaySpecialConsumers(TreeNode startNode, IntermediaryEntity intermediary)
        {
            Dictionary<String, String> table = intermediary.GetSpecialConsumerIpAddrs();

            TreeNode root;

            if (table.Count == 0)
            {
                root = startNode.Nodes.Add("ignoredConsumers", "NO SPECIAL CONSUMERS", "empty", "listC");
            }
            else
            {
                root = startNode.Nodes.Add("ignoredConsumers", "SPECIAL CONSUMERS", "listC", "listC");

                foreach (KeyValuePair<string, string> cId in table)
                {
                    addIgnoredConsumerNode(root, cId);
                }
            }

            return root;
        }


        /// <summary>
        /// The display choice is built for the current domain. Services are shown only when the
        /// intermediary has an infrastructure component with at least one deployed service;
        /// otherwise an empty header is added.
        /// </summary>
        private TreeNode displayInfrastructureServices(TreeNode startNode, IntermediaryEntity intermediary)
        {
            TreeNode root;
            AssetTreeDisplayChoice displayChoice = AssetTreeDisplayChoice.GetInfraServiceChoice(getCurrentDomain());
            ApplEntity infraComponent = intermediary.InfraComponent;

            if (infraComponent == null || infraComponent.DeployedServices.Count == 0)
            {
                root = startNode.Nodes.Add("INFRASTRUCTURE SERVICES", "NO INFRASTRUCTURE SERVICES", "empty", "listC");
            }
            else
            {
                root = startNode.Nodes.Add("INFRASTRUCTURE SERVICES", "INFRASTRUCTURE SERVICES", "listC", "listC");
                DeployedSvcsBranch(root, displayChoice, infraComponent, false, true);
            }

            return root;
        }


        /// <summary>
        /// Builds a routing node whose text is Item3, then Item2 in parentheses, then " &gt;&gt; "
        /// and Item4. For the tuple (a, b, c, d, e) the text is "c (b) &gt;&gt; d", the tag is "b",
        /// and a child node shows "e".
        /// </summary>
        private TreeNode addRoutingNode(TreeNode rNode, Tuple<string, String, String, String, String> rId)
        {
            string routingText = rId.Item3 + " (" + rId.Item2 + ") >> " + rId.Item4;

            TreeNode n1 = rNode.Nodes.Add("endpoint", routingText, 
                                           "endpoint", "endpoint");
            n1.Tag = rId.Item2;
            n1.Nodes.Add("route", rId.Item5, "empty", "empty");

            // Because rNode now has a child, its header text becomes "SPECIAL (user defined) HTTP
            // Routings", replacing the label set in displayUserDefinedRoutings.
            adjustSpecialNode(rNode, true, "(user defined) HTTP Routings", "endpoint");

            return n1;
        }

    }
}
