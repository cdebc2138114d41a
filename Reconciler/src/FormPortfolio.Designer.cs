namespace Reconciler
{
    partial class FormPortfolio
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPortfolio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuApplications = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAddNewAppl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddNewApplVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteAppl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelectApps = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelectUndeployed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelectOtherSource = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDependencies = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFindAppl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselectApps = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuAssets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.assetsMenuExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuCondense = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsMenuPopupContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuOwnContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuConsumersContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuShowContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuAddSrv2App = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuMove2New = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuMove = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuRemoveFromComp = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuAddComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsMenuAdOrganization = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsMenuDependencies = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuSelectAgents = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsMenuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsMenuClearRes = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllsearchResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListToggle = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlPortfolio = new System.Windows.Forms.TabControl();
            this.tabConns = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.panelConnLeftTop = new System.Windows.Forms.Panel();
            this.panelCLT_Right = new System.Windows.Forms.Panel();
            this.labelInterconnectionsDisplay = new System.Windows.Forms.Label();
            this.panelCLT_Left = new System.Windows.Forms.Panel();
            this.buttonTree2Layout = new System.Windows.Forms.Button();
            this.comboDisplayChoice = new System.Windows.Forms.ComboBox();
            this.toolsIccTree = new System.Windows.Forms.ToolStrip();
            this.toolRealm = new System.Windows.Forms.ToolStripSplitButton();
            this.toolRealmOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolRealmReal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolRealmRuntime = new System.Windows.Forms.ToolStripMenuItem();
            this.comboServiceDomains = new System.Windows.Forms.ToolStripComboBox();
            this.buttonRefresh2 = new System.Windows.Forms.ToolStripButton();
            this.gridSelEntity2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTree = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboViewOptions = new System.Windows.Forms.ComboBox();
            this.checkPolicy = new System.Windows.Forms.CheckBox();
            this.buttonRefresh1 = new System.Windows.Forms.Button();
            this.buttonTree1Layout = new System.Windows.Forms.Button();
            this.checkGeneric = new System.Windows.Forms.CheckBox();
            this.gridSelectedEntity = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabApplications = new System.Windows.Forms.TabPage();
            this.checkNewLineApps = new System.Windows.Forms.CheckBox();
            this.dataGridApplications = new System.Windows.Forms.DataGridView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.togglePropAppl = new System.Windows.Forms.ToolStripButton();
            this.buttonRefresh3 = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsApps = new System.Windows.Forms.ToolStripButton();
            this.tabApplVersions = new System.Windows.Forms.TabPage();
            this.dataGridApplVersions = new System.Windows.Forms.DataGridView();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.buttonRefresh4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.buttonGridColumnsVers = new System.Windows.Forms.ToolStripButton();
            this.tabComposites = new System.Windows.Forms.TabPage();
            this.checkNewLineComp = new System.Windows.Forms.CheckBox();
            this.dataGridComposites = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.togglePropComp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.buttonRefresh5 = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsComps = new System.Windows.Forms.ToolStripButton();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.dataGridServices = new System.Windows.Forms.DataGridView();
            this.checkNewLineS = new System.Windows.Forms.CheckBox();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolSaveSrvExcel = new System.Windows.Forms.ToolStripButton();
            this.buttonRefresh6 = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsApis = new System.Windows.Forms.ToolStripButton();
            this.tabExcel = new System.Windows.Forms.TabPage();
            this.dataGridExcel = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolMerge = new System.Windows.Forms.Button();
            this.tabHints = new System.Windows.Forms.TabPage();
            this.richTextBoxHints = new System.Windows.Forms.RichTextBox();
            this.tabControlDisplay = new System.Windows.Forms.TabControl();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelMute = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelExcelName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.soascapeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLoadExcel = new System.Windows.Forms.ToolStripButton();
            this.toolSaveExcel = new System.Windows.Forms.ToolStripButton();
            this.menuSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuExportDir = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMute = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.toolArchimate = new System.Windows.Forms.ToolStripButton();
            this.menuVerify = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuDeleteDettached = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuNoName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnonServices = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuRemoveProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlignNames = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppsWithoutComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSeparateExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemoveAliases = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.labelRegLoaded = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuApplications.SuspendLayout();
            this.contextMenuAssets.SuspendLayout();
            this.contextMenuFindOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlPortfolio.SuspendLayout();
            this.tabConns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelConnLeftTop.SuspendLayout();
            this.panelCLT_Right.SuspendLayout();
            this.panelCLT_Left.SuspendLayout();
            this.toolsIccTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelEntity2)).BeginInit();
            this.tabTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).BeginInit();
            this.tabApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridApplications)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.tabApplVersions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridApplVersions)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.tabComposites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridComposites)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tabServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridServices)).BeginInit();
            this.toolStrip6.SuspendLayout();
            this.tabExcel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExcel)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabHints.SuspendLayout();
            this.tabControlDisplay.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuApplications
            // 
            this.contextMenuApplications.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuApplications.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddNewAppl,
            this.menuAddNewApplVersion,
            this.menuDeleteAppl,
            this.menuSelectApps,
            this.menuDependencies,
            this.menuFindAppl,
            this.menuDeselectApps});
            this.contextMenuApplications.Name = "contextMenuHostGrid";
            this.contextMenuApplications.Size = new System.Drawing.Size(181, 158);
            this.contextMenuApplications.Click += new System.EventHandler(this.menuDependencies_Click);
            // 
            // menuAddNewAppl
            // 
            this.menuAddNewAppl.Enabled = false;
            this.menuAddNewAppl.Name = "menuAddNewAppl";
            this.menuAddNewAppl.Size = new System.Drawing.Size(180, 22);
            this.menuAddNewAppl.Text = "Add New ...";
            this.menuAddNewAppl.Click += new System.EventHandler(this.menuAddNewAppl_Click);
            // 
            // menuAddNewApplVersion
            // 
            this.menuAddNewApplVersion.Enabled = false;
            this.menuAddNewApplVersion.Name = "menuAddNewApplVersion";
            this.menuAddNewApplVersion.Size = new System.Drawing.Size(180, 22);
            this.menuAddNewApplVersion.Text = "Add New Version ...";
            // 
            // menuDeleteAppl
            // 
            this.menuDeleteAppl.Enabled = false;
            this.menuDeleteAppl.Name = "menuDeleteAppl";
            this.menuDeleteAppl.Size = new System.Drawing.Size(180, 22);
            this.menuDeleteAppl.Text = "Delete ...";
            this.menuDeleteAppl.Click += new System.EventHandler(this.menuDeleteAppl_Click);
            // 
            // menuSelectApps
            // 
            this.menuSelectApps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelectUndeployed,
            this.menuSelectOtherSource});
            this.menuSelectApps.Name = "menuSelectApps";
            this.menuSelectApps.Size = new System.Drawing.Size(180, 22);
            this.menuSelectApps.Text = "Select ";
            // 
            // menuSelectUndeployed
            // 
            this.menuSelectUndeployed.Name = "menuSelectUndeployed";
            this.menuSelectUndeployed.Size = new System.Drawing.Size(240, 22);
            this.menuSelectUndeployed.Text = "Undeployed Applications";
            this.menuSelectUndeployed.Click += new System.EventHandler(this.menuSelectUndeployed_Click);
            // 
            // menuSelectOtherSource
            // 
            this.menuSelectOtherSource.Name = "menuSelectOtherSource";
            this.menuSelectOtherSource.Size = new System.Drawing.Size(240, 22);
            this.menuSelectOtherSource.Text = "Other Source than Intermediary";
            this.menuSelectOtherSource.Click += new System.EventHandler(this.menuSelectOtherSource_Click);
            // 
            // menuDependencies
            // 
            this.menuDependencies.Name = "menuDependencies";
            this.menuDependencies.Size = new System.Drawing.Size(180, 22);
            this.menuDependencies.Text = "Show Dependencies";
            this.menuDependencies.Click += new System.EventHandler(this.menuDependencies_Click);
            // 
            // menuFindAppl
            // 
            this.menuFindAppl.Name = "menuFindAppl";
            this.menuFindAppl.Size = new System.Drawing.Size(180, 22);
            this.menuFindAppl.Text = "Find ...";
            this.menuFindAppl.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselectApps
            // 
            this.menuDeselectApps.Name = "menuDeselectApps";
            this.menuDeselectApps.Size = new System.Drawing.Size(180, 22);
            this.menuDeselectApps.Text = "Deselect All";
            this.menuDeselectApps.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // contextMenuAssets
            // 
            this.contextMenuAssets.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuAssets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assetsMenuExpandAll,
            this.assetsMenuCondense,
            this.toolStripSeparator1,
            this.assetsMenuPopupContacts,
            this.assetsMenuShowContacts,
            this.toolStripSeparator6,
            this.assetsMenuAdd,
            this.assetsMenuDelete,
            this.assetsMenuAddSrv2App,
            this.assetsMenuMove2New,
            this.assetsMenuMove,
            this.assetsMenuRemoveFromComp,
            this.assetsMenuAddComp,
            this.toolStripSeparator4,
            this.assetsMenuAdOrganization,
            this.toolStripSeparator5,
            this.assetsMenuDependencies,
            this.assetsMenuSelectAgents,
            this.toolStripSeparator8,
            this.assetsMenuSearch,
            this.assetsMenuClearRes});
            this.contextMenuAssets.Name = "contextMenuHostGrid";
            this.contextMenuAssets.ShowCheckMargin = true;
            this.contextMenuAssets.Size = new System.Drawing.Size(276, 386);
            this.contextMenuAssets.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAssets_Opening);
            // 
            // assetsMenuExpandAll
            // 
            this.assetsMenuExpandAll.Name = "assetsMenuExpandAll";
            this.assetsMenuExpandAll.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuExpandAll.Text = "Expand All";
            this.assetsMenuExpandAll.Click += new System.EventHandler(this.menuExpandAll_Click);
            // 
            // assetsMenuCondense
            // 
            this.assetsMenuCondense.Name = "assetsMenuCondense";
            this.assetsMenuCondense.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuCondense.Text = "Condense";
            this.assetsMenuCondense.Click += new System.EventHandler(this.menuCondense_Click_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(272, 6);
            // 
            // assetsMenuPopupContacts
            // 
            this.assetsMenuPopupContacts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assetsMenuOwnContacts,
            this.assetsMenuConsumersContacts});
            this.assetsMenuPopupContacts.Name = "assetsMenuPopupContacts";
            this.assetsMenuPopupContacts.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuPopupContacts.Text = "Show Concerned Contacts";
            this.assetsMenuPopupContacts.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.assetsMenuPopupContacts_DropDownItemClicked);
            // 
            // assetsMenuOwnContacts
            // 
            this.assetsMenuOwnContacts.Name = "assetsMenuOwnContacts";
            this.assetsMenuOwnContacts.Size = new System.Drawing.Size(199, 22);
            this.assetsMenuOwnContacts.Text = "Own Contacts ...";
            this.assetsMenuOwnContacts.Click += new System.EventHandler(this.assetsMenuPopupOwnContacts_Click);
            // 
            // assetsMenuConsumersContacts
            // 
            this.assetsMenuConsumersContacts.Name = "assetsMenuConsumersContacts";
            this.assetsMenuConsumersContacts.Size = new System.Drawing.Size(199, 22);
            this.assetsMenuConsumersContacts.Text = "Consumers\' Contacts ...";
            this.assetsMenuConsumersContacts.Click += new System.EventHandler(this.assetsMenuConsumersContacts_Click);
            // 
            // assetsMenuShowContacts
            // 
            this.assetsMenuShowContacts.CheckOnClick = true;
            this.assetsMenuShowContacts.Name = "assetsMenuShowContacts";
            this.assetsMenuShowContacts.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuShowContacts.Text = "Show Contacts in Appl. properties";
            this.assetsMenuShowContacts.ToolTipText = "When checked, contacts will be shown in Application\'s property list";
            this.assetsMenuShowContacts.CheckedChanged += new System.EventHandler(this.assetsMenuShowContacts_CheckedChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(272, 6);
            // 
            // assetsMenuAdd
            // 
            this.assetsMenuAdd.Name = "assetsMenuAdd";
            this.assetsMenuAdd.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuAdd.Text = "Add ...";
            this.assetsMenuAdd.Click += new System.EventHandler(this.assetsMenuAdd_Click);
            // 
            // assetsMenuDelete
            // 
            this.assetsMenuDelete.Name = "assetsMenuDelete";
            this.assetsMenuDelete.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuDelete.Text = "Delete ...";
            this.assetsMenuDelete.Click += new System.EventHandler(this.assetsMenuDelete_Click);
            // 
            // assetsMenuAddSrv2App
            // 
            this.assetsMenuAddSrv2App.Name = "assetsMenuAddSrv2App";
            this.assetsMenuAddSrv2App.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuAddSrv2App.Text = "Add API ...";
            this.assetsMenuAddSrv2App.Click += new System.EventHandler(this.assetsMenuAddSrv2App_Click);
            // 
            // assetsMenuMove2New
            // 
            this.assetsMenuMove2New.Name = "assetsMenuMove2New";
            this.assetsMenuMove2New.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuMove2New.Text = "Move to a new Version ...";
            this.assetsMenuMove2New.Click += new System.EventHandler(this.assetsMenuMove2New_Click);
            // 
            // assetsMenuMove
            // 
            this.assetsMenuMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dummyMenuItem});
            this.assetsMenuMove.Name = "assetsMenuMove";
            this.assetsMenuMove.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuMove.Text = "Move to another Version";
            this.assetsMenuMove.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.assetsMenuMove_DropDownItemClicked);
            // 
            // dummyMenuItem
            // 
            this.dummyMenuItem.Name = "dummyMenuItem";
            this.dummyMenuItem.Size = new System.Drawing.Size(116, 22);
            this.dummyMenuItem.Text = "dummy";
            this.dummyMenuItem.Click += new System.EventHandler(this.dummyMenuItem_Click);
            // 
            // assetsMenuRemoveFromComp
            // 
            this.assetsMenuRemoveFromComp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dummyToolStripMenuItem});
            this.assetsMenuRemoveFromComp.Name = "assetsMenuRemoveFromComp";
            this.assetsMenuRemoveFromComp.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuRemoveFromComp.Text = "Remove Application";
            this.assetsMenuRemoveFromComp.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.assetsMenuRemoveFromComp_DropDownItemClicked);
            // 
            // dummyToolStripMenuItem
            // 
            this.dummyToolStripMenuItem.Name = "dummyToolStripMenuItem";
            this.dummyToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.dummyToolStripMenuItem.Text = "dummy";
            // 
            // assetsMenuAddComp
            // 
            this.assetsMenuAddComp.Name = "assetsMenuAddComp";
            this.assetsMenuAddComp.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuAddComp.Text = "Add to new Composite App.";
            this.assetsMenuAddComp.Visible = false;
            this.assetsMenuAddComp.Click += new System.EventHandler(this.assetsMenuAddComp_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(272, 6);
            // 
            // assetsMenuAdOrganization
            // 
            this.assetsMenuAdOrganization.Name = "assetsMenuAdOrganization";
            this.assetsMenuAdOrganization.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuAdOrganization.Text = "Add Organization ...";
            this.assetsMenuAdOrganization.Click += new System.EventHandler(this.assetsMenuAdOrganization_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(272, 6);
            // 
            // assetsMenuDependencies
            // 
            this.assetsMenuDependencies.Name = "assetsMenuDependencies";
            this.assetsMenuDependencies.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuDependencies.Text = "Show Dependencies";
            this.assetsMenuDependencies.Click += new System.EventHandler(this.assetsMenuDependencies_Click);
            // 
            // assetsMenuSelectAgents
            // 
            this.assetsMenuSelectAgents.Name = "assetsMenuSelectAgents";
            this.assetsMenuSelectAgents.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuSelectAgents.Text = "Advanced Dependencies ...";
            this.assetsMenuSelectAgents.Click += new System.EventHandler(this.assetsMenuSelectAgents_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(272, 6);
            // 
            // assetsMenuSearch
            // 
            this.assetsMenuSearch.Name = "assetsMenuSearch";
            this.assetsMenuSearch.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuSearch.Text = "Find ...";
            this.assetsMenuSearch.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // assetsMenuClearRes
            // 
            this.assetsMenuClearRes.Name = "assetsMenuClearRes";
            this.assetsMenuClearRes.Size = new System.Drawing.Size(275, 22);
            this.assetsMenuClearRes.Text = "Clear Search Results";
            this.assetsMenuClearRes.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "aa_");
            this.imageList1.Images.SetKeyName(1, "appl");
            this.imageList1.Images.SetKeyName(2, "appl_external");
            this.imageList1.Images.SetKeyName(3, "appl_frame");
            this.imageList1.Images.SetKeyName(4, "appl&serv");
            this.imageList1.Images.SetKeyName(5, "bu");
            this.imageList1.Images.SetKeyName(6, "bu_external");
            this.imageList1.Images.SetKeyName(7, "deleted_app");
            this.imageList1.Images.SetKeyName(8, "empty");
            this.imageList1.Images.SetKeyName(9, "endpoint");
            this.imageList1.Images.SetKeyName(10, "endpoint_external");
            this.imageList1.Images.SetKeyName(11, "gateway");
            this.imageList1.Images.SetKeyName(12, "host");
            this.imageList1.Images.SetKeyName(13, "ip");
            this.imageList1.Images.SetKeyName(14, "office");
            this.imageList1.Images.SetKeyName(15, "office_external");
            this.imageList1.Images.SetKeyName(16, "service");
            this.imageList1.Images.SetKeyName(17, "service_external");
            this.imageList1.Images.SetKeyName(18, "service_frame");
            this.imageList1.Images.SetKeyName(19, "licq");
            this.imageList1.Images.SetKeyName(20, "admin");
            this.imageList1.Images.SetKeyName(21, "link");
            this.imageList1.Images.SetKeyName(22, "link_rt");
            this.imageList1.Images.SetKeyName(23, "cmp");
            this.imageList1.Images.SetKeyName(24, "cmpg");
            // 
            // contextMenuFindOnly
            // 
            this.contextMenuFindOnly.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem,
            this.deselectAllsearchResultsToolStripMenuItem});
            this.contextMenuFindOnly.Name = "contextMenuFindOnly";
            this.contextMenuFindOnly.Size = new System.Drawing.Size(216, 48);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.findToolStripMenuItem.Text = "Find ...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // deselectAllsearchResultsToolStripMenuItem
            // 
            this.deselectAllsearchResultsToolStripMenuItem.Name = "deselectAllsearchResultsToolStripMenuItem";
            this.deselectAllsearchResultsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.deselectAllsearchResultsToolStripMenuItem.Text = "Deselect all (search results)";
            this.deselectAllsearchResultsToolStripMenuItem.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // imgListToggle
            // 
            this.imgListToggle.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListToggle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListToggle.ImageStream")));
            this.imgListToggle.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListToggle.Images.SetKeyName(0, "appl");
            this.imgListToggle.Images.SetKeyName(1, "bu");
            this.imgListToggle.Images.SetKeyName(2, "on");
            this.imgListToggle.Images.SetKeyName(3, "off");
            this.imgListToggle.Images.SetKeyName(4, "org");
            this.imgListToggle.Images.SetKeyName(5, "sel");
            this.imgListToggle.Images.SetKeyName(6, "q");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 52);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlPortfolio);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControlDisplay);
            this.splitContainer1.Size = new System.Drawing.Size(1294, 507);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 5;
            // 
            // tabControlPortfolio
            // 
            this.tabControlPortfolio.Controls.Add(this.tabConns);
            this.tabControlPortfolio.Controls.Add(this.tabTree);
            this.tabControlPortfolio.Controls.Add(this.tabApplications);
            this.tabControlPortfolio.Controls.Add(this.tabApplVersions);
            this.tabControlPortfolio.Controls.Add(this.tabComposites);
            this.tabControlPortfolio.Controls.Add(this.tabServices);
            this.tabControlPortfolio.Controls.Add(this.tabExcel);
            this.tabControlPortfolio.Controls.Add(this.tabHints);
            this.tabControlPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPortfolio.Font = new System.Drawing.Font("Calibri", 9F);
            this.tabControlPortfolio.Location = new System.Drawing.Point(0, 0);
            this.tabControlPortfolio.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlPortfolio.Multiline = true;
            this.tabControlPortfolio.Name = "tabControlPortfolio";
            this.tabControlPortfolio.SelectedIndex = 0;
            this.tabControlPortfolio.Size = new System.Drawing.Size(1294, 390);
            this.tabControlPortfolio.TabIndex = 6;
            this.tabControlPortfolio.SelectedIndexChanged += new System.EventHandler(this.tabControlPortfolio_SelectedIndexChanged);
            this.tabControlPortfolio.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlPortfolio_Selecting);
            this.tabControlPortfolio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControlPortfolio_MouseDoubleClick);
            // 
            // tabConns
            // 
            this.tabConns.Controls.Add(this.splitContainer3);
            this.tabConns.Location = new System.Drawing.Point(4, 23);
            this.tabConns.Margin = new System.Windows.Forms.Padding(2);
            this.tabConns.Name = "tabConns";
            this.tabConns.Padding = new System.Windows.Forms.Padding(2);
            this.tabConns.Size = new System.Drawing.Size(1286, 363);
            this.tabConns.TabIndex = 11;
            this.tabConns.Text = "Interconnections";
            this.tabConns.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(2, 2);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treeView2);
            this.splitContainer3.Panel1.Controls.Add(this.panelConnLeftTop);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.gridSelEntity2);
            this.splitContainer3.Size = new System.Drawing.Size(1282, 359);
            this.splitContainer3.SplitterDistance = 777;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 0;
            // 
            // treeView2
            // 
            this.treeView2.AllowDrop = true;
            this.treeView2.ContextMenuStrip = this.contextMenuAssets;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.treeView2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(64)))), ((int)(((byte)(72)))));
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new System.Drawing.Point(0, 82);
            this.treeView2.Margin = new System.Windows.Forms.Padding(2);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(777, 277);
            this.treeView2.TabIndex = 10;
            this.treeView2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // panelConnLeftTop
            // 
            this.panelConnLeftTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelConnLeftTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConnLeftTop.Controls.Add(this.panelCLT_Right);
            this.panelConnLeftTop.Controls.Add(this.panelCLT_Left);
            this.panelConnLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConnLeftTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(64)))), ((int)(((byte)(72)))));
            this.panelConnLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelConnLeftTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelConnLeftTop.Name = "panelConnLeftTop";
            this.panelConnLeftTop.Size = new System.Drawing.Size(777, 82);
            this.panelConnLeftTop.TabIndex = 1;
            // 
            // panelCLT_Right
            // 
            this.panelCLT_Right.Controls.Add(this.labelInterconnectionsDisplay);
            this.panelCLT_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCLT_Right.Location = new System.Drawing.Point(393, 0);
            this.panelCLT_Right.Margin = new System.Windows.Forms.Padding(2);
            this.panelCLT_Right.Name = "panelCLT_Right";
            this.panelCLT_Right.Size = new System.Drawing.Size(382, 80);
            this.panelCLT_Right.TabIndex = 37;
            // 
            // labelInterconnectionsDisplay
            // 
            this.labelInterconnectionsDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.labelInterconnectionsDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInterconnectionsDisplay.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelInterconnectionsDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(64)))), ((int)(((byte)(72)))));
            this.labelInterconnectionsDisplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInterconnectionsDisplay.Location = new System.Drawing.Point(0, 0);
            this.labelInterconnectionsDisplay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelInterconnectionsDisplay.Name = "labelInterconnectionsDisplay";
            this.labelInterconnectionsDisplay.Size = new System.Drawing.Size(382, 80);
            this.labelInterconnectionsDisplay.TabIndex = 32;
            this.labelInterconnectionsDisplay.Text = "l1\r\nl2\r\nl3\r\nl4";
            // 
            // panelCLT_Left
            // 
            this.panelCLT_Left.Controls.Add(this.buttonTree2Layout);
            this.panelCLT_Left.Controls.Add(this.comboDisplayChoice);
            this.panelCLT_Left.Controls.Add(this.toolsIccTree);
            this.panelCLT_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCLT_Left.Location = new System.Drawing.Point(0, 0);
            this.panelCLT_Left.Margin = new System.Windows.Forms.Padding(2);
            this.panelCLT_Left.Name = "panelCLT_Left";
            this.panelCLT_Left.Size = new System.Drawing.Size(393, 80);
            this.panelCLT_Left.TabIndex = 36;
            // 
            // buttonTree2Layout
            // 
            this.buttonTree2Layout.BackColor = System.Drawing.Color.Transparent;
            this.buttonTree2Layout.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonTree2Layout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTree2Layout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonTree2Layout.Location = new System.Drawing.Point(246, 52);
            this.buttonTree2Layout.Margin = new System.Windows.Forms.Padding(2);
            this.buttonTree2Layout.Name = "buttonTree2Layout";
            this.buttonTree2Layout.Size = new System.Drawing.Size(99, 22);
            this.buttonTree2Layout.TabIndex = 35;
            this.buttonTree2Layout.Text = "OPTIONS ...";
            this.buttonTree2Layout.UseVisualStyleBackColor = false;
            this.buttonTree2Layout.Click += new System.EventHandler(this.buttonTree2Layout_Click);
            // 
            // comboDisplayChoice
            // 
            this.comboDisplayChoice.BackColor = System.Drawing.SystemColors.Control;
            this.comboDisplayChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisplayChoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboDisplayChoice.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.comboDisplayChoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.comboDisplayChoice.FormattingEnabled = true;
            this.comboDisplayChoice.Items.AddRange(new object[] {
            "All Interconnections",
            "API Intreconnections",
            "Non-API Interconnections"});
            this.comboDisplayChoice.Location = new System.Drawing.Point(10, 52);
            this.comboDisplayChoice.Margin = new System.Windows.Forms.Padding(2);
            this.comboDisplayChoice.Name = "comboDisplayChoice";
            this.comboDisplayChoice.Size = new System.Drawing.Size(225, 27);
            this.comboDisplayChoice.TabIndex = 34;
            this.comboDisplayChoice.SelectedIndexChanged += new System.EventHandler(this.comboDisplayChoice_SelectedIndexChanged);
            // 
            // toolsIccTree
            // 
            this.toolsIccTree.BackColor = System.Drawing.SystemColors.Control;
            this.toolsIccTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolsIccTree.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolsIccTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolRealm,
            this.comboServiceDomains,
            this.buttonRefresh2});
            this.toolsIccTree.Location = new System.Drawing.Point(0, 0);
            this.toolsIccTree.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolsIccTree.Name = "toolsIccTree";
            this.toolsIccTree.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolsIccTree.Size = new System.Drawing.Size(393, 44);
            this.toolsIccTree.TabIndex = 0;
            this.toolsIccTree.Text = "toolStrip5";
            // 
            // toolRealm
            // 
            this.toolRealm.AutoSize = false;
            this.toolRealm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolRealmOutline,
            this.toolRealmReal,
            this.toolRealmRuntime});
            this.toolRealm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolRealm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolRealm.Image = ((System.Drawing.Image)(resources.GetObject("toolRealm.Image")));
            this.toolRealm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRealm.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.toolRealm.Name = "toolRealm";
            this.toolRealm.Size = new System.Drawing.Size(160, 36);
            this.toolRealm.Text = "OUTLINE";
            this.toolRealm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolRealmOutline
            // 
            this.toolRealmOutline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolRealmOutline.Name = "toolRealmOutline";
            this.toolRealmOutline.Size = new System.Drawing.Size(250, 22);
            this.toolRealmOutline.Text = "SHOW OUTLINE";
            this.toolRealmOutline.Click += new System.EventHandler(this.toolRealm_Click);
            // 
            // toolRealmReal
            // 
            this.toolRealmReal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolRealmReal.Name = "toolRealmReal";
            this.toolRealmReal.Size = new System.Drawing.Size(250, 22);
            this.toolRealmReal.Text = "SHOW REALIZATION (VERSIONS)";
            this.toolRealmReal.Click += new System.EventHandler(this.toolRealm_Click);
            // 
            // toolRealmRuntime
            // 
            this.toolRealmRuntime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolRealmRuntime.Name = "toolRealmRuntime";
            this.toolRealmRuntime.Size = new System.Drawing.Size(250, 22);
            this.toolRealmRuntime.Text = "SHOW RUNTIME (DEPLOYMENT)";
            this.toolRealmRuntime.Click += new System.EventHandler(this.toolRealm_Click);
            // 
            // comboServiceDomains
            // 
            this.comboServiceDomains.BackColor = System.Drawing.SystemColors.Window;
            this.comboServiceDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceDomains.DropDownWidth = 200;
            this.comboServiceDomains.Enabled = false;
            this.comboServiceDomains.Font = new System.Drawing.Font("Segoe UI Emoji", 9F);
            this.comboServiceDomains.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.comboServiceDomains.Items.AddRange(new object[] {
            "dummy"});
            this.comboServiceDomains.Margin = new System.Windows.Forms.Padding(10, 4, 10, 5);
            this.comboServiceDomains.Name = "comboServiceDomains";
            this.comboServiceDomains.Size = new System.Drawing.Size(127, 35);
            this.comboServiceDomains.SelectedIndexChanged += new System.EventHandler(this.comboServiceDomains_SelectedIndexChanged);
            // 
            // buttonRefresh2
            // 
            this.buttonRefresh2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh2.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh2.Image")));
            this.buttonRefresh2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh2.Name = "buttonRefresh2";
            this.buttonRefresh2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.buttonRefresh2.Size = new System.Drawing.Size(36, 41);
            this.buttonRefresh2.Text = "toolStripButton1";
            this.buttonRefresh2.Click += new System.EventHandler(this.buttonRefresh2_Click);
            // 
            // gridSelEntity2
            // 
            this.gridSelEntity2.AllowDrop = true;
            this.gridSelEntity2.AllowUserToAddRows = false;
            this.gridSelEntity2.AllowUserToDeleteRows = false;
            this.gridSelEntity2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridSelEntity2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSelEntity2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridSelEntity2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelEntity2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSelEntity2.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridSelEntity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelEntity2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSelEntity2.EnableHeadersVisualStyles = false;
            this.gridSelEntity2.Location = new System.Drawing.Point(0, 0);
            this.gridSelEntity2.Margin = new System.Windows.Forms.Padding(2);
            this.gridSelEntity2.Name = "gridSelEntity2";
            this.gridSelEntity2.RowHeadersWidth = 5;
            this.gridSelEntity2.RowTemplate.Height = 24;
            this.gridSelEntity2.Size = new System.Drawing.Size(502, 359);
            this.gridSelEntity2.TabIndex = 4;
            this.gridSelEntity2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridSelEntity2_CellBeginEdit);
            this.gridSelEntity2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGrid_CellClick);
            this.gridSelEntity2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSelectedEntity_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = " property";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 78;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = " value";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabTree
            // 
            this.tabTree.Controls.Add(this.splitContainer2);
            this.tabTree.Location = new System.Drawing.Point(4, 23);
            this.tabTree.Margin = new System.Windows.Forms.Padding(2);
            this.tabTree.Name = "tabTree";
            this.tabTree.Padding = new System.Windows.Forms.Padding(2);
            this.tabTree.Size = new System.Drawing.Size(1286, 363);
            this.tabTree.TabIndex = 8;
            this.tabTree.Text = "Assets Tree";
            this.tabTree.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(2, 2);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.checkGeneric);
            this.splitContainer2.Panel2.Controls.Add(this.gridSelectedEntity);
            this.splitContainer2.Panel2.DoubleClick += new System.EventHandler(this.splitContainer2_Panel2_DoubleClick);
            this.splitContainer2.Size = new System.Drawing.Size(1282, 359);
            this.splitContainer2.SplitterDistance = 918;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(918, 318);
            this.panel2.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuAssets;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.treeView1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(64)))), ((int)(((byte)(72)))));
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(918, 318);
            this.treeView1.TabIndex = 9;
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboViewOptions);
            this.panel1.Controls.Add(this.checkPolicy);
            this.panel1.Controls.Add(this.buttonRefresh1);
            this.panel1.Controls.Add(this.buttonTree1Layout);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(918, 41);
            this.panel1.TabIndex = 0;
            // 
            // comboViewOptions
            // 
            this.comboViewOptions.BackColor = System.Drawing.SystemColors.Control;
            this.comboViewOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboViewOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboViewOptions.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.comboViewOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.comboViewOptions.FormattingEnabled = true;
            this.comboViewOptions.Location = new System.Drawing.Point(10, 6);
            this.comboViewOptions.Margin = new System.Windows.Forms.Padding(2);
            this.comboViewOptions.Name = "comboViewOptions";
            this.comboViewOptions.Size = new System.Drawing.Size(187, 27);
            this.comboViewOptions.TabIndex = 4;
            this.comboViewOptions.SelectedIndexChanged += new System.EventHandler(this.comboViewOptions_SelectedIndexChanged);
            // 
            // checkPolicy
            // 
            this.checkPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPolicy.AutoSize = true;
            this.checkPolicy.Location = new System.Drawing.Point(761, 11);
            this.checkPolicy.Margin = new System.Windows.Forms.Padding(2);
            this.checkPolicy.Name = "checkPolicy";
            this.checkPolicy.Size = new System.Drawing.Size(99, 18);
            this.checkPolicy.TabIndex = 3;
            this.checkPolicy.Text = "USE REGISTRY";
            this.checkPolicy.UseVisualStyleBackColor = true;
            this.checkPolicy.CheckedChanged += new System.EventHandler(this.checkPolicy_CheckedChanged);
            // 
            // buttonRefresh1
            // 
            this.buttonRefresh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh1.AutoSize = true;
            this.buttonRefresh1.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonRefresh1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh1.Image = global::Reconciler.Properties.Resources.refresh_24;
            this.buttonRefresh1.Location = new System.Drawing.Point(881, 4);
            this.buttonRefresh1.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRefresh1.Name = "buttonRefresh1";
            this.buttonRefresh1.Size = new System.Drawing.Size(32, 32);
            this.buttonRefresh1.TabIndex = 2;
            this.buttonRefresh1.UseVisualStyleBackColor = true;
            this.buttonRefresh1.Click += new System.EventHandler(this.buttonRefresh1_Click);
            // 
            // buttonTree1Layout
            // 
            this.buttonTree1Layout.BackColor = System.Drawing.Color.Transparent;
            this.buttonTree1Layout.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonTree1Layout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTree1Layout.Location = new System.Drawing.Point(203, 7);
            this.buttonTree1Layout.Margin = new System.Windows.Forms.Padding(2);
            this.buttonTree1Layout.Name = "buttonTree1Layout";
            this.buttonTree1Layout.Size = new System.Drawing.Size(116, 26);
            this.buttonTree1Layout.TabIndex = 0;
            this.buttonTree1Layout.Text = "OPTIONS ...";
            this.buttonTree1Layout.UseVisualStyleBackColor = false;
            this.buttonTree1Layout.Click += new System.EventHandler(this.buttonTree1Layout_Click);
            // 
            // checkGeneric
            // 
            this.checkGeneric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkGeneric.AutoSize = true;
            this.checkGeneric.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.checkGeneric.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.checkGeneric.Location = new System.Drawing.Point(298, 3);
            this.checkGeneric.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkGeneric.Name = "checkGeneric";
            this.checkGeneric.Size = new System.Drawing.Size(65, 17);
            this.checkGeneric.TabIndex = 4;
            this.checkGeneric.Text = "Generic";
            this.checkGeneric.UseVisualStyleBackColor = false;
            this.checkGeneric.Visible = false;
            // 
            // gridSelectedEntity
            // 
            this.gridSelectedEntity.AllowDrop = true;
            this.gridSelectedEntity.AllowUserToAddRows = false;
            this.gridSelectedEntity.AllowUserToDeleteRows = false;
            this.gridSelectedEntity.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSelectedEntity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridSelectedEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelectedEntity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSelectedEntity.DefaultCellStyle = dataGridViewCellStyle4;
            this.gridSelectedEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedEntity.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSelectedEntity.EnableHeadersVisualStyles = false;
            this.gridSelectedEntity.Location = new System.Drawing.Point(0, 0);
            this.gridSelectedEntity.Margin = new System.Windows.Forms.Padding(2);
            this.gridSelectedEntity.Name = "gridSelectedEntity";
            this.gridSelectedEntity.RowHeadersWidth = 5;
            this.gridSelectedEntity.RowTemplate.Height = 24;
            this.gridSelectedEntity.Size = new System.Drawing.Size(361, 359);
            this.gridSelectedEntity.TabIndex = 3;
            this.gridSelectedEntity.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGrid_CellClick);
            this.gridSelectedEntity.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSelectedEntity_CellValueChanged);
            this.gridSelectedEntity.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGrid_DragDrop);
            this.gridSelectedEntity.DragEnter += new System.Windows.Forms.DragEventHandler(this.gdataGrid_DragEnter);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = " property";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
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
            // tabApplications
            // 
            this.tabApplications.BackColor = System.Drawing.Color.FloralWhite;
            this.tabApplications.Controls.Add(this.checkNewLineApps);
            this.tabApplications.Controls.Add(this.dataGridApplications);
            this.tabApplications.Controls.Add(this.toolStrip3);
            this.tabApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.tabApplications.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabApplications.Location = new System.Drawing.Point(4, 23);
            this.tabApplications.Margin = new System.Windows.Forms.Padding(2);
            this.tabApplications.Name = "tabApplications";
            this.tabApplications.Padding = new System.Windows.Forms.Padding(2);
            this.tabApplications.Size = new System.Drawing.Size(1286, 363);
            this.tabApplications.TabIndex = 1;
            this.tabApplications.Text = "Applications";
            // 
            // checkNewLineApps
            // 
            this.checkNewLineApps.AutoSize = true;
            this.checkNewLineApps.Checked = true;
            this.checkNewLineApps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNewLineApps.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkNewLineApps.Location = new System.Drawing.Point(240, 16);
            this.checkNewLineApps.Margin = new System.Windows.Forms.Padding(2, 2, 130, 2);
            this.checkNewLineApps.Name = "checkNewLineApps";
            this.checkNewLineApps.Size = new System.Drawing.Size(97, 19);
            this.checkNewLineApps.TabIndex = 5;
            this.checkNewLineApps.Text = "Use New Line";
            this.checkNewLineApps.UseVisualStyleBackColor = true;
            this.checkNewLineApps.CheckedChanged += new System.EventHandler(this.checkNewLineApps_CheckedChanged);
            // 
            // dataGridApplications
            // 
            this.dataGridApplications.AllowUserToAddRows = false;
            this.dataGridApplications.AllowUserToDeleteRows = false;
            this.dataGridApplications.AllowUserToOrderColumns = true;
            this.dataGridApplications.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridApplications.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridApplications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridApplications.ContextMenuStrip = this.contextMenuApplications;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridApplications.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridApplications.Location = new System.Drawing.Point(2, 42);
            this.dataGridApplications.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridApplications.Name = "dataGridApplications";
            this.dataGridApplications.RowHeadersWidth = 51;
            this.dataGridApplications.RowTemplate.Height = 24;
            this.dataGridApplications.Size = new System.Drawing.Size(1282, 319);
            this.dataGridApplications.TabIndex = 0;
            this.dataGridApplications.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellClick);
            this.dataGridApplications.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            this.dataGridApplications.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentDoubleClick);
            this.dataGridApplications.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentDoubleClick);
            this.dataGridApplications.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseUp);
            this.dataGridApplications.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGridApplications.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_ColumnHeaderMouseDoubleClick);
            this.dataGridApplications.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
            this.dataGridApplications.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.togglePropAppl,
            this.buttonRefresh3,
            this.buttonGridColumnsApps});
            this.toolStrip3.Location = new System.Drawing.Point(2, 2);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip3.Size = new System.Drawing.Size(1282, 40);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // togglePropAppl
            // 
            this.togglePropAppl.BackColor = System.Drawing.SystemColors.Control;
            this.togglePropAppl.Image = ((System.Drawing.Image)(resources.GetObject("togglePropAppl.Image")));
            this.togglePropAppl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.togglePropAppl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.togglePropAppl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.togglePropAppl.Margin = new System.Windows.Forms.Padding(5, 8, 0, 2);
            this.togglePropAppl.Name = "togglePropAppl";
            this.togglePropAppl.Size = new System.Drawing.Size(191, 30);
            this.togglePropAppl.Text = "Show External Properties  ";
            this.togglePropAppl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.togglePropAppl.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.togglePropAppl.Click += new System.EventHandler(this.togglePropAppl_Click);
            // 
            // buttonRefresh3
            // 
            this.buttonRefresh3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonRefresh3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.buttonRefresh3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh3.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh3.Image")));
            this.buttonRefresh3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh3.Margin = new System.Windows.Forms.Padding(4, 4, 5, 4);
            this.buttonRefresh3.Name = "buttonRefresh3";
            this.buttonRefresh3.Padding = new System.Windows.Forms.Padding(2);
            this.buttonRefresh3.Size = new System.Drawing.Size(32, 32);
            this.buttonRefresh3.Click += new System.EventHandler(this.buttonRefresh3_Click);
            // 
            // buttonGridColumnsApps
            // 
            this.buttonGridColumnsApps.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonGridColumnsApps.ForeColor = System.Drawing.Color.Gray;
            this.buttonGridColumnsApps.Image = ((System.Drawing.Image)(resources.GetObject("buttonGridColumnsApps.Image")));
            this.buttonGridColumnsApps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGridColumnsApps.Margin = new System.Windows.Forms.Padding(0, 2, 10, 2);
            this.buttonGridColumnsApps.Name = "buttonGridColumnsApps";
            this.buttonGridColumnsApps.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.buttonGridColumnsApps.Padding = new System.Windows.Forms.Padding(2);
            this.buttonGridColumnsApps.Size = new System.Drawing.Size(156, 36);
            this.buttonGridColumnsApps.Text = "All Columns (no filter)";
            this.buttonGridColumnsApps.ToolTipText = "Select columns to show/hide";
            this.buttonGridColumnsApps.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // tabApplVersions
            // 
            this.tabApplVersions.Controls.Add(this.dataGridApplVersions);
            this.tabApplVersions.Controls.Add(this.toolStrip4);
            this.tabApplVersions.Location = new System.Drawing.Point(4, 23);
            this.tabApplVersions.Margin = new System.Windows.Forms.Padding(2);
            this.tabApplVersions.Name = "tabApplVersions";
            this.tabApplVersions.Padding = new System.Windows.Forms.Padding(2);
            this.tabApplVersions.Size = new System.Drawing.Size(1286, 363);
            this.tabApplVersions.TabIndex = 7;
            this.tabApplVersions.Text = "Appl. Versions";
            this.tabApplVersions.UseVisualStyleBackColor = true;
            // 
            // dataGridApplVersions
            // 
            this.dataGridApplVersions.AllowUserToAddRows = false;
            this.dataGridApplVersions.AllowUserToDeleteRows = false;
            this.dataGridApplVersions.AllowUserToOrderColumns = true;
            this.dataGridApplVersions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridApplVersions.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridApplVersions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridApplVersions.ContextMenuStrip = this.contextMenuFindOnly;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridApplVersions.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridApplVersions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridApplVersions.Location = new System.Drawing.Point(2, 52);
            this.dataGridApplVersions.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridApplVersions.Name = "dataGridApplVersions";
            this.dataGridApplVersions.RowHeadersWidth = 51;
            this.dataGridApplVersions.RowTemplate.Height = 24;
            this.dataGridApplVersions.Size = new System.Drawing.Size(1282, 309);
            this.dataGridApplVersions.TabIndex = 1;
            this.dataGridApplVersions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellClick);
            this.dataGridApplVersions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            this.dataGridApplVersions.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentDoubleClick);
            this.dataGridApplVersions.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseUp);
            this.dataGridApplVersions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGridApplVersions.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_ColumnHeaderMouseDoubleClick);
            this.dataGridApplVersions.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
            this.dataGridApplVersions.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefresh4,
            this.toolStripLabel2,
            this.toolStripLabel3,
            this.buttonGridColumnsVers});
            this.toolStrip4.Location = new System.Drawing.Point(2, 2);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip4.Size = new System.Drawing.Size(1282, 50);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip5";
            this.toolStrip4.Click += new System.EventHandler(this.buttonRefresh4_Click);
            // 
            // buttonRefresh4
            // 
            this.buttonRefresh4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonRefresh4.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.buttonRefresh4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh4.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh4.Image")));
            this.buttonRefresh4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh4.Margin = new System.Windows.Forms.Padding(5, 8, 5, 10);
            this.buttonRefresh4.Name = "buttonRefresh4";
            this.buttonRefresh4.Padding = new System.Windows.Forms.Padding(2);
            this.buttonRefresh4.Size = new System.Drawing.Size(32, 32);
            this.buttonRefresh4.Text = " ";
            this.buttonRefresh4.ToolTipText = " Refresh";
            this.buttonRefresh4.Click += new System.EventHandler(this.buttonRefresh4_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel2.Image")));
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripLabel2.Size = new System.Drawing.Size(347, 47);
            this.toolStripLabel2.Text = "Application with multiple deployments in a service domain";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel3.Image")));
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripLabel3.Size = new System.Drawing.Size(162, 47);
            this.toolStripLabel3.Text = "a Deployed Application ";
            // 
            // buttonGridColumnsVers
            // 
            this.buttonGridColumnsVers.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonGridColumnsVers.ForeColor = System.Drawing.Color.Gray;
            this.buttonGridColumnsVers.Image = ((System.Drawing.Image)(resources.GetObject("buttonGridColumnsVers.Image")));
            this.buttonGridColumnsVers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGridColumnsVers.Margin = new System.Windows.Forms.Padding(0, 2, 10, 2);
            this.buttonGridColumnsVers.Name = "buttonGridColumnsVers";
            this.buttonGridColumnsVers.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.buttonGridColumnsVers.Padding = new System.Windows.Forms.Padding(2);
            this.buttonGridColumnsVers.Size = new System.Drawing.Size(156, 46);
            this.buttonGridColumnsVers.Text = "All Columns (no filter)";
            this.buttonGridColumnsVers.ToolTipText = "Select columns to show/hide";
            this.buttonGridColumnsVers.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // tabComposites
            // 
            this.tabComposites.Controls.Add(this.checkNewLineComp);
            this.tabComposites.Controls.Add(this.dataGridComposites);
            this.tabComposites.Controls.Add(this.toolStrip2);
            this.tabComposites.Location = new System.Drawing.Point(4, 23);
            this.tabComposites.Margin = new System.Windows.Forms.Padding(2);
            this.tabComposites.Name = "tabComposites";
            this.tabComposites.Size = new System.Drawing.Size(1286, 363);
            this.tabComposites.TabIndex = 9;
            this.tabComposites.Text = "Composite (and paired) Components";
            this.tabComposites.UseVisualStyleBackColor = true;
            // 
            // checkNewLineComp
            // 
            this.checkNewLineComp.AutoSize = true;
            this.checkNewLineComp.Checked = true;
            this.checkNewLineComp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNewLineComp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkNewLineComp.Location = new System.Drawing.Point(740, 16);
            this.checkNewLineComp.Margin = new System.Windows.Forms.Padding(2, 2, 130, 2);
            this.checkNewLineComp.Name = "checkNewLineComp";
            this.checkNewLineComp.Size = new System.Drawing.Size(97, 19);
            this.checkNewLineComp.TabIndex = 6;
            this.checkNewLineComp.Text = "Use New Line";
            this.checkNewLineComp.UseVisualStyleBackColor = true;
            this.checkNewLineComp.CheckedChanged += new System.EventHandler(this.checkNewLineComp_CheckedChanged);
            // 
            // dataGridComposites
            // 
            this.dataGridComposites.AllowUserToAddRows = false;
            this.dataGridComposites.AllowUserToDeleteRows = false;
            this.dataGridComposites.AllowUserToOrderColumns = true;
            this.dataGridComposites.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridComposites.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridComposites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridComposites.ContextMenuStrip = this.contextMenuFindOnly;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridComposites.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridComposites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridComposites.Location = new System.Drawing.Point(0, 46);
            this.dataGridComposites.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridComposites.Name = "dataGridComposites";
            this.dataGridComposites.RowHeadersWidth = 51;
            this.dataGridComposites.RowTemplate.Height = 24;
            this.dataGridComposites.Size = new System.Drawing.Size(1286, 317);
            this.dataGridComposites.TabIndex = 2;
            this.dataGridComposites.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.togglePropComp,
            this.toolStripLabel1,
            this.buttonRefresh5,
            this.buttonGridColumnsComps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip2.Size = new System.Drawing.Size(1286, 46);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // togglePropComp
            // 
            this.togglePropComp.BackColor = System.Drawing.SystemColors.Control;
            this.togglePropComp.Image = ((System.Drawing.Image)(resources.GetObject("togglePropComp.Image")));
            this.togglePropComp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.togglePropComp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.togglePropComp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.togglePropComp.Margin = new System.Windows.Forms.Padding(5, 8, 0, 10);
            this.togglePropComp.Name = "togglePropComp";
            this.togglePropComp.Size = new System.Drawing.Size(150, 28);
            this.togglePropComp.Text = "Show Properties   ";
            this.togglePropComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.togglePropComp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.togglePropComp.ToolTipText = "Show Add-on Properties   ";
            this.togglePropComp.Click += new System.EventHandler(this.togglePropComp_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Firebrick;
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(50, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(479, 43);
            this.toolStripLabel1.Text = ">> Components shown in gray are only paired with external source (and not Composite" +
    "s)";
            // 
            // buttonRefresh5
            // 
            this.buttonRefresh5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonRefresh5.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.buttonRefresh5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh5.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh5.Image")));
            this.buttonRefresh5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh5.Margin = new System.Windows.Forms.Padding(0, 6, 5, 8);
            this.buttonRefresh5.Name = "buttonRefresh5";
            this.buttonRefresh5.Padding = new System.Windows.Forms.Padding(2);
            this.buttonRefresh5.Size = new System.Drawing.Size(32, 32);
            this.buttonRefresh5.Text = "toolStripButton1";
            this.buttonRefresh5.Click += new System.EventHandler(this.buttonRefresh5_Click);
            // 
            // buttonGridColumnsComps
            // 
            this.buttonGridColumnsComps.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonGridColumnsComps.ForeColor = System.Drawing.Color.Gray;
            this.buttonGridColumnsComps.Image = ((System.Drawing.Image)(resources.GetObject("buttonGridColumnsComps.Image")));
            this.buttonGridColumnsComps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGridColumnsComps.Margin = new System.Windows.Forms.Padding(0, 4, 10, 8);
            this.buttonGridColumnsComps.Name = "buttonGridColumnsComps";
            this.buttonGridColumnsComps.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.buttonGridColumnsComps.Padding = new System.Windows.Forms.Padding(2);
            this.buttonGridColumnsComps.Size = new System.Drawing.Size(156, 34);
            this.buttonGridColumnsComps.Text = "All Columns (no filter)";
            this.buttonGridColumnsComps.ToolTipText = "Select columns to show/hide";
            this.buttonGridColumnsComps.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.dataGridServices);
            this.tabServices.Controls.Add(this.checkNewLineS);
            this.tabServices.Controls.Add(this.toolStrip6);
            this.tabServices.Location = new System.Drawing.Point(4, 23);
            this.tabServices.Margin = new System.Windows.Forms.Padding(2);
            this.tabServices.Name = "tabServices";
            this.tabServices.Size = new System.Drawing.Size(1286, 363);
            this.tabServices.TabIndex = 10;
            this.tabServices.Text = "APIs";
            this.tabServices.UseVisualStyleBackColor = true;
            // 
            // dataGridServices
            // 
            this.dataGridServices.AllowUserToAddRows = false;
            this.dataGridServices.AllowUserToDeleteRows = false;
            this.dataGridServices.AllowUserToOrderColumns = true;
            this.dataGridServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridServices.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridServices.ContextMenuStrip = this.contextMenuApplications;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridServices.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridServices.Location = new System.Drawing.Point(0, 48);
            this.dataGridServices.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridServices.Name = "dataGridServices";
            this.dataGridServices.RowHeadersWidth = 51;
            this.dataGridServices.RowTemplate.Height = 24;
            this.dataGridServices.Size = new System.Drawing.Size(1286, 315);
            this.dataGridServices.TabIndex = 7;
            this.dataGridServices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellClick);
            // 
            // checkNewLineS
            // 
            this.checkNewLineS.AutoSize = true;
            this.checkNewLineS.Checked = true;
            this.checkNewLineS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNewLineS.Location = new System.Drawing.Point(750, 10);
            this.checkNewLineS.Margin = new System.Windows.Forms.Padding(2);
            this.checkNewLineS.Name = "checkNewLineS";
            this.checkNewLineS.Size = new System.Drawing.Size(100, 18);
            this.checkNewLineS.TabIndex = 6;
            this.checkNewLineS.Text = "Use New Line";
            this.checkNewLineS.UseVisualStyleBackColor = true;
            this.checkNewLineS.CheckedChanged += new System.EventHandler(this.checkNewLineS_CheckedChanged);
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveSrvExcel,
            this.buttonRefresh6,
            this.buttonGridColumnsApis});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip6.Size = new System.Drawing.Size(1286, 48);
            this.toolStrip6.TabIndex = 2;
            this.toolStrip6.Text = "toolStrip6";
            this.toolStrip6.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // toolSaveSrvExcel
            // 
            this.toolSaveSrvExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolSaveSrvExcel.ForeColor = System.Drawing.Color.White;
            this.toolSaveSrvExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolSaveSrvExcel.Image")));
            this.toolSaveSrvExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveSrvExcel.Margin = new System.Windows.Forms.Padding(8, 6, 7, 6);
            this.toolSaveSrvExcel.Name = "toolSaveSrvExcel";
            this.toolSaveSrvExcel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolSaveSrvExcel.Size = new System.Drawing.Size(132, 36);
            this.toolSaveSrvExcel.Text = "Save Services ...";
            this.toolSaveSrvExcel.Click += new System.EventHandler(this.toolSaveSrvExcel_Click);
            // 
            // buttonRefresh6
            // 
            this.buttonRefresh6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonRefresh6.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.buttonRefresh6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRefresh6.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh6.Image")));
            this.buttonRefresh6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefresh6.Margin = new System.Windows.Forms.Padding(0, 6, 5, 8);
            this.buttonRefresh6.Name = "buttonRefresh6";
            this.buttonRefresh6.Padding = new System.Windows.Forms.Padding(2);
            this.buttonRefresh6.Size = new System.Drawing.Size(32, 34);
            this.buttonRefresh6.Text = "toolStripButton1";
            this.buttonRefresh6.Click += new System.EventHandler(this.buttonRefresh6_Click);
            // 
            // buttonGridColumnsApis
            // 
            this.buttonGridColumnsApis.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonGridColumnsApis.ForeColor = System.Drawing.Color.Gray;
            this.buttonGridColumnsApis.Image = ((System.Drawing.Image)(resources.GetObject("buttonGridColumnsApis.Image")));
            this.buttonGridColumnsApis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGridColumnsApis.Margin = new System.Windows.Forms.Padding(0, 4, 10, 8);
            this.buttonGridColumnsApis.Name = "buttonGridColumnsApis";
            this.buttonGridColumnsApis.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.buttonGridColumnsApis.Padding = new System.Windows.Forms.Padding(2);
            this.buttonGridColumnsApis.Size = new System.Drawing.Size(156, 36);
            this.buttonGridColumnsApis.Text = "All Columns (no filter)";
            this.buttonGridColumnsApis.ToolTipText = "Select columns to show/hide";
            this.buttonGridColumnsApis.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // tabExcel
            // 
            this.tabExcel.BackColor = System.Drawing.Color.Yellow;
            this.tabExcel.Controls.Add(this.dataGridExcel);
            this.tabExcel.Controls.Add(this.panel3);
            this.tabExcel.Location = new System.Drawing.Point(4, 23);
            this.tabExcel.Margin = new System.Windows.Forms.Padding(2);
            this.tabExcel.Name = "tabExcel";
            this.tabExcel.Padding = new System.Windows.Forms.Padding(2);
            this.tabExcel.Size = new System.Drawing.Size(1286, 363);
            this.tabExcel.TabIndex = 1;
            this.tabExcel.Text = "Excel Portfolio";
            this.tabExcel.UseVisualStyleBackColor = true;
            // 
            // dataGridExcel
            // 
            this.dataGridExcel.AllowDrop = true;
            this.dataGridExcel.AllowUserToAddRows = false;
            this.dataGridExcel.AllowUserToDeleteRows = false;
            this.dataGridExcel.AllowUserToOrderColumns = true;
            this.dataGridExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridExcel.ContextMenuStrip = this.contextMenuFindOnly;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridExcel.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridExcel.Location = new System.Drawing.Point(2, 45);
            this.dataGridExcel.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridExcel.Name = "dataGridExcel";
            this.dataGridExcel.ReadOnly = true;
            this.dataGridExcel.RowHeadersWidth = 51;
            this.dataGridExcel.RowTemplate.Height = 24;
            this.dataGridExcel.Size = new System.Drawing.Size(1282, 316);
            this.dataGridExcel.TabIndex = 2;
            this.dataGridExcel.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridExcel_ColumnAdded);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.toolMerge);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1282, 43);
            this.panel3.TabIndex = 0;
            // 
            // toolMerge
            // 
            this.toolMerge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolMerge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolMerge.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.toolMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolMerge.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolMerge.ForeColor = System.Drawing.Color.White;
            this.toolMerge.Location = new System.Drawing.Point(1173, 11);
            this.toolMerge.Margin = new System.Windows.Forms.Padding(2);
            this.toolMerge.Name = "toolMerge";
            this.toolMerge.Size = new System.Drawing.Size(99, 23);
            this.toolMerge.TabIndex = 1;
            this.toolMerge.Text = "MERGE";
            this.toolMerge.UseVisualStyleBackColor = false;
            this.toolMerge.Click += new System.EventHandler(this.toolMerge_Click);
            // 
            // tabHints
            // 
            this.tabHints.Controls.Add(this.richTextBoxHints);
            this.tabHints.Location = new System.Drawing.Point(4, 23);
            this.tabHints.Margin = new System.Windows.Forms.Padding(2);
            this.tabHints.Name = "tabHints";
            this.tabHints.Size = new System.Drawing.Size(1286, 363);
            this.tabHints.TabIndex = 6;
            this.tabHints.Text = "INSTRUCTIONS";
            this.tabHints.UseVisualStyleBackColor = true;
            // 
            // richTextBoxHints
            // 
            this.richTextBoxHints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxHints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxHints.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxHints.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxHints.Name = "richTextBoxHints";
            this.richTextBoxHints.ReadOnly = true;
            this.richTextBoxHints.Size = new System.Drawing.Size(1286, 363);
            this.richTextBoxHints.TabIndex = 0;
            this.richTextBoxHints.Text = "";
            // 
            // tabControlDisplay
            // 
            this.tabControlDisplay.Controls.Add(this.tabPageOutput);
            this.tabControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDisplay.Location = new System.Drawing.Point(0, 0);
            this.tabControlDisplay.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlDisplay.Name = "tabControlDisplay";
            this.tabControlDisplay.SelectedIndex = 0;
            this.tabControlDisplay.Size = new System.Drawing.Size(1294, 114);
            this.tabControlDisplay.TabIndex = 1;
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.textOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 24);
            this.tabPageOutput.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageOutput.Size = new System.Drawing.Size(1286, 86);
            this.tabPageOutput.TabIndex = 1;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.BackColor = System.Drawing.SystemColors.Control;
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Location = new System.Drawing.Point(2, 2);
            this.textOutput.Margin = new System.Windows.Forms.Padding(2);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(1282, 82);
            this.textOutput.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMute,
            this.labelDbName,
            this.labelExcelName,
            this.toolStripSpacer,
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 559);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1294, 30);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelMute
            // 
            this.labelMute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.labelMute.ForeColor = System.Drawing.Color.White;
            this.labelMute.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.labelMute.Name = "labelMute";
            this.labelMute.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelMute.Size = new System.Drawing.Size(45, 25);
            this.labelMute.Text = "MUTE";
            // 
            // labelDbName
            // 
            this.labelDbName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.labelDbName.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Size = new System.Drawing.Size(99, 25);
            this.labelDbName.Text = "SOA Browser DB: ";
            // 
            // labelExcelName
            // 
            this.labelExcelName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.labelExcelName.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.labelExcelName.Name = "labelExcelName";
            this.labelExcelName.Size = new System.Drawing.Size(152, 25);
            this.labelExcelName.Text = "Excel Application Portfolio: ";
            // 
            // toolStripSpacer
            // 
            this.toolStripSpacer.AutoSize = false;
            this.toolStripSpacer.Name = "toolStripSpacer";
            this.toolStripSpacer.RightToLeftAutoMirrorImage = true;
            this.toolStripSpacer.Size = new System.Drawing.Size(60, 25);
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 25);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusLabel.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soascapeButton,
            this.toolStripSeparator2,
            this.toolLoadExcel,
            this.toolSaveExcel,
            this.menuSettings,
            this.toolStripSeparator3,
            this.toolSaveDB,
            this.toolArchimate,
            this.menuVerify,
            this.menuTools,
            this.labelRegLoaded});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1294, 52);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // soascapeButton
            // 
            this.soascapeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.soascapeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F);
            this.soascapeButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.soascapeButton.Image = ((System.Drawing.Image)(resources.GetObject("soascapeButton.Image")));
            this.soascapeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.soascapeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.soascapeButton.Name = "soascapeButton";
            this.soascapeButton.Size = new System.Drawing.Size(227, 49);
            this.soascapeButton.Text = "SOASCAPE";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 52);
            // 
            // toolLoadExcel
            // 
            this.toolLoadExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolLoadExcel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolLoadExcel.ForeColor = System.Drawing.Color.White;
            this.toolLoadExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolLoadExcel.Image")));
            this.toolLoadExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLoadExcel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.toolLoadExcel.Name = "toolLoadExcel";
            this.toolLoadExcel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolLoadExcel.Size = new System.Drawing.Size(180, 36);
            this.toolLoadExcel.Text = "LOAD APPLICATIONS ...";
            this.toolLoadExcel.ToolTipText = "Load a list of applications from Excel";
            this.toolLoadExcel.Click += new System.EventHandler(this.toolLoadExcel_Click);
            // 
            // toolSaveExcel
            // 
            this.toolSaveExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolSaveExcel.ForeColor = System.Drawing.Color.White;
            this.toolSaveExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolSaveExcel.Image")));
            this.toolSaveExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveExcel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.toolSaveExcel.Name = "toolSaveExcel";
            this.toolSaveExcel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolSaveExcel.Size = new System.Drawing.Size(172, 36);
            this.toolSaveExcel.Text = "SAVE APPLICATIONS ...";
            this.toolSaveExcel.ToolTipText = "Save Applications to an Excel file";
            this.toolSaveExcel.Click += new System.EventHandler(this.toolSaveExcel_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuSettings.BackColor = System.Drawing.Color.Transparent;
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportDir,
            this.menuMute,
            this.menuInfo});
            this.menuSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuSettings.Image")));
            this.menuSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuSettings.Margin = new System.Windows.Forms.Padding(8);
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.menuSettings.Size = new System.Drawing.Size(106, 36);
            this.menuSettings.Text = "  && INFO";
            // 
            // menuExportDir
            // 
            this.menuExportDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuExportDir.Name = "menuExportDir";
            this.menuExportDir.Size = new System.Drawing.Size(180, 22);
            this.menuExportDir.Text = "EXPORT DIRECTORY";
            // 
            // menuMute
            // 
            this.menuMute.Checked = true;
            this.menuMute.CheckOnClick = true;
            this.menuMute.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuMute.Name = "menuMute";
            this.menuMute.Size = new System.Drawing.Size(180, 22);
            this.menuMute.Text = "MUTE";
            // 
            // menuInfo
            // 
            this.menuInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuInfo.Name = "menuInfo";
            this.menuInfo.Size = new System.Drawing.Size(180, 22);
            this.menuInfo.Text = "INFO ...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 52);
            // 
            // toolSaveDB
            // 
            this.toolSaveDB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSaveDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.toolSaveDB.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolSaveDB.ForeColor = System.Drawing.Color.White;
            this.toolSaveDB.Image = ((System.Drawing.Image)(resources.GetObject("toolSaveDB.Image")));
            this.toolSaveDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolSaveDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveDB.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.toolSaveDB.Name = "toolSaveDB";
            this.toolSaveDB.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolSaveDB.Size = new System.Drawing.Size(82, 36);
            this.toolSaveDB.Text = " SAVE";
            this.toolSaveDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolSaveDB.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolArchimate
            // 
            this.toolArchimate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolArchimate.ForeColor = System.Drawing.Color.White;
            this.toolArchimate.Image = ((System.Drawing.Image)(resources.GetObject("toolArchimate.Image")));
            this.toolArchimate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolArchimate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolArchimate.Margin = new System.Windows.Forms.Padding(5, 8, 3, 8);
            this.toolArchimate.Name = "toolArchimate";
            this.toolArchimate.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolArchimate.Size = new System.Drawing.Size(117, 36);
            this.toolArchimate.Text = "ARCHIMATE";
            this.toolArchimate.ToolTipText = "Open the ArchiMate window ";
            this.toolArchimate.Click += new System.EventHandler(this.menuArchi_Click);
            // 
            // menuVerify
            // 
            this.menuVerify.BackColor = System.Drawing.Color.Transparent;
            this.menuVerify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDeleteDettached,
            this.toolStripSeparator10,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripSeparator11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem20,
            this.toolStripSeparator9,
            this.menuNoName});
            this.menuVerify.Image = global::Reconciler.Properties.Resources.wrench_red_32;
            this.menuVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuVerify.Margin = new System.Windows.Forms.Padding(4, 8, 1, 8);
            this.menuVerify.Name = "menuVerify";
            this.menuVerify.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.menuVerify.Size = new System.Drawing.Size(142, 36);
            this.menuVerify.Text = " Verify/Delete ...";
            // 
            // menuDeleteDettached
            // 
            this.menuDeleteDettached.Name = "menuDeleteDettached";
            this.menuDeleteDettached.Size = new System.Drawing.Size(345, 22);
            this.menuDeleteDettached.Text = "DETTACHED COMPOSITE APPLICATIONS";
            this.menuDeleteDettached.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(342, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem5.Text = "SELF-CONSUMING APPLICATIONS";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Image = global::Reconciler.Properties.Resources.arrow_16_green;
            this.toolStripMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem6.Text = "DESIGN TIME CONSUMES";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem7.Text = "NON-MEDIATED RUNTIME CONSUMES";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem8.Text = "NON-CONSUMED";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem9.Text = "APIs";
            this.toolStripMenuItem9.ToolTipText = "Not Supported!";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem10.Text = "API VERSIONS";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem11.Text = "DEPLOYED APIs";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(342, 6);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Image = global::Reconciler.Properties.Resources.arrow_16_green;
            this.toolStripMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem12.Text = "SERVICELESS AND UNCONNECTED APPLICATIONS";
            this.toolStripMenuItem12.ToolTipText = "Applications that that neither consume services nor have published any own servic" +
    "es";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19});
            this.toolStripMenuItem13.Image = global::Reconciler.Properties.Resources.arrow_16_green;
            this.toolStripMenuItem13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem13.Text = "NON-MEDIATED (and without consumers)";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem14.Text = "UNCONNECTED APPLICATIONS (that have no mediated APIs)";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem15.Text = "UNCONNECTED APPLICATION VERSIONS (that have no mediated APIs)";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem16.Text = "UNCONNECTED DEPLOYED APPLICATIONS (that have no mediated APIs)";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem17.Text = "APIs";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem18.Text = "API VERSIONS";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(460, 22);
            this.toolStripMenuItem19.Text = "DEPLOYED APIs";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23});
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(345, 22);
            this.toolStripMenuItem20.Text = "UNCONNECTED";
            this.toolStripMenuItem20.ToolTipText = "Applications that are not connected to other applications but may have services";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItem21.Text = "APPLICATIONS";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItem22.Text = "APPLICATION VERSIONS";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItem23.Text = "DEPLOYED APPLICATIONS";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.menuVerify_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(342, 6);
            // 
            // menuNoName
            // 
            this.menuNoName.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAnonServices});
            this.menuNoName.Name = "menuNoName";
            this.menuNoName.Size = new System.Drawing.Size(345, 22);
            this.menuNoName.Text = "Entities without a name";
            // 
            // menuAnonServices
            // 
            this.menuAnonServices.Name = "menuAnonServices";
            this.menuAnonServices.Size = new System.Drawing.Size(97, 22);
            this.menuAnonServices.Text = "APIs";
            this.menuAnonServices.Click += new System.EventHandler(this.menuAnonServices_Click);
            // 
            // menuTools
            // 
            this.menuTools.BackColor = System.Drawing.Color.Transparent;
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRemoveProperties,
            this.menuAlignNames,
            this.menuAppsWithoutComp,
            this.toolStripSeparator7,
            this.menuSeparateExternal,
            this.menuRemoveAliases,
            this.menuTest});
            this.menuTools.Image = global::Reconciler.Properties.Resources.wrench_blue_32;
            this.menuTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuTools.Margin = new System.Windows.Forms.Padding(1, 8, 2, 8);
            this.menuTools.Name = "menuTools";
            this.menuTools.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.menuTools.Size = new System.Drawing.Size(137, 36);
            this.menuTools.Text = "  More Tools ...";
            this.menuTools.ToolTipText = "  More Tools ...";
            this.menuTools.DropDownOpening += new System.EventHandler(this.menuTools_DropDownOpening);
            // 
            // menuRemoveProperties
            // 
            this.menuRemoveProperties.Name = "menuRemoveProperties";
            this.menuRemoveProperties.Size = new System.Drawing.Size(363, 22);
            this.menuRemoveProperties.Text = "REMOVE (EXCEL) ADD-ON PROPERTIES";
            this.menuRemoveProperties.Click += new System.EventHandler(this.menuRemoveAddon_Click);
            // 
            // menuAlignNames
            // 
            this.menuAlignNames.Name = "menuAlignNames";
            this.menuAlignNames.Size = new System.Drawing.Size(363, 22);
            this.menuAlignNames.Text = "ALIGN NAMES WITH EXCEL";
            this.menuAlignNames.Click += new System.EventHandler(this.menuAlignNames_Click);
            // 
            // menuAppsWithoutComp
            // 
            this.menuAppsWithoutComp.Name = "menuAppsWithoutComp";
            this.menuAppsWithoutComp.Size = new System.Drawing.Size(363, 22);
            this.menuAppsWithoutComp.Text = "LIST APPLICATIONS NOT IN EXCEL";
            this.menuAppsWithoutComp.ToolTipText = "List of applications that have not been matched in Excel Appl. Registry (and have" +
    " no addon properties)";
            this.menuAppsWithoutComp.Click += new System.EventHandler(this.menuAppsWithoutComp_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(360, 6);
            // 
            // menuSeparateExternal
            // 
            this.menuSeparateExternal.Name = "menuSeparateExternal";
            this.menuSeparateExternal.Size = new System.Drawing.Size(363, 22);
            this.menuSeparateExternal.Text = "SEPARATE EXTERNAL PROVIDERS FROM CONSUMERS";
            this.menuSeparateExternal.Click += new System.EventHandler(this.menuSeparateExternal_Click);
            // 
            // menuRemoveAliases
            // 
            this.menuRemoveAliases.Name = "menuRemoveAliases";
            this.menuRemoveAliases.Size = new System.Drawing.Size(363, 22);
            this.menuRemoveAliases.Text = "REMOVE UNNEEDED RUNTIME APPLICATION ALIASES ";
            this.menuRemoveAliases.ToolTipText = "If an Application is deployed only once in a Service Domain, an alias name is us" +
    "eless.";
            this.menuRemoveAliases.Click += new System.EventHandler(this.menuRemoveAliases_Click);
            // 
            // menuTest
            // 
            this.menuTest.Name = "menuTest";
            this.menuTest.Size = new System.Drawing.Size(363, 22);
            this.menuTest.Text = "TEST";
            this.menuTest.Click += new System.EventHandler(this.menuTest_Click);
            // 
            // labelRegLoaded
            // 
            this.labelRegLoaded.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.labelRegLoaded.Image = ((System.Drawing.Image)(resources.GetObject("labelRegLoaded.Image")));
            this.labelRegLoaded.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.labelRegLoaded.Name = "labelRegLoaded";
            this.labelRegLoaded.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelRegLoaded.Size = new System.Drawing.Size(64, 44);
            this.labelRegLoaded.Text = "toolStripLabel1";
            // 
            // FormPortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1294, 589);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormPortfolio";
            this.Text = "Application Portfolio";
            this.Activated += new System.EventHandler(this.FormPortfolio_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPortfolio_FormClosing);
            this.Load += new System.EventHandler(this.FormPortfolio_Load);
            this.contextMenuApplications.ResumeLayout(false);
            this.contextMenuAssets.ResumeLayout(false);
            this.contextMenuFindOnly.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlPortfolio.ResumeLayout(false);
            this.tabConns.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panelConnLeftTop.ResumeLayout(false);
            this.panelCLT_Right.ResumeLayout(false);
            this.panelCLT_Left.ResumeLayout(false);
            this.panelCLT_Left.PerformLayout();
            this.toolsIccTree.ResumeLayout(false);
            this.toolsIccTree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelEntity2)).EndInit();
            this.tabTree.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).EndInit();
            this.tabApplications.ResumeLayout(false);
            this.tabApplications.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridApplications)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabApplVersions.ResumeLayout(false);
            this.tabApplVersions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridApplVersions)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabComposites.ResumeLayout(false);
            this.tabComposites.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridComposites)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabServices.ResumeLayout(false);
            this.tabServices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridServices)).EndInit();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tabExcel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExcel)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabHints.ResumeLayout(false);
            this.tabControlDisplay.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.tabPageOutput.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
