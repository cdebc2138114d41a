namespace Reconciler
{
    partial class FormPolicy
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.soascapeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboServiceDomains = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolModePolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolModeManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolModeLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolResolveSome = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolResolve = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPurgeCommands = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAutoResolve = new System.Windows.Forms.ToolStripButton();
            this.toolExecuteSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAssociateUnassigned = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuMute = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDisabledEndpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpecialConsumers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpecialEndpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelReconciled = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelMute = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDisabled = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelShowSpecConsumers = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelShowSpecEndpoints = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAssocToAppl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAssociateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFind2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselect2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTreeMultiple = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAddSurplus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemoveSurplus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemoveAllMissing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExpandAll3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollapseAll3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFind3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselect3 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageListTab = new System.Windows.Forms.ImageList(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelSearchLeft = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageApps = new System.Windows.Forms.TabPage();
            this.dataGridDeplApplications = new System.Windows.Forms.DataGridView();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshDeplApps = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsDeplApps = new System.Windows.Forms.ToolStripButton();
            this.tabMultpileApps = new System.Windows.Forms.TabPage();
            this.treeMultiple = new System.Windows.Forms.TreeView();
            this.toolStripApps = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshMulti = new System.Windows.Forms.ToolStripButton();
            this.buttonIndPolicyView = new System.Windows.Forms.ToolStripSplitButton();
            this.menuMode0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonIndPolicyFilter = new System.Windows.Forms.ToolStripSplitButton();
            this.menuFilterNo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilterWork = new System.Windows.Forms.ToolStripMenuItem();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolReportInd = new System.Windows.Forms.ToolStripButton();
            this.tabPageProps = new System.Windows.Forms.TabPage();
            this.panel33 = new System.Windows.Forms.Panel();
            this.propertyGridAny = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageInstructions = new System.Windows.Forms.TabPage();
            this.panel45 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelSearchRight = new System.Windows.Forms.Panel();
            this.tabControlAction = new System.Windows.Forms.TabControl();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabConsumers = new System.Windows.Forms.TabPage();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.tabCandidates = new System.Windows.Forms.TabPage();
            this.dataGridCandidates = new System.Windows.Forms.DataGridView();
            this.toolStripCandidates = new System.Windows.Forms.ToolStrip();
            this.toolResolveCandidates = new System.Windows.Forms.ToolStripButton();
            this.tabDeletedUse = new System.Windows.Forms.TabPage();
            this.dataGridDeleted = new System.Windows.Forms.DataGridView();
            this.toolStripDeleted = new System.Windows.Forms.ToolStrip();
            this.toolResolveDeleted = new System.Windows.Forms.ToolStripButton();
            this.tabPending = new System.Windows.Forms.TabPage();
            this.dataGridAutoResolved = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolExecuteAutoResolved = new System.Windows.Forms.ToolStripButton();
            this.toolDiscardQueued = new System.Windows.Forms.ToolStripButton();
            this.tabReconciled = new System.Windows.Forms.TabPage();
            this.dataGridReconciled = new System.Windows.Forms.DataGridView();
            this.tabHosts = new System.Windows.Forms.TabPage();
            this.dataGridHosts = new System.Windows.Forms.DataGridView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.buttonRefreshHosts = new System.Windows.Forms.ToolStripButton();
            this.buttonGridColumnsHosts = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPageFindings = new System.Windows.Forms.TabPage();
            this.panelFindings = new System.Windows.Forms.Panel();
            this.textFindings = new System.Windows.Forms.TextBox();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuTree.SuspendLayout();
            this.contextMenuFindOnly.SuspendLayout();
            this.contextMenuTreeMultiple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelSearchLeft.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageApps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDeplApplications)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.tabMultpileApps.SuspendLayout();
            this.toolStripApps.SuspendLayout();
            this.tabPageProps.SuspendLayout();
            this.panel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridAny)).BeginInit();
            this.tabPageInstructions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelSearchRight.SuspendLayout();
            this.tabControlAction.SuspendLayout();
            this.tabServices.SuspendLayout();
            this.tabConsumers.SuspendLayout();
            this.tabCandidates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCandidates)).BeginInit();
            this.toolStripCandidates.SuspendLayout();
            this.tabDeletedUse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDeleted)).BeginInit();
            this.toolStripDeleted.SuspendLayout();
            this.tabPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAutoResolved)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tabReconciled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReconciled)).BeginInit();
            this.tabHosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHosts)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPageFindings.SuspendLayout();
            this.panelFindings.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soascapeButton,
            this.toolStripSeparator1,
            this.toolSaveDB,
            this.toolStripSeparator7,
            this.toolStripLabel1,
            this.comboServiceDomains,
            this.toolStripSeparator8,
            this.toolStripLabel2,
            this.toolMode,
            this.toolStripSeparator9,
            this.toolResolveSome,
            this.toolAutoResolve,
            this.toolExecuteSelected,
            this.toolStripSeparator10,
            this.toolAssociateUnassigned,
            this.toolStripSeparator11,
            this.toolSettings});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolStrip1.Size = new System.Drawing.Size(1294, 35);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // soascapeButton
            // 
            this.soascapeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.soascapeButton.Name = "soascapeButton";
            this.soascapeButton.Size = new System.Drawing.Size(75, 24);
            this.soascapeButton.Text = "SoaScape";
            this.soascapeButton.ToolTipText = "Open other SoaScape views";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolSaveDB
            // 
            this.toolSaveDB.BackColor = System.Drawing.Color.LightGray;
            this.toolSaveDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSaveDB.Enabled = false;
            this.toolSaveDB.Name = "toolSaveDB";
            this.toolSaveDB.Size = new System.Drawing.Size(60, 24);
            this.toolSaveDB.Text = "Save DB";
            this.toolSaveDB.ToolTipText = "Save the database (auto-resolved commands, if any, may be executed first)";
            this.toolSaveDB.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(90, 24);
            this.toolStripLabel1.Text = "Service Domain:";
            // 
            // comboServiceDomains
            // 
            this.comboServiceDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceDomains.Enabled = false;
            this.comboServiceDomains.Name = "comboServiceDomains";
            this.comboServiceDomains.Size = new System.Drawing.Size(200, 27);
            this.comboServiceDomains.ToolTipText = "Service Domain";
            this.comboServiceDomains.SelectedIndexChanged += new System.EventHandler(this.comboServiceDomains_SelectedIndexChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(41, 24);
            this.toolStripLabel2.Text = "Mode:";
            // 
            // toolMode
            // 
            this.toolMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolModePolicy,
            this.toolModeManual,
            this.toolModeLog});
            this.toolMode.Name = "toolMode";
            this.toolMode.Size = new System.Drawing.Size(60, 24);
            this.toolMode.Text = "Policy";
            this.toolMode.ToolTipText = "Source of the findings to reconcile";
            // 
            // toolModePolicy
            // 
            this.toolModePolicy.Checked = true;
            this.toolModePolicy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolModePolicy.Name = "toolModePolicy";
            this.toolModePolicy.Size = new System.Drawing.Size(180, 22);
            this.toolModePolicy.Text = "Policy";
            this.toolModePolicy.ToolTipText = "Resolve white lists from service policies";
            this.toolModePolicy.Click += new System.EventHandler(this.toolModePolicy_Click);
            // 
            // toolModeManual
            // 
            this.toolModeManual.Name = "toolModeManual";
            this.toolModeManual.Size = new System.Drawing.Size(180, 22);
            this.toolModeManual.Text = "Manual";
            this.toolModeManual.ToolTipText = "Nothing is resolved automatically";
            this.toolModeManual.Click += new System.EventHandler(this.toolModeManual_Click);
            // 
            // toolModeLog
            // 
            this.toolModeLog.Name = "toolModeLog";
            this.toolModeLog.Size = new System.Drawing.Size(180, 22);
            this.toolModeLog.Text = "Log";
            this.toolModeLog.ToolTipText = "Resolve consumers from the logging database (IP addresses of service invocations)";
            this.toolModeLog.Click += new System.EventHandler(this.toolModeLog_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // toolResolveSome
            // 
            this.toolResolveSome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolResolveSome.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolResolve,
            this.toolPurgeCommands});
            this.toolResolveSome.Name = "toolResolveSome";
            this.toolResolveSome.Size = new System.Drawing.Size(70, 24);
            this.toolResolveSome.Text = "Resolve";
            this.toolResolveSome.Click += new System.EventHandler(this.toolResolveSome_Click);
            // 
            // toolResolve
            // 
            this.toolResolve.Name = "toolResolve";
            this.toolResolve.Size = new System.Drawing.Size(220, 22);
            this.toolResolve.Text = "Resolve Again";
            this.toolResolve.Click += new System.EventHandler(this.toolResolve_Click);
            // 
            // toolPurgeCommands
            // 
            this.toolPurgeCommands.Name = "toolPurgeCommands";
            this.toolPurgeCommands.Size = new System.Drawing.Size(220, 22);
            this.toolPurgeCommands.Text = "Purge Policy Commands";
            this.toolPurgeCommands.Click += new System.EventHandler(this.toolPurgeCommands_Click);
            // 
            // toolAutoResolve
            // 
            this.toolAutoResolve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAutoResolve.Name = "toolAutoResolve";
            this.toolAutoResolve.Size = new System.Drawing.Size(80, 24);
            this.toolAutoResolve.Text = "Auto-Resolve";
            this.toolAutoResolve.ToolTipText = "Queue every command that needs no user decision (all service domains)";
            this.toolAutoResolve.Click += new System.EventHandler(this.toolAutoResolved_Click);
            // 
            // toolExecuteSelected
            // 
            this.toolExecuteSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExecuteSelected.Name = "toolExecuteSelected";
            this.toolExecuteSelected.Size = new System.Drawing.Size(100, 24);
            this.toolExecuteSelected.Text = "Execute Selected";
            this.toolExecuteSelected.ToolTipText = "Execute the commands selected in the New Uses and Deleted Uses grids";
            this.toolExecuteSelected.Click += new System.EventHandler(this.toolExecuteSelected_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 27);
            // 
            // toolAssociateUnassigned
            // 
            this.toolAssociateUnassigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAssociateUnassigned.Name = "toolAssociateUnassigned";
            this.toolAssociateUnassigned.Size = new System.Drawing.Size(140, 24);
            this.toolAssociateUnassigned.Text = "Associate Unresolved ...";
            this.toolAssociateUnassigned.ToolTipText = "Associate all unresolved consumers (hosts, addresses, policy keys) with applications";
            this.toolAssociateUnassigned.Click += new System.EventHandler(this.toolAssociateAll_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 27);
            // 
            // toolSettings
            // 
            this.toolSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMute,
            this.menuDisabledEndpoints,
            this.menuSpecialConsumers,
            this.menuSpecialEndpoints});
            this.toolSettings.Name = "toolSettings";
            this.toolSettings.Size = new System.Drawing.Size(70, 24);
            this.toolSettings.Text = "Settings";
            // 
            // menuMute
            // 
            this.menuMute.CheckOnClick = true;
            this.menuMute.Name = "menuMute";
            this.menuMute.Size = new System.Drawing.Size(250, 22);
            this.menuMute.Text = "Mute";
            this.menuMute.CheckedChanged += new System.EventHandler(this.menuMute_CheckedChanged);
            // 
            // menuDisabledEndpoints
            // 
            this.menuDisabledEndpoints.CheckOnClick = true;
            this.menuDisabledEndpoints.Name = "menuDisabledEndpoints";
            this.menuDisabledEndpoints.Size = new System.Drawing.Size(250, 22);
            this.menuDisabledEndpoints.Text = "Include Disabled Endpoints";
            this.menuDisabledEndpoints.CheckStateChanged += new System.EventHandler(this.menuDisabledEndpoints_CheckStateChanged);
            // 
            // menuSpecialConsumers
            // 
            this.menuSpecialConsumers.CheckOnClick = true;
            this.menuSpecialConsumers.Name = "menuSpecialConsumers";
            this.menuSpecialConsumers.Size = new System.Drawing.Size(250, 22);
            this.menuSpecialConsumers.Text = "Show Special Consumers";
            this.menuSpecialConsumers.CheckStateChanged += new System.EventHandler(this.menuSpecialConsumers_CheckStateChanged);
            // 
            // menuSpecialEndpoints
            // 
            this.menuSpecialEndpoints.CheckOnClick = true;
            this.menuSpecialEndpoints.Name = "menuSpecialEndpoints";
            this.menuSpecialEndpoints.Size = new System.Drawing.Size(250, 22);
            this.menuSpecialEndpoints.Text = "Show Special Endpoints";
            this.menuSpecialEndpoints.CheckStateChanged += new System.EventHandler(this.menuSpecialEndpoints_CheckStateChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.labelDbName,
            this.statusBarSpacer,
            this.labelReconciled,
            this.labelMute,
            this.labelDisabled,
            this.labelShowSpecConsumers,
            this.labelShowSpecEndpoints});
            this.statusStrip1.Location = new System.Drawing.Point(0, 670);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1294, 30);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 25);
            // 
            // labelDbName
            // 
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Size = new System.Drawing.Size(28, 25);
            this.labelDbName.Text = "DB: ";
            // 
            // statusBarSpacer
            // 
            this.statusBarSpacer.Name = "statusBarSpacer";
            this.statusBarSpacer.Size = new System.Drawing.Size(900, 25);
            this.statusBarSpacer.Spring = true;
            // 
            // labelReconciled
            // 
            this.labelReconciled.Name = "labelReconciled";
            this.labelReconciled.Size = new System.Drawing.Size(80, 25);
            this.labelReconciled.Text = "Reconciled: 0";
            this.labelReconciled.Visible = false;
            // 
            // labelMute
            // 
            this.labelMute.BackColor = System.Drawing.Color.LightGray;
            this.labelMute.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.labelMute.Name = "labelMute";
            this.labelMute.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelMute.Size = new System.Drawing.Size(45, 25);
            this.labelMute.Text = "MUTE";
            this.labelMute.ToolTipText = "Click to toggle muting";
            this.labelMute.Click += new System.EventHandler(this.labelMute_Click);
            // 
            // labelDisabled
            // 
            this.labelDisabled.BackColor = System.Drawing.Color.LightGray;
            this.labelDisabled.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.labelDisabled.Name = "labelDisabled";
            this.labelDisabled.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelDisabled.Size = new System.Drawing.Size(90, 25);
            this.labelDisabled.Text = "DISABLED EPs";
            this.labelDisabled.ToolTipText = "Click to toggle showing disabled endpoints";
            this.labelDisabled.Click += new System.EventHandler(this.labelDisabled_Click);
            // 
            // labelShowSpecConsumers
            // 
            this.labelShowSpecConsumers.BackColor = System.Drawing.Color.LightGray;
            this.labelShowSpecConsumers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.labelShowSpecConsumers.Name = "labelShowSpecConsumers";
            this.labelShowSpecConsumers.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelShowSpecConsumers.Size = new System.Drawing.Size(120, 25);
            this.labelShowSpecConsumers.Text = "SPECIAL CONSUMERS";
            this.labelShowSpecConsumers.ToolTipText = "Click to toggle showing special consumers";
            this.labelShowSpecConsumers.Click += new System.EventHandler(this.labelShowSpecConsumers_Click);
            // 
            // labelShowSpecEndpoints
            // 
            this.labelShowSpecEndpoints.BackColor = System.Drawing.Color.LightGray;
            this.labelShowSpecEndpoints.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.labelShowSpecEndpoints.Name = "labelShowSpecEndpoints";
            this.labelShowSpecEndpoints.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelShowSpecEndpoints.Size = new System.Drawing.Size(85, 25);
            this.labelShowSpecEndpoints.Text = "SPECIAL EPs";
            this.labelShowSpecEndpoints.ToolTipText = "Click to toggle showing special endpoints";
            this.labelShowSpecEndpoints.Click += new System.EventHandler(this.labelShowSpecEndpoints_Click);
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDelete,
            this.menuAssocToAppl,
            this.toolStripSeparator2,
            this.toolAssociateAll,
            this.toolStripSeparator5,
            this.menuFind2,
            this.menuDeselect2});
            this.contextMenuTree.Name = "contextMenuTree";
            this.contextMenuTree.Size = new System.Drawing.Size(260, 126);
            // 
            // menuDelete
            // 
            this.menuDelete.Enabled = false;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(259, 22);
            this.menuDelete.Text = "Delete Consume Relationship ...";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuAssocToAppl
            // 
            this.menuAssocToAppl.Enabled = false;
            this.menuAssocToAppl.Name = "menuAssocToAppl";
            this.menuAssocToAppl.Size = new System.Drawing.Size(259, 22);
            this.menuAssocToAppl.Text = "Associate to Application ...";
            this.menuAssocToAppl.Click += new System.EventHandler(this.menuAssocToAppl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(256, 6);
            // 
            // toolAssociateAll
            // 
            this.toolAssociateAll.Name = "toolAssociateAll";
            this.toolAssociateAll.Size = new System.Drawing.Size(259, 22);
            this.toolAssociateAll.Text = "Associate All Unresolved ...";
            this.toolAssociateAll.Click += new System.EventHandler(this.toolAssociateAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(256, 6);
            // 
            // menuFind2
            // 
            this.menuFind2.Name = "menuFind2";
            this.menuFind2.Size = new System.Drawing.Size(259, 22);
            this.menuFind2.Text = "Find ...";
            this.menuFind2.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselect2
            // 
            this.menuDeselect2.Name = "menuDeselect2";
            this.menuDeselect2.Size = new System.Drawing.Size(259, 22);
            this.menuDeselect2.Text = "Deselect All (search results)";
            this.menuDeselect2.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // contextMenuFindOnly
            // 
            this.contextMenuFindOnly.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFind,
            this.menuDeselect,
            this.toolStripSeparator3,
            this.menuInvert});
            this.contextMenuFindOnly.Name = "contextMenuFindOnly";
            this.contextMenuFindOnly.Size = new System.Drawing.Size(216, 76);
            // 
            // menuFind
            // 
            this.menuFind.Name = "menuFind";
            this.menuFind.Size = new System.Drawing.Size(215, 22);
            this.menuFind.Text = "Find ...";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselect
            // 
            this.menuDeselect.Name = "menuDeselect";
            this.menuDeselect.Size = new System.Drawing.Size(215, 22);
            this.menuDeselect.Text = "Deselect All (search results)";
            this.menuDeselect.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(212, 6);
            // 
            // menuInvert
            // 
            this.menuInvert.Name = "menuInvert";
            this.menuInvert.Size = new System.Drawing.Size(215, 22);
            this.menuInvert.Text = "Invert Selection";
            this.menuInvert.Click += new System.EventHandler(this.menuInvert_Click);
            // 
            // contextMenuTreeMultiple
            // 
            this.contextMenuTreeMultiple.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuTreeMultiple.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddSurplus,
            this.menuRemoveSurplus,
            this.menuRemoveAllMissing,
            this.toolStripSeparator4,
            this.menuExpandAll3,
            this.menuCollapseAll3,
            this.toolStripSeparator6,
            this.menuFind3,
            this.menuDeselect3});
            this.contextMenuTreeMultiple.Name = "contextMenuTreeMultiple";
            this.contextMenuTreeMultiple.Size = new System.Drawing.Size(280, 170);
            // 
            // menuAddSurplus
            // 
            this.menuAddSurplus.Enabled = false;
            this.menuAddSurplus.Name = "menuAddSurplus";
            this.menuAddSurplus.Size = new System.Drawing.Size(279, 22);
            this.menuAddSurplus.Text = "Exclude Application from Endpoint";
            this.menuAddSurplus.Click += new System.EventHandler(this.menuAddSurplus_Click);
            // 
            // menuRemoveSurplus
            // 
            this.menuRemoveSurplus.Enabled = false;
            this.menuRemoveSurplus.Name = "menuRemoveSurplus";
            this.menuRemoveSurplus.Size = new System.Drawing.Size(279, 22);
            this.menuRemoveSurplus.Text = "Remove Exclusion";
            this.menuRemoveSurplus.Click += new System.EventHandler(this.menuRemoveSurplus_Click);
            // 
            // menuRemoveAllMissing
            // 
            this.menuRemoveAllMissing.Name = "menuRemoveAllMissing";
            this.menuRemoveAllMissing.Size = new System.Drawing.Size(279, 22);
            this.menuRemoveAllMissing.Text = "Remove All \'MISSING\' Exclusions";
            this.menuRemoveAllMissing.Click += new System.EventHandler(this.menuRemoveAllMissing_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(276, 6);
            // 
            // menuExpandAll3
            // 
            this.menuExpandAll3.Name = "menuExpandAll3";
            this.menuExpandAll3.Size = new System.Drawing.Size(279, 22);
            this.menuExpandAll3.Text = "Expand All";
            this.menuExpandAll3.Click += new System.EventHandler(this.menuExpandAll3_Click);
            // 
            // menuCollapseAll3
            // 
            this.menuCollapseAll3.Name = "menuCollapseAll3";
            this.menuCollapseAll3.Size = new System.Drawing.Size(279, 22);
            this.menuCollapseAll3.Text = "Collapse All";
            this.menuCollapseAll3.Click += new System.EventHandler(this.menuCollapseAll3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(276, 6);
            // 
            // menuFind3
            // 
            this.menuFind3.Name = "menuFind3";
            this.menuFind3.Size = new System.Drawing.Size(279, 22);
            this.menuFind3.Text = "Find ...";
            this.menuFind3.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselect3
            // 
            this.menuDeselect3.Name = "menuDeselect3";
            this.menuDeselect3.Size = new System.Drawing.Size(279, 22);
            this.menuDeselect3.Text = "Deselect All (search results)";
            this.menuDeselect3.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListTab
            // 
            this.imageListTab.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListTab.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTab.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "SQlite File(*.db)|*.db|All files(*.*)|*.*";
            this.dlgOpenFile.Title = "Open";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelSearchLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1294, 635);
            this.splitContainer1.SplitterDistance = 430;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // 
            // panelSearchLeft
            // 
            this.panelSearchLeft.Controls.Add(this.tabControl1);
            this.panelSearchLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearchLeft.Location = new System.Drawing.Point(0, 0);
            this.panelSearchLeft.Name = "panelSearchLeft";
            this.panelSearchLeft.Size = new System.Drawing.Size(430, 635);
            this.panelSearchLeft.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.AllowDrop = true;
            this.tabControl1.Controls.Add(this.tabPageApps);
            this.tabControl1.Controls.Add(this.tabMultpileApps);
            this.tabControl1.Controls.Add(this.tabPageProps);
            this.tabControl1.Controls.Add(this.tabPageInstructions);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(430, 635);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragDrop);
            this.tabControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragEnter);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseDown);
            this.tabControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseMove);
            this.tabControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseUp);
            // 
            // tabPageApps
            // 
            this.tabPageApps.Controls.Add(this.dataGridDeplApplications);
            this.tabPageApps.Controls.Add(this.toolStrip4);
            this.tabPageApps.Location = new System.Drawing.Point(4, 24);
            this.tabPageApps.Name = "tabPageApps";
            this.tabPageApps.Size = new System.Drawing.Size(422, 607);
            this.tabPageApps.TabIndex = 0;
            this.tabPageApps.Text = "Deployed Applications";
            this.tabPageApps.UseVisualStyleBackColor = true;
            // 
            // dataGridDeplApplications
            // 
            this.dataGridDeplApplications.AllowDrop = true;
            this.dataGridDeplApplications.AllowUserToAddRows = false;
            this.dataGridDeplApplications.AllowUserToDeleteRows = false;
            this.dataGridDeplApplications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridDeplApplications.ContextMenuStrip = this.contextMenuFindOnly;
            this.dataGridDeplApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridDeplApplications.Location = new System.Drawing.Point(0, 27);
            this.dataGridDeplApplications.Name = "dataGridDeplApplications";
            this.dataGridDeplApplications.RowHeadersWidth = 24;
            this.dataGridDeplApplications.Size = new System.Drawing.Size(422, 580);
            this.dataGridDeplApplications.TabIndex = 1;
            this.dataGridDeplApplications.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridDeplApplications_CellValueChanged);
            this.dataGridDeplApplications.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridDeplApplications.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridDeplApplications_DragDrop);
            this.dataGridDeplApplications.DragEnter += new System.Windows.Forms.DragEventHandler(this.standard_DragEnter);
            this.dataGridDeplApplications.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseDown);
            this.dataGridDeplApplications.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseMove);
            this.dataGridDeplApplications.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseUp);
            // 
            // toolStrip4
            // 
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshDeplApps,
            this.buttonGridColumnsDeplApps});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(422, 27);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // buttonRefreshDeplApps
            // 
            this.buttonRefreshDeplApps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshDeplApps.Name = "buttonRefreshDeplApps";
            this.buttonRefreshDeplApps.Size = new System.Drawing.Size(50, 24);
            this.buttonRefreshDeplApps.Text = "Refresh";
            this.buttonRefreshDeplApps.Click += new System.EventHandler(this.buttonRefreshDeplApps_Click);
            // 
            // buttonGridColumnsDeplApps
            // 
            this.buttonGridColumnsDeplApps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonGridColumnsDeplApps.Name = "buttonGridColumnsDeplApps";
            this.buttonGridColumnsDeplApps.Size = new System.Drawing.Size(65, 24);
            this.buttonGridColumnsDeplApps.Text = "Columns ...";
            this.buttonGridColumnsDeplApps.ToolTipText = "Choose the columns to show";
            this.buttonGridColumnsDeplApps.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // tabMultpileApps
            // 
            this.tabMultpileApps.Controls.Add(this.treeMultiple);
            this.tabMultpileApps.Controls.Add(this.toolStripApps);
            this.tabMultpileApps.Location = new System.Drawing.Point(4, 24);
            this.tabMultpileApps.Name = "tabMultpileApps";
            this.tabMultpileApps.Size = new System.Drawing.Size(422, 607);
            this.tabMultpileApps.TabIndex = 1;
            this.tabMultpileApps.Text = "Multiple Apps Access";
            this.tabMultpileApps.ToolTipText = "Endpoints whose policy cannot tell some allowed applications apart";
            this.tabMultpileApps.UseVisualStyleBackColor = true;
            // 
            // treeMultiple
            // 
            this.treeMultiple.ContextMenuStrip = this.contextMenuTreeMultiple;
            this.treeMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMultiple.HideSelection = false;
            this.treeMultiple.Location = new System.Drawing.Point(0, 27);
            this.treeMultiple.Name = "treeMultiple";
            this.treeMultiple.Size = new System.Drawing.Size(422, 580);
            this.treeMultiple.TabIndex = 1;
            this.treeMultiple.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMultiple_AfterSelect);
            this.treeMultiple.DoubleClick += new System.EventHandler(this.treeMultiple_DoubleClick);
            this.treeMultiple.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeMultiple_MouseUp);
            // 
            // toolStripApps
            // 
            this.toolStripApps.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripApps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshMulti,
            this.buttonIndPolicyView,
            this.buttonIndPolicyFilter,
            this.separator7,
            this.toolReportInd});
            this.toolStripApps.Location = new System.Drawing.Point(0, 0);
            this.toolStripApps.Name = "toolStripApps";
            this.toolStripApps.Size = new System.Drawing.Size(422, 27);
            this.toolStripApps.TabIndex = 0;
            this.toolStripApps.Text = "toolStripApps";
            // 
            // buttonRefreshMulti
            // 
            this.buttonRefreshMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshMulti.Name = "buttonRefreshMulti";
            this.buttonRefreshMulti.Size = new System.Drawing.Size(50, 24);
            this.buttonRefreshMulti.Text = "Refresh";
            this.buttonRefreshMulti.Click += new System.EventHandler(this.buttonRefreshMulti_Click);
            // 
            // buttonIndPolicyView
            // 
            this.buttonIndPolicyView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonIndPolicyView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMode0,
            this.menuMode1});
            this.buttonIndPolicyView.Name = "buttonIndPolicyView";
            this.buttonIndPolicyView.Size = new System.Drawing.Size(130, 24);
            this.buttonIndPolicyView.Text = "Endpoint Providers";
            this.buttonIndPolicyView.ToolTipText = "Grouping of the tree";
            // 
            // menuMode0
            // 
            this.menuMode0.Name = "menuMode0";
            this.menuMode0.Size = new System.Drawing.Size(200, 22);
            this.menuMode0.Text = "Endpoint Providers";
            this.menuMode0.ToolTipText = "Group by the application providing the endpoint";
            this.menuMode0.Click += new System.EventHandler(this.menuMode_Click);
            // 
            // menuMode1
            // 
            this.menuMode1.Name = "menuMode1";
            this.menuMode1.Size = new System.Drawing.Size(200, 22);
            this.menuMode1.Text = "Application Clusters";
            this.menuMode1.ToolTipText = "Group by the cluster of applications the policy cannot tell apart";
            this.menuMode1.Click += new System.EventHandler(this.menuMode_Click);
            // 
            // buttonIndPolicyFilter
            // 
            this.buttonIndPolicyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonIndPolicyFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFilterNo,
            this.menuFilterWork});
            this.buttonIndPolicyFilter.Name = "buttonIndPolicyFilter";
            this.buttonIndPolicyFilter.Size = new System.Drawing.Size(130, 24);
            this.buttonIndPolicyFilter.Text = "Work Only";
            this.buttonIndPolicyFilter.ToolTipText = "Filtering of the tree";
            // 
            // menuFilterNo
            // 
            this.menuFilterNo.Name = "menuFilterNo";
            this.menuFilterNo.Size = new System.Drawing.Size(200, 22);
            this.menuFilterNo.Text = "No Filter";
            this.menuFilterNo.ToolTipText = "Show every endpoint with a policy flaw";
            this.menuFilterNo.Click += new System.EventHandler(this.menuFilter_Click);
            // 
            // menuFilterWork
            // 
            this.menuFilterWork.Name = "menuFilterWork";
            this.menuFilterWork.Size = new System.Drawing.Size(200, 22);
            this.menuFilterWork.Text = "Work Only";
            this.menuFilterWork.ToolTipText = "Hide endpoints and groups that leave nothing to resolve";
            this.menuFilterWork.Click += new System.EventHandler(this.menuFilter_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(6, 27);
            // 
            // toolReportInd
            // 
            this.toolReportInd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolReportInd.Name = "toolReportInd";
            this.toolReportInd.Size = new System.Drawing.Size(60, 24);
            this.toolReportInd.Text = "Report ...";
            this.toolReportInd.ToolTipText = "Save the access restrictions as CSV";
            this.toolReportInd.Click += new System.EventHandler(this.toolReportInd_Click);
            // 
            // tabPageProps
            // 
            this.tabPageProps.Controls.Add(this.panel33);
            this.tabPageProps.Location = new System.Drawing.Point(4, 24);
            this.tabPageProps.Name = "tabPageProps";
            this.tabPageProps.Size = new System.Drawing.Size(422, 607);
            this.tabPageProps.TabIndex = 2;
            this.tabPageProps.Text = "Properties";
            this.tabPageProps.UseVisualStyleBackColor = true;
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.propertyGridAny);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(422, 607);
            this.panel33.TabIndex = 0;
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
            this.propertyGridAny.Location = new System.Drawing.Point(0, 0);
            this.propertyGridAny.Name = "propertyGridAny";
            this.propertyGridAny.ReadOnly = true;
            this.propertyGridAny.RowHeadersVisible = false;
            this.propertyGridAny.Size = new System.Drawing.Size(422, 607);
            this.propertyGridAny.TabIndex = 0;
            this.propertyGridAny.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertyGridAny_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Property";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 140;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // tabPageInstructions
            // 
            this.tabPageInstructions.Controls.Add(this.panel45);
            this.tabPageInstructions.Location = new System.Drawing.Point(4, 24);
            this.tabPageInstructions.Name = "tabPageInstructions";
            this.tabPageInstructions.Size = new System.Drawing.Size(422, 607);
            this.tabPageInstructions.TabIndex = 3;
            this.tabPageInstructions.Text = "Instructions";
            this.tabPageInstructions.UseVisualStyleBackColor = true;
            // 
            // panel45
            // 
            this.panel45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel45.Location = new System.Drawing.Point(0, 0);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(422, 607);
            this.panel45.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panelSearchRight);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Size = new System.Drawing.Size(861, 635);
            this.splitContainer2.SplitterDistance = 450;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // panelSearchRight
            // 
            this.panelSearchRight.Controls.Add(this.tabControlAction);
            this.panelSearchRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearchRight.Location = new System.Drawing.Point(0, 0);
            this.panelSearchRight.Name = "panelSearchRight";
            this.panelSearchRight.Size = new System.Drawing.Size(861, 450);
            this.panelSearchRight.TabIndex = 0;
            // 
            // tabControlAction
            // 
            this.tabControlAction.AllowDrop = true;
            this.tabControlAction.Controls.Add(this.tabServices);
            this.tabControlAction.Controls.Add(this.tabConsumers);
            this.tabControlAction.Controls.Add(this.tabCandidates);
            this.tabControlAction.Controls.Add(this.tabDeletedUse);
            this.tabControlAction.Controls.Add(this.tabPending);
            this.tabControlAction.Controls.Add(this.tabReconciled);
            this.tabControlAction.Controls.Add(this.tabHosts);
            this.tabControlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAction.ImageList = this.imageListTab;
            this.tabControlAction.Location = new System.Drawing.Point(0, 0);
            this.tabControlAction.Name = "tabControlAction";
            this.tabControlAction.SelectedIndex = 0;
            this.tabControlAction.Size = new System.Drawing.Size(861, 450);
            this.tabControlAction.TabIndex = 0;
            this.tabControlAction.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl2_Selected);
            this.tabControlAction.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragDrop);
            this.tabControlAction.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragEnter);
            this.tabControlAction.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl2_MouseDoubleClick);
            this.tabControlAction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseDown);
            this.tabControlAction.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseMove);
            this.tabControlAction.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseUp);
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.treeView1);
            this.tabServices.Location = new System.Drawing.Point(4, 24);
            this.tabServices.Name = "tabServices";
            this.tabServices.Size = new System.Drawing.Size(853, 422);
            this.tabServices.TabIndex = 0;
            this.tabServices.Text = "Services";
            this.tabServices.ToolTipText = "Providers, their services and endpoints with their consumers. Drop an application on an endpoint or a host.";
            this.tabServices.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuTree;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(853, 422);
            this.treeView1.TabIndex = 0;
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.standard_DragEnter);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            // 
            // tabConsumers
            // 
            this.tabConsumers.Controls.Add(this.treeView2);
            this.tabConsumers.Location = new System.Drawing.Point(4, 24);
            this.tabConsumers.Name = "tabConsumers";
            this.tabConsumers.Size = new System.Drawing.Size(853, 422);
            this.tabConsumers.TabIndex = 1;
            this.tabConsumers.Text = "Consumers";
            this.tabConsumers.ToolTipText = "Consumers and the endpoints they use";
            this.tabConsumers.UseVisualStyleBackColor = true;
            // 
            // treeView2
            // 
            this.treeView2.ContextMenuStrip = this.contextMenuTree;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.HideSelection = false;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Location = new System.Drawing.Point(0, 0);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(853, 422);
            this.treeView2.TabIndex = 0;
            this.treeView2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            // 
            // tabCandidates
            // 
            this.tabCandidates.Controls.Add(this.dataGridCandidates);
            this.tabCandidates.Controls.Add(this.toolStripCandidates);
            this.tabCandidates.Location = new System.Drawing.Point(4, 24);
            this.tabCandidates.Name = "tabCandidates";
            this.tabCandidates.Size = new System.Drawing.Size(853, 422);
            this.tabCandidates.TabIndex = 2;
            this.tabCandidates.Text = "New Uses";
            this.tabCandidates.ToolTipText = "Candidate consuming relationships found (double-click a row to resolve and execute it)";
            this.tabCandidates.UseVisualStyleBackColor = true;
            // 
            // dataGridCandidates
            // 
            this.dataGridCandidates.AllowDrop = true;
            this.dataGridCandidates.AllowUserToAddRows = false;
            this.dataGridCandidates.AllowUserToDeleteRows = false;
            this.dataGridCandidates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCandidates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridCandidates.Location = new System.Drawing.Point(0, 27);
            this.dataGridCandidates.Name = "dataGridCandidates";
            this.dataGridCandidates.ReadOnly = true;
            this.dataGridCandidates.RowHeadersWidth = 24;
            this.dataGridCandidates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridCandidates.Size = new System.Drawing.Size(853, 395);
            this.dataGridCandidates.TabIndex = 1;
            this.dataGridCandidates.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNewOrDeleted_CellDoubleClick);
            this.dataGridCandidates.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridCandidates.DragDrop += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragDrop);
            this.dataGridCandidates.DragEnter += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragEnter);
            // 
            // toolStripCandidates
            // 
            this.toolStripCandidates.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripCandidates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolResolveCandidates});
            this.toolStripCandidates.Location = new System.Drawing.Point(0, 0);
            this.toolStripCandidates.Name = "toolStripCandidates";
            this.toolStripCandidates.Size = new System.Drawing.Size(853, 27);
            this.toolStripCandidates.TabIndex = 0;
            this.toolStripCandidates.Text = "toolStripCandidates";
            // 
            // toolResolveCandidates
            // 
            this.toolResolveCandidates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolResolveCandidates.Name = "toolResolveCandidates";
            this.toolResolveCandidates.Size = new System.Drawing.Size(80, 24);
            this.toolResolveCandidates.Text = "Auto-Resolve";
            this.toolResolveCandidates.ToolTipText = "Queue every new use that needs no user decision";
            this.toolResolveCandidates.Click += new System.EventHandler(this.toolResolveCandidates_Click);
            // 
            // tabDeletedUse
            // 
            this.tabDeletedUse.Controls.Add(this.dataGridDeleted);
            this.tabDeletedUse.Controls.Add(this.toolStripDeleted);
            this.tabDeletedUse.Location = new System.Drawing.Point(4, 24);
            this.tabDeletedUse.Name = "tabDeletedUse";
            this.tabDeletedUse.Size = new System.Drawing.Size(853, 422);
            this.tabDeletedUse.TabIndex = 3;
            this.tabDeletedUse.Text = "Deleted Uses";
            this.tabDeletedUse.ToolTipText = "Consuming relationships no longer found (double-click a row to resolve and execute it)";
            this.tabDeletedUse.UseVisualStyleBackColor = true;
            // 
            // dataGridDeleted
            // 
            this.dataGridDeleted.AllowDrop = true;
            this.dataGridDeleted.AllowUserToAddRows = false;
            this.dataGridDeleted.AllowUserToDeleteRows = false;
            this.dataGridDeleted.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridDeleted.Location = new System.Drawing.Point(0, 27);
            this.dataGridDeleted.Name = "dataGridDeleted";
            this.dataGridDeleted.ReadOnly = true;
            this.dataGridDeleted.RowHeadersWidth = 24;
            this.dataGridDeleted.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridDeleted.Size = new System.Drawing.Size(853, 395);
            this.dataGridDeleted.TabIndex = 1;
            this.dataGridDeleted.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNewOrDeleted_CellDoubleClick);
            this.dataGridDeleted.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridDeleted.DragDrop += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragDrop);
            this.dataGridDeleted.DragEnter += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragEnter);
            // 
            // toolStripDeleted
            // 
            this.toolStripDeleted.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripDeleted.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolResolveDeleted});
            this.toolStripDeleted.Location = new System.Drawing.Point(0, 0);
            this.toolStripDeleted.Name = "toolStripDeleted";
            this.toolStripDeleted.Size = new System.Drawing.Size(853, 27);
            this.toolStripDeleted.TabIndex = 0;
            this.toolStripDeleted.Text = "toolStripDeleted";
            // 
            // toolResolveDeleted
            // 
            this.toolResolveDeleted.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolResolveDeleted.Name = "toolResolveDeleted";
            this.toolResolveDeleted.Size = new System.Drawing.Size(80, 24);
            this.toolResolveDeleted.Text = "Auto-Resolve";
            this.toolResolveDeleted.ToolTipText = "Queue every deleted use that needs no user decision";
            this.toolResolveDeleted.Click += new System.EventHandler(this.toolResolveDeleted_Click);
            // 
            // tabPending
            // 
            this.tabPending.Controls.Add(this.dataGridAutoResolved);
            this.tabPending.Controls.Add(this.toolStrip2);
            this.tabPending.ImageKey = "queue";
            this.tabPending.Location = new System.Drawing.Point(4, 24);
            this.tabPending.Name = "tabPending";
            this.tabPending.Size = new System.Drawing.Size(853, 422);
            this.tabPending.TabIndex = 4;
            this.tabPending.Text = "Auto-Resolved (Pending)";
            this.tabPending.ToolTipText = "Commands queued for execution";
            this.tabPending.UseVisualStyleBackColor = true;
            // 
            // dataGridAutoResolved
            // 
            this.dataGridAutoResolved.AllowDrop = true;
            this.dataGridAutoResolved.AllowUserToAddRows = false;
            this.dataGridAutoResolved.AllowUserToDeleteRows = false;
            this.dataGridAutoResolved.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAutoResolved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridAutoResolved.Location = new System.Drawing.Point(0, 27);
            this.dataGridAutoResolved.Name = "dataGridAutoResolved";
            this.dataGridAutoResolved.ReadOnly = true;
            this.dataGridAutoResolved.RowHeadersWidth = 24;
            this.dataGridAutoResolved.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridAutoResolved.Size = new System.Drawing.Size(853, 395);
            this.dataGridAutoResolved.TabIndex = 1;
            this.dataGridAutoResolved.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridAutoResolved.DragDrop += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragDrop);
            this.dataGridAutoResolved.DragEnter += new System.Windows.Forms.DragEventHandler(this.aConflateGrid_DragEnter);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExecuteAutoResolved,
            this.toolDiscardQueued});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(853, 27);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolExecuteAutoResolved
            // 
            this.toolExecuteAutoResolved.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExecuteAutoResolved.Name = "toolExecuteAutoResolved";
            this.toolExecuteAutoResolved.Size = new System.Drawing.Size(60, 24);
            this.toolExecuteAutoResolved.Text = "Execute";
            this.toolExecuteAutoResolved.ToolTipText = "Execute the pending commands of every service domain";
            this.toolExecuteAutoResolved.Click += new System.EventHandler(this.toolExecuteAutoResolved_Click);
            // 
            // toolDiscardQueued
            // 
            this.toolDiscardQueued.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDiscardQueued.Name = "toolDiscardQueued";
            this.toolDiscardQueued.Size = new System.Drawing.Size(60, 24);
            this.toolDiscardQueued.Text = "Discard";
            this.toolDiscardQueued.ToolTipText = "Discard the pending commands of the service domain";
            this.toolDiscardQueued.Click += new System.EventHandler(this.toolDiscardQueued_Click);
            // 
            // tabReconciled
            // 
            this.tabReconciled.Controls.Add(this.dataGridReconciled);
            this.tabReconciled.Location = new System.Drawing.Point(4, 24);
            this.tabReconciled.Name = "tabReconciled";
            this.tabReconciled.Size = new System.Drawing.Size(853, 422);
            this.tabReconciled.TabIndex = 5;
            this.tabReconciled.Text = "Reconciled";
            this.tabReconciled.ToolTipText = "Commands executed since the last save";
            this.tabReconciled.UseVisualStyleBackColor = true;
            // 
            // dataGridReconciled
            // 
            this.dataGridReconciled.AllowUserToAddRows = false;
            this.dataGridReconciled.AllowUserToDeleteRows = false;
            this.dataGridReconciled.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridReconciled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridReconciled.Location = new System.Drawing.Point(0, 0);
            this.dataGridReconciled.Name = "dataGridReconciled";
            this.dataGridReconciled.ReadOnly = true;
            this.dataGridReconciled.RowHeadersWidth = 24;
            this.dataGridReconciled.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridReconciled.Size = new System.Drawing.Size(853, 422);
            this.dataGridReconciled.TabIndex = 0;
            this.dataGridReconciled.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            // 
            // tabHosts
            // 
            this.tabHosts.Controls.Add(this.dataGridHosts);
            this.tabHosts.Controls.Add(this.toolStrip3);
            this.tabHosts.Location = new System.Drawing.Point(4, 24);
            this.tabHosts.Name = "tabHosts";
            this.tabHosts.Size = new System.Drawing.Size(853, 422);
            this.tabHosts.TabIndex = 6;
            this.tabHosts.Text = "Hosts";
            this.tabHosts.ToolTipText = "Hosts of the service domain. Drop an application on a host to assign it.";
            this.tabHosts.UseVisualStyleBackColor = true;
            // 
            // dataGridHosts
            // 
            this.dataGridHosts.AllowDrop = true;
            this.dataGridHosts.AllowUserToAddRows = false;
            this.dataGridHosts.AllowUserToDeleteRows = false;
            this.dataGridHosts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridHosts.ContextMenuStrip = this.contextMenuFindOnly;
            this.dataGridHosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridHosts.Location = new System.Drawing.Point(0, 27);
            this.dataGridHosts.Name = "dataGridHosts";
            this.dataGridHosts.RowHeadersWidth = 24;
            this.dataGridHosts.Size = new System.Drawing.Size(853, 395);
            this.dataGridHosts.TabIndex = 1;
            this.dataGridHosts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridHosts_CellValueChanged);
            this.dataGridHosts.Sorted += new System.EventHandler(this.dataGridAny_Sorted);
            this.dataGridHosts.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridHosts_DragDrop);
            this.dataGridHosts.DragEnter += new System.Windows.Forms.DragEventHandler(this.standard_DragEnter);
            this.dataGridHosts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseDown);
            this.dataGridHosts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseMove);
            this.dataGridHosts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAny_MouseUp);
            // 
            // toolStrip3
            // 
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonRefreshHosts,
            this.buttonGridColumnsHosts});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(853, 27);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // buttonRefreshHosts
            // 
            this.buttonRefreshHosts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRefreshHosts.Name = "buttonRefreshHosts";
            this.buttonRefreshHosts.Size = new System.Drawing.Size(50, 24);
            this.buttonRefreshHosts.Text = "Refresh";
            this.buttonRefreshHosts.Click += new System.EventHandler(this.buttonRefreshHosts_Click);
            // 
            // buttonGridColumnsHosts
            // 
            this.buttonGridColumnsHosts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonGridColumnsHosts.Name = "buttonGridColumnsHosts";
            this.buttonGridColumnsHosts.Size = new System.Drawing.Size(65, 24);
            this.buttonGridColumnsHosts.Text = "Columns ...";
            this.buttonGridColumnsHosts.ToolTipText = "Choose the columns to show";
            this.buttonGridColumnsHosts.Click += new System.EventHandler(this.buttonFilterGridColumnsAny_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(861, 182);
            this.panel2.TabIndex = 0;
            // 
            // tabControl3
            // 
            this.tabControl3.AllowDrop = true;
            this.tabControl3.Controls.Add(this.tabPageFindings);
            this.tabControl3.Controls.Add(this.tabPageOutput);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(861, 182);
            this.tabControl3.TabIndex = 0;
            this.tabControl3.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragDrop);
            this.tabControl3.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlAny_DragEnter);
            this.tabControl3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseDown);
            this.tabControl3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseMove);
            this.tabControl3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlAny_MouseUp);
            // 
            // tabPageFindings
            // 
            this.tabPageFindings.Controls.Add(this.panelFindings);
            this.tabPageFindings.Location = new System.Drawing.Point(4, 24);
            this.tabPageFindings.Name = "tabPageFindings";
            this.tabPageFindings.Size = new System.Drawing.Size(853, 154);
            this.tabPageFindings.TabIndex = 0;
            this.tabPageFindings.Text = "Findings";
            this.tabPageFindings.UseVisualStyleBackColor = true;
            // 
            // panelFindings
            // 
            this.panelFindings.Controls.Add(this.textFindings);
            this.panelFindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFindings.Location = new System.Drawing.Point(0, 0);
            this.panelFindings.Name = "panelFindings";
            this.panelFindings.Size = new System.Drawing.Size(853, 154);
            this.panelFindings.TabIndex = 0;
            // 
            // textFindings
            // 
            this.textFindings.BackColor = System.Drawing.SystemColors.Window;
            this.textFindings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textFindings.Location = new System.Drawing.Point(0, 0);
            this.textFindings.Multiline = true;
            this.textFindings.Name = "textFindings";
            this.textFindings.ReadOnly = true;
            this.textFindings.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textFindings.Size = new System.Drawing.Size(853, 154);
            this.textFindings.TabIndex = 0;
            this.textFindings.WordWrap = false;
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.textOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 24);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Size = new System.Drawing.Size(853, 154);
            this.tabPageOutput.TabIndex = 1;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.BackColor = System.Drawing.SystemColors.Window;
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Font = new System.Drawing.Font("Consolas", 9F);
            this.textOutput.Location = new System.Drawing.Point(0, 0);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textOutput.Size = new System.Drawing.Size(853, 154);
            this.textOutput.TabIndex = 0;
            this.textOutput.WordWrap = false;
            // 
            // FormPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1294, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FormPolicy";
            this.Text = "AUTOMATED (Registry && Logs)";
            this.Activated += new System.EventHandler(this.FormPolicy_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPolicy_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPolicy_FormClosed);
            this.Load += new System.EventHandler(this.FormPolicy_Load);
            this.Shown += new System.EventHandler(this.FormPolicy_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuTree.ResumeLayout(false);
            this.contextMenuFindOnly.ResumeLayout(false);
            this.contextMenuTreeMultiple.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelSearchLeft.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageApps.ResumeLayout(false);
            this.tabPageApps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDeplApplications)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabMultpileApps.ResumeLayout(false);
            this.tabMultpileApps.PerformLayout();
            this.toolStripApps.ResumeLayout(false);
            this.toolStripApps.PerformLayout();
            this.tabPageProps.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridAny)).EndInit();
            this.tabPageInstructions.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panelSearchRight.ResumeLayout(false);
            this.tabControlAction.ResumeLayout(false);
            this.tabServices.ResumeLayout(false);
            this.tabConsumers.ResumeLayout(false);
            this.tabCandidates.ResumeLayout(false);
            this.tabCandidates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCandidates)).EndInit();
            this.toolStripCandidates.ResumeLayout(false);
            this.toolStripCandidates.PerformLayout();
            this.tabDeletedUse.ResumeLayout(false);
            this.tabDeletedUse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDeleted)).EndInit();
            this.toolStripDeleted.ResumeLayout(false);
            this.toolStripDeleted.PerformLayout();
            this.tabPending.ResumeLayout(false);
            this.tabPending.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAutoResolved)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabReconciled.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReconciled)).EndInit();
            this.tabHosts.ResumeLayout(false);
            this.tabHosts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHosts)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPageFindings.ResumeLayout(false);
            this.panelFindings.ResumeLayout(false);
            this.panelFindings.PerformLayout();
            this.tabPageOutput.ResumeLayout(false);
            this.tabPageOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
