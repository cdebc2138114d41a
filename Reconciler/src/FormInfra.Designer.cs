namespace Reconciler
{
    using SoaGui;

    partial class FormInfra
    {
        private SoaGui.ConnectorDisplayChoice m_apiOnlyConnChoice;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuIntermediary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.intermediaryMenuProviders = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediaryMenuConsumers = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediaryMenuProvidersContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediaryMenuConsumersContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.intermediaryMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediaryMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeContextMenuSpecials = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeSpecialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.find2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselect2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuHostGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDeleteHost = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.anAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAnalyzeHost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeselect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuAssociate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFind1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRemoveAssociation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowHints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHostAnalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowPolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuHostingTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolFindInEnv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDeselectAllInEnv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExpand2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollapse2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEnvDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListInfra = new System.Windows.Forms.ImageList(this.components);
            this.imageInfraBase = new System.Windows.Forms.ImageList(this.components);
            this.imgListToggle = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControlLeft = new System.Windows.Forms.TabControl();
            this.tabControlRightUp = new System.Windows.Forms.TabControl();
            this.tabControlRightDown = new System.Windows.Forms.TabControl();
            this.tabIntermediaries = new System.Windows.Forms.TabPage();
            this.panelTopInt = new System.Windows.Forms.Panel();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshGateways = new System.Windows.Forms.ToolStripButton();
            this.treeIntermediaries = new System.Windows.Forms.TreeView();
            this.tabHostingEnvs = new System.Windows.Forms.TabPage();
            this.panelTopHostings = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshHostingEnvs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.radioShowHosts = new System.Windows.Forms.RadioButton();
            this.radioShowAddresses = new System.Windows.Forms.RadioButton();
            this.radioShowApps = new System.Windows.Forms.RadioButton();
            this.buttonAddHosting = new System.Windows.Forms.Button();
            this.treeHostingEnvs = new System.Windows.Forms.TreeView();
            this.tabHosts = new System.Windows.Forms.TabPage();
            this.panelTopHosts = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshHosts = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsHosts = new System.Windows.Forms.ToolStripButton();
            this.dataGridHosts = new System.Windows.Forms.DataGridView();
            this.tabAppls = new System.Windows.Forms.TabPage();
            this.toolStripApps = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshApps = new System.Windows.Forms.ToolStripButton();
            this.buttonAddApp = new System.Windows.Forms.ToolStripButton();
            this.buttonFilterApps = new System.Windows.Forms.ToolStripButton();
            this.labelApplFilter = new System.Windows.Forms.ToolStripLabel();
            this.treeApps = new System.Windows.Forms.TreeView();
            this.tabAddresses = new System.Windows.Forms.TabPage();
            this.panelTopAddresses = new System.Windows.Forms.Panel();
            this.toolStripAddr = new System.Windows.Forms.ToolStrip();
            this.toolRefreshAddresses = new System.Windows.Forms.ToolStripButton();
            this.toolFilterAddr = new System.Windows.Forms.ToolStripButton();
            this.labelAddrFilter = new System.Windows.Forms.ToolStripLabel();
            this.checkMultiAddr = new System.Windows.Forms.CheckBox();
            this.treeAddresses = new System.Windows.Forms.TreeView();
            this.tabRanges = new System.Windows.Forms.TabPage();
            this.panelTopRanges = new System.Windows.Forms.Panel();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshRanges = new System.Windows.Forms.ToolStripButton();
            this.treeRanges = new System.Windows.Forms.TreeView();
            this.tabKeys = new System.Windows.Forms.TabPage();
            this.panelTopKeys = new System.Windows.Forms.Panel();
            this.toolStripKeys = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshKeys = new System.Windows.Forms.ToolStripButton();
            this.toggleHints = new System.Windows.Forms.ToolStripButton();
            this.labelExcludeKeys = new System.Windows.Forms.ToolStripLabel();
            this.checkExcludeAssoc = new System.Windows.Forms.CheckBox();
            this.checkExcludeSourced = new System.Windows.Forms.CheckBox();
            this.checkKeysCurrentDomain = new System.Windows.Forms.CheckBox();
            this.treeKeys = new System.Windows.Forms.TreeView();
            this.tabEndpoints = new System.Windows.Forms.TabPage();
            this.panelTopEndpoints = new System.Windows.Forms.Panel();
            this.toolStripEps = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshEndpoints = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsEps = new System.Windows.Forms.ToolStripButton();
            this.buttonGridEpsSel = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolEpsGridDef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEpsGridPolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonGridEpsProp = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolEpsGridPropNo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEpsGridPropEp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEpsGridPropPol = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridEndpoints = new System.Windows.Forms.DataGridView();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.toolStripProp = new System.Windows.Forms.ToolStrip();
            this.toggleLock = new System.Windows.Forms.ToolStripButton();
            this.labelDisplayingProp = new System.Windows.Forms.ToolStripLabel();
            this.propertyGridAny = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabDocumentation = new System.Windows.Forms.TabPage();
            this.docBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.buttonEraseOutput = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.soascapeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.menuConfig = new System.Windows.Forms.ToolStripButton();
            this.menuSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuVerifySpecialEndpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVerifySpecialConsumers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPurgeConsumersIncl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPurgeConsumersExcl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNotRequiredHosts = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemoveHostsIncl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemoveHostsExcl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuValidateAddresses = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewMultiDns = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewMultiIPs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReviewCertificates = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewCertificatesI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewCertificatesE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReviewCertificatesU = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewCertificatesUA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReviewCertificatesI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewCertificatesE1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewRanges = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewRangesI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewRangesE = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReviewRangesE0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCascaded = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCascadedWrongSvc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCascadedDirectAssoc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCascadeNoRouting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserRoutings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.comboServiceDomains = new System.Windows.Forms.ToolStripComboBox();
            this.toolArrangeTabs = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolTabDef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTabHost2Inter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTabHosting = new System.Windows.Forms.ToolStripMenuItem();
            this.labelRegLoaded = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuIntermediary.SuspendLayout();
            this.treeContextMenuSpecials.SuspendLayout();
            this.contextMenuFindOnly.SuspendLayout();
            this.contextMenuHostGrid.SuspendLayout();
            this.contextMenuAssociate.SuspendLayout();
            this.contextMenuHostingTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControlLeft.SuspendLayout();
            this.tabControlRightUp.SuspendLayout();
            this.tabControlRightDown.SuspendLayout();
            this.tabIntermediaries.SuspendLayout();
            this.panelTopInt.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.tabHostingEnvs.SuspendLayout();
            this.panelTopHostings.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabHosts.SuspendLayout();
            this.panelTopHosts.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHosts)).BeginInit();
            this.tabAppls.SuspendLayout();
            this.toolStripApps.SuspendLayout();
            this.tabAddresses.SuspendLayout();
            this.panelTopAddresses.SuspendLayout();
            this.toolStripAddr.SuspendLayout();
            this.tabRanges.SuspendLayout();
            this.panelTopRanges.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.tabKeys.SuspendLayout();
            this.panelTopKeys.SuspendLayout();
            this.toolStripKeys.SuspendLayout();
            this.tabEndpoints.SuspendLayout();
            this.panelTopEndpoints.SuspendLayout();
            this.toolStripEps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEndpoints)).BeginInit();
            this.tabProperties.SuspendLayout();
            this.toolStripProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridAny)).BeginInit();
            this.tabDocumentation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.docBrowser)).BeginInit();
            this.tabOutput.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuIntermediary
            // 
            this.contextMenuIntermediary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intermediaryMenuProviders,
            this.intermediaryMenuConsumers,
            this.intermediaryMenuProvidersContacts,
            this.intermediaryMenuConsumersContacts,
            this.toolStripSeparator10,
            this.intermediaryMenuAdd,
            this.intermediaryMenuDel,
            this.toolStripSeparator11,
            this.findMenuItem,
            this.deselectMenuItem});
            this.contextMenuIntermediary.Name = "contextMenuIntermediary";
            this.contextMenuIntermediary.Size = new System.Drawing.Size(281, 192);
            // 
            // intermediaryMenuProviders
            // 
            this.intermediaryMenuProviders.Name = "intermediaryMenuProviders";
            this.intermediaryMenuProviders.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuProviders.Text = "Provider Applications ...";
            this.intermediaryMenuProviders.Click += new System.EventHandler(this.intermediaryMenuProviders_Click);
            // 
            // intermediaryMenuConsumers
            // 
            this.intermediaryMenuConsumers.Name = "intermediaryMenuConsumers";
            this.intermediaryMenuConsumers.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuConsumers.Text = "Consumer Applications ...";
            this.intermediaryMenuConsumers.Click += new System.EventHandler(this.intermediaryMenuConsumers_Click);
            // 
            // intermediaryMenuProvidersContacts
            // 
            this.intermediaryMenuProvidersContacts.Name = "intermediaryMenuProvidersContacts";
            this.intermediaryMenuProvidersContacts.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuProvidersContacts.Text = "Contacts of Providers ...";
            this.intermediaryMenuProvidersContacts.Click += new System.EventHandler(this.intermediaryMenuProvidersContacts_Click);
            // 
            // intermediaryMenuConsumersContacts
            // 
            this.intermediaryMenuConsumersContacts.Name = "intermediaryMenuConsumersContacts";
            this.intermediaryMenuConsumersContacts.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuConsumersContacts.Text = "Contacts of Consumers ...";
            this.intermediaryMenuConsumersContacts.Click += new System.EventHandler(this.intermediaryMenuConsumersContacts_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // intermediaryMenuAdd
            // 
            this.intermediaryMenuAdd.Name = "intermediaryMenuAdd";
            this.intermediaryMenuAdd.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuAdd.Text = "Add Intermediary (Config) ...";
            this.intermediaryMenuAdd.Click += new System.EventHandler(this.menuConfig_Click);
            // 
            // intermediaryMenuDel
            // 
            this.intermediaryMenuDel.Name = "intermediaryMenuDel";
            this.intermediaryMenuDel.Size = new System.Drawing.Size(280, 22);
            this.intermediaryMenuDel.Text = "Delete Intermediary";
            this.intermediaryMenuDel.Click += new System.EventHandler(this.IntermediaryMenuDel_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Size = new System.Drawing.Size(280, 22);
            this.findMenuItem.Text = "Find ...";
            // 
            // deselectMenuItem
            // 
            this.deselectMenuItem.Name = "deselectMenuItem";
            this.deselectMenuItem.Size = new System.Drawing.Size(280, 22);
            this.deselectMenuItem.Text = "Deselect all (search results)";
            // 
            // treeContextMenuSpecials
            // 
            this.treeContextMenuSpecials.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSpecialMenuItem});
            this.treeContextMenuSpecials.Name = "treeContextMenuSpecials";
            this.treeContextMenuSpecials.Size = new System.Drawing.Size(181, 26);
            // 
            // removeSpecialMenuItem
            // 
            this.removeSpecialMenuItem.Name = "removeSpecialMenuItem";
            this.removeSpecialMenuItem.Size = new System.Drawing.Size(180, 22);
            this.removeSpecialMenuItem.Text = "Remove";
            this.removeSpecialMenuItem.Click += new System.EventHandler(this.removeSpecialMenuItem_Click);
            // 
            // contextMenuFindOnly
            // 
            this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.find2MenuItem,
            this.deselect2MenuItem});
            this.contextMenuFindOnly.Name = "contextMenuFindOnly";
            this.contextMenuFindOnly.Size = new System.Drawing.Size(231, 48);
            // 
            // find2MenuItem
            // 
            this.find2MenuItem.Name = "find2MenuItem";
            this.find2MenuItem.Size = new System.Drawing.Size(230, 22);
            this.find2MenuItem.Text = "Find ...";
            // 
            // deselect2MenuItem
            // 
            this.deselect2MenuItem.Name = "deselect2MenuItem";
            this.deselect2MenuItem.Size = new System.Drawing.Size(230, 22);
            this.deselect2MenuItem.Text = "Deselect all (search results)";
            // 
            // contextMenuHostGrid
            // 
            this.contextMenuHostGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDeleteHost,
            this.menuItemDeleteAddress,
            this.menuItemAnalyzeHost,
            this.toolStripSeparator12,
            this.menuItemFind,
            this.menuItemDeselect,
            this.menuItemInvert});
            this.contextMenuHostGrid.Name = "contextMenuHostGrid";
            this.contextMenuHostGrid.Size = new System.Drawing.Size(231, 142);
            this.contextMenuHostGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuHostGrid_Opening);
            // 
            // menuItemDeleteHost
            // 
            this.menuItemDeleteHost.Name = "menuItemDeleteHost";
            this.menuItemDeleteHost.Size = new System.Drawing.Size(230, 22);
            this.menuItemDeleteHost.Text = "Delete Host(s) ...";
            this.menuItemDeleteHost.Click += new System.EventHandler(this.menuItemDeleteHost_Click);
            // 
            // menuItemDeleteAddress
            // 
            this.menuItemDeleteAddress.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anAddressMenuItem});
            this.menuItemDeleteAddress.Name = "menuItemDeleteAddress";
            this.menuItemDeleteAddress.Size = new System.Drawing.Size(230, 22);
            this.menuItemDeleteAddress.Text = "Delete Address";
            // 
            // anAddressMenuItem
            // 
            this.anAddressMenuItem.Name = "anAddressMenuItem";
            this.anAddressMenuItem.Size = new System.Drawing.Size(180, 22);
            this.anAddressMenuItem.Text = "(address)";
            // 
            // menuItemAnalyzeHost
            // 
            this.menuItemAnalyzeHost.Name = "menuItemAnalyzeHost";
            this.menuItemAnalyzeHost.Size = new System.Drawing.Size(230, 22);
            this.menuItemAnalyzeHost.Text = "Analyze Host ...";
            this.menuItemAnalyzeHost.Click += new System.EventHandler(this.menuItemAnalyzeHost_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // menuItemFind
            // 
            this.menuItemFind.Name = "menuItemFind";
            this.menuItemFind.Size = new System.Drawing.Size(230, 22);
            this.menuItemFind.Text = "Find ...";
            // 
            // menuItemDeselect
            // 
            this.menuItemDeselect.Name = "menuItemDeselect";
            this.menuItemDeselect.Size = new System.Drawing.Size(230, 22);
            this.menuItemDeselect.Text = "Deselect all (search results)";
            // 
            // menuItemInvert
            // 
            this.menuItemInvert.Name = "menuItemInvert";
            this.menuItemInvert.Size = new System.Drawing.Size(230, 22);
            this.menuItemInvert.Text = "Invert Selection";
            this.menuItemInvert.Click += new System.EventHandler(this.menuItemInvert_Click);
            // 
            // contextMenuAssociate
            // 
            this.contextMenuAssociate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFind1,
            this.menuDeselect,
            this.toolSep,
            this.menuExpand,
            this.menuCollapse,
            this.toolStripSeparator6,
            this.menuRemoveAssociation,
            this.menuShowHints,
            this.menuHostAnalyze,
            this.menuShowPolicy});
            this.contextMenuAssociate.Name = "contextMenuAssociate";
            this.contextMenuAssociate.Size = new System.Drawing.Size(231, 192);
            // 
            // menuFind1
            // 
            this.menuFind1.Name = "menuFind1";
            this.menuFind1.Size = new System.Drawing.Size(230, 22);
            this.menuFind1.Text = "Find ...";
            // 
            // menuDeselect
            // 
            this.menuDeselect.Name = "menuDeselect";
            this.menuDeselect.Size = new System.Drawing.Size(230, 22);
            this.menuDeselect.Text = "Deselect all (search results)";
            // 
            // toolSep
            // 
            this.toolSep.Name = "toolSep";
            this.toolSep.Size = new System.Drawing.Size(6, 25);
            // 
            // menuExpand
            // 
            this.menuExpand.Name = "menuExpand";
            this.menuExpand.Size = new System.Drawing.Size(230, 22);
            this.menuExpand.Text = "Expand All";
            this.menuExpand.Click += new System.EventHandler(this.expandAllMenuItem_Click);
            // 
            // menuCollapse
            // 
            this.menuCollapse.Name = "menuCollapse";
            this.menuCollapse.Size = new System.Drawing.Size(230, 22);
            this.menuCollapse.Text = "Collapse";
            this.menuCollapse.Click += new System.EventHandler(this.collapseMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // menuRemoveAssociation
            // 
            this.menuRemoveAssociation.Name = "menuRemoveAssociation";
            this.menuRemoveAssociation.Size = new System.Drawing.Size(230, 22);
            this.menuRemoveAssociation.Text = "Remove Association";
            this.menuRemoveAssociation.Click += new System.EventHandler(this.menuRemoveAssociation_Click);
            // 
            // menuShowHints
            // 
            this.menuShowHints.CheckOnClick = true;
            this.menuShowHints.Name = "menuShowHints";
            this.menuShowHints.Size = new System.Drawing.Size(230, 22);
            this.menuShowHints.Text = "Show Hints";
            this.menuShowHints.Click += new System.EventHandler(this.menuShowHints_Click);
            this.menuShowHints.CheckedChanged += new System.EventHandler(this.menuShowHints_CheckedChanged);
            // 
            // menuHostAnalyze
            // 
            this.menuHostAnalyze.Name = "menuHostAnalyze";
            this.menuHostAnalyze.Size = new System.Drawing.Size(230, 22);
            this.menuHostAnalyze.Text = "Analyze Host ...";
            this.menuHostAnalyze.Click += new System.EventHandler(this.menuHostAnalyze_Click);
            // 
            // menuShowPolicy
            // 
            this.menuShowPolicy.Name = "menuShowPolicy";
            this.menuShowPolicy.Size = new System.Drawing.Size(230, 22);
            this.menuShowPolicy.Text = "Show Policy";
            this.menuShowPolicy.Click += new System.EventHandler(this.menuShowPolicy_Click);
            // 
            // contextMenuHostingTree
            // 
            this.contextMenuHostingTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFindInEnv,
            this.toolDeselectAllInEnv,
            this.toolStripSeparator7,
            this.menuExpand2,
            this.menuCollapse2,
            this.toolStripSeparator9,
            this.menuEnvDelete});
            this.contextMenuHostingTree.Name = "contextMenuHostingTree";
            this.contextMenuHostingTree.Size = new System.Drawing.Size(231, 126);
            // 
            // toolFindInEnv
            // 
            this.toolFindInEnv.Name = "toolFindInEnv";
            this.toolFindInEnv.Size = new System.Drawing.Size(230, 22);
            this.toolFindInEnv.Text = "Find ...";
            // 
            // toolDeselectAllInEnv
            // 
            this.toolDeselectAllInEnv.Name = "toolDeselectAllInEnv";
            this.toolDeselectAllInEnv.Size = new System.Drawing.Size(230, 22);
            this.toolDeselectAllInEnv.Text = "Deselect all (search results)";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // menuExpand2
            // 
            this.menuExpand2.Name = "menuExpand2";
            this.menuExpand2.Size = new System.Drawing.Size(230, 22);
            this.menuExpand2.Text = "Expand All";
            this.menuExpand2.Click += new System.EventHandler(this.expandAllMenuItem_Click);
            // 
            // menuCollapse2
            // 
            this.menuCollapse2.Name = "menuCollapse2";
            this.menuCollapse2.Size = new System.Drawing.Size(230, 22);
            this.menuCollapse2.Text = "Collapse";
            this.menuCollapse2.Click += new System.EventHandler(this.collapseMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // menuEnvDelete
            // 
            this.menuEnvDelete.Name = "menuEnvDelete";
            this.menuEnvDelete.Size = new System.Drawing.Size(230, 22);
            this.menuEnvDelete.Text = "Delete Environment ...";
            this.menuEnvDelete.Click += new System.EventHandler(this.menuEnvDelete_Click);
            // 
            // imageListInfra
            // 
            this.imageListInfra.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListInfra.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListInfra.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageInfraBase
            // 
            this.imageInfraBase.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageInfraBase.ImageSize = new System.Drawing.Size(16, 16);
            this.imageInfraBase.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgListToggle
            // 
            this.imgListToggle.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListToggle.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListToggle.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControlLeft);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1400, 739);
            this.splitContainer1.SplitterDistance = 640;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tabControlRightUp);
            this.splitContainer2.Panel2.Controls.Add(this.tabControlRightDown);
            this.splitContainer2.Size = new System.Drawing.Size(756, 739);
            this.splitContainer2.SplitterDistance = 460;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabControlLeft
            // 
            this.tabControlLeft.AllowDrop = true;
            this.tabControlLeft.Controls.Add(this.tabIntermediaries);
            this.tabControlLeft.Controls.Add(this.tabHostingEnvs);
            this.tabControlLeft.Controls.Add(this.tabHosts);
            this.tabControlLeft.Controls.Add(this.tabAppls);
            this.tabControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLeft.Location = new System.Drawing.Point(0, 0);
            this.tabControlLeft.Name = "tabControlLeft";
            this.tabControlLeft.SelectedIndex = 0;
            this.tabControlLeft.Size = new System.Drawing.Size(640, 739);
            this.tabControlLeft.TabIndex = 0;
            this.tabControlLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragDrop);
            this.tabControlLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragEnter);
            this.tabControlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseDown);
            this.tabControlLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseMove);
            this.tabControlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseUp);
            // 
            // tabControlRightUp
            // 
            this.tabControlRightUp.AllowDrop = true;
            this.tabControlRightUp.Controls.Add(this.tabAddresses);
            this.tabControlRightUp.Controls.Add(this.tabRanges);
            this.tabControlRightUp.Controls.Add(this.tabKeys);
            this.tabControlRightUp.Controls.Add(this.tabEndpoints);
            this.tabControlRightUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRightUp.Location = new System.Drawing.Point(0, 0);
            this.tabControlRightUp.Name = "tabControlRightUp";
            this.tabControlRightUp.SelectedIndex = 0;
            this.tabControlRightUp.Size = new System.Drawing.Size(756, 460);
            this.tabControlRightUp.TabIndex = 0;
            this.tabControlRightUp.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragDrop);
            this.tabControlRightUp.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragEnter);
            this.tabControlRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseDown);
            this.tabControlRightUp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseMove);
            this.tabControlRightUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseUp);
            // 
            // tabControlRightDown
            // 
            this.tabControlRightDown.Controls.Add(this.tabProperties);
            this.tabControlRightDown.Controls.Add(this.tabDocumentation);
            this.tabControlRightDown.Controls.Add(this.tabOutput);
            this.tabControlRightDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRightDown.Location = new System.Drawing.Point(0, 0);
            this.tabControlRightDown.Name = "tabControlRightDown";
            this.tabControlRightDown.SelectedIndex = 0;
            this.tabControlRightDown.Size = new System.Drawing.Size(756, 275);
            this.tabControlRightDown.TabIndex = 0;
            // 
            // tabIntermediaries
            // 
            this.tabIntermediaries.Controls.Add(this.treeIntermediaries);
            this.tabIntermediaries.Controls.Add(this.panelTopInt);
            this.tabIntermediaries.Location = new System.Drawing.Point(4, 24);
            this.tabIntermediaries.Name = "tabIntermediaries";
            this.tabIntermediaries.Padding = new System.Windows.Forms.Padding(3);
            this.tabIntermediaries.Size = new System.Drawing.Size(632, 711);
            this.tabIntermediaries.TabIndex = 0;
            this.tabIntermediaries.Text = "INTERMEDIARIES";
            this.tabIntermediaries.UseVisualStyleBackColor = true;
            // 
            // panelTopInt
            // 
            this.panelTopInt.Controls.Add(this.toolStrip5);
            this.panelTopInt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopInt.Location = new System.Drawing.Point(3, 3);
            this.panelTopInt.Name = "panelTopInt";
            this.panelTopInt.Size = new System.Drawing.Size(626, 27);
            this.panelTopInt.TabIndex = 1;
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshGateways});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(626, 25);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // buttonRefreshGateways
            // 
            this.buttonRefreshGateways.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshGateways.Name = "buttonRefreshGateways";
            this.buttonRefreshGateways.Text = "REFRESH";
            this.buttonRefreshGateways.ToolTipText = "Redisplay the intermediaries";
            this.buttonRefreshGateways.Click += new System.EventHandler(this.buttonRefreshGateways_Click);
            // 
            // treeIntermediaries
            // 
            this.treeIntermediaries.AllowDrop = true;
            this.treeIntermediaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeIntermediaries.HideSelection = false;
            this.treeIntermediaries.ImageList = this.imageListInfra;
            this.treeIntermediaries.LabelEdit = true;
            this.treeIntermediaries.Location = new System.Drawing.Point(3, 30);
            this.treeIntermediaries.Name = "treeIntermediaries";
            this.treeIntermediaries.Size = new System.Drawing.Size(626, 678);
            this.treeIntermediaries.TabIndex = 0;
            this.treeIntermediaries.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeIntermediaries_BeforeLabelEdit);
            this.treeIntermediaries.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeIntermediaries_AfterLabelEdit);
            this.treeIntermediaries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeIntermediaries_AfterSelect);
            this.treeIntermediaries.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeIntermediaries_DragDrop);
            this.treeIntermediaries.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeIntermediaries_DragEnter);
            this.treeIntermediaries.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeIntermediaries_MouseUp);
            // 
            // tabHostingEnvs
            // 
            this.tabHostingEnvs.Controls.Add(this.treeHostingEnvs);
            this.tabHostingEnvs.Controls.Add(this.panelTopHostings);
            this.tabHostingEnvs.Location = new System.Drawing.Point(4, 24);
            this.tabHostingEnvs.Name = "tabHostingEnvs";
            this.tabHostingEnvs.Padding = new System.Windows.Forms.Padding(3);
            this.tabHostingEnvs.Size = new System.Drawing.Size(632, 711);
            this.tabHostingEnvs.TabIndex = 1;
            this.tabHostingEnvs.Text = "HOSTING ENVIRONMENTS";
            this.tabHostingEnvs.UseVisualStyleBackColor = true;
            // 
            // panelTopHostings
            // 
            this.panelTopHostings.Controls.Add(this.buttonAddHosting);
            this.panelTopHostings.Controls.Add(this.radioShowApps);
            this.panelTopHostings.Controls.Add(this.radioShowAddresses);
            this.panelTopHostings.Controls.Add(this.radioShowHosts);
            this.panelTopHostings.Controls.Add(this.label1);
            this.panelTopHostings.Controls.Add(this.toolStrip4);
            this.panelTopHostings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopHostings.Location = new System.Drawing.Point(3, 3);
            this.panelTopHostings.Name = "panelTopHostings";
            this.panelTopHostings.Size = new System.Drawing.Size(626, 58);
            this.panelTopHostings.TabIndex = 1;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshHostingEnvs,
            this.toolStripButton3,
            this.toolStripLabel3});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(626, 25);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // buttonRefreshHostingEnvs
            // 
            this.buttonRefreshHostingEnvs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshHostingEnvs.Name = "buttonRefreshHostingEnvs";
            this.buttonRefreshHostingEnvs.Text = "REFRESH";
            this.buttonRefreshHostingEnvs.ToolTipText = "Redisplay the hosting environments";
            this.buttonRefreshHostingEnvs.Click += new System.EventHandler(this.buttonRefreshHostingEnvs_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Visible = false;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Text = "Hosting environments of all Service Domains";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "SHOW:";
            // 
            // radioShowHosts
            // 
            this.radioShowHosts.AutoSize = true;
            this.radioShowHosts.Checked = true;
            this.radioShowHosts.Location = new System.Drawing.Point(52, 32);
            this.radioShowHosts.Name = "radioShowHosts";
            this.radioShowHosts.Size = new System.Drawing.Size(90, 19);
            this.radioShowHosts.TabIndex = 2;
            this.radioShowHosts.TabStop = true;
            this.radioShowHosts.Text = "Hosts";
            this.radioShowHosts.UseVisualStyleBackColor = true;
            this.radioShowHosts.CheckedChanged += new System.EventHandler(this.radioHostings_CheckedChanged);
            // 
            // radioShowAddresses
            // 
            this.radioShowAddresses.AutoSize = true;
            this.radioShowAddresses.Location = new System.Drawing.Point(122, 32);
            this.radioShowAddresses.Name = "radioShowAddresses";
            this.radioShowAddresses.Size = new System.Drawing.Size(90, 19);
            this.radioShowAddresses.TabIndex = 3;
            this.radioShowAddresses.Text = "Addresses";
            this.radioShowAddresses.UseVisualStyleBackColor = true;
            this.radioShowAddresses.CheckedChanged += new System.EventHandler(this.radioHostings_CheckedChanged);
            // 
            // radioShowApps
            // 
            this.radioShowApps.AutoSize = true;
            this.radioShowApps.Location = new System.Drawing.Point(212, 32);
            this.radioShowApps.Name = "radioShowApps";
            this.radioShowApps.Size = new System.Drawing.Size(90, 19);
            this.radioShowApps.TabIndex = 4;
            this.radioShowApps.Text = "Applications";
            this.radioShowApps.UseVisualStyleBackColor = true;
            this.radioShowApps.CheckedChanged += new System.EventHandler(this.radioHostings_CheckedChanged);
            // 
            // buttonAddHosting
            // 
            this.buttonAddHosting.Location = new System.Drawing.Point(330, 29);
            this.buttonAddHosting.Name = "buttonAddHosting";
            this.buttonAddHosting.Size = new System.Drawing.Size(150, 26);
            this.buttonAddHosting.TabIndex = 5;
            this.buttonAddHosting.Text = "ADD ENVIRONMENT";
            this.buttonAddHosting.UseVisualStyleBackColor = true;
            this.buttonAddHosting.Click += new System.EventHandler(this.buttonAddHosting_Click);
            // 
            // treeHostingEnvs
            // 
            this.treeHostingEnvs.AllowDrop = true;
            this.treeHostingEnvs.ContextMenuStrip = this.contextMenuHostingTree;
            this.treeHostingEnvs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeHostingEnvs.HideSelection = false;
            this.treeHostingEnvs.ImageList = this.imageListInfra;
            this.treeHostingEnvs.LabelEdit = true;
            this.treeHostingEnvs.Location = new System.Drawing.Point(3, 30);
            this.treeHostingEnvs.Name = "treeHostingEnvs";
            this.treeHostingEnvs.Size = new System.Drawing.Size(626, 647);
            this.treeHostingEnvs.TabIndex = 0;
            this.treeHostingEnvs.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeHostingEnvs_BeforeLabelEdit);
            this.treeHostingEnvs.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeHostingEnvs_AfterLabelEdit);
            this.treeHostingEnvs.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAny_ItemDrag);
            this.treeHostingEnvs.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeSelect);
            this.treeHostingEnvs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeHostingEnvs.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAny_NodeMouseClick);
            this.treeHostingEnvs.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeHostingEnvs_DragDrop);
            this.treeHostingEnvs.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeHostingEnvs_DragEnter);
            this.treeHostingEnvs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAny_MouseUp);
            // 
            // tabHosts
            // 
            this.tabHosts.Controls.Add(this.dataGridHosts);
            this.tabHosts.Controls.Add(this.panelTopHosts);
            this.tabHosts.Location = new System.Drawing.Point(4, 24);
            this.tabHosts.Name = "tabHosts";
            this.tabHosts.Padding = new System.Windows.Forms.Padding(3);
            this.tabHosts.Size = new System.Drawing.Size(632, 711);
            this.tabHosts.TabIndex = 2;
            this.tabHosts.Text = "HOSTS";
            this.tabHosts.UseVisualStyleBackColor = true;
            // 
            // panelTopHosts
            // 
            this.panelTopHosts.Controls.Add(this.toolStrip1);
            this.panelTopHosts.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopHosts.Location = new System.Drawing.Point(3, 3);
            this.panelTopHosts.Name = "panelTopHosts";
            this.panelTopHosts.Size = new System.Drawing.Size(626, 27);
            this.panelTopHosts.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshHosts,
            this.buttonGridColumnsHosts});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(626, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // buttonRefreshHosts
            // 
            this.buttonRefreshHosts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshHosts.Name = "buttonRefreshHosts";
            this.buttonRefreshHosts.Text = "REFRESH";
            this.buttonRefreshHosts.ToolTipText = "Redisplay the hosts";
            this.buttonRefreshHosts.Click += new System.EventHandler(this.buttonRefreshHosts_Click);
            // 
            // buttonGridColumnsHosts
            // 
            this.buttonGridColumnsHosts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonGridColumnsHosts.Name = "buttonGridColumnsHosts";
            this.buttonGridColumnsHosts.Text = "All Columns (no filter)";
            this.buttonGridColumnsHosts.ToolTipText = "Choose the grid columns";
            this.buttonGridColumnsHosts.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // dataGridHosts
            // 
            this.dataGridHosts.AllowDrop = true;
            this.dataGridHosts.AllowUserToAddRows = false;
            this.dataGridHosts.AllowUserToDeleteRows = false;
            this.dataGridHosts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridHosts.ContextMenuStrip = this.contextMenuHostGrid;
            this.dataGridHosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridHosts.Location = new System.Drawing.Point(3, 30);
            this.dataGridHosts.Name = "dataGridHosts";
            this.dataGridHosts.Size = new System.Drawing.Size(626, 678);
            this.dataGridHosts.TabIndex = 0;
            this.dataGridHosts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridHosts_CellMouseDoubleClick);
            this.dataGridHosts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridHosts_CellValueChanged);
            this.dataGridHosts.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridHosts_ColumnWidthChanged);
            this.dataGridHosts.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridHosts.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridHosts_DragDrop);
            this.dataGridHosts.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridHosts_DragEnter);
            this.dataGridHosts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseDown);
            this.dataGridHosts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseMove);
            this.dataGridHosts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseUp);
            // 
            // tabAppls
            // 
            this.tabAppls.Controls.Add(this.treeApps);
            this.tabAppls.Controls.Add(this.toolStripApps);
            this.tabAppls.Location = new System.Drawing.Point(4, 24);
            this.tabAppls.Name = "tabAppls";
            this.tabAppls.Padding = new System.Windows.Forms.Padding(3);
            this.tabAppls.Size = new System.Drawing.Size(632, 711);
            this.tabAppls.TabIndex = 3;
            this.tabAppls.Text = "APPLICATIONS";
            this.tabAppls.UseVisualStyleBackColor = true;
            // 
            // toolStripApps
            // 
            this.toolStripApps.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripApps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshApps,
            this.buttonAddApp,
            this.buttonFilterApps,
            this.labelApplFilter});
            this.toolStripApps.Location = new System.Drawing.Point(0, 0);
            this.toolStripApps.Name = "toolStripApps";
            this.toolStripApps.Size = new System.Drawing.Size(626, 25);
            this.toolStripApps.TabIndex = 0;
            this.toolStripApps.Text = "toolStripApps";
            // 
            // buttonRefreshApps
            // 
            this.buttonRefreshApps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshApps.Name = "buttonRefreshApps";
            this.buttonRefreshApps.Text = "REFRESH";
            this.buttonRefreshApps.ToolTipText = "Redisplay the applications";
            this.buttonRefreshApps.Click += new System.EventHandler(this.buttonRefreshApps_Click);
            // 
            // buttonAddApp
            // 
            this.buttonAddApp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonAddApp.Name = "buttonAddApp";
            this.buttonAddApp.Text = "ADD ...";
            this.buttonAddApp.ToolTipText = "Add to the selected organization, business unit or application";
            this.buttonAddApp.Click += new System.EventHandler(this.buttonAddApp_Click);
            // 
            // buttonFilterApps
            // 
            this.buttonFilterApps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonFilterApps.Name = "buttonFilterApps";
            this.buttonFilterApps.Text = "HOSTING FILTER ...";
            this.buttonFilterApps.ToolTipText = "Filter by hosting environment";
            this.buttonFilterApps.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // labelApplFilter
            // 
            this.labelApplFilter.ForeColor = System.Drawing.Color.LightGray;
            this.labelApplFilter.Name = "labelApplFilter";
            this.labelApplFilter.Text = "(no Hosting filter)";
            // 
            // treeApps
            // 
            this.treeApps.AllowDrop = true;
            this.treeApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeApps.HideSelection = false;
            this.treeApps.Location = new System.Drawing.Point(3, 30);
            this.treeApps.Name = "treeApps";
            this.treeApps.Size = new System.Drawing.Size(626, 680);
            this.treeApps.TabIndex = 1;
            this.treeApps.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAny_ItemDrag);
            this.treeApps.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeSelect);
            this.treeApps.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeApps.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAny_NodeMouseClick);
            this.treeApps.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeApps_DragDrop);
            this.treeApps.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeApps_DragEnter);
            this.treeApps.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAnyAssoc_MouseUp);
            // 
            // tabAddresses
            // 
            this.tabAddresses.Controls.Add(this.treeAddresses);
            this.tabAddresses.Controls.Add(this.panelTopAddresses);
            this.tabAddresses.Location = new System.Drawing.Point(4, 24);
            this.tabAddresses.Name = "tabAddresses";
            this.tabAddresses.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddresses.Size = new System.Drawing.Size(748, 432);
            this.tabAddresses.TabIndex = 0;
            this.tabAddresses.Text = "ADDRESSES";
            this.tabAddresses.UseVisualStyleBackColor = true;
            // 
            // panelTopAddresses
            // 
            this.panelTopAddresses.Controls.Add(this.checkMultiAddr);
            this.panelTopAddresses.Controls.Add(this.toolStripAddr);
            this.panelTopAddresses.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopAddresses.Location = new System.Drawing.Point(3, 3);
            this.panelTopAddresses.Name = "panelTopAddresses";
            this.panelTopAddresses.Size = new System.Drawing.Size(742, 52);
            this.panelTopAddresses.TabIndex = 1;
            // 
            // toolStripAddr
            // 
            this.toolStripAddr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAddr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolRefreshAddresses,
            this.toolFilterAddr,
            this.labelAddrFilter});
            this.toolStripAddr.Location = new System.Drawing.Point(0, 0);
            this.toolStripAddr.Name = "toolStripAddr";
            this.toolStripAddr.Size = new System.Drawing.Size(742, 25);
            this.toolStripAddr.TabIndex = 0;
            this.toolStripAddr.Text = "toolStripAddr";
            // 
            // toolRefreshAddresses
            // 
            this.toolRefreshAddresses.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolRefreshAddresses.Name = "toolRefreshAddresses";
            this.toolRefreshAddresses.Text = "REFRESH";
            this.toolRefreshAddresses.ToolTipText = "Redisplay the addresses";
            this.toolRefreshAddresses.Click += new System.EventHandler(this.buttonRefreshAddresses_Click);
            // 
            // toolFilterAddr
            // 
            this.toolFilterAddr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolFilterAddr.Name = "toolFilterAddr";
            this.toolFilterAddr.Text = "HOSTING FILTER ...";
            this.toolFilterAddr.ToolTipText = "Filter by hosting environment";
            this.toolFilterAddr.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // labelAddrFilter
            // 
            this.labelAddrFilter.ForeColor = System.Drawing.Color.LightGray;
            this.labelAddrFilter.Name = "labelAddrFilter";
            this.labelAddrFilter.Text = "(no Hosting filter)";
            // 
            // checkMultiAddr
            // 
            this.checkMultiAddr.AutoSize = true;
            this.checkMultiAddr.Location = new System.Drawing.Point(6, 29);
            this.checkMultiAddr.Name = "checkMultiAddr";
            this.checkMultiAddr.Size = new System.Drawing.Size(200, 19);
            this.checkMultiAddr.TabIndex = 1;
            this.checkMultiAddr.Text = "Multiple selection (check boxes)";
            this.checkMultiAddr.UseVisualStyleBackColor = true;
            this.checkMultiAddr.CheckedChanged += new System.EventHandler(this.checkMultiAddr_CheckedChanged);
            // 
            // treeAddresses
            // 
            this.treeAddresses.ContextMenuStrip = this.contextMenuFindOnly;
            this.treeAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddresses.HideSelection = false;
            this.treeAddresses.Location = new System.Drawing.Point(3, 30);
            this.treeAddresses.Name = "treeAddresses";
            this.treeAddresses.Size = new System.Drawing.Size(742, 374);
            this.treeAddresses.TabIndex = 0;
            this.treeAddresses.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAny_ItemDrag);
            this.treeAddresses.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeSelect);
            this.treeAddresses.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeAddresses.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeCheck);
            this.treeAddresses.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterCheck);
            this.treeAddresses.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAny_NodeMouseClick);
            this.treeAddresses.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAddresses_NodeMouseDoubleClick);
            this.treeAddresses.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAny_MouseUp);
            // 
            // tabRanges
            // 
            this.tabRanges.Controls.Add(this.treeRanges);
            this.tabRanges.Controls.Add(this.panelTopRanges);
            this.tabRanges.Location = new System.Drawing.Point(4, 24);
            this.tabRanges.Name = "tabRanges";
            this.tabRanges.Padding = new System.Windows.Forms.Padding(3);
            this.tabRanges.Size = new System.Drawing.Size(748, 432);
            this.tabRanges.TabIndex = 1;
            this.tabRanges.Text = "IP RANGES";
            this.tabRanges.UseVisualStyleBackColor = true;
            // 
            // panelTopRanges
            // 
            this.panelTopRanges.Controls.Add(this.toolStrip6);
            this.panelTopRanges.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRanges.Location = new System.Drawing.Point(3, 3);
            this.panelTopRanges.Name = "panelTopRanges";
            this.panelTopRanges.Size = new System.Drawing.Size(742, 27);
            this.panelTopRanges.TabIndex = 1;
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshRanges});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(742, 25);
            this.toolStrip6.TabIndex = 0;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // buttonRefreshRanges
            // 
            this.buttonRefreshRanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshRanges.Name = "buttonRefreshRanges";
            this.buttonRefreshRanges.Text = "REFRESH";
            this.buttonRefreshRanges.ToolTipText = "Redisplay the IP ranges";
            this.buttonRefreshRanges.Click += new System.EventHandler(this.buttonRefreshRanges_Click);
            // 
            // treeRanges
            // 
            this.treeRanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeRanges.HideSelection = false;
            this.treeRanges.Location = new System.Drawing.Point(3, 30);
            this.treeRanges.Name = "treeRanges";
            this.treeRanges.Size = new System.Drawing.Size(742, 399);
            this.treeRanges.TabIndex = 0;
            this.treeRanges.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAny_ItemDrag);
            this.treeRanges.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeSelect);
            this.treeRanges.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeRanges.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAny_NodeMouseClick);
            this.treeRanges.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAnyAssoc_MouseUp);
            // 
            // tabKeys
            // 
            this.tabKeys.Controls.Add(this.treeKeys);
            this.tabKeys.Controls.Add(this.panelTopKeys);
            this.tabKeys.Location = new System.Drawing.Point(4, 24);
            this.tabKeys.Name = "tabKeys";
            this.tabKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeys.Size = new System.Drawing.Size(748, 432);
            this.tabKeys.TabIndex = 2;
            this.tabKeys.Text = "POLICY KEYS";
            this.tabKeys.UseVisualStyleBackColor = true;
            // 
            // panelTopKeys
            // 
            this.panelTopKeys.Controls.Add(this.checkKeysCurrentDomain);
            this.panelTopKeys.Controls.Add(this.checkExcludeSourced);
            this.panelTopKeys.Controls.Add(this.checkExcludeAssoc);
            this.panelTopKeys.Controls.Add(this.toolStripKeys);
            this.panelTopKeys.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopKeys.Location = new System.Drawing.Point(3, 3);
            this.panelTopKeys.Name = "panelTopKeys";
            this.panelTopKeys.Size = new System.Drawing.Size(742, 52);
            this.panelTopKeys.TabIndex = 1;
            // 
            // toolStripKeys
            // 
            this.toolStripKeys.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripKeys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshKeys,
            this.toggleHints,
            this.labelExcludeKeys});
            this.toolStripKeys.Location = new System.Drawing.Point(0, 0);
            this.toolStripKeys.Name = "toolStripKeys";
            this.toolStripKeys.Size = new System.Drawing.Size(742, 25);
            this.toolStripKeys.TabIndex = 0;
            this.toolStripKeys.Text = "toolStripKeys";
            // 
            // buttonRefreshKeys
            // 
            this.buttonRefreshKeys.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshKeys.Name = "buttonRefreshKeys";
            this.buttonRefreshKeys.Text = "REFRESH";
            this.buttonRefreshKeys.ToolTipText = "Redisplay the policy keys";
            this.buttonRefreshKeys.Click += new System.EventHandler(this.buttonRefreshKeys_Click);
            // 
            // toggleHints
            // 
            this.toggleHints.CheckOnClick = true;
            this.toggleHints.Name = "toggleHints";
            this.toggleHints.Text = "HINTS";
            this.toggleHints.ToolTipText = "Show hints for the selected policy key";
            this.toggleHints.Click += new System.EventHandler(this.toggleHints_Click);
            // 
            // labelExcludeKeys
            // 
            this.labelExcludeKeys.Name = "labelExcludeKeys";
            this.labelExcludeKeys.Text = "EXCLUDE (below):";
            // 
            // checkExcludeAssoc
            // 
            this.checkExcludeAssoc.AutoSize = true;
            this.checkExcludeAssoc.Location = new System.Drawing.Point(6, 29);
            this.checkExcludeAssoc.Name = "checkExcludeAssoc";
            this.checkExcludeAssoc.Size = new System.Drawing.Size(150, 19);
            this.checkExcludeAssoc.TabIndex = 1;
            this.checkExcludeAssoc.Text = "Associated";
            this.checkExcludeAssoc.UseVisualStyleBackColor = true;
            this.checkExcludeAssoc.CheckedChanged += new System.EventHandler(this.checkExcludeCerts_CheckedChanged);
            // 
            // checkExcludeSourced
            // 
            this.checkExcludeSourced.AutoSize = true;
            this.checkExcludeSourced.Location = new System.Drawing.Point(110, 29);
            this.checkExcludeSourced.Name = "checkExcludeSourced";
            this.checkExcludeSourced.Size = new System.Drawing.Size(150, 19);
            this.checkExcludeSourced.TabIndex = 2;
            this.checkExcludeSourced.Text = "Known in the API Registry";
            this.checkExcludeSourced.UseVisualStyleBackColor = true;
            this.checkExcludeSourced.CheckedChanged += new System.EventHandler(this.checkExcludeCerts_CheckedChanged);
            // 
            // checkKeysCurrentDomain
            // 
            this.checkKeysCurrentDomain.AutoSize = true;
            this.checkKeysCurrentDomain.Location = new System.Drawing.Point(310, 29);
            this.checkKeysCurrentDomain.Name = "checkKeysCurrentDomain";
            this.checkKeysCurrentDomain.Size = new System.Drawing.Size(150, 19);
            this.checkKeysCurrentDomain.TabIndex = 3;
            this.checkKeysCurrentDomain.Text = "Not used in this Service Domain";
            this.checkKeysCurrentDomain.UseVisualStyleBackColor = true;
            this.checkKeysCurrentDomain.CheckedChanged += new System.EventHandler(this.checkExcludeCerts_CheckedChanged);
            // 
            // treeKeys
            // 
            this.treeKeys.AllowDrop = true;
            this.treeKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeKeys.HideSelection = false;
            this.treeKeys.Location = new System.Drawing.Point(3, 30);
            this.treeKeys.Name = "treeKeys";
            this.treeKeys.Size = new System.Drawing.Size(742, 374);
            this.treeKeys.TabIndex = 0;
            this.treeKeys.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAny_ItemDrag);
            this.treeKeys.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAny_BeforeSelect);
            this.treeKeys.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeKeys.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeAny_NodeMouseClick);
            this.treeKeys.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeKeys_DragDrop);
            this.treeKeys.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeKeys_DragEnter);
            this.treeKeys.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAnyAssoc_MouseUp);
            // 
            // tabEndpoints
            // 
            this.tabEndpoints.Controls.Add(this.dataGridEndpoints);
            this.tabEndpoints.Controls.Add(this.panelTopEndpoints);
            this.tabEndpoints.Location = new System.Drawing.Point(4, 24);
            this.tabEndpoints.Name = "tabEndpoints";
            this.tabEndpoints.Padding = new System.Windows.Forms.Padding(3);
            this.tabEndpoints.Size = new System.Drawing.Size(748, 432);
            this.tabEndpoints.TabIndex = 3;
            this.tabEndpoints.Text = "ENDPOINTS";
            this.tabEndpoints.UseVisualStyleBackColor = true;
            // 
            // panelTopEndpoints
            // 
            this.panelTopEndpoints.Controls.Add(this.toolStripEps);
            this.panelTopEndpoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopEndpoints.Location = new System.Drawing.Point(3, 3);
            this.panelTopEndpoints.Name = "panelTopEndpoints";
            this.panelTopEndpoints.Size = new System.Drawing.Size(742, 27);
            this.panelTopEndpoints.TabIndex = 1;
            // 
            // toolStripEps
            // 
            this.toolStripEps.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshEndpoints,
            this.buttonGridColumnsEps,
            this.buttonGridEpsSel,
            this.buttonGridEpsProp});
            this.toolStripEps.Location = new System.Drawing.Point(0, 0);
            this.toolStripEps.Name = "toolStripEps";
            this.toolStripEps.Size = new System.Drawing.Size(742, 25);
            this.toolStripEps.TabIndex = 0;
            this.toolStripEps.Text = "toolStripEps";
            // 
            // buttonRefreshEndpoints
            // 
            this.buttonRefreshEndpoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshEndpoints.Name = "buttonRefreshEndpoints";
            this.buttonRefreshEndpoints.Text = "REFRESH";
            this.buttonRefreshEndpoints.ToolTipText = "Redisplay the endpoints";
            this.buttonRefreshEndpoints.Click += new System.EventHandler(this.buttonRefreshEndpoints_Click);
            // 
            // buttonGridColumnsEps
            // 
            this.buttonGridColumnsEps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonGridColumnsEps.Name = "buttonGridColumnsEps";
            this.buttonGridColumnsEps.Text = "All Columns (no filter)";
            this.buttonGridColumnsEps.ToolTipText = "Choose the grid columns";
            this.buttonGridColumnsEps.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // buttonGridEpsSel
            // 
            this.buttonGridEpsSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonGridEpsSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEpsGridDef,
            this.toolEpsGridPolicy});
            this.buttonGridEpsSel.Name = "buttonGridEpsSel";
            this.buttonGridEpsSel.Text = "Endpoints";
            this.buttonGridEpsSel.ToolTipText = "Endpoint columns shown";
            // 
            // toolEpsGridDef
            // 
            this.toolEpsGridDef.Checked = true;
            this.toolEpsGridDef.CheckOnClick = true;
            this.toolEpsGridDef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolEpsGridDef.Name = "toolEpsGridDef";
            this.toolEpsGridDef.Size = new System.Drawing.Size(200, 22);
            this.toolEpsGridDef.Text = "Endpoints";
            this.toolEpsGridDef.Click += new System.EventHandler(this.toolEpsGridChoice_Click);
            // 
            // toolEpsGridPolicy
            // 
            this.toolEpsGridPolicy.CheckOnClick = true;
            this.toolEpsGridPolicy.Name = "toolEpsGridPolicy";
            this.toolEpsGridPolicy.Size = new System.Drawing.Size(200, 22);
            this.toolEpsGridPolicy.Text = "Endpoints and Policies";
            this.toolEpsGridPolicy.Click += new System.EventHandler(this.toolEpsGridChoice_Click);
            // 
            // buttonGridEpsProp
            // 
            this.buttonGridEpsProp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEpsGridPropNo,
            this.toolEpsGridPropEp,
            this.toolEpsGridPropPol});
            this.buttonGridEpsProp.Name = "buttonGridEpsProp";
            this.buttonGridEpsProp.Text = "PROPERTIES";
            this.buttonGridEpsProp.ToolTipText = "Show the clicked endpoint (or its policy) in the property grid";
            // 
            // toolEpsGridPropNo
            // 
            this.toolEpsGridPropNo.Checked = true;
            this.toolEpsGridPropNo.CheckOnClick = true;
            this.toolEpsGridPropNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolEpsGridPropNo.Name = "toolEpsGridPropNo";
            this.toolEpsGridPropNo.Size = new System.Drawing.Size(200, 22);
            this.toolEpsGridPropNo.Text = "No Properties";
            this.toolEpsGridPropNo.Click += new System.EventHandler(this.toolEpsGridProp_Click);
            // 
            // toolEpsGridPropEp
            // 
            this.toolEpsGridPropEp.CheckOnClick = true;
            this.toolEpsGridPropEp.Name = "toolEpsGridPropEp";
            this.toolEpsGridPropEp.Size = new System.Drawing.Size(200, 22);
            this.toolEpsGridPropEp.Text = "Endpoint Properties";
            this.toolEpsGridPropEp.Click += new System.EventHandler(this.toolEpsGridProp_Click);
            // 
            // toolEpsGridPropPol
            // 
            this.toolEpsGridPropPol.CheckOnClick = true;
            this.toolEpsGridPropPol.Name = "toolEpsGridPropPol";
            this.toolEpsGridPropPol.Size = new System.Drawing.Size(200, 22);
            this.toolEpsGridPropPol.Text = "Policy Properties";
            this.toolEpsGridPropPol.Click += new System.EventHandler(this.toolEpsGridProp_Click);
            // 
            // dataGridEndpoints
            // 
            this.dataGridEndpoints.AllowUserToAddRows = false;
            this.dataGridEndpoints.AllowUserToDeleteRows = false;
            this.dataGridEndpoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridEndpoints.ContextMenuStrip = this.contextMenuFindOnly;
            this.dataGridEndpoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridEndpoints.Location = new System.Drawing.Point(3, 30);
            this.dataGridEndpoints.Name = "dataGridEndpoints";
            this.dataGridEndpoints.ReadOnly = true;
            this.dataGridEndpoints.Size = new System.Drawing.Size(742, 399);
            this.dataGridEndpoints.TabIndex = 0;
            this.dataGridEndpoints.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridEndpoints_CellClick);
            this.dataGridEndpoints.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridEndpoints_RowHeaderMouseClick);
            this.dataGridEndpoints.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridEndpoints.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseDown);
            this.dataGridEndpoints.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseMove);
            this.dataGridEndpoints.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseUp);
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.propertyGridAny);
            this.tabProperties.Controls.Add(this.toolStripProp);
            this.tabProperties.Location = new System.Drawing.Point(4, 24);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabProperties.Size = new System.Drawing.Size(748, 247);
            this.tabProperties.TabIndex = 0;
            this.tabProperties.Text = "PROPERTIES";
            this.tabProperties.UseVisualStyleBackColor = true;
            // 
            // toolStripProp
            // 
            this.toolStripProp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleLock,
            this.labelDisplayingProp});
            this.toolStripProp.Location = new System.Drawing.Point(0, 0);
            this.toolStripProp.Name = "toolStripProp";
            this.toolStripProp.Size = new System.Drawing.Size(742, 25);
            this.toolStripProp.TabIndex = 0;
            this.toolStripProp.Text = "toolStripProp";
            // 
            // toggleLock
            // 
            this.toggleLock.Name = "toggleLock";
            this.toggleLock.Text = "LOCK";
            this.toggleLock.ToolTipText = "Lock the property grid on the entity shown";
            this.toggleLock.Click += new System.EventHandler(this.toggleLock_Click);
            // 
            // labelDisplayingProp
            // 
            this.labelDisplayingProp.Name = "labelDisplayingProp";
            this.labelDisplayingProp.Text = "";
            // 
            // propertyGridAny
            // 
            this.propertyGridAny.AllowUserToAddRows = false;
            this.propertyGridAny.AllowUserToDeleteRows = false;
            this.propertyGridAny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propertyGridAny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.propertyGridAny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridAny.Location = new System.Drawing.Point(3, 28);
            this.propertyGridAny.Name = "propertyGridAny";
            this.propertyGridAny.RowHeadersVisible = false;
            this.propertyGridAny.Size = new System.Drawing.Size(742, 216);
            this.propertyGridAny.TabIndex = 1;
            this.propertyGridAny.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGridAny_CellClick);
            this.propertyGridAny.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGridAny_CellEndEdit);
            this.propertyGridAny.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGridAny_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = " property";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 78;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = " value";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabDocumentation
            // 
            this.tabDocumentation.Controls.Add(this.docBrowser);
            this.tabDocumentation.Location = new System.Drawing.Point(4, 24);
            this.tabDocumentation.Name = "tabDocumentation";
            this.tabDocumentation.Padding = new System.Windows.Forms.Padding(3);
            this.tabDocumentation.Size = new System.Drawing.Size(748, 247);
            this.tabDocumentation.TabIndex = 1;
            this.tabDocumentation.Text = "DOCUMENTATION";
            this.tabDocumentation.UseVisualStyleBackColor = true;
            // 
            // docBrowser
            // 
            this.docBrowser.AllowExternalDrop = true;
            this.docBrowser.CreationProperties = null;
            this.docBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
            this.docBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docBrowser.Location = new System.Drawing.Point(3, 3);
            this.docBrowser.Name = "docBrowser";
            this.docBrowser.Size = new System.Drawing.Size(742, 241);
            this.docBrowser.TabIndex = 0;
            this.docBrowser.ZoomFactor = 1D;
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.textOutput);
            this.tabOutput.Controls.Add(this.buttonEraseOutput);
            this.tabOutput.Location = new System.Drawing.Point(4, 24);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Size = new System.Drawing.Size(748, 247);
            this.tabOutput.TabIndex = 2;
            this.tabOutput.Text = "OUTPUT";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.BackColor = System.Drawing.SystemColors.Control;
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Location = new System.Drawing.Point(3, 3);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(742, 215);
            this.textOutput.TabIndex = 0;
            // 
            // buttonEraseOutput
            // 
            this.buttonEraseOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonEraseOutput.Location = new System.Drawing.Point(3, 218);
            this.buttonEraseOutput.Name = "buttonEraseOutput";
            this.buttonEraseOutput.Size = new System.Drawing.Size(742, 26);
            this.buttonEraseOutput.TabIndex = 1;
            this.buttonEraseOutput.Text = "ERASE OUTPUT";
            this.buttonEraseOutput.UseVisualStyleBackColor = true;
            this.buttonEraseOutput.Click += new System.EventHandler(this.buttonEraseOutput_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelDbName,
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 778);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1400, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelDbName
            // 
            this.labelDbName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.labelDbName.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Text = "DB: ";
            // 
            // statusLabel
            // 
            this.statusLabel.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "";
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soascapeButton,
            this.toolStripSeparator1,
            this.toolSaveDB,
            this.menuConfig,
            this.menuSettings,
            this.menuTools,
            this.toolStripSeparator2,
            this.comboServiceDomains,
            this.toolArrangeTabs,
            this.labelRegLoaded});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1400, 39);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // soascapeButton
            // 
            this.soascapeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.soascapeButton.Name = "soascapeButton";
            this.soascapeButton.Text = "SOASCAPE";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSaveDB
            // 
            this.toolSaveDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.toolSaveDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSaveDB.ForeColor = System.Drawing.Color.White;
            this.toolSaveDB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.toolSaveDB.Name = "toolSaveDB";
            this.toolSaveDB.Text = "SAVE";
            this.toolSaveDB.ToolTipText = "Save the database";
            this.toolSaveDB.Click += new System.EventHandler(this.toolSaveDB_Click);
            // 
            // menuConfig
            // 
            this.menuConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuConfig.Name = "menuConfig";
            this.menuConfig.Text = "Config ...";
            this.menuConfig.ToolTipText = "Service Domains, Registries and Intermediaries";
            this.menuConfig.Click += new System.EventHandler(this.menuConfig_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInfo});
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "INFO";
            // 
            // menuInfo
            // 
            this.menuInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuInfo.Name = "menuInfo";
            this.menuInfo.Size = new System.Drawing.Size(180, 22);
            this.menuInfo.Text = "INFO ...";
            this.menuInfo.Click += new System.EventHandler(this.menuInfo_Click);
            // 
            // menuTools
            // 
            this.menuTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVerifySpecialEndpoints,
            this.menuVerifySpecialConsumers,
            this.menuNotRequiredHosts,
            this.toolStripSeparator3,
            this.menuValidateAddresses,
            this.menuReviewMultiDns,
            this.menuReviewMultiIPs,
            this.toolStripSeparator4,
            this.menuReviewCertificates,
            this.menuReviewRanges,
            this.toolStripSeparator5,
            this.menuCascaded,
            this.menuUserRoutings,
            this.toolStripSeparator8,
            this.menuTest});
            this.menuTools.Name = "menuTools";
            this.menuTools.Text = "Tools ...";
            // 
            // menuVerifySpecialEndpoints
            // 
            this.menuVerifySpecialEndpoints.Name = "menuVerifySpecialEndpoints";
            this.menuVerifySpecialEndpoints.Size = new System.Drawing.Size(380, 22);
            this.menuVerifySpecialEndpoints.Text = "Verify Special Endpoints ...";
            this.menuVerifySpecialEndpoints.Click += new System.EventHandler(this.menuVerifySpecialEndpoints_Click);
            // 
            // menuVerifySpecialConsumers
            // 
            this.menuVerifySpecialConsumers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPurgeConsumersIncl,
            this.menuPurgeConsumersExcl});
            this.menuVerifySpecialConsumers.Name = "menuVerifySpecialConsumers";
            this.menuVerifySpecialConsumers.Size = new System.Drawing.Size(380, 22);
            this.menuVerifySpecialConsumers.Text = "Verify Special Consumers";
            // 
            // menuPurgeConsumersIncl
            // 
            this.menuPurgeConsumersIncl.Name = "menuPurgeConsumersIncl";
            this.menuPurgeConsumersIncl.Size = new System.Drawing.Size(380, 22);
            this.menuPurgeConsumersIncl.Text = "Unknown addresses and Not-required Hosts ...";
            this.menuPurgeConsumersIncl.Click += new System.EventHandler(this.menuPurgeConsumersIncl_Click);
            // 
            // menuPurgeConsumersExcl
            // 
            this.menuPurgeConsumersExcl.Name = "menuPurgeConsumersExcl";
            this.menuPurgeConsumersExcl.Size = new System.Drawing.Size(380, 22);
            this.menuPurgeConsumersExcl.Text = "Unknown addresses only ...";
            this.menuPurgeConsumersExcl.Click += new System.EventHandler(this.menuPurgeConsumersExcl_Click);
            // 
            // menuNotRequiredHosts
            // 
            this.menuNotRequiredHosts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRemoveHostsIncl,
            this.menuRemoveHostsExcl});
            this.menuNotRequiredHosts.Name = "menuNotRequiredHosts";
            this.menuNotRequiredHosts.Size = new System.Drawing.Size(380, 22);
            this.menuNotRequiredHosts.Text = "Delete Not-required Hosts";
            // 
            // menuRemoveHostsIncl
            // 
            this.menuRemoveHostsIncl.Name = "menuRemoveHostsIncl";
            this.menuRemoveHostsIncl.Size = new System.Drawing.Size(380, 22);
            this.menuRemoveHostsIncl.Text = "Including Hosts of Special Consumers ...";
            this.menuRemoveHostsIncl.Click += new System.EventHandler(this.menuRemoveHostsIncl_Click);
            // 
            // menuRemoveHostsExcl
            // 
            this.menuRemoveHostsExcl.Name = "menuRemoveHostsExcl";
            this.menuRemoveHostsExcl.Size = new System.Drawing.Size(380, 22);
            this.menuRemoveHostsExcl.Text = "Excluding Hosts of Special Consumers ...";
            this.menuRemoveHostsExcl.Click += new System.EventHandler(this.menuRemoveHostsExcl_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // menuValidateAddresses
            // 
            this.menuValidateAddresses.Name = "menuValidateAddresses";
            this.menuValidateAddresses.Size = new System.Drawing.Size(380, 22);
            this.menuValidateAddresses.Text = "Validate Address Types (DNS name / IP address) ...";
            this.menuValidateAddresses.Click += new System.EventHandler(this.menuValidateAddresses_Click);
            // 
            // menuReviewMultiDns
            // 
            this.menuReviewMultiDns.Name = "menuReviewMultiDns";
            this.menuReviewMultiDns.Size = new System.Drawing.Size(380, 22);
            this.menuReviewMultiDns.Text = "Hosts with multiple DNS names ...";
            this.menuReviewMultiDns.Click += new System.EventHandler(this.menuReviewMultiDns_Click);
            // 
            // menuReviewMultiIPs
            // 
            this.menuReviewMultiIPs.Name = "menuReviewMultiIPs";
            this.menuReviewMultiIPs.Size = new System.Drawing.Size(380, 22);
            this.menuReviewMultiIPs.Text = "Hosts with multiple IP addresses ...";
            this.menuReviewMultiIPs.Click += new System.EventHandler(this.menuReviewMultiIPs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // menuReviewCertificates
            // 
            this.menuReviewCertificates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReviewCertificatesI,
            this.menuReviewCertificatesE,
            this.toolStripSeparator13,
            this.menuReviewCertificatesU,
            this.menuReviewCertificatesUA,
            this.toolStripSeparator14,
            this.menuReviewCertificatesI1,
            this.menuReviewCertificatesE1});
            this.menuReviewCertificates.Name = "menuReviewCertificates";
            this.menuReviewCertificates.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificates.Text = "Review Certificates";
            // 
            // menuReviewCertificatesI
            // 
            this.menuReviewCertificatesI.Name = "menuReviewCertificatesI";
            this.menuReviewCertificatesI.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesI.Text = "All Certificates ...";
            this.menuReviewCertificatesI.Click += new System.EventHandler(this.menuReviewCertAll_Click);
            // 
            // menuReviewCertificatesE
            // 
            this.menuReviewCertificatesE.Name = "menuReviewCertificatesE";
            this.menuReviewCertificatesE.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesE.Text = "Excluding Certificates associated with Applications ...";
            this.menuReviewCertificatesE.Click += new System.EventHandler(this.menuReviewCertExA_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // menuReviewCertificatesU
            // 
            this.menuReviewCertificatesU.Name = "menuReviewCertificatesU";
            this.menuReviewCertificatesU.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesU.Text = "Not known in the API Registry ...";
            this.menuReviewCertificatesU.Click += new System.EventHandler(this.menuReviewCertExK_Click);
            // 
            // menuReviewCertificatesUA
            // 
            this.menuReviewCertificatesUA.Name = "menuReviewCertificatesUA";
            this.menuReviewCertificatesUA.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesUA.Text = "Not known in the API Registry, not associated ...";
            this.menuReviewCertificatesUA.Click += new System.EventHandler(this.menuReviewCertExKA_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // menuReviewCertificatesI1
            // 
            this.menuReviewCertificatesI1.Name = "menuReviewCertificatesI1";
            this.menuReviewCertificatesI1.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesI1.Text = "All from Endpoints in this Service Domain ...";
            this.menuReviewCertificatesI1.Click += new System.EventHandler(this.menuReviewCertAllD_Click);
            // 
            // menuReviewCertificatesE1
            // 
            this.menuReviewCertificatesE1.Name = "menuReviewCertificatesE1";
            this.menuReviewCertificatesE1.Size = new System.Drawing.Size(380, 22);
            this.menuReviewCertificatesE1.Text = "From Endpoints in this Service Domain, not associated ...";
            this.menuReviewCertificatesE1.Click += new System.EventHandler(this.menuReviewCertExAD_Click);
            // 
            // menuReviewRanges
            // 
            this.menuReviewRanges.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReviewRangesI,
            this.menuReviewRangesE,
            this.menuReviewRangesE0});
            this.menuReviewRanges.Name = "menuReviewRanges";
            this.menuReviewRanges.Size = new System.Drawing.Size(380, 22);
            this.menuReviewRanges.Text = "Review IP Ranges";
            // 
            // menuReviewRangesI
            // 
            this.menuReviewRangesI.Name = "menuReviewRangesI";
            this.menuReviewRangesI.Size = new System.Drawing.Size(380, 22);
            this.menuReviewRangesI.Text = "All IP Ranges (including associated) ...";
            this.menuReviewRangesI.Click += new System.EventHandler(this.menuReviewRangesI_Click);
            // 
            // menuReviewRangesE
            // 
            this.menuReviewRangesE.Name = "menuReviewRangesE";
            this.menuReviewRangesE.Size = new System.Drawing.Size(380, 22);
            this.menuReviewRangesE.Text = "Not known in the API Registry ...";
            this.menuReviewRangesE.Click += new System.EventHandler(this.menuReviewRangesE_Click);
            // 
            // menuReviewRangesE0
            // 
            this.menuReviewRangesE0.Name = "menuReviewRangesE0";
            this.menuReviewRangesE0.Size = new System.Drawing.Size(380, 22);
            this.menuReviewRangesE0.Text = "Not known in the API Registry, not associated ...";
            this.menuReviewRangesE0.Click += new System.EventHandler(this.menuReviewRangesE0_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // menuCascaded
            // 
            this.menuCascaded.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCascadedWrongSvc,
            this.menuCascadedDirectAssoc,
            this.menuCascadeNoRouting});
            this.menuCascaded.Name = "menuCascaded";
            this.menuCascaded.Size = new System.Drawing.Size(380, 22);
            this.menuCascaded.Text = "Review Cascaded Endpoints";
            // 
            // menuCascadedWrongSvc
            // 
            this.menuCascadedWrongSvc.Name = "menuCascadedWrongSvc";
            this.menuCascadedWrongSvc.Size = new System.Drawing.Size(380, 22);
            this.menuCascadedWrongSvc.Text = "Cascading to a wrong deployed service ...";
            this.menuCascadedWrongSvc.Click += new System.EventHandler(this.menuCascadedWrongSvc_Click);
            // 
            // menuCascadedDirectAssoc
            // 
            this.menuCascadedDirectAssoc.Name = "menuCascadedDirectAssoc";
            this.menuCascadedDirectAssoc.Size = new System.Drawing.Size(380, 22);
            this.menuCascadedDirectAssoc.Text = "Routed to a gateway, but not cascaded ...";
            this.menuCascadedDirectAssoc.Click += new System.EventHandler(this.menuCascadedDirectAssoc_Click);
            // 
            // menuCascadeNoRouting
            // 
            this.menuCascadeNoRouting.Name = "menuCascadeNoRouting";
            this.menuCascadeNoRouting.Size = new System.Drawing.Size(380, 22);
            this.menuCascadeNoRouting.Text = "Resolution path not found in the gateway ...";
            this.menuCascadeNoRouting.Click += new System.EventHandler(this.menuCascadeNoRouting_Click);
            // 
            // menuUserRoutings
            // 
            this.menuUserRoutings.Name = "menuUserRoutings";
            this.menuUserRoutings.Size = new System.Drawing.Size(380, 22);
            this.menuUserRoutings.Text = "Resolve User defined HTTP Routings ...";
            this.menuUserRoutings.Click += new System.EventHandler(this.menuUserRoutings_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // menuTest
            // 
            this.menuTest.Name = "menuTest";
            this.menuTest.Size = new System.Drawing.Size(380, 22);
            this.menuTest.Text = "TEST";
            this.menuTest.Click += new System.EventHandler(this.menuTest_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // comboServiceDomains
            // 
            this.comboServiceDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceDomains.Enabled = false;
            this.comboServiceDomains.Name = "comboServiceDomains";
            this.comboServiceDomains.Size = new System.Drawing.Size(200, 39);
            this.comboServiceDomains.ToolTipText = "Service Domain";
            this.comboServiceDomains.SelectedIndexChanged += new System.EventHandler(this.comboServiceDomains_SelectedIndexChanged);
            // 
            // toolArrangeTabs
            // 
            this.toolArrangeTabs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolArrangeTabs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTabDef,
            this.toolTabHost2Inter,
            this.toolTabHosting});
            this.toolArrangeTabs.Name = "toolArrangeTabs";
            this.toolArrangeTabs.Text = "TABS";
            this.toolArrangeTabs.ToolTipText = "Arrange the tab pages";
            // 
            // toolTabDef
            // 
            this.toolTabDef.Checked = true;
            this.toolTabDef.CheckOnClick = true;
            this.toolTabDef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolTabDef.Name = "toolTabDef";
            this.toolTabDef.Size = new System.Drawing.Size(230, 22);
            this.toolTabDef.Text = "Default";
            this.toolTabDef.Click += new System.EventHandler(this.toolTabPositions_Click);
            // 
            // toolTabHost2Inter
            // 
            this.toolTabHost2Inter.CheckOnClick = true;
            this.toolTabHost2Inter.Name = "toolTabHost2Inter";
            this.toolTabHost2Inter.Size = new System.Drawing.Size(230, 22);
            this.toolTabHost2Inter.Text = "Hosts next to Intermediaries";
            this.toolTabHost2Inter.Click += new System.EventHandler(this.toolTabPositions_Click);
            // 
            // toolTabHosting
            // 
            this.toolTabHosting.CheckOnClick = true;
            this.toolTabHosting.Name = "toolTabHosting";
            this.toolTabHosting.Size = new System.Drawing.Size(230, 22);
            this.toolTabHosting.Text = "Hosting Environments";
            this.toolTabHosting.Click += new System.EventHandler(this.toolTabPositions_Click);
            // 
            // labelRegLoaded
            // 
            this.labelRegLoaded.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.labelRegLoaded.Name = "labelRegLoaded";
            this.labelRegLoaded.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelRegLoaded.Text = "API Registry";
            this.labelRegLoaded.ToolTipText = "API Registry: last updates";
            this.labelRegLoaded.Click += new System.EventHandler(this.labelRegLoaded_Click);
            // 
            // FormInfra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 800);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "FormInfra";
            this.Text = "INFRASTRUCTURE";
            this.Activated += new System.EventHandler(this.FormInfra_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInfra_FormClosing);
            this.Load += new System.EventHandler(this.FormInfra_Load);
            this.Shown += new System.EventHandler(this.FormInfra_Shown);
            this.contextMenuIntermediary.ResumeLayout(false);
            this.treeContextMenuSpecials.ResumeLayout(false);
            this.contextMenuFindOnly.ResumeLayout(false);
            this.contextMenuHostGrid.ResumeLayout(false);
            this.contextMenuAssociate.ResumeLayout(false);
            this.contextMenuHostingTree.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControlLeft.ResumeLayout(false);
            this.tabControlRightUp.ResumeLayout(false);
            this.tabControlRightDown.ResumeLayout(false);
            this.tabIntermediaries.ResumeLayout(false);
            this.tabIntermediaries.PerformLayout();
            this.panelTopInt.ResumeLayout(false);
            this.panelTopInt.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tabHostingEnvs.ResumeLayout(false);
            this.tabHostingEnvs.PerformLayout();
            this.panelTopHostings.ResumeLayout(false);
            this.panelTopHostings.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabHosts.ResumeLayout(false);
            this.tabHosts.PerformLayout();
            this.panelTopHosts.ResumeLayout(false);
            this.panelTopHosts.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHosts)).EndInit();
            this.tabAppls.ResumeLayout(false);
            this.tabAppls.PerformLayout();
            this.toolStripApps.ResumeLayout(false);
            this.toolStripApps.PerformLayout();
            this.tabAddresses.ResumeLayout(false);
            this.tabAddresses.PerformLayout();
            this.panelTopAddresses.ResumeLayout(false);
            this.panelTopAddresses.PerformLayout();
            this.toolStripAddr.ResumeLayout(false);
            this.toolStripAddr.PerformLayout();
            this.tabRanges.ResumeLayout(false);
            this.tabRanges.PerformLayout();
            this.panelTopRanges.ResumeLayout(false);
            this.panelTopRanges.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tabKeys.ResumeLayout(false);
            this.tabKeys.PerformLayout();
            this.panelTopKeys.ResumeLayout(false);
            this.panelTopKeys.PerformLayout();
            this.toolStripKeys.ResumeLayout(false);
            this.toolStripKeys.PerformLayout();
            this.tabEndpoints.ResumeLayout(false);
            this.tabEndpoints.PerformLayout();
            this.panelTopEndpoints.ResumeLayout(false);
            this.panelTopEndpoints.PerformLayout();
            this.toolStripEps.ResumeLayout(false);
            this.toolStripEps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEndpoints)).EndInit();
            this.tabProperties.ResumeLayout(false);
            this.tabProperties.PerformLayout();
            this.toolStripProp.ResumeLayout(false);
            this.toolStripProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridAny)).EndInit();
            this.tabDocumentation.ResumeLayout(false);
            this.tabDocumentation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.docBrowser)).EndInit();
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
