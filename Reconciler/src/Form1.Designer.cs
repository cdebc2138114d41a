using SoaScapeLib;
using SoaGui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reconciler;

public partial class Form1: FormMaster {
	private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.labelLogo = new System.Windows.Forms.ToolStripLabel();
      this.soascapeButton = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuMaster = new System.Windows.Forms.ToolStripMenuItem();
      this.menuPortfolio = new System.Windows.Forms.ToolStripMenuItem();
      this.menuServices = new System.Windows.Forms.ToolStripMenuItem();
      this.menuServiceConnectors = new System.Windows.Forms.ToolStripMenuItem();
      this.menuInteractByHand = new System.Windows.Forms.ToolStripMenuItem();
      this.menuServConsume = new System.Windows.Forms.ToolStripMenuItem();
      this.menuConnectors = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.menuInfra = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.menuReports = new System.Windows.Forms.ToolStripMenuItem();
      this.menuArchi = new System.Windows.Forms.ToolStripMenuItem();
      this.toolDB = new System.Windows.Forms.ToolStripButton();
      this.toolRegistry = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuRegAccess = new System.Windows.Forms.ToolStripMenuItem();
      this.menuConfigure = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolInterconnections = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuWSDirectInput2 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuWSAutomated2 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuNonWS2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolOpenServiceRegistry = new System.Windows.Forms.ToolStripButton();
      this.toolPortfolio = new System.Windows.Forms.ToolStripButton();
      this.toolInfra = new System.Windows.Forms.ToolStripButton();
      this.toolOpenReports = new System.Windows.Forms.ToolStripButton();
      this.toolOpenArchimate = new System.Windows.Forms.ToolStripButton();
      this.menuSettings = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuMute = new System.Windows.Forms.ToolStripMenuItem();
      this.menuLockOnStart = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menuOpenSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.menuWeb = new System.Windows.Forms.ToolStripMenuItem();
      this.menuSpecial = new System.Windows.Forms.ToolStripMenuItem();
      this.menuRestart = new System.Windows.Forms.ToolStripMenuItem();
      this.menuPlugins = new System.Windows.Forms.ToolStripMenuItem();
      this.menuOpenLayer7PluginUI = new System.Windows.Forms.ToolStripMenuItem();
      this.menuLoadLayer7Plugin = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.menuIgnorePolicyErrs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.menuCorrect = new System.Windows.Forms.ToolStripMenuItem();
      this.menuTest = new System.Windows.Forms.ToolStripMenuItem();
      this.menuAnonymize = new System.Windows.Forms.ToolStripMenuItem();
      this.menuAnonymizeInfra = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.menuDebug = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.menuInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
      this.toolLockDB = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.labelMute = new System.Windows.Forms.ToolStripStatusLabel();
      this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
      this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabDB = new System.Windows.Forms.TabPage();
      this.splitContainer3 = new System.Windows.Forms.SplitContainer();
      this.gridHousekeeping = new System.Windows.Forms.DataGridView();
      this.pName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panel6 = new System.Windows.Forms.Panel();
      this.toolStrip3 = new System.Windows.Forms.ToolStrip();
      this.buttonBackup = new System.Windows.Forms.ToolStripButton();
      this.buttonExplorer = new System.Windows.Forms.ToolStripButton();
      this.buttonLogExplorer = new System.Windows.Forms.ToolStripButton();
      this.textOutput2 = new System.Windows.Forms.TextBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.buttonClearOutput = new System.Windows.Forms.Button();
      this.tabRegistry = new System.Windows.Forms.TabPage();
      this.panelRegFill = new System.Windows.Forms.Panel();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.contextMenuRegTree = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuFindInReg = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDeselectInReg = new System.Windows.Forms.ToolStripMenuItem();
      this.menuShowIndexFile = new System.Windows.Forms.ToolStripMenuItem();
      this.menuShowPolicyFile = new System.Windows.Forms.ToolStripMenuItem();
      this.panel8 = new System.Windows.Forms.Panel();
      this.labelAccessType = new System.Windows.Forms.Label();
      this.buttonGetAll = new System.Windows.Forms.Button();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.webBrowser1 = new Microsoft.Web.WebView2.WinForms.WebView2();
      this.webBrowser2 = new Microsoft.Web.WebView2.WinForms.WebView2();
      this.panelRegTop = new System.Windows.Forms.Panel();
      this.panelProgress = new System.Windows.Forms.Panel();
      this.labelRegProgress = new System.Windows.Forms.Label();
      this.labelShowBusy = new System.Windows.Forms.Label();
      this.pictureBusy = new System.Windows.Forms.PictureBox();
      this.buttonCancelRegTask = new System.Windows.Forms.Button();
      this.tabContacts = new System.Windows.Forms.TabPage();
      this.splitContacts1 = new System.Windows.Forms.SplitContainer();
      this.splitContainer4 = new System.Windows.Forms.SplitContainer();
      this.panel7 = new System.Windows.Forms.Panel();
      this.treeAdmins = new System.Windows.Forms.TreeView();
      this.contextMenuAdmins = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showContactsInApplPropertiesMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.panel5 = new System.Windows.Forms.Panel();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.menuTools = new System.Windows.Forms.ToolStripDropDownButton();
      this.menuUniqueAdminNames = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEmailMissing = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripAdmin = new System.Windows.Forms.ToolStrip();
      this.bttnEditList = new System.Windows.Forms.ToolStripButton();
      this.bttnUndo = new System.Windows.Forms.ToolStripButton();
      this.bttnConfirm = new System.Windows.Forms.ToolStripButton();
      this.treeManagedApps = new System.Windows.Forms.TreeView();
      this.contextMenuScopeList = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuItemRemoveFromScope = new System.Windows.Forms.ToolStripMenuItem();
      this.panel2 = new System.Windows.Forms.Panel();
      this.gridSelectedEntity = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label8 = new System.Windows.Forms.Label();
      this.comboBusinessUnit = new System.Windows.Forms.ComboBox();
      this.textDesc = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.textEmail = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.textPhone = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textUid = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.textName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.labelBu = new System.Windows.Forms.Label();
      this.checkBoxBuContact = new System.Windows.Forms.CheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.radioInclusive = new System.Windows.Forms.RadioButton();
      this.radioSpecific = new System.Windows.Forms.RadioButton();
      this.treeAppsToAdd = new System.Windows.Forms.TreeView();
      this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.find2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deselect2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.tabContactList = new System.Windows.Forms.TabPage();
      this.dataGridAdmins = new System.Windows.Forms.DataGridView();
      this.panel3 = new System.Windows.Forms.Panel();
      this.buttonRefresh = new System.Windows.Forms.Button();
      this.labelDomains = new System.Windows.Forms.Label();
      this.tabDocumentation = new System.Windows.Forms.TabPage();
      this.docBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
      this.panelDocRight = new System.Windows.Forms.Panel();
      this.panelDocLeft = new System.Windows.Forms.Panel();
      this.toolStrip4 = new System.Windows.Forms.ToolStrip();
      this.buttonDocFwd = new System.Windows.Forms.ToolStripButton();
      this.buttonDocBack = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.buttonDocWider = new System.Windows.Forms.ToolStripButton();
      this.buttonDocNarrower = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.buttonDocStart = new System.Windows.Forms.ToolStripButton();
      this.imageListX = new System.Windows.Forms.ImageList(this.components);
      this.splitContainerMain = new System.Windows.Forms.SplitContainer();
      this.textOutput = new System.Windows.Forms.TextBox();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabDB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
      this.splitContainer3.Panel1.SuspendLayout();
      this.splitContainer3.Panel2.SuspendLayout();
      this.splitContainer3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridHousekeeping)).BeginInit();
      this.panel6.SuspendLayout();
      this.toolStrip3.SuspendLayout();
      this.panel4.SuspendLayout();
      this.tabRegistry.SuspendLayout();
      this.panelRegFill.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.contextMenuRegTree.SuspendLayout();
      this.panel8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.webBrowser1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.webBrowser2)).BeginInit();
      this.panelRegTop.SuspendLayout();
      this.panelProgress.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBusy)).BeginInit();
      this.tabContacts.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContacts1)).BeginInit();
      this.splitContacts1.Panel1.SuspendLayout();
      this.splitContacts1.Panel2.SuspendLayout();
      this.splitContacts1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
      this.splitContainer4.Panel1.SuspendLayout();
      this.splitContainer4.Panel2.SuspendLayout();
      this.splitContainer4.SuspendLayout();
      this.panel7.SuspendLayout();
      this.contextMenuAdmins.SuspendLayout();
      this.panel5.SuspendLayout();
      this.toolStrip2.SuspendLayout();
      this.toolStripAdmin.SuspendLayout();
      this.contextMenuScopeList.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).BeginInit();
      this.contextMenuFindOnly.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabContactList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridAdmins)).BeginInit();
      this.panel3.SuspendLayout();
      this.tabDocumentation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.docBrowser)).BeginInit();
      this.toolStrip4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelLogo,
            this.soascapeButton,
            this.toolDB,
            this.toolRegistry,
            this.toolStripSeparator1,
            this.toolInterconnections,
            this.toolOpenServiceRegistry,
            this.toolPortfolio,
            this.toolInfra,
            this.toolOpenReports,
            this.toolOpenArchimate,
            this.menuSettings,
            this.toolSaveDB,
            this.toolLockDB});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
      this.toolStrip1.Size = new System.Drawing.Size(1746, 52);
      this.toolStrip1.TabIndex = 1;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // labelLogo
      // 
      this.labelLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.labelLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.labelLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.labelLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      this.labelLogo.Image = global::Reconciler.Properties.Resources.SoaScape_name_transparent_36;
      this.labelLogo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.labelLogo.Name = "labelLogo";
      this.labelLogo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
      this.labelLogo.Size = new System.Drawing.Size(214, 49);
      this.labelLogo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // talbetoButton
      // 
      this.soascapeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.soascapeButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMaster,
            this.menuPortfolio,
            this.menuServices,
            this.menuServiceConnectors,
            this.menuConnectors,
            this.toolStripSeparator4,
            this.menuInfra,
            this.toolStripSeparator5,
            this.menuReports,
            this.menuArchi});
      this.soascapeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F);
      this.soascapeButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      this.soascapeButton.Image = ((System.Drawing.Image)(resources.GetObject("talbetoButton.Image")));
      this.soascapeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.soascapeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.soascapeButton.Name = "talbetoButton";
      this.soascapeButton.Size = new System.Drawing.Size(227, 49);
      this.soascapeButton.Text = "TALBETO";
      this.soascapeButton.Visible = false;
      // 
      // menuMaster
      // 
      this.menuMaster.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuMaster.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuMaster.Image = ((System.Drawing.Image)(resources.GetObject("menuMaster.Image")));
      this.menuMaster.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuMaster.Name = "menuMaster";
      this.menuMaster.Size = new System.Drawing.Size(270, 22);
      this.menuMaster.Tag = "Reconciler.Form1";
      this.menuMaster.Text = "MASTER";
      // 
      // menuPortfolio
      // 
      this.menuPortfolio.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuPortfolio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("menuPortfolio.Image")));
      this.menuPortfolio.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuPortfolio.Name = "menuPortfolio";
      this.menuPortfolio.Size = new System.Drawing.Size(270, 22);
      this.menuPortfolio.Tag = "Reconciler.FormPortfolio";
      this.menuPortfolio.Text = "PORTFOLIO";
      // 
      // menuServices
      // 
      this.menuServices.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuServices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuServices.Image = ((System.Drawing.Image)(resources.GetObject("menuServices.Image")));
      this.menuServices.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuServices.Name = "menuServices";
      this.menuServices.Size = new System.Drawing.Size(270, 22);
      this.menuServices.Tag = "Reconciler.FormServices";
      this.menuServices.Text = "API REGISTRY";
      // 
      // menuServiceConnectors
      // 
      this.menuServiceConnectors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInteractByHand,
            this.menuServConsume});
      this.menuServiceConnectors.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuServiceConnectors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuServiceConnectors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuServiceConnectors.Name = "menuServiceConnectors";
      this.menuServiceConnectors.Size = new System.Drawing.Size(270, 22);
      this.menuServiceConnectors.Tag = "";
      this.menuServiceConnectors.Text = "API/WS INTERCONNECTIONS";
      // 
      // menuInteractByHand
      // 
      this.menuInteractByHand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      this.menuInteractByHand.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuInteractByHand.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuInteractByHand.Name = "menuInteractByHand";
      this.menuInteractByHand.Size = new System.Drawing.Size(270, 22);
      this.menuInteractByHand.Tag = "Reconciler.FormConnServices";
      this.menuInteractByHand.Text = "DIRECT INPUT (no Registry)";
      // 
      // menuServConsume
      // 
      this.menuServConsume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      this.menuServConsume.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuServConsume.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuServConsume.Name = "menuServConsume";
      this.menuServConsume.Size = new System.Drawing.Size(270, 22);
      this.menuServConsume.Tag = "Reconciler.FormPolicy";
      this.menuServConsume.Text = "AUTOMATED (Registry && Logs)";
      // 
      // menuConnectors
      // 
      this.menuConnectors.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuConnectors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuConnectors.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuConnectors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuConnectors.Name = "menuConnectors";
      this.menuConnectors.Size = new System.Drawing.Size(270, 22);
      this.menuConnectors.Tag = "Reconciler.FormConnData";
      this.menuConnectors.Text = "OTHER INTERCONNECTIONS";
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(267, 6);
      // 
      // menuInfra
      // 
      this.menuInfra.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuInfra.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuInfra.Image = ((System.Drawing.Image)(resources.GetObject("menuInfra.Image")));
      this.menuInfra.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuInfra.Name = "menuInfra";
      this.menuInfra.Size = new System.Drawing.Size(270, 22);
      this.menuInfra.Tag = "Reconciler.FormInfra";
      this.menuInfra.Text = "INFRASTRUCTURE";
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(267, 6);
      // 
      // menuReports
      // 
      this.menuReports.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuReports.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuReports.Image = ((System.Drawing.Image)(resources.GetObject("menuReports.Image")));
      this.menuReports.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuReports.Name = "menuReports";
      this.menuReports.Size = new System.Drawing.Size(270, 22);
      this.menuReports.Tag = "Reconciler.FormReporting";
      this.menuReports.Text = "PUBLISHING";
      // 
      // menuArchi
      // 
      this.menuArchi.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.menuArchi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuArchi.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuArchi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuArchi.Name = "menuArchi";
      this.menuArchi.Size = new System.Drawing.Size(270, 22);
      this.menuArchi.Tag = "Reconciler.FormArchi";
      this.menuArchi.Text = "ARCHIMATE";
      // 
      // toolDB
      // 
      this.toolDB.BackColor = System.Drawing.Color.DarkGray;
      this.toolDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDB.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
      this.toolDB.ForeColor = System.Drawing.Color.White;
      this.toolDB.Image = ((System.Drawing.Image)(resources.GetObject("toolDB.Image")));
      this.toolDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolDB.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDB.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolDB.Name = "toolDB";
      this.toolDB.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolDB.Size = new System.Drawing.Size(44, 36);
      this.toolDB.Text = " LOAD  ...";
      this.toolDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolDB.ToolTipText = "Open the TalbeTo database\r\n";
      this.toolDB.Click += new System.EventHandler(this.toolDB_Click);
      // 
      // toolRegistry
      // 
      this.toolRegistry.BackColor = System.Drawing.Color.DarkGray;
      this.toolRegistry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolRegistry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRegAccess,
            this.menuConfigure});
      this.toolRegistry.Image = ((System.Drawing.Image)(resources.GetObject("toolRegistry.Image")));
      this.toolRegistry.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolRegistry.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolRegistry.Name = "toolRegistry";
      this.toolRegistry.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
      this.toolRegistry.Size = new System.Drawing.Size(53, 36);
      this.toolRegistry.Text = "Registry";
      this.toolRegistry.ToolTipText = "Registry access menu: (re)connect or configure intfrastructure components ";
      // 
      // menuRegAccess
      // 
      this.menuRegAccess.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.menuRegAccess.ForeColor = System.Drawing.Color.Navy;
      this.menuRegAccess.Name = "menuRegAccess";
      this.menuRegAccess.Size = new System.Drawing.Size(201, 22);
      this.menuRegAccess.Text = "Load API Registry";
      this.menuRegAccess.Click += new System.EventHandler(this.menuRegAccess_Click);
      // 
      // menuConfigure
      // 
      this.menuConfigure.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.menuConfigure.ForeColor = System.Drawing.Color.Navy;
      this.menuConfigure.Name = "menuConfigure";
      this.menuConfigure.Size = new System.Drawing.Size(201, 22);
      this.menuConfigure.Text = "Configure Infrastructure";
      this.menuConfigure.Click += new System.EventHandler(this.menuConfigure_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 52);
      // 
      // toolInterconnections
      // 
      this.toolInterconnections.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolInterconnections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWSDirectInput2,
            this.menuWSAutomated2,
            this.menuNonWS2});
      this.toolInterconnections.ForeColor = System.Drawing.Color.White;
      this.toolInterconnections.Image = ((System.Drawing.Image)(resources.GetObject("toolInterconnections.Image")));
      this.toolInterconnections.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolInterconnections.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolInterconnections.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolInterconnections.Name = "toolInterconnections";
      this.toolInterconnections.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolInterconnections.Size = new System.Drawing.Size(175, 36);
      this.toolInterconnections.Text = "INTERCONNECTIONS";
      this.toolInterconnections.ToolTipText = "Reconcile the Service Registry (press Ctrl Key for Trace!)";
      // 
      // menuWSDirectInput2
      // 
      this.menuWSDirectInput2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuWSDirectInput2.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuWSDirectInput2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuWSDirectInput2.Name = "menuWSDirectInput2";
      this.menuWSDirectInput2.Size = new System.Drawing.Size(323, 22);
      this.menuWSDirectInput2.Tag = "Reconciler.FormConnServices";
      this.menuWSDirectInput2.Text = "API/WS - DIRECT INPUT (no Registry)";
      this.menuWSDirectInput2.Click += new System.EventHandler(this.menuAnInterconnection_Click);
      // 
      // menuWSAutomated2
      // 
      this.menuWSAutomated2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuWSAutomated2.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuWSAutomated2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuWSAutomated2.Name = "menuWSAutomated2";
      this.menuWSAutomated2.Size = new System.Drawing.Size(323, 22);
      this.menuWSAutomated2.Tag = "Reconciler.FormPolicy";
      this.menuWSAutomated2.Text = "API/WS - AUTOMATED (Registry && Logs)";
      this.menuWSAutomated2.Click += new System.EventHandler(this.menuAnInterconnection_Click);
      // 
      // menuNonWS2
      // 
      this.menuNonWS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.menuNonWS2.Image = global::Reconciler.Properties.Resources.menu_form;
      this.menuNonWS2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuNonWS2.Name = "menuNonWS2";
      this.menuNonWS2.Size = new System.Drawing.Size(323, 22);
      this.menuNonWS2.Tag = "Reconciler.FormConnData";
      this.menuNonWS2.Text = "NON-WEBSERVICE INTERCONNECTIONS";
      this.menuNonWS2.Click += new System.EventHandler(this.menuAnInterconnection_Click);
      // 
      // toolOpenServiceRegistry
      // 
      this.toolOpenServiceRegistry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolOpenServiceRegistry.ForeColor = System.Drawing.Color.White;
      this.toolOpenServiceRegistry.Image = ((System.Drawing.Image)(resources.GetObject("toolOpenServiceRegistry.Image")));
      this.toolOpenServiceRegistry.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolOpenServiceRegistry.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolOpenServiceRegistry.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolOpenServiceRegistry.Name = "toolOpenServiceRegistry";
      this.toolOpenServiceRegistry.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolOpenServiceRegistry.Size = new System.Drawing.Size(123, 36);
      this.toolOpenServiceRegistry.Text = "API REGISTRY";
      this.toolOpenServiceRegistry.ToolTipText = "Reconcile the API Registry";
      this.toolOpenServiceRegistry.Click += new System.EventHandler(this.openReconciler_Click);
      // 
      // toolPortfolio
      // 
      this.toolPortfolio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolPortfolio.ForeColor = System.Drawing.Color.White;
      this.toolPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("toolPortfolio.Image")));
      this.toolPortfolio.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPortfolio.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolPortfolio.Name = "toolPortfolio";
      this.toolPortfolio.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolPortfolio.Size = new System.Drawing.Size(116, 36);
      this.toolPortfolio.Text = "PORTFOLIO ";
      this.toolPortfolio.ToolTipText = "Open the Portfolio and Excel Exchange Window";
      this.toolPortfolio.Click += new System.EventHandler(this.toolPortfolio_Click);
      // 
      // toolInfra
      // 
      this.toolInfra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolInfra.ForeColor = System.Drawing.Color.White;
      this.toolInfra.Image = ((System.Drawing.Image)(resources.GetObject("toolInfra.Image")));
      this.toolInfra.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolInfra.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolInfra.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolInfra.Name = "toolInfra";
      this.toolInfra.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolInfra.Size = new System.Drawing.Size(148, 36);
      this.toolInfra.Text = "INFRASTRUCTURE";
      this.toolInfra.ToolTipText = "Open the Infrastructure Window";
      this.toolInfra.Click += new System.EventHandler(this.toolInfra_Click);
      // 
      // toolOpenReports
      // 
      this.toolOpenReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolOpenReports.ForeColor = System.Drawing.Color.White;
      this.toolOpenReports.Image = ((System.Drawing.Image)(resources.GetObject("toolOpenReports.Image")));
      this.toolOpenReports.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolOpenReports.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolOpenReports.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolOpenReports.Name = "toolOpenReports";
      this.toolOpenReports.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolOpenReports.Size = new System.Drawing.Size(117, 36);
      this.toolOpenReports.Text = "PUBLISHING";
      this.toolOpenReports.ToolTipText = "Open the \'Reports\' Window";
      this.toolOpenReports.Click += new System.EventHandler(this.toolOpenReports_Click);
      // 
      // toolOpenArchimate
      // 
      this.toolOpenArchimate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolOpenArchimate.ForeColor = System.Drawing.Color.White;
      this.toolOpenArchimate.Image = ((System.Drawing.Image)(resources.GetObject("toolOpenArchimate.Image")));
      this.toolOpenArchimate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolOpenArchimate.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolOpenArchimate.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.toolOpenArchimate.Name = "toolOpenArchimate";
      this.toolOpenArchimate.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolOpenArchimate.Size = new System.Drawing.Size(117, 36);
      this.toolOpenArchimate.Text = "ARCHIMATE";
      this.toolOpenArchimate.ToolTipText = "Open the \'Archi\' Exchange Window";
      this.toolOpenArchimate.Click += new System.EventHandler(this.toolOpenArchiReconciler_Click);
      // 
      // menuSettings
      // 
      this.menuSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.menuSettings.BackColor = System.Drawing.Color.Transparent;
      this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMute,
            this.menuLockOnStart,
            this.toolStripSeparator2,
            this.menuOpenSettings,
            this.menuWeb,
            this.menuSpecial,
            this.toolStripSeparator3,
            this.menuInfo});
      this.menuSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuSettings.Image")));
      this.menuSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.menuSettings.Margin = new System.Windows.Forms.Padding(8);
      this.menuSettings.Name = "menuSettings";
      this.menuSettings.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.menuSettings.Size = new System.Drawing.Size(106, 36);
      this.menuSettings.Text = "  && INFO";
      // 
      // menuMute
      // 
      this.menuMute.Checked = true;
      this.menuMute.CheckOnClick = true;
      this.menuMute.CheckState = System.Windows.Forms.CheckState.Checked;
      this.menuMute.Name = "menuMute";
      this.menuMute.Size = new System.Drawing.Size(198, 22);
      this.menuMute.Text = "MUTE";
      this.menuMute.CheckStateChanged += new System.EventHandler(this.menuMute_CheckStateChanged);
      // 
      // menuLockOnStart
      // 
      this.menuLockOnStart.CheckOnClick = true;
      this.menuLockOnStart.Name = "menuLockOnStart";
      this.menuLockOnStart.Size = new System.Drawing.Size(198, 22);
      this.menuLockOnStart.Text = "LOCK DB ON LOAD";
      this.menuLockOnStart.ToolTipText = "The TalbeTo database will be locked immediately after loading.";
      this.menuLockOnStart.CheckStateChanged += new System.EventHandler(this.menuLockOnStart_CheckStateChanged);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
      // 
      // menuOpenSettings
      // 
      this.menuOpenSettings.Name = "menuOpenSettings";
      this.menuOpenSettings.Size = new System.Drawing.Size(198, 22);
      this.menuOpenSettings.Text = "SETTINGS ...";
      this.menuOpenSettings.Click += new System.EventHandler(this.menuSettingsOpen_Click);
      // 
      // menuWeb
      // 
      this.menuWeb.Name = "menuWeb";
      this.menuWeb.Size = new System.Drawing.Size(198, 22);
      this.menuWeb.Text = "VERIFY TALBETO WEB";
      this.menuWeb.Click += new System.EventHandler(this.menuWeb_Click);
      // 
      // menuSpecial
      // 
      this.menuSpecial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRestart,
            this.menuPlugins,
            this.toolStripSeparator6,
            this.menuIgnorePolicyErrs,
            this.toolStripSeparator7,
            this.menuCorrect,
            this.menuTest,
            this.menuAnonymize,
            this.menuAnonymizeInfra,
            this.toolStripSeparator8,
            this.menuDebug});
      this.menuSpecial.Name = "menuSpecial";
      this.menuSpecial.Size = new System.Drawing.Size(198, 22);
      this.menuSpecial.Text = "SPECIAL";
      this.menuSpecial.Click += new System.EventHandler(this.menuSpecial_Click);
      // 
      // menuRestart
      // 
      this.menuRestart.Name = "menuRestart";
      this.menuRestart.Size = new System.Drawing.Size(238, 22);
      this.menuRestart.Text = "RESTART";
      this.menuRestart.Click += new System.EventHandler(this.menuRestart_Click);
      // 
      // menuPlugins
      // 
      this.menuPlugins.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenLayer7PluginUI,
            this.menuLoadLayer7Plugin});
      this.menuPlugins.Name = "menuPlugins";
      this.menuPlugins.Size = new System.Drawing.Size(238, 22);
      this.menuPlugins.Text = "PLUGINS";
      this.menuPlugins.Click += new System.EventHandler(this.menuLoadLayer7Plugin_Click);
      // 
      // menuOpenLayer7PluginUI
      // 
      this.menuOpenLayer7PluginUI.Name = "menuOpenLayer7PluginUI";
      this.menuOpenLayer7PluginUI.Size = new System.Drawing.Size(283, 22);
      this.menuOpenLayer7PluginUI.Text = "OPEN LAYER7 PLUGIN USER INTERFACE";
      this.menuOpenLayer7PluginUI.Click += new System.EventHandler(this.menuOpenLayer7PluginUI_Click);
      // 
      // menuLoadLayer7Plugin
      // 
      this.menuLoadLayer7Plugin.Name = "menuLoadLayer7Plugin";
      this.menuLoadLayer7Plugin.Size = new System.Drawing.Size(283, 22);
      this.menuLoadLayer7Plugin.Text = "LOAD LAYER7 PLUGIN";
      this.menuLoadLayer7Plugin.Click += new System.EventHandler(this.menuLoadLayer7Plugin_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(235, 6);
      this.toolStripSeparator6.Click += new System.EventHandler(this.toolStripSeparator6_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(235, 6);
      // 
      // menuCorrect
      // 
      this.menuCorrect.Name = "menuCorrect";
      this.menuCorrect.Size = new System.Drawing.Size(238, 22);
      this.menuCorrect.Text = "Correct ...";
      this.menuCorrect.Click += new System.EventHandler(this.menuCorrect_Click);
      // 
      // menuTest
      // 
      this.menuTest.Name = "menuTest";
      this.menuTest.Size = new System.Drawing.Size(238, 22);
      this.menuTest.Text = "TEST ";
      this.menuTest.Click += new System.EventHandler(this.menuTest_Click);
      // 
      // menuAnonymize
      // 
      this.menuAnonymize.Name = "menuAnonymize";
      this.menuAnonymize.Size = new System.Drawing.Size(238, 22);
      this.menuAnonymize.Text = "ANONYMIZE";
      this.menuAnonymize.Click += new System.EventHandler(this.menuAnonymize_Click);
      // 
      // menuAnonymizeInfra
      // 
      this.menuAnonymizeInfra.Name = "menuAnonymizeInfra";
      this.menuAnonymizeInfra.Size = new System.Drawing.Size(238, 22);
      this.menuAnonymizeInfra.Text = "ANONYMIZE EXCEPT OUTLINE";
      this.menuAnonymizeInfra.Click += new System.EventHandler(this.menuAnonymizeInfra_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(235, 6);
      // 
      // menuDebug
      // 
      this.menuDebug.CheckOnClick = true;
      this.menuDebug.ForeColor = System.Drawing.Color.Red;
      this.menuDebug.Name = "menuDebug";
      this.menuDebug.Size = new System.Drawing.Size(238, 22);
      this.menuDebug.Text = "DEBUG";
      this.menuDebug.CheckedChanged += new System.EventHandler(this.menuDebug_CheckedChanged);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
      // 
      // menuInfo
      // 
      this.menuInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.menuInfo.Name = "menuInfo";
      this.menuInfo.Size = new System.Drawing.Size(198, 22);
      this.menuInfo.Text = "INFO ...";
      this.menuInfo.Click += new System.EventHandler(this.menuInfo_Click);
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
      this.toolSaveDB.Margin = new System.Windows.Forms.Padding(1, 8, 10, 8);
      this.toolSaveDB.Name = "toolSaveDB";
      this.toolSaveDB.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolSaveDB.Size = new System.Drawing.Size(88, 36);
      this.toolSaveDB.Text = "   SAVE";
      this.toolSaveDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolSaveDB.ToolTipText = "Open the TalbeTo database\r\n";
      this.toolSaveDB.Click += new System.EventHandler(this.toolSaveDB_Click);
      // 
      // toolLockDB
      // 
      this.toolLockDB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolLockDB.BackColor = System.Drawing.SystemColors.Control;
      this.toolLockDB.CheckOnClick = true;
      this.toolLockDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolLockDB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
      this.toolLockDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
      this.toolLockDB.Image = ((System.Drawing.Image)(resources.GetObject("toolLockDB.Image")));
      this.toolLockDB.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolLockDB.Margin = new System.Windows.Forms.Padding(3, 8, 0, 8);
      this.toolLockDB.Name = "toolLockDB";
      this.toolLockDB.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.toolLockDB.Size = new System.Drawing.Size(77, 36);
      this.toolLockDB.Text = "LOCK DB";
      this.toolLockDB.CheckedChanged += new System.EventHandler(this.toolLockDB_CheckedChanged);
      // 
      // statusStrip1
      // 
      this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMute,
            this.labelDbName,
            this.statusLabel,
            this.toolStripStatusLabel1});
      this.statusStrip1.Location = new System.Drawing.Point(0, 518);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 12, 0);
      this.statusStrip1.Size = new System.Drawing.Size(1746, 32);
      this.statusStrip1.TabIndex = 2;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // labelMute
      // 
      this.labelMute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
      this.labelMute.ForeColor = System.Drawing.Color.White;
      this.labelMute.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
      this.labelMute.Name = "labelMute";
      this.labelMute.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.labelMute.Size = new System.Drawing.Size(45, 27);
      this.labelMute.Text = "MUTE";
      // 
      // labelDbName
      // 
      this.labelDbName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.labelDbName.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
      this.labelDbName.Name = "labelDbName";
      this.labelDbName.Size = new System.Drawing.Size(28, 27);
      this.labelDbName.Text = "DB: ";
      this.labelDbName.Click += new System.EventHandler(this.labelDbName_Click);
      // 
      // statusLabel
      // 
      this.statusLabel.AutoSize = false;
      this.statusLabel.Name = "statusLabel";
      this.statusLabel.Size = new System.Drawing.Size(600, 27);
      this.statusLabel.Text = "         ";
      this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(25, 27);
      this.toolStripStatusLabel1.Text = "      ";
      // 
      // imageList2
      // 
      this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
      this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList2.Images.SetKeyName(0, "empty.png");
      this.imageList2.Images.SetKeyName(1, "org-icon.png");
      this.imageList2.Images.SetKeyName(2, "Folder-Green.png");
      this.imageList2.Images.SetKeyName(3, "Folder-Yellow.png");
      this.imageList2.Images.SetKeyName(4, "service-icon.png");
      this.imageList2.Images.SetKeyName(5, "wl policy.png");
      this.imageList2.Images.SetKeyName(6, "arrow-16 green.png");
      // 
      // dlgOpenFile
      // 
      this.dlgOpenFile.FileName = "file";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabDB);
      this.tabControl1.Controls.Add(this.tabRegistry);
      this.tabControl1.Controls.Add(this.tabContacts);
      this.tabControl1.Controls.Add(this.tabContactList);
      this.tabControl1.Controls.Add(this.tabDocumentation);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Font = new System.Drawing.Font("Calibri", 9F);
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(1746, 367);
      this.tabControl1.TabIndex = 3;
      // 
      // tabDB
      // 
      this.tabDB.Controls.Add(this.splitContainer3);
      this.tabDB.Location = new System.Drawing.Point(4, 23);
      this.tabDB.Margin = new System.Windows.Forms.Padding(2);
      this.tabDB.Name = "tabDB";
      this.tabDB.Padding = new System.Windows.Forms.Padding(2);
      this.tabDB.Size = new System.Drawing.Size(1738, 340);
      this.tabDB.TabIndex = 5;
      this.tabDB.Text = "Main Control";
      this.tabDB.UseVisualStyleBackColor = true;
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
      this.splitContainer3.Panel1.Controls.Add(this.gridHousekeeping);
      this.splitContainer3.Panel1.Controls.Add(this.panel6);
      // 
      // splitContainer3.Panel2
      // 
      this.splitContainer3.Panel2.Controls.Add(this.textOutput2);
      this.splitContainer3.Panel2.Controls.Add(this.panel4);
      this.splitContainer3.Size = new System.Drawing.Size(1734, 336);
      this.splitContainer3.SplitterDistance = 1031;
      this.splitContainer3.SplitterWidth = 3;
      this.splitContainer3.TabIndex = 0;
      // 
      // gridHousekeeping
      // 
      this.gridHousekeeping.AllowUserToAddRows = false;
      this.gridHousekeeping.AllowUserToDeleteRows = false;
      this.gridHousekeeping.AllowUserToResizeRows = false;
      this.gridHousekeeping.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.gridHousekeeping.BackgroundColor = System.Drawing.Color.White;
      this.gridHousekeeping.BorderStyle = System.Windows.Forms.BorderStyle.None;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridHousekeeping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.gridHousekeeping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridHousekeeping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pName,
            this.value});
      this.gridHousekeeping.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridHousekeeping.Location = new System.Drawing.Point(0, 86);
      this.gridHousekeeping.Margin = new System.Windows.Forms.Padding(2);
      this.gridHousekeeping.Name = "gridHousekeeping";
      this.gridHousekeeping.RowHeadersWidth = 51;
      this.gridHousekeeping.RowTemplate.Height = 24;
      this.gridHousekeeping.Size = new System.Drawing.Size(1031, 250);
      this.gridHousekeeping.TabIndex = 8;
      // 
      // pName
      // 
      this.pName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.pName.HeaderText = "PROPERTY";
      this.pName.MinimumWidth = 6;
      this.pName.Name = "pName";
      this.pName.ReadOnly = true;
      this.pName.Width = 84;
      // 
      // value
      // 
      this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.value.HeaderText = "VALUE";
      this.value.MinimumWidth = 6;
      this.value.Name = "value";
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.toolStrip3);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Margin = new System.Windows.Forms.Padding(2);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(1031, 86);
      this.panel6.TabIndex = 7;
      // 
      // toolStrip3
      // 
      this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonBackup,
            this.buttonExplorer,
            this.buttonLogExplorer});
      this.toolStrip3.Location = new System.Drawing.Point(0, 0);
      this.toolStrip3.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
      this.toolStrip3.Name = "toolStrip3";
      this.toolStrip3.Size = new System.Drawing.Size(1031, 32);
      this.toolStrip3.TabIndex = 9;
      this.toolStrip3.Text = "toolStrip3";
      // 
      // buttonBackup
      // 
      this.buttonBackup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonBackup.Image = ((System.Drawing.Image)(resources.GetObject("buttonBackup.Image")));
      this.buttonBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonBackup.Name = "buttonBackup";
      this.buttonBackup.Padding = new System.Windows.Forms.Padding(5);
      this.buttonBackup.Size = new System.Drawing.Size(153, 29);
      this.buttonBackup.Text = "BACKUP MAINTENANCE";
      this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
      // 
      // buttonExplorer
      // 
      this.buttonExplorer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonExplorer.Image = ((System.Drawing.Image)(resources.GetObject("buttonExplorer.Image")));
      this.buttonExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonExplorer.Name = "buttonExplorer";
      this.buttonExplorer.Padding = new System.Windows.Forms.Padding(5);
      this.buttonExplorer.Size = new System.Drawing.Size(179, 29);
      this.buttonExplorer.Text = "BROWSE BACKUP DIRECTORY";
      this.buttonExplorer.Click += new System.EventHandler(this.buttonExplorer_Click);
      // 
      // buttonLogExplorer
      // 
      this.buttonLogExplorer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonLogExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonLogExplorer.Image = ((System.Drawing.Image)(resources.GetObject("buttonLogExplorer.Image")));
      this.buttonLogExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonLogExplorer.Name = "buttonLogExplorer";
      this.buttonLogExplorer.Padding = new System.Windows.Forms.Padding(5);
      this.buttonLogExplorer.Size = new System.Drawing.Size(157, 29);
      this.buttonLogExplorer.Text = "BROWSE LOG DIRECTORY";
      this.buttonLogExplorer.Click += new System.EventHandler(this.buttonLogExplorer_Click);
      // 
      // textOutput2
      // 
      this.textOutput2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textOutput2.Location = new System.Drawing.Point(0, 29);
      this.textOutput2.Margin = new System.Windows.Forms.Padding(9);
      this.textOutput2.Multiline = true;
      this.textOutput2.Name = "textOutput2";
      this.textOutput2.ReadOnly = true;
      this.textOutput2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textOutput2.Size = new System.Drawing.Size(700, 307);
      this.textOutput2.TabIndex = 3;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.buttonClearOutput);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Margin = new System.Windows.Forms.Padding(2);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(700, 29);
      this.panel4.TabIndex = 2;
      // 
      // buttonClearOutput
      // 
      this.buttonClearOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClearOutput.Location = new System.Drawing.Point(649, 2);
      this.buttonClearOutput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
      this.buttonClearOutput.Name = "buttonClearOutput";
      this.buttonClearOutput.Size = new System.Drawing.Size(48, 22);
      this.buttonClearOutput.TabIndex = 0;
      this.buttonClearOutput.Text = "Clear";
      this.buttonClearOutput.UseVisualStyleBackColor = true;
      // 
      // tabRegistry
      // 
      this.tabRegistry.Controls.Add(this.panelRegFill);
      this.tabRegistry.Controls.Add(this.panelRegTop);
      this.tabRegistry.Location = new System.Drawing.Point(4, 23);
      this.tabRegistry.Margin = new System.Windows.Forms.Padding(2);
      this.tabRegistry.Name = "tabRegistry";
      this.tabRegistry.Padding = new System.Windows.Forms.Padding(2);
      this.tabRegistry.Size = new System.Drawing.Size(1592, 342);
      this.tabRegistry.TabIndex = 0;
      this.tabRegistry.Text = "Registry Contents";
      this.tabRegistry.UseVisualStyleBackColor = true;
      // 
      // panelRegFill
      // 
      this.panelRegFill.Controls.Add(this.splitContainer1);
      this.panelRegFill.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelRegFill.Location = new System.Drawing.Point(2, 89);
      this.panelRegFill.Margin = new System.Windows.Forms.Padding(2);
      this.panelRegFill.Name = "panelRegFill";
      this.panelRegFill.Size = new System.Drawing.Size(1588, 251);
      this.panelRegFill.TabIndex = 2;
      // 
      // splitContainer1
      // 
      this.splitContainer1.BackColor = System.Drawing.Color.SteelBlue;
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.treeView1);
      this.splitContainer1.Panel1.Controls.Add(this.panel8);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
      this.splitContainer1.Size = new System.Drawing.Size(1588, 251);
      this.splitContainer1.SplitterDistance = 509;
      this.splitContainer1.SplitterWidth = 3;
      this.splitContainer1.TabIndex = 0;
      // 
      // treeView1
      // 
      this.treeView1.ContextMenuStrip = this.contextMenuRegTree;
      this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView1.HideSelection = false;
      this.treeView1.ImageIndex = 0;
      this.treeView1.ImageList = this.imageList2;
      this.treeView1.Location = new System.Drawing.Point(0, 39);
      this.treeView1.Margin = new System.Windows.Forms.Padding(2);
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.Size = new System.Drawing.Size(509, 212);
      this.treeView1.TabIndex = 2;
      this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
      this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
      // 
      // contextMenuRegTree
      // 
      this.contextMenuRegTree.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuRegTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFindInReg,
            this.menuDeselectInReg,
            this.menuShowIndexFile,
            this.menuShowPolicyFile});
      this.contextMenuRegTree.Name = "contextMenuFindOnly";
      this.contextMenuRegTree.Size = new System.Drawing.Size(216, 92);
      // 
      // menuFindInReg
      // 
      this.menuFindInReg.Name = "menuFindInReg";
      this.menuFindInReg.Size = new System.Drawing.Size(215, 22);
      this.menuFindInReg.Text = "Find ...";
      this.menuFindInReg.Click += new System.EventHandler(this.find2MenuItem_Click);
      // 
      // menuDeselectInReg
      // 
      this.menuDeselectInReg.Name = "menuDeselectInReg";
      this.menuDeselectInReg.Size = new System.Drawing.Size(215, 22);
      this.menuDeselectInReg.Text = "Deselect all (search results)";
      this.menuDeselectInReg.Click += new System.EventHandler(this.deselect2MenuItem_Click);
      // 
      // menuShowIndexFile
      // 
      this.menuShowIndexFile.Name = "menuShowIndexFile";
      this.menuShowIndexFile.Size = new System.Drawing.Size(215, 22);
      this.menuShowIndexFile.Text = "Show index.xml";
      this.menuShowIndexFile.Click += new System.EventHandler(this.menuShowIndexFile_Click);
      // 
      // menuShowPolicyFile
      // 
      this.menuShowPolicyFile.Name = "menuShowPolicyFile";
      this.menuShowPolicyFile.Size = new System.Drawing.Size(215, 22);
      this.menuShowPolicyFile.Text = "Show policybase64.xml";
      this.menuShowPolicyFile.Click += new System.EventHandler(this.menuShowPolicyFile_Click);
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.SystemColors.Control;
      this.panel8.Controls.Add(this.labelAccessType);
      this.panel8.Controls.Add(this.buttonGetAll);
      this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel8.Location = new System.Drawing.Point(0, 0);
      this.panel8.Margin = new System.Windows.Forms.Padding(2);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(509, 39);
      this.panel8.TabIndex = 3;
      // 
      // labelAccessType
      // 
      this.labelAccessType.AutoSize = true;
      this.labelAccessType.ForeColor = System.Drawing.Color.DimGray;
      this.labelAccessType.Location = new System.Drawing.Point(4, 13);
      this.labelAccessType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelAccessType.Name = "labelAccessType";
      this.labelAccessType.Size = new System.Drawing.Size(16, 14);
      this.labelAccessType.TabIndex = 1;
      this.labelAccessType.Text = "...";
      // 
      // buttonGetAll
      // 
      this.buttonGetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonGetAll.Enabled = false;
      this.buttonGetAll.Image = global::Reconciler.Properties.Resources.refresh_24;
      this.buttonGetAll.Location = new System.Drawing.Point(385, 4);
      this.buttonGetAll.Margin = new System.Windows.Forms.Padding(2);
      this.buttonGetAll.Name = "buttonGetAll";
      this.buttonGetAll.Size = new System.Drawing.Size(122, 32);
      this.buttonGetAll.TabIndex = 0;
      this.buttonGetAll.Text = "Show All Files";
      this.buttonGetAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonGetAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonGetAll.UseVisualStyleBackColor = true;
      this.buttonGetAll.Click += new System.EventHandler(this.buttonGetAll_Click);
      // 
      // splitContainer2
      // 
      this.splitContainer2.BackColor = System.Drawing.Color.Linen;
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
      this.splitContainer2.Name = "splitContainer2";
      // 
      // splitContainer2.Panel1
      // 
      this.splitContainer2.Panel1.Controls.Add(this.webBrowser1);
      // 
      // splitContainer2.Panel2
      // 
      this.splitContainer2.Panel2.Controls.Add(this.webBrowser2);
      this.splitContainer2.Size = new System.Drawing.Size(1076, 251);
      this.splitContainer2.SplitterDistance = 405;
      this.splitContainer2.SplitterWidth = 3;
      this.splitContainer2.TabIndex = 0;
      // 
      // webBrowser1
      // 
      this.webBrowser1.AllowExternalDrop = true;
      this.webBrowser1.BackColor = System.Drawing.Color.White;
      this.webBrowser1.CreationProperties = null;
      this.webBrowser1.DefaultBackgroundColor = System.Drawing.Color.White;
      this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser1.Location = new System.Drawing.Point(0, 0);
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.Size = new System.Drawing.Size(405, 251);
      this.webBrowser1.TabIndex = 0;
      this.webBrowser1.ZoomFactor = 1D;
      this.webBrowser1.NavigationStarting += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs>(this.webBrowser1_NavigationStarting);
      // 
      // webBrowser2
      // 
      this.webBrowser2.AllowExternalDrop = true;
      this.webBrowser2.BackColor = System.Drawing.Color.White;
      this.webBrowser2.CreationProperties = null;
      this.webBrowser2.DefaultBackgroundColor = System.Drawing.Color.White;
      this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser2.Location = new System.Drawing.Point(0, 0);
      this.webBrowser2.Name = "webBrowser2";
      this.webBrowser2.Size = new System.Drawing.Size(668, 251);
      this.webBrowser2.TabIndex = 1;
      this.webBrowser2.ZoomFactor = 1D;
      this.webBrowser2.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webBrowser2_NavigationCompleted);
      // 
      // panelRegTop
      // 
      this.panelRegTop.BackColor = System.Drawing.SystemColors.Control;
      this.panelRegTop.Controls.Add(this.panelProgress);
      this.panelRegTop.Controls.Add(this.labelShowBusy);
      this.panelRegTop.Controls.Add(this.pictureBusy);
      this.panelRegTop.Controls.Add(this.buttonCancelRegTask);
      this.panelRegTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelRegTop.Location = new System.Drawing.Point(2, 2);
      this.panelRegTop.Margin = new System.Windows.Forms.Padding(2);
      this.panelRegTop.Name = "panelRegTop";
      this.panelRegTop.Size = new System.Drawing.Size(1588, 87);
      this.panelRegTop.TabIndex = 1;
      // 
      // panelProgress
      // 
      this.panelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelProgress.Controls.Add(this.labelRegProgress);
      this.panelProgress.Location = new System.Drawing.Point(4, 30);
      this.panelProgress.Margin = new System.Windows.Forms.Padding(2);
      this.panelProgress.Name = "panelProgress";
      this.panelProgress.Size = new System.Drawing.Size(1321, 53);
      this.panelProgress.TabIndex = 10;
      // 
      // labelRegProgress
      // 
      this.labelRegProgress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelRegProgress.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelRegProgress.ForeColor = System.Drawing.Color.CadetBlue;
      this.labelRegProgress.Location = new System.Drawing.Point(0, 0);
      this.labelRegProgress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelRegProgress.Name = "labelRegProgress";
      this.labelRegProgress.Size = new System.Drawing.Size(1321, 53);
      this.labelRegProgress.TabIndex = 2;
      this.labelRegProgress.Text = "...";
      // 
      // labelShowBusy
      // 
      this.labelShowBusy.AutoSize = true;
      this.labelShowBusy.Font = new System.Drawing.Font("Calibri", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelShowBusy.ForeColor = System.Drawing.Color.Tomato;
      this.labelShowBusy.Location = new System.Drawing.Point(177, 2);
      this.labelShowBusy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelShowBusy.Name = "labelShowBusy";
      this.labelShowBusy.Size = new System.Drawing.Size(20, 17);
      this.labelShowBusy.TabIndex = 9;
      this.labelShowBusy.Text = "...";
      // 
      // pictureBusy
      // 
      this.pictureBusy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBusy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBusy.Image")));
      this.pictureBusy.Location = new System.Drawing.Point(1388, 7);
      this.pictureBusy.Margin = new System.Windows.Forms.Padding(2);
      this.pictureBusy.Name = "pictureBusy";
      this.pictureBusy.Size = new System.Drawing.Size(95, 76);
      this.pictureBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBusy.TabIndex = 8;
      this.pictureBusy.TabStop = false;
      this.pictureBusy.Visible = false;
      // 
      // buttonCancelRegTask
      // 
      this.buttonCancelRegTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancelRegTask.Image = global::Reconciler.Properties.Resources.erase;
      this.buttonCancelRegTask.Location = new System.Drawing.Point(1487, 6);
      this.buttonCancelRegTask.Margin = new System.Windows.Forms.Padding(2);
      this.buttonCancelRegTask.Name = "buttonCancelRegTask";
      this.buttonCancelRegTask.Size = new System.Drawing.Size(91, 49);
      this.buttonCancelRegTask.TabIndex = 4;
      this.buttonCancelRegTask.Text = "Cancel";
      this.buttonCancelRegTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonCancelRegTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonCancelRegTask.UseVisualStyleBackColor = true;
      this.buttonCancelRegTask.Visible = false;
      this.buttonCancelRegTask.Click += new System.EventHandler(this.buttonCancelRegTask_Click);
      // 
      // tabContacts
      // 
      this.tabContacts.Controls.Add(this.splitContacts1);
      this.tabContacts.Location = new System.Drawing.Point(4, 23);
      this.tabContacts.Margin = new System.Windows.Forms.Padding(2);
      this.tabContacts.Name = "tabContacts";
      this.tabContacts.Size = new System.Drawing.Size(1592, 342);
      this.tabContacts.TabIndex = 3;
      this.tabContacts.Text = "Contacts";
      this.tabContacts.UseVisualStyleBackColor = true;
      // 
      // splitContacts1
      // 
      this.splitContacts1.BackColor = System.Drawing.Color.SteelBlue;
      this.splitContacts1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContacts1.Location = new System.Drawing.Point(0, 0);
      this.splitContacts1.Margin = new System.Windows.Forms.Padding(2);
      this.splitContacts1.Name = "splitContacts1";
      // 
      // splitContacts1.Panel1
      // 
      this.splitContacts1.Panel1.Controls.Add(this.splitContainer4);
      // 
      // splitContacts1.Panel2
      // 
      this.splitContacts1.Panel2.Controls.Add(this.treeAppsToAdd);
      this.splitContacts1.Panel2.Controls.Add(this.panel1);
      this.splitContacts1.Size = new System.Drawing.Size(1592, 342);
      this.splitContacts1.SplitterDistance = 1035;
      this.splitContacts1.SplitterWidth = 3;
      this.splitContacts1.TabIndex = 0;
      // 
      // splitContainer4
      // 
      this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer4.Location = new System.Drawing.Point(0, 0);
      this.splitContainer4.Margin = new System.Windows.Forms.Padding(2);
      this.splitContainer4.Name = "splitContainer4";
      // 
      // splitContainer4.Panel1
      // 
      this.splitContainer4.Panel1.Controls.Add(this.panel7);
      this.splitContainer4.Panel1.Controls.Add(this.panel5);
      // 
      // splitContainer4.Panel2
      // 
      this.splitContainer4.Panel2.Controls.Add(this.toolStripAdmin);
      this.splitContainer4.Panel2.Controls.Add(this.treeManagedApps);
      this.splitContainer4.Panel2.Controls.Add(this.panel2);
      this.splitContainer4.Size = new System.Drawing.Size(1035, 342);
      this.splitContainer4.SplitterDistance = 444;
      this.splitContainer4.SplitterWidth = 3;
      this.splitContainer4.TabIndex = 0;
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.treeAdmins);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel7.Location = new System.Drawing.Point(0, 40);
      this.panel7.Margin = new System.Windows.Forms.Padding(2);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(444, 302);
      this.panel7.TabIndex = 1;
      // 
      // treeAdmins
      // 
      this.treeAdmins.ContextMenuStrip = this.contextMenuAdmins;
      this.treeAdmins.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeAdmins.HideSelection = false;
      this.treeAdmins.ImageIndex = 0;
      this.treeAdmins.ImageList = this.imageList1;
      this.treeAdmins.Location = new System.Drawing.Point(0, 0);
      this.treeAdmins.Margin = new System.Windows.Forms.Padding(2);
      this.treeAdmins.Name = "treeAdmins";
      this.treeAdmins.SelectedImageIndex = 0;
      this.treeAdmins.Size = new System.Drawing.Size(444, 302);
      this.treeAdmins.TabIndex = 2;
      this.treeAdmins.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAdmins_BeforeSelect);
      this.treeAdmins.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAdmins_AfterSelect);
      this.treeAdmins.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_NodeMouseClick);
      // 
      // contextMenuAdmins
      // 
      this.contextMenuAdmins.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuAdmins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.showContactsInApplPropertiesMenu});
      this.contextMenuAdmins.Name = "contextMenuAdmins";
      this.contextMenuAdmins.Size = new System.Drawing.Size(254, 70);
      this.contextMenuAdmins.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAdmins_Opening);
      // 
      // addToolStripMenuItem
      // 
      this.addToolStripMenuItem.Name = "addToolStripMenuItem";
      this.addToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
      this.addToolStripMenuItem.Text = "Add";
      this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
      this.deleteToolStripMenuItem.Text = "Delete";
      this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // showContactsInApplPropertiesMenu
      // 
      this.showContactsInApplPropertiesMenu.CheckOnClick = true;
      this.showContactsInApplPropertiesMenu.Name = "showContactsInApplPropertiesMenu";
      this.showContactsInApplPropertiesMenu.Size = new System.Drawing.Size(253, 22);
      this.showContactsInApplPropertiesMenu.Text = "Show Contacts in Appl. properties";
      this.showContactsInApplPropertiesMenu.CheckedChanged += new System.EventHandler(this.showContactsInProperties_CheckedChanged);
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
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.SystemColors.Control;
      this.panel5.Controls.Add(this.toolStrip2);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(0, 0);
      this.panel5.Margin = new System.Windows.Forms.Padding(2);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(444, 40);
      this.panel5.TabIndex = 0;
      // 
      // toolStrip2
      // 
      this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTools});
      this.toolStrip2.Location = new System.Drawing.Point(0, 0);
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
      this.toolStrip2.Size = new System.Drawing.Size(444, 52);
      this.toolStrip2.TabIndex = 0;
      this.toolStrip2.Text = "toolStrip2";
      // 
      // menuTools
      // 
      this.menuTools.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.menuTools.BackColor = System.Drawing.Color.Transparent;
      this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUniqueAdminNames,
            this.menuEmailMissing});
      this.menuTools.Image = global::Reconciler.Properties.Resources.wrench_red_32;
      this.menuTools.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.menuTools.Margin = new System.Windows.Forms.Padding(8);
      this.menuTools.Name = "menuTools";
      this.menuTools.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.menuTools.Size = new System.Drawing.Size(102, 36);
      this.menuTools.Text = "  TOOLS";
      // 
      // menuUniqueAdminNames
      // 
      this.menuUniqueAdminNames.Name = "menuUniqueAdminNames";
      this.menuUniqueAdminNames.Size = new System.Drawing.Size(210, 22);
      this.menuUniqueAdminNames.Text = "FIND DUPLICATE EMAILS";
      this.menuUniqueAdminNames.Click += new System.EventHandler(this.uniqueAdminNames_Click);
      // 
      // menuEmailMissing
      // 
      this.menuEmailMissing.Name = "menuEmailMissing";
      this.menuEmailMissing.Size = new System.Drawing.Size(210, 22);
      this.menuEmailMissing.Text = "FIND INCORRECT EMAILS";
      this.menuEmailMissing.Click += new System.EventHandler(this.menuEmailMissing_Click);
      // 
      // toolStripAdmin
      // 
      this.toolStripAdmin.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.toolStripAdmin.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.toolStripAdmin.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnEditList,
            this.bttnUndo,
            this.bttnConfirm});
      this.toolStripAdmin.Location = new System.Drawing.Point(0, 290);
      this.toolStripAdmin.Name = "toolStripAdmin";
      this.toolStripAdmin.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
      this.toolStripAdmin.Size = new System.Drawing.Size(588, 52);
      this.toolStripAdmin.TabIndex = 14;
      this.toolStripAdmin.Text = "toolStrip2";
      // 
      // bttnEditList
      // 
      this.bttnEditList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.bttnEditList.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.bttnEditList.ForeColor = System.Drawing.Color.Navy;
      this.bttnEditList.Image = ((System.Drawing.Image)(resources.GetObject("bttnEditList.Image")));
      this.bttnEditList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.bttnEditList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.bttnEditList.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bttnEditList.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
      this.bttnEditList.Name = "bttnEditList";
      this.bttnEditList.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.bttnEditList.Size = new System.Drawing.Size(133, 36);
      this.bttnEditList.Text = "Application List";
      this.bttnEditList.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.bttnEditList.ToolTipText = "Open the Infrastructure Window";
      this.bttnEditList.Click += new System.EventHandler(this.bttnEditList_Click);
      // 
      // bttnUndo
      // 
      this.bttnUndo.BackColor = System.Drawing.Color.LightGray;
      this.bttnUndo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
      this.bttnUndo.ForeColor = System.Drawing.Color.White;
      this.bttnUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.bttnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bttnUndo.Margin = new System.Windows.Forms.Padding(3, 8, 10, 8);
      this.bttnUndo.Name = "bttnUndo";
      this.bttnUndo.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.bttnUndo.Size = new System.Drawing.Size(59, 36);
      this.bttnUndo.Text = "Undo ";
      this.bttnUndo.ToolTipText = "Open the TalbeTo database\r\n";
      this.bttnUndo.Click += new System.EventHandler(this.bttnUndo_Click);
      // 
      // bttnConfirm
      // 
      this.bttnConfirm.BackColor = System.Drawing.Color.LightGray;
      this.bttnConfirm.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
      this.bttnConfirm.ForeColor = System.Drawing.Color.White;
      this.bttnConfirm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.bttnConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bttnConfirm.Margin = new System.Windows.Forms.Padding(3, 8, 10, 8);
      this.bttnConfirm.Name = "bttnConfirm";
      this.bttnConfirm.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
      this.bttnConfirm.Size = new System.Drawing.Size(70, 36);
      this.bttnConfirm.Text = "Confirm";
      this.bttnConfirm.ToolTipText = "Open the TalbeTo database\r\n";
      this.bttnConfirm.Click += new System.EventHandler(this.bttnConfirm_Click);
      // 
      // treeManagedApps
      // 
      this.treeManagedApps.AllowDrop = true;
      this.treeManagedApps.BackColor = System.Drawing.Color.White;
      this.treeManagedApps.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeManagedApps.ContextMenuStrip = this.contextMenuScopeList;
      this.treeManagedApps.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeManagedApps.ImageIndex = 0;
      this.treeManagedApps.ImageList = this.imageList1;
      this.treeManagedApps.Location = new System.Drawing.Point(0, 323);
      this.treeManagedApps.Margin = new System.Windows.Forms.Padding(9, 2, 9, 2);
      this.treeManagedApps.Name = "treeManagedApps";
      this.treeManagedApps.SelectedImageIndex = 0;
      this.treeManagedApps.Size = new System.Drawing.Size(588, 19);
      this.treeManagedApps.TabIndex = 3;
      this.treeManagedApps.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_NodeMouseClick);
      this.treeManagedApps.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeManagedApps_DragDrop);
      this.treeManagedApps.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeManagedApps_DragEnter);
      // 
      // contextMenuScopeList
      // 
      this.contextMenuScopeList.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuScopeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRemoveFromScope});
      this.contextMenuScopeList.Name = "contextMenuScopeList";
      this.contextMenuScopeList.Size = new System.Drawing.Size(118, 26);
      // 
      // menuItemRemoveFromScope
      // 
      this.menuItemRemoveFromScope.Name = "menuItemRemoveFromScope";
      this.menuItemRemoveFromScope.Size = new System.Drawing.Size(117, 22);
      this.menuItemRemoveFromScope.Text = "Remove";
      this.menuItemRemoveFromScope.Click += new System.EventHandler(this.deleteFromScope_Click);
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.panel2.Controls.Add(this.gridSelectedEntity);
      this.panel2.Controls.Add(this.label8);
      this.panel2.Controls.Add(this.comboBusinessUnit);
      this.panel2.Controls.Add(this.textDesc);
      this.panel2.Controls.Add(this.label6);
      this.panel2.Controls.Add(this.textEmail);
      this.panel2.Controls.Add(this.label5);
      this.panel2.Controls.Add(this.textPhone);
      this.panel2.Controls.Add(this.label4);
      this.panel2.Controls.Add(this.textUid);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.textName);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.labelBu);
      this.panel2.Controls.Add(this.checkBoxBuContact);
      this.panel2.Controls.Add(this.label7);
      this.panel2.Controls.Add(this.radioInclusive);
      this.panel2.Controls.Add(this.radioSpecific);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new System.Windows.Forms.Padding(2);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(588, 323);
      this.panel2.TabIndex = 2;
      // 
      // gridSelectedEntity
      // 
      this.gridSelectedEntity.AllowDrop = true;
      this.gridSelectedEntity.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Navy;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridSelectedEntity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.gridSelectedEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridSelectedEntity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
      this.gridSelectedEntity.EnableHeadersVisualStyles = false;
      this.gridSelectedEntity.Location = new System.Drawing.Point(72, 184);
      this.gridSelectedEntity.Margin = new System.Windows.Forms.Padding(2);
      this.gridSelectedEntity.Name = "gridSelectedEntity";
      this.gridSelectedEntity.RowHeadersWidth = 5;
      this.gridSelectedEntity.RowTemplate.Height = 24;
      this.gridSelectedEntity.Size = new System.Drawing.Size(92, 60);
      this.gridSelectedEntity.TabIndex = 14;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dataGridViewTextBoxColumn1.HeaderText = "Property";
      this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.Width = 75;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dataGridViewTextBoxColumn2.HeaderText = "Value";
      this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(14, 46);
      this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(77, 15);
      this.label8.TabIndex = 19;
      this.label8.Text = "Business Unit";
      // 
      // comboBusinessUnit
      // 
      this.comboBusinessUnit.FormattingEnabled = true;
      this.comboBusinessUnit.Location = new System.Drawing.Point(103, 43);
      this.comboBusinessUnit.Margin = new System.Windows.Forms.Padding(2);
      this.comboBusinessUnit.Name = "comboBusinessUnit";
      this.comboBusinessUnit.Size = new System.Drawing.Size(342, 23);
      this.comboBusinessUnit.TabIndex = 18;
      this.comboBusinessUnit.SelectedIndexChanged += new System.EventHandler(this.comboBusinessUnit_SelectedIndexChanged);
      // 
      // textDesc
      // 
      this.textDesc.Location = new System.Drawing.Point(103, 165);
      this.textDesc.Margin = new System.Windows.Forms.Padding(2);
      this.textDesc.Multiline = true;
      this.textDesc.Name = "textDesc";
      this.textDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textDesc.Size = new System.Drawing.Size(342, 60);
      this.textDesc.TabIndex = 12;
      this.textDesc.TextChanged += new System.EventHandler(this.anyTextAdmin_TextChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(12, 167);
      this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(67, 15);
      this.label6.TabIndex = 11;
      this.label6.Text = "Description";
      // 
      // textEmail
      // 
      this.textEmail.Location = new System.Drawing.Point(103, 134);
      this.textEmail.Margin = new System.Windows.Forms.Padding(2);
      this.textEmail.Name = "textEmail";
      this.textEmail.Size = new System.Drawing.Size(342, 23);
      this.textEmail.TabIndex = 10;
      this.textEmail.TextChanged += new System.EventHandler(this.anyTextAdmin_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 137);
      this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(36, 15);
      this.label5.TabIndex = 9;
      this.label5.Text = "Email";
      // 
      // textPhone
      // 
      this.textPhone.Location = new System.Drawing.Point(306, 104);
      this.textPhone.Margin = new System.Windows.Forms.Padding(2);
      this.textPhone.Name = "textPhone";
      this.textPhone.Size = new System.Drawing.Size(139, 23);
      this.textPhone.TabIndex = 8;
      this.textPhone.TextChanged += new System.EventHandler(this.anyTextAdmin_TextChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(247, 107);
      this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(41, 15);
      this.label4.TabIndex = 7;
      this.label4.Text = "Phone";
      // 
      // textUid
      // 
      this.textUid.Location = new System.Drawing.Point(103, 104);
      this.textUid.Margin = new System.Windows.Forms.Padding(2);
      this.textUid.Name = "textUid";
      this.textUid.Size = new System.Drawing.Size(114, 23);
      this.textUid.TabIndex = 6;
      this.textUid.TextChanged += new System.EventHandler(this.anyTextAdmin_TextChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 107);
      this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(43, 15);
      this.label3.TabIndex = 5;
      this.label3.Text = "User id";
      // 
      // textName
      // 
      this.textName.Location = new System.Drawing.Point(103, 74);
      this.textName.Margin = new System.Windows.Forms.Padding(2);
      this.textName.Name = "textName";
      this.textName.Size = new System.Drawing.Size(342, 23);
      this.textName.TabIndex = 4;
      this.textName.TextChanged += new System.EventHandler(this.anyTextAdmin_TextChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 77);
      this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 15);
      this.label2.TabIndex = 3;
      this.label2.Text = "Name";
      // 
      // labelBu
      // 
      this.labelBu.AutoSize = true;
      this.labelBu.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.labelBu.ForeColor = System.Drawing.Color.Navy;
      this.labelBu.Location = new System.Drawing.Point(244, 9);
      this.labelBu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelBu.Name = "labelBu";
      this.labelBu.Size = new System.Drawing.Size(39, 15);
      this.labelBu.TabIndex = 2;
      this.labelBu.Text = "label2";
      // 
      // checkBoxBuContact
      // 
      this.checkBoxBuContact.AutoSize = true;
      this.checkBoxBuContact.Location = new System.Drawing.Point(16, 8);
      this.checkBoxBuContact.Margin = new System.Windows.Forms.Padding(2);
      this.checkBoxBuContact.Name = "checkBoxBuContact";
      this.checkBoxBuContact.Size = new System.Drawing.Size(212, 19);
      this.checkBoxBuContact.TabIndex = 0;
      this.checkBoxBuContact.Text = "Main Contact for the Business Unit:";
      this.checkBoxBuContact.UseVisualStyleBackColor = true;
      this.checkBoxBuContact.CheckedChanged += new System.EventHandler(this.checkBoxOrgAdmin_CheckedChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(14, 247);
      this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(90, 15);
      this.label7.TabIndex = 16;
      this.label7.Text = "Is a Contact for:";
      // 
      // radioInclusive
      // 
      this.radioInclusive.AutoSize = true;
      this.radioInclusive.Checked = true;
      this.radioInclusive.Location = new System.Drawing.Point(26, 272);
      this.radioInclusive.Margin = new System.Windows.Forms.Padding(2);
      this.radioInclusive.Name = "radioInclusive";
      this.radioInclusive.Size = new System.Drawing.Size(308, 19);
      this.radioInclusive.TabIndex = 15;
      this.radioInclusive.TabStop = true;
      this.radioInclusive.Text = "his/her Business Unit AND listed Applications/Owners";
      this.radioInclusive.UseVisualStyleBackColor = true;
      this.radioInclusive.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
      // 
      // radioSpecific
      // 
      this.radioSpecific.AutoSize = true;
      this.radioSpecific.Location = new System.Drawing.Point(26, 294);
      this.radioSpecific.Margin = new System.Windows.Forms.Padding(2);
      this.radioSpecific.Name = "radioSpecific";
      this.radioSpecific.Size = new System.Drawing.Size(238, 19);
      this.radioSpecific.TabIndex = 17;
      this.radioSpecific.Text = "ONLY for the listed Applications/Owners";
      this.radioSpecific.UseVisualStyleBackColor = true;
      this.radioSpecific.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
      // 
      // treeAppsToAdd
      // 
      this.treeAppsToAdd.ContextMenuStrip = this.contextMenuFindOnly;
      this.treeAppsToAdd.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeAppsToAdd.ImageIndex = 0;
      this.treeAppsToAdd.ImageList = this.imageList1;
      this.treeAppsToAdd.Location = new System.Drawing.Point(0, 62);
      this.treeAppsToAdd.Margin = new System.Windows.Forms.Padding(2);
      this.treeAppsToAdd.Name = "treeAppsToAdd";
      this.treeAppsToAdd.SelectedImageIndex = 0;
      this.treeAppsToAdd.Size = new System.Drawing.Size(554, 280);
      this.treeAppsToAdd.TabIndex = 3;
      this.treeAppsToAdd.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeAppsToAdd_ItemDrag);
      this.treeAppsToAdd.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAppsToAdd_AfterSelect);
      // 
      // contextMenuFindOnly
      // 
      this.contextMenuFindOnly.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.find2MenuItem,
            this.deselect2MenuItem});
      this.contextMenuFindOnly.Name = "contextMenuFindOnly";
      this.contextMenuFindOnly.Size = new System.Drawing.Size(216, 48);
      // 
      // find2MenuItem
      // 
      this.find2MenuItem.Name = "find2MenuItem";
      this.find2MenuItem.Size = new System.Drawing.Size(215, 22);
      this.find2MenuItem.Text = "Find ...";
      this.find2MenuItem.Click += new System.EventHandler(this.find2MenuItem_Click);
      // 
      // deselect2MenuItem
      // 
      this.deselect2MenuItem.Name = "deselect2MenuItem";
      this.deselect2MenuItem.Size = new System.Drawing.Size(215, 22);
      this.deselect2MenuItem.Text = "Deselect all (search results)";
      this.deselect2MenuItem.Click += new System.EventHandler(this.deselect2MenuItem_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.Control;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Margin = new System.Windows.Forms.Padding(2);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(554, 62);
      this.panel1.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.SystemColors.Control;
      this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.label1.Location = new System.Drawing.Point(20, 36);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(90, 15);
      this.label1.TabIndex = 0;
      this.label1.Text = "All Applications";
      this.label1.Click += new System.EventHandler(this.label1_Click);
      // 
      // tabContactList
      // 
      this.tabContactList.Controls.Add(this.dataGridAdmins);
      this.tabContactList.Controls.Add(this.panel3);
      this.tabContactList.Location = new System.Drawing.Point(4, 23);
      this.tabContactList.Margin = new System.Windows.Forms.Padding(2);
      this.tabContactList.Name = "tabContactList";
      this.tabContactList.Size = new System.Drawing.Size(1592, 342);
      this.tabContactList.TabIndex = 4;
      this.tabContactList.Text = "Contact List";
      this.tabContactList.UseVisualStyleBackColor = true;
      // 
      // dataGridAdmins
      // 
      this.dataGridAdmins.AllowUserToAddRows = false;
      this.dataGridAdmins.AllowUserToDeleteRows = false;
      this.dataGridAdmins.AllowUserToOrderColumns = true;
      this.dataGridAdmins.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
      this.dataGridAdmins.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.Wheat;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9F);
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridAdmins.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridAdmins.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridAdmins.ContextMenuStrip = this.contextMenuFindOnly;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridAdmins.DefaultCellStyle = dataGridViewCellStyle4;
      this.dataGridAdmins.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridAdmins.EnableHeadersVisualStyles = false;
      this.dataGridAdmins.Location = new System.Drawing.Point(0, 43);
      this.dataGridAdmins.Margin = new System.Windows.Forms.Padding(2);
      this.dataGridAdmins.Name = "dataGridAdmins";
      this.dataGridAdmins.RowHeadersWidth = 51;
      this.dataGridAdmins.RowTemplate.Height = 24;
      this.dataGridAdmins.Size = new System.Drawing.Size(1592, 299);
      this.dataGridAdmins.TabIndex = 2;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.buttonRefresh);
      this.panel3.Controls.Add(this.labelDomains);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Margin = new System.Windows.Forms.Padding(2);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(1592, 43);
      this.panel3.TabIndex = 1;
      // 
      // buttonRefresh
      // 
      this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
      this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonRefresh.Location = new System.Drawing.Point(1459, 7);
      this.buttonRefresh.Margin = new System.Windows.Forms.Padding(2);
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.Size = new System.Drawing.Size(124, 28);
      this.buttonRefresh.TabIndex = 2;
      this.buttonRefresh.Text = "REFRESH";
      this.buttonRefresh.UseVisualStyleBackColor = true;
      this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
      // 
      // labelDomains
      // 
      this.labelDomains.AutoSize = true;
      this.labelDomains.Font = new System.Drawing.Font("Segoe UI", 10.2F);
      this.labelDomains.ForeColor = System.Drawing.Color.Maroon;
      this.labelDomains.Location = new System.Drawing.Point(12, 9);
      this.labelDomains.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelDomains.Name = "labelDomains";
      this.labelDomains.Size = new System.Drawing.Size(18, 19);
      this.labelDomains.TabIndex = 1;
      this.labelDomains.Text = "...";
      // 
      // tabDocumentation
      // 
      this.tabDocumentation.Controls.Add(this.docBrowser);
      this.tabDocumentation.Controls.Add(this.panelDocRight);
      this.tabDocumentation.Controls.Add(this.panelDocLeft);
      this.tabDocumentation.Controls.Add(this.toolStrip4);
      this.tabDocumentation.Location = new System.Drawing.Point(4, 23);
      this.tabDocumentation.Margin = new System.Windows.Forms.Padding(2);
      this.tabDocumentation.Name = "tabDocumentation";
      this.tabDocumentation.Size = new System.Drawing.Size(1592, 342);
      this.tabDocumentation.TabIndex = 2;
      this.tabDocumentation.Text = "Documentation";
      this.tabDocumentation.UseVisualStyleBackColor = true;
      // 
      // docBrowser
      // 
      this.docBrowser.AllowExternalDrop = true;
      this.docBrowser.CreationProperties = null;
      this.docBrowser.DefaultBackgroundColor = System.Drawing.Color.White;
      this.docBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.docBrowser.Location = new System.Drawing.Point(20, 45);
      this.docBrowser.Name = "docBrowser";
      this.docBrowser.Size = new System.Drawing.Size(1552, 297);
      this.docBrowser.TabIndex = 11;
      this.docBrowser.ZoomFactor = 1D;
      // 
      // panelDocRight
      // 
      this.panelDocRight.BackColor = System.Drawing.Color.White;
      this.panelDocRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelDocRight.Location = new System.Drawing.Point(1572, 45);
      this.panelDocRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.panelDocRight.Name = "panelDocRight";
      this.panelDocRight.Size = new System.Drawing.Size(20, 297);
      this.panelDocRight.TabIndex = 10;
      // 
      // panelDocLeft
      // 
      this.panelDocLeft.BackColor = System.Drawing.Color.White;
      this.panelDocLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelDocLeft.Location = new System.Drawing.Point(0, 45);
      this.panelDocLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.panelDocLeft.Name = "panelDocLeft";
      this.panelDocLeft.Size = new System.Drawing.Size(20, 297);
      this.panelDocLeft.TabIndex = 9;
      // 
      // toolStrip4
      // 
      this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonDocFwd,
            this.buttonDocBack,
            this.toolStripSeparator10,
            this.buttonDocWider,
            this.buttonDocNarrower,
            this.toolStripSeparator9,
            this.buttonDocStart});
      this.toolStrip4.Location = new System.Drawing.Point(0, 0);
      this.toolStrip4.Name = "toolStrip4";
      this.toolStrip4.Size = new System.Drawing.Size(1592, 45);
      this.toolStrip4.TabIndex = 0;
      this.toolStrip4.Text = "toolStrip4";
      this.toolStrip4.Click += new System.EventHandler(this.buttonDocFwd_Click);
      // 
      // buttonDocFwd
      // 
      this.buttonDocFwd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonDocFwd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.buttonDocFwd.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocFwd.Image")));
      this.buttonDocFwd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonDocFwd.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
      this.buttonDocFwd.Name = "buttonDocFwd";
      this.buttonDocFwd.Padding = new System.Windows.Forms.Padding(5);
      this.buttonDocFwd.Size = new System.Drawing.Size(30, 30);
      this.buttonDocFwd.Text = "toolStripButton1";
      // 
      // buttonDocBack
      // 
      this.buttonDocBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonDocBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.buttonDocBack.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocBack.Image")));
      this.buttonDocBack.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonDocBack.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
      this.buttonDocBack.Name = "buttonDocBack";
      this.buttonDocBack.Padding = new System.Windows.Forms.Padding(5);
      this.buttonDocBack.Size = new System.Drawing.Size(30, 30);
      this.buttonDocBack.Text = "buttonDocBack";
      this.buttonDocBack.Click += new System.EventHandler(this.buttonDocBack_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(6, 45);
      // 
      // buttonDocWider
      // 
      this.buttonDocWider.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonDocWider.BackColor = System.Drawing.Color.White;
      this.buttonDocWider.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonDocWider.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocWider.Image")));
      this.buttonDocWider.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonDocWider.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
      this.buttonDocWider.Name = "buttonDocWider";
      this.buttonDocWider.Padding = new System.Windows.Forms.Padding(5);
      this.buttonDocWider.Size = new System.Drawing.Size(52, 30);
      this.buttonDocWider.Text = "< ... >";
      this.buttonDocWider.Click += new System.EventHandler(this.buttonDocWider_Click);
      // 
      // buttonDocNarrower
      // 
      this.buttonDocNarrower.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.buttonDocNarrower.BackColor = System.Drawing.Color.White;
      this.buttonDocNarrower.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonDocNarrower.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocNarrower.Image")));
      this.buttonDocNarrower.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonDocNarrower.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
      this.buttonDocNarrower.Name = "buttonDocNarrower";
      this.buttonDocNarrower.Padding = new System.Windows.Forms.Padding(5);
      this.buttonDocNarrower.Size = new System.Drawing.Size(52, 30);
      this.buttonDocNarrower.Text = "> ... <";
      this.buttonDocNarrower.Click += new System.EventHandler(this.buttonDocNarrower_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(6, 45);
      // 
      // buttonDocStart
      // 
      this.buttonDocStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.buttonDocStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocStart.Image")));
      this.buttonDocStart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.buttonDocStart.Margin = new System.Windows.Forms.Padding(20, 10, 5, 5);
      this.buttonDocStart.Name = "buttonDocStart";
      this.buttonDocStart.Size = new System.Drawing.Size(64, 30);
      this.buttonDocStart.Text = "Start Page";
      this.buttonDocStart.Click += new System.EventHandler(this.buttonDoc_Click);
      // 
      // imageListX
      // 
      this.imageListX.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageListX.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListX.ImageStream")));
      this.imageListX.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListX.Images.SetKeyName(0, "appl");
      this.imageListX.Images.SetKeyName(1, "appl_external");
      this.imageListX.Images.SetKeyName(2, "appl_frame");
      this.imageListX.Images.SetKeyName(3, "appl&serv");
      this.imageListX.Images.SetKeyName(4, "bu");
      this.imageListX.Images.SetKeyName(5, "bu_external");
      this.imageListX.Images.SetKeyName(6, "deleted_app");
      this.imageListX.Images.SetKeyName(7, "empty");
      this.imageListX.Images.SetKeyName(8, "endpoint");
      this.imageListX.Images.SetKeyName(9, "endpoint_external");
      this.imageListX.Images.SetKeyName(10, "gateway");
      this.imageListX.Images.SetKeyName(11, "host");
      this.imageListX.Images.SetKeyName(12, "ip");
      this.imageListX.Images.SetKeyName(13, "link");
      this.imageListX.Images.SetKeyName(14, "office");
      this.imageListX.Images.SetKeyName(15, "office_external");
      this.imageListX.Images.SetKeyName(16, "service");
      this.imageListX.Images.SetKeyName(17, "service_external");
      this.imageListX.Images.SetKeyName(18, "service_frame");
      this.imageListX.Images.SetKeyName(19, "licq");
      this.imageListX.Images.SetKeyName(20, "admin");
      // 
      // splitContainerMain
      // 
      this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerMain.Location = new System.Drawing.Point(0, 52);
      this.splitContainerMain.Margin = new System.Windows.Forms.Padding(2);
      this.splitContainerMain.Name = "splitContainerMain";
      this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerMain.Panel1
      // 
      this.splitContainerMain.Panel1.Controls.Add(this.tabControl1);
      // 
      // splitContainerMain.Panel2
      // 
      this.splitContainerMain.Panel2.Controls.Add(this.textOutput);
      this.splitContainerMain.Size = new System.Drawing.Size(1746, 466);
      this.splitContainerMain.SplitterDistance = 367;
      this.splitContainerMain.SplitterWidth = 5;
      this.splitContainerMain.TabIndex = 4;
      // 
      // textOutput
      // 
      this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textOutput.Location = new System.Drawing.Point(0, 0);
      this.textOutput.Margin = new System.Windows.Forms.Padding(9);
      this.textOutput.Multiline = true;
      this.textOutput.Name = "textOutput";
      this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textOutput.Size = new System.Drawing.Size(1746, 94);
      this.textOutput.TabIndex = 2;
      // 
      // menuIgnorePolicyErrs
      // 
      this.menuIgnorePolicyErrs.CheckOnClick = true;
      this.menuIgnorePolicyErrs.Name = "menuIgnorePolicyErrs";
      this.menuIgnorePolicyErrs.Size = new System.Drawing.Size(238, 22);
      this.menuIgnorePolicyErrs.Text = "Ignore Policy Load Errors";
      this.menuIgnorePolicyErrs.CheckedChanged += new System.EventHandler(this.menuIgnorePolicyErrs_CheckedChanged);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1746, 550);
      this.Controls.Add(this.splitContainerMain);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.statusStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "Form1";
      this.Text = "TalbeTo Reconciler";
      this.Activated += new System.EventHandler(this.Form1_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
      this.Load += new System.EventHandler(this.Form1_Load);
      this.Shown += new System.EventHandler(this.Form1_Shown);
      this.Resize += new System.EventHandler(this.Form1_Resize);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabDB.ResumeLayout(false);
      this.splitContainer3.Panel1.ResumeLayout(false);
      this.splitContainer3.Panel2.ResumeLayout(false);
      this.splitContainer3.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
      this.splitContainer3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridHousekeeping)).EndInit();
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.toolStrip3.ResumeLayout(false);
      this.toolStrip3.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.tabRegistry.ResumeLayout(false);
      this.panelRegFill.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.contextMenuRegTree.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      this.panel8.PerformLayout();
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.webBrowser1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.webBrowser2)).EndInit();
      this.panelRegTop.ResumeLayout(false);
      this.panelRegTop.PerformLayout();
      this.panelProgress.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBusy)).EndInit();
      this.tabContacts.ResumeLayout(false);
      this.splitContacts1.Panel1.ResumeLayout(false);
      this.splitContacts1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContacts1)).EndInit();
      this.splitContacts1.ResumeLayout(false);
      this.splitContainer4.Panel1.ResumeLayout(false);
      this.splitContainer4.Panel2.ResumeLayout(false);
      this.splitContainer4.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
      this.splitContainer4.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.contextMenuAdmins.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      this.toolStripAdmin.ResumeLayout(false);
      this.toolStripAdmin.PerformLayout();
      this.contextMenuScopeList.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).EndInit();
      this.contextMenuFindOnly.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabContactList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridAdmins)).EndInit();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.tabDocumentation.ResumeLayout(false);
      this.tabDocumentation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.docBrowser)).EndInit();
      this.toolStrip4.ResumeLayout(false);
      this.toolStrip4.PerformLayout();
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      this.splitContainerMain.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
}
