namespace Reconciler
{
    partial class FormReporting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReporting));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.soascapeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuFileSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.toolMakeSpecialReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuAllMediatedEndpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEndpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckIntermediariesApart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckTimeDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolExcel = new System.Windows.Forms.ToolStripSplitButton();
            this.checkExportProtected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSaveExcel = new System.Windows.Forms.ToolStripButton();
            this.toolMakeLocalReports = new System.Windows.Forms.ToolStripButton();
            this.separatorRight3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolMakeRemoteReports = new System.Windows.Forms.ToolStripButton();
            this.toolPublishDatabase = new System.Windows.Forms.ToolStripButton();
            this.toolVerify = new System.Windows.Forms.ToolStripButton();
            this.separatorRight1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.labelRegLoaded = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.tabDocumentation = new System.Windows.Forms.TabPage();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soascapeButton,
            this.toolSettings,
            this.toolSaveDB,
            this.toolMakeSpecialReports,
            this.toolExcel,
            this.toolSaveExcel,
            this.toolMakeLocalReports,
            this.separatorRight3,
            this.toolMakeRemoteReports,
            this.toolPublishDatabase,
            this.toolVerify,
            this.separatorRight1,
            this.toolStripSeparator4,
            this.labelRegLoaded});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1727, 53);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // soascapeButton
            // 
            this.soascapeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.soascapeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F);
            this.soascapeButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.soascapeButton.Image = Properties.Resources.SoaScape_name_transparent_36;
            this.soascapeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.soascapeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.soascapeButton.Name = "soascapeButton";
            this.soascapeButton.Size = new System.Drawing.Size(232, 48);
            this.soascapeButton.Text = "SOASCAPE";
            // 
            // toolSettings
            // 
            this.toolSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSettings.BackColor = System.Drawing.Color.Transparent;
            this.toolSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileSystem,
            this.toolStripSeparator2,
            this.menuSettings,
            this.menuWeb});
            this.toolSettings.ForeColor = System.Drawing.Color.White;
            this.toolSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolSettings.Image")));
            this.toolSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSettings.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.toolSettings.Name = "toolSettings";
            this.toolSettings.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.toolSettings.Size = new System.Drawing.Size(58, 37);
            this.toolSettings.Text = "CUSTOMIZE";
            // 
            // menuFileSystem
            // 
            this.menuFileSystem.CheckOnClick = true;
            this.menuFileSystem.Name = "menuFileSystem";
            this.menuFileSystem.Size = new System.Drawing.Size(453, 34);
            this.menuFileSystem.Text = "Access Registry via File System (temporary)";
            this.menuFileSystem.CheckedChanged += new System.EventHandler(this.menuFileSystem_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(450, 6);
            // 
            // menuSettings
            // 
            this.menuSettings.CheckOnClick = true;
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(453, 34);
            this.menuSettings.Text = "SETTINGS ....";
            this.menuSettings.Click += new System.EventHandler(this.menuSettings_Click);
            // 
            // menuWeb
            // 
            this.menuWeb.Name = "menuWeb";
            this.menuWeb.Size = new System.Drawing.Size(453, 34);
            this.menuWeb.Text = "VERIFY SOASCAPE WEB";
            this.menuWeb.Click += new System.EventHandler(this.menuWeb_Click);
            // 
            // toolSaveDB
            // 
            this.toolSaveDB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSaveDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.toolSaveDB.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolSaveDB.ForeColor = System.Drawing.Color.White;
            this.toolSaveDB.Image = ((System.Drawing.Image)(resources.GetObject("toolSaveDB.Image")));
            this.toolSaveDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolSaveDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveDB.Margin = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.toolSaveDB.Name = "toolSaveDB";
            this.toolSaveDB.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolSaveDB.Size = new System.Drawing.Size(103, 37);
            this.toolSaveDB.Text = " SAVE";
            this.toolSaveDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolSaveDB.Click += new System.EventHandler(this.toolSaveDB_Click);
            // 
            // toolMakeSpecialReports
            // 
            this.toolMakeSpecialReports.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolMakeSpecialReports.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolMakeSpecialReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAllMediatedEndpoints,
            this.menuEndpoints,
            this.menuCheckIntermediariesApart,
            this.menuCheckTimeDate});
            this.toolMakeSpecialReports.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolMakeSpecialReports.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.toolMakeSpecialReports.Image = ((System.Drawing.Image)(resources.GetObject("toolMakeSpecialReports.Image")));
            this.toolMakeSpecialReports.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMakeSpecialReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMakeSpecialReports.Margin = new System.Windows.Forms.Padding(2, 6, 12, 6);
            this.toolMakeSpecialReports.Name = "toolMakeSpecialReports";
            this.toolMakeSpecialReports.Size = new System.Drawing.Size(217, 41);
            this.toolMakeSpecialReports.Text = "EXPORT ENDPOINTS";
            this.toolMakeSpecialReports.ToolTipText = "Create tabular reports ";
            // 
            // menuAllMediatedEndpoints
            // 
            this.menuAllMediatedEndpoints.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.menuAllMediatedEndpoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.menuAllMediatedEndpoints.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuAllMediatedEndpoints.Name = "menuAllMediatedEndpoints";
            this.menuAllMediatedEndpoints.Size = new System.Drawing.Size(357, 34);
            this.menuAllMediatedEndpoints.Text = "MEDIATED ENDPOINTS (ALL)";
            this.menuAllMediatedEndpoints.Click += new System.EventHandler(this.menuAllMediatedEndpoints_Click);
            // 
            // menuEndpoints
            // 
            this.menuEndpoints.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.menuEndpoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.menuEndpoints.Name = "menuEndpoints";
            this.menuEndpoints.Size = new System.Drawing.Size(357, 34);
            this.menuEndpoints.Text = "MEDIATED ENDPOINTS";
            this.menuEndpoints.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuEndpoints_DropDownItemClicked);
            // 
            // menuCheckIntermediariesApart
            // 
            this.menuCheckIntermediariesApart.CheckOnClick = true;
            this.menuCheckIntermediariesApart.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuCheckIntermediariesApart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.menuCheckIntermediariesApart.Name = "menuCheckIntermediariesApart";
            this.menuCheckIntermediariesApart.Size = new System.Drawing.Size(357, 34);
            this.menuCheckIntermediariesApart.Text = "SEPARATE PER INTERMEDIARY";
            this.menuCheckIntermediariesApart.CheckedChanged += new System.EventHandler(this.menuCheckIntermediariesApart_CheckedChanged);
            // 
            // menuCheckTimeDate
            // 
            this.menuCheckTimeDate.CheckOnClick = true;
            this.menuCheckTimeDate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuCheckTimeDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.menuCheckTimeDate.Name = "menuCheckTimeDate";
            this.menuCheckTimeDate.Size = new System.Drawing.Size(357, 34);
            this.menuCheckTimeDate.Text = "INCLUDE DATE IN FILENAMES";
            // 
            // toolExcel
            // 
            this.toolExcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolExcel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolExcel.BackgroundImage")));
            this.toolExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkExportProtected});
            this.toolExcel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolExcel.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolExcel.Image")));
            this.toolExcel.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolExcel.Margin = new System.Windows.Forms.Padding(1, 6, 2, 6);
            this.toolExcel.Name = "toolExcel";
            this.toolExcel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolExcel.Size = new System.Drawing.Size(47, 41);
            this.toolExcel.Text = "    EXCEL";
            // 
            // checkExportProtected
            // 
            this.checkExportProtected.CheckOnClick = true;
            this.checkExportProtected.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkExportProtected.Name = "checkExportProtected";
            this.checkExportProtected.Size = new System.Drawing.Size(337, 34);
            this.checkExportProtected.Text = "Include Protected Endpoints";
            this.checkExportProtected.CheckedChanged += new System.EventHandler(this.checkExportProtected_CheckedChanged);
            // 
            // toolSaveExcel
            // 
            this.toolSaveExcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSaveExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolSaveExcel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolSaveExcel.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolSaveExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveExcel.Margin = new System.Windows.Forms.Padding(2, 6, 0, 6);
            this.toolSaveExcel.Name = "toolSaveExcel";
            this.toolSaveExcel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolSaveExcel.Size = new System.Drawing.Size(169, 41);
            this.toolSaveExcel.Text = "EXCEL REPORTS";
            this.toolSaveExcel.Click += new System.EventHandler(this.toolSaveExcel_Click);
            // 
            // toolMakeLocalReports
            // 
            this.toolMakeLocalReports.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolMakeLocalReports.BackColor = System.Drawing.Color.Gray;
            this.toolMakeLocalReports.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolMakeLocalReports.ForeColor = System.Drawing.Color.White;
            this.toolMakeLocalReports.Image = ((System.Drawing.Image)(resources.GetObject("toolMakeLocalReports.Image")));
            this.toolMakeLocalReports.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMakeLocalReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMakeLocalReports.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
            this.toolMakeLocalReports.Name = "toolMakeLocalReports";
            this.toolMakeLocalReports.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolMakeLocalReports.Size = new System.Drawing.Size(181, 41);
            this.toolMakeLocalReports.Text = " CREATE LOCAL";
            this.toolMakeLocalReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolMakeLocalReports.ToolTipText = "Write SoaScape reports to the specified local directory";
            this.toolMakeLocalReports.Click += new System.EventHandler(this.toolMakeLocalReports_Click);
            // 
            // separatorRight3
            // 
            this.separatorRight3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.separatorRight3.Name = "separatorRight3";
            this.separatorRight3.Size = new System.Drawing.Size(6, 53);
            // 
            // toolMakeRemoteReports
            // 
            this.toolMakeRemoteReports.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolMakeRemoteReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.toolMakeRemoteReports.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolMakeRemoteReports.ForeColor = System.Drawing.Color.White;
            this.toolMakeRemoteReports.Image = ((System.Drawing.Image)(resources.GetObject("toolMakeRemoteReports.Image")));
            this.toolMakeRemoteReports.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMakeRemoteReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMakeRemoteReports.Margin = new System.Windows.Forms.Padding(2, 6, 0, 6);
            this.toolMakeRemoteReports.Name = "toolMakeRemoteReports";
            this.toolMakeRemoteReports.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolMakeRemoteReports.Size = new System.Drawing.Size(138, 41);
            this.toolMakeRemoteReports.Text = "  PUBLISH";
            this.toolMakeRemoteReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolMakeRemoteReports.ToolTipText = "Rebuild SoaScape Reports in the specified server directory";
            this.toolMakeRemoteReports.Click += new System.EventHandler(this.toolMakeRemoteReports_Click);
            // 
            // toolPublishDatabase
            // 
            this.toolPublishDatabase.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolPublishDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(63)))), ((int)(((byte)(46)))));
            this.toolPublishDatabase.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolPublishDatabase.ForeColor = System.Drawing.Color.White;
            this.toolPublishDatabase.Image = ((System.Drawing.Image)(resources.GetObject("toolPublishDatabase.Image")));
            this.toolPublishDatabase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPublishDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPublishDatabase.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
            this.toolPublishDatabase.Name = "toolPublishDatabase";
            this.toolPublishDatabase.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolPublishDatabase.Size = new System.Drawing.Size(138, 41);
            this.toolPublishDatabase.Text = "  PUBLISH";
            this.toolPublishDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolPublishDatabase.ToolTipText = "Upload the current database to the SoaScape Server";
            this.toolPublishDatabase.Click += new System.EventHandler(this.toolPublishDatabase_Click);
            // 
            // toolVerify
            // 
            this.toolVerify.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolVerify.BackColor = System.Drawing.Color.Orange;
            this.toolVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolVerify.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolVerify.ForeColor = System.Drawing.Color.White;
            this.toolVerify.Image = ((System.Drawing.Image)(resources.GetObject("toolVerify.Image")));
            this.toolVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolVerify.Margin = new System.Windows.Forms.Padding(0, 6, 2, 6);
            this.toolVerify.Name = "toolVerify";
            this.toolVerify.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.toolVerify.Size = new System.Drawing.Size(200, 41);
            this.toolVerify.Text = "CHECK CONSITENCY";
            this.toolVerify.ToolTipText = "Perform all consitency-checks";
            this.toolVerify.Click += new System.EventHandler(this.toolVerify_Click);
            // 
            // separatorRight1
            // 
            this.separatorRight1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.separatorRight1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.separatorRight1.Name = "separatorRight1";
            this.separatorRight1.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 53);
            // 
            // labelRegLoaded
            // 
            this.labelRegLoaded.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.labelRegLoaded.Image = ((System.Drawing.Image)(resources.GetObject("labelRegLoaded.Image")));
            this.labelRegLoaded.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.labelRegLoaded.Name = "labelRegLoaded";
            this.labelRegLoaded.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelRegLoaded.Size = new System.Drawing.Size(64, 48);
            this.labelRegLoaded.Text = "toolStripLabel1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelDbName,
            this.statusLabel,
            this.progressBarStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 17, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1727, 30);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelDbName
            // 
            this.labelDbName.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.labelDbName.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Size = new System.Drawing.Size(153, 25);
            this.labelDbName.Text = "SOA Browser DB: ";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(300, 28);
            this.statusLabel.Text = "         ";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusLabel.Visible = false;
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(125, 27);
            this.progressBarStatus.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMain);
            this.tabControl1.Controls.Add(this.tabDocumentation);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 53);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1727, 457);
            this.tabControl1.TabIndex = 5;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.textOutput);
            this.tabMain.Location = new System.Drawing.Point(4, 34);
            this.tabMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMain.Size = new System.Drawing.Size(1719, 419);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "Report Log";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.BackColor = System.Drawing.SystemColors.Control;
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Location = new System.Drawing.Point(3, 4);
            this.textOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(1713, 411);
            this.textOutput.TabIndex = 2;
            // 
            // tabDocumentation
            // 
            this.tabDocumentation.Location = new System.Drawing.Point(4, 34);
            this.tabDocumentation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDocumentation.Name = "tabDocumentation";
            this.tabDocumentation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDocumentation.Size = new System.Drawing.Size(2374, 670);
            this.tabDocumentation.TabIndex = 1;
            this.tabDocumentation.Text = "Documentation";
            this.tabDocumentation.UseVisualStyleBackColor = true;
            // 
            // FormReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1727, 540);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.Name = "FormReporting";
            this.Text = "Publishing Database and Reports ";
            this.Activated += new System.EventHandler(this.FormReporting_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReporting_FormClosing);
            this.Load += new System.EventHandler(this.FormReporting_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolSettings;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripButton toolMakeLocalReports;
        private System.Windows.Forms.ToolStripDropDownButton soascapeButton;
        private System.Windows.Forms.ToolStripSeparator separatorRight1;
        private System.Windows.Forms.ToolStripButton toolPublishDatabase;
        private System.Windows.Forms.ToolStripButton toolMakeRemoteReports;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelDbName;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBarStatus;
        private System.Windows.Forms.ToolStripDropDownButton toolMakeSpecialReports;
        private System.Windows.Forms.ToolStripMenuItem menuAllMediatedEndpoints;
        private System.Windows.Forms.ToolStripMenuItem menuEndpoints;
        private System.Windows.Forms.ToolStripMenuItem menuCheckIntermediariesApart;
        private System.Windows.Forms.ToolStripMenuItem menuCheckTimeDate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.TabPage tabDocumentation;
        private System.Windows.Forms.ToolStripButton toolSaveExcel;
        private System.Windows.Forms.ToolStripMenuItem menuFileSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.ToolStripButton toolVerify;
        private System.Windows.Forms.ToolStripSeparator separatorRight3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolSaveDB;
        private System.Windows.Forms.ToolStripSplitButton toolExcel;
        private System.Windows.Forms.ToolStripMenuItem checkExportProtected;
        private System.Windows.Forms.ToolStripMenuItem menuWeb;
        private System.Windows.Forms.ToolStripLabel labelRegLoaded;
    }
}
