namespace Reconciler
{
    partial class FormAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pictureObj = new System.Windows.Forms.ToolStripButton();
            this.labelAction = new System.Windows.Forms.ToolStripLabel();
            this.toolStop = new System.Windows.Forms.ToolStripButton();
            this.toolCancel = new System.Windows.Forms.ToolStripButton();
            this.toolDone = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelGeneric = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitContainerCentral = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textApplication = new System.Windows.Forms.TextBox();
            this.labelService = new System.Windows.Forms.Label();
            this.labelAlias = new System.Windows.Forms.Label();
            this.comboBu = new System.Windows.Forms.ComboBox();
            this.comboOrg = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelBu = new System.Windows.Forms.Label();
            this.checkDomain = new System.Windows.Forms.CheckBox();
            this.textAlias = new System.Windows.Forms.TextBox();
            this.textVersion = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textUrl = new System.Windows.Forms.TextBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelApp = new System.Windows.Forms.Label();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toggle1 = new System.Windows.Forms.ToolStripButton();
            this.toggle2 = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkGeneric = new System.Windows.Forms.CheckBox();
            this.tabControlRight = new System.Windows.Forms.TabControl();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.treeViewRight = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.propertyGridRight = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabInstructions = new System.Windows.Forms.TabPage();
            this.imgListNext = new System.Windows.Forms.ImageList(this.components);
            this.imgListAdd = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCentral)).BeginInit();
            this.splitContainerCentral.Panel1.SuspendLayout();
            this.splitContainerCentral.Panel2.SuspendLayout();
            this.splitContainerCentral.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControlRight.SuspendLayout();
            this.tabServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pictureObj,
            this.labelAction,
            this.toolStop,
            this.toolCancel,
            this.toolDone});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1711, 57);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pictureObj
            // 
            this.pictureObj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pictureObj.Image = ((System.Drawing.Image)(resources.GetObject("pictureObj.Image")));
            this.pictureObj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pictureObj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pictureObj.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.pictureObj.Name = "pictureObj";
            this.pictureObj.Size = new System.Drawing.Size(49, 54);
            // 
            // labelAction
            // 
            this.labelAction.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.labelAction.ForeColor = System.Drawing.Color.Tomato;
            this.labelAction.Name = "labelAction";
            this.labelAction.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAction.Size = new System.Drawing.Size(345, 52);
            this.labelAction.Text = "Adding Deployment in: ";
            // 
            // toolStop
            // 
            this.toolStop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStop.BackColor = System.Drawing.Color.LightGray;
            this.toolStop.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolStop.ForeColor = System.Drawing.Color.White;
            this.toolStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStop.Image")));
            this.toolStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStop.Margin = new System.Windows.Forms.Padding(2, 6, 6, 6);
            this.toolStop.Name = "toolStop";
            this.toolStop.Padding = new System.Windows.Forms.Padding(16, 8, 8, 8);
            this.toolStop.Size = new System.Drawing.Size(118, 45);
            this.toolStop.Text = "  STOP";
            this.toolStop.ToolTipText = "Stop the processing and close the window";
            this.toolStop.Visible = false;
            this.toolStop.Click += new System.EventHandler(this.toolStop_Click);
            // 
            // toolCancel
            // 
            this.toolCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolCancel.BackColor = System.Drawing.Color.LightGray;
            this.toolCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolCancel.ForeColor = System.Drawing.Color.White;
            this.toolCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolCancel.Image")));
            this.toolCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCancel.Margin = new System.Windows.Forms.Padding(2, 6, 6, 6);
            this.toolCancel.Name = "toolCancel";
            this.toolCancel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolCancel.Padding = new System.Windows.Forms.Padding(16, 8, 8, 8);
            this.toolCancel.Size = new System.Drawing.Size(136, 45);
            this.toolCancel.Text = "  &CANCEL";
            this.toolCancel.ToolTipText = "Cancel and close the window";
            this.toolCancel.Click += new System.EventHandler(this.toolCancel_Click);
            // 
            // toolDone
            // 
            this.toolDone.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolDone.BackColor = System.Drawing.Color.DarkOrange;
            this.toolDone.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.toolDone.ForeColor = System.Drawing.Color.White;
            this.toolDone.Image = ((System.Drawing.Image)(resources.GetObject("toolDone.Image")));
            this.toolDone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDone.Margin = new System.Windows.Forms.Padding(2, 6, 6, 6);
            this.toolDone.Name = "toolDone";
            this.toolDone.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolDone.Padding = new System.Windows.Forms.Padding(16, 8, 8, 8);
            this.toolDone.Size = new System.Drawing.Size(108, 45);
            this.toolDone.Text = "  &ADD";
            this.toolDone.ToolTipText = "Process and close the window";
            this.toolDone.Click += new System.EventHandler(this.toolDone_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelGeneric});
            this.statusStrip1.Location = new System.Drawing.Point(0, 875);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 20, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1711, 32);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelGeneric
            // 
            this.labelGeneric.ForeColor = System.Drawing.Color.Firebrick;
            this.labelGeneric.Name = "labelGeneric";
            this.labelGeneric.Size = new System.Drawing.Size(24, 25);
            this.labelGeneric.Text = "...";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 57);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Size = new System.Drawing.Size(1711, 818);
            this.splitContainer1.SplitterDistance = 1222;
            this.splitContainer1.SplitterWidth = 11;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.tabControlRight);
            this.splitContainer2.Size = new System.Drawing.Size(1222, 818);
            this.splitContainer2.SplitterDistance = 820;
            this.splitContainer2.SplitterWidth = 11;
            this.splitContainer2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitContainerCentral);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(216, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(604, 818);
            this.panel3.TabIndex = 63;
            // 
            // splitContainerCentral
            // 
            this.splitContainerCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCentral.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCentral.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainerCentral.Name = "splitContainerCentral";
            this.splitContainerCentral.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCentral.Panel1
            // 
            this.splitContainerCentral.Panel1.Controls.Add(this.panel4);
            // 
            // splitContainerCentral.Panel2
            // 
            this.splitContainerCentral.Panel2.Controls.Add(this.textOutput);
            this.splitContainerCentral.Size = new System.Drawing.Size(604, 818);
            this.splitContainerCentral.SplitterDistance = 605;
            this.splitContainerCentral.SplitterWidth = 7;
            this.splitContainerCentral.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.textApplication);
            this.panel4.Controls.Add(this.labelService);
            this.panel4.Controls.Add(this.labelAlias);
            this.panel4.Controls.Add(this.comboBu);
            this.panel4.Controls.Add(this.comboOrg);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.labelBu);
            this.panel4.Controls.Add(this.checkDomain);
            this.panel4.Controls.Add(this.textAlias);
            this.panel4.Controls.Add(this.textVersion);
            this.panel4.Controls.Add(this.labelVersion);
            this.panel4.Controls.Add(this.textUrl);
            this.panel4.Controls.Add(this.labelUrl);
            this.panel4.Controls.Add(this.textDescription);
            this.panel4.Controls.Add(this.labelDesc);
            this.panel4.Controls.Add(this.textName);
            this.panel4.Controls.Add(this.labelApp);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(604, 605);
            this.panel4.TabIndex = 94;
            // 
            // textApplication
            // 
            this.textApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textApplication.Location = new System.Drawing.Point(180, 148);
            this.textApplication.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textApplication.Name = "textApplication";
            this.textApplication.ReadOnly = true;
            this.textApplication.Size = new System.Drawing.Size(401, 31);
            this.textApplication.TabIndex = 93;
            this.textApplication.Text = "textName is behind me";
            this.textApplication.Visible = false;
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(57, 157);
            this.labelService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(67, 25);
            this.labelService.TabIndex = 92;
            this.labelService.Text = "API";
            this.labelService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelService.Visible = false;
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new System.Drawing.Point(339, 285);
            this.labelAlias.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(49, 25);
            this.labelAlias.TabIndex = 91;
            this.labelAlias.Text = "Alias";
            // 
            // comboBu
            // 
            this.comboBu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBu.FormattingEnabled = true;
            this.comboBu.Location = new System.Drawing.Point(180, 87);
            this.comboBu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBu.Name = "comboBu";
            this.comboBu.Size = new System.Drawing.Size(401, 33);
            this.comboBu.TabIndex = 90;
            this.comboBu.SelectedIndexChanged += new System.EventHandler(this.comboBu_SelectedIndexChanged);
            // 
            // comboOrg
            // 
            this.comboOrg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOrg.FormattingEnabled = true;
            this.comboOrg.Location = new System.Drawing.Point(180, 25);
            this.comboOrg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboOrg.Name = "comboOrg";
            this.comboOrg.Size = new System.Drawing.Size(401, 33);
            this.comboOrg.TabIndex = 89;
            this.comboOrg.SelectedIndexChanged += new System.EventHandler(this.comboOrg_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 30);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 25);
            this.label3.TabIndex = 88;
            this.label3.Text = "Organization";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBu
            // 
            this.labelBu.AutoSize = true;
            this.labelBu.Location = new System.Drawing.Point(57, 92);
            this.labelBu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBu.Name = "labelBu";
            this.labelBu.Size = new System.Drawing.Size(116, 25);
            this.labelBu.TabIndex = 87;
            this.labelBu.Text = "Business Unit";
            this.labelBu.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkDomain
            // 
            this.checkDomain.AutoSize = true;
            this.checkDomain.Location = new System.Drawing.Point(180, 283);
            this.checkDomain.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.checkDomain.Name = "checkDomain";
            this.checkDomain.Size = new System.Drawing.Size(95, 29);
            this.checkDomain.TabIndex = 86;
            this.checkDomain.Text = "Deploy";
            this.checkDomain.UseVisualStyleBackColor = true;
            // 
            // textAlias
            // 
            this.textAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textAlias.Location = new System.Drawing.Point(393, 283);
            this.textAlias.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textAlias.Name = "textAlias";
            this.textAlias.Size = new System.Drawing.Size(188, 31);
            this.textAlias.TabIndex = 85;
            // 
            // textVersion
            // 
            this.textVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textVersion.Location = new System.Drawing.Point(180, 210);
            this.textVersion.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textVersion.Name = "textVersion";
            this.textVersion.Size = new System.Drawing.Size(401, 31);
            this.textVersion.TabIndex = 84;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(57, 215);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(114, 30);
            this.labelVersion.TabIndex = 83;
            this.labelVersion.Text = "Version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textUrl
            // 
            this.textUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUrl.Location = new System.Drawing.Point(46, 370);
            this.textUrl.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textUrl.Name = "textUrl";
            this.textUrl.Size = new System.Drawing.Size(535, 31);
            this.textUrl.TabIndex = 82;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(21, 338);
            this.labelUrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(230, 25);
            this.labelUrl.TabIndex = 81;
            this.labelUrl.Text = "Link to external Information";
            // 
            // textDescription
            // 
            this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDescription.Location = new System.Drawing.Point(46, 448);
            this.textDescription.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textDescription.Multiline = true;
            this.textDescription.Name = "textDescription";
            this.textDescription.Size = new System.Drawing.Size(535, 129);
            this.textDescription.TabIndex = 80;
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(24, 417);
            this.labelDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(102, 25);
            this.labelDesc.TabIndex = 79;
            this.labelDesc.Text = "Description";
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textName.Location = new System.Drawing.Point(180, 148);
            this.textName.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(401, 31);
            this.textName.TabIndex = 78;
            // 
            // labelApp
            // 
            this.labelApp.AutoSize = true;
            this.labelApp.Location = new System.Drawing.Point(57, 153);
            this.labelApp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelApp.Name = "labelApp";
            this.labelApp.Size = new System.Drawing.Size(102, 25);
            this.labelApp.TabIndex = 77;
            this.labelApp.Text = "Application";
            this.labelApp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textOutput
            // 
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Location = new System.Drawing.Point(0, 0);
            this.textOutput.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textOutput.Size = new System.Drawing.Size(604, 206);
            this.textOutput.TabIndex = 1;
            this.textOutput.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 818);
            this.panel1.TabIndex = 62;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggle1,
            this.toggle2});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 185);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip2.Size = new System.Drawing.Size(166, 633);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 59;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toggle1
            // 
            this.toggle1.BackColor = System.Drawing.SystemColors.Control;
            this.toggle1.Image = ((System.Drawing.Image)(resources.GetObject("toggle1.Image")));
            this.toggle1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toggle1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toggle1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggle1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 2);
            this.toggle1.Name = "toggle1";
            this.toggle1.Size = new System.Drawing.Size(154, 29);
            this.toggle1.Text = "Add Version";
            this.toggle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggle1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toggle1.Click += new System.EventHandler(this.toggle1_Click);
            // 
            // toggle2
            // 
            this.toggle2.Image = ((System.Drawing.Image)(resources.GetObject("toggle2.Image")));
            this.toggle2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toggle2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toggle2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggle2.Margin = new System.Windows.Forms.Padding(5, 10, 0, 2);
            this.toggle2.Name = "toggle2";
            this.toggle2.Size = new System.Drawing.Size(154, 29);
            this.toggle2.Text = "Deploy";
            this.toggle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggle2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toggle2.Click += new System.EventHandler(this.toggle2_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkGeneric);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(216, 185);
            this.panel2.TabIndex = 0;
            // 
            // checkGeneric
            // 
            this.checkGeneric.AutoSize = true;
            this.checkGeneric.Location = new System.Drawing.Point(16, 138);
            this.checkGeneric.Margin = new System.Windows.Forms.Padding(0);
            this.checkGeneric.Name = "checkGeneric";
            this.checkGeneric.Size = new System.Drawing.Size(108, 29);
            this.checkGeneric.TabIndex = 0;
            this.checkGeneric.Text = "GENERIC";
            this.checkGeneric.UseVisualStyleBackColor = true;
            this.checkGeneric.CheckedChanged += new System.EventHandler(this.checkGeneric_CheckedChanged);
            // 
            // tabControlRight
            // 
            this.tabControlRight.Controls.Add(this.tabServices);
            this.tabControlRight.Controls.Add(this.tabInstructions);
            this.tabControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRight.Location = new System.Drawing.Point(0, 0);
            this.tabControlRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabControlRight.Name = "tabControlRight";
            this.tabControlRight.SelectedIndex = 0;
            this.tabControlRight.Size = new System.Drawing.Size(391, 818);
            this.tabControlRight.TabIndex = 3;
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.splitContainer4);
            this.tabServices.Location = new System.Drawing.Point(4, 34);
            this.tabServices.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabServices.Name = "tabServices";
            this.tabServices.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabServices.Size = new System.Drawing.Size(383, 780);
            this.tabServices.TabIndex = 0;
            this.tabServices.Text = "SCOPE";
            this.tabServices.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(4, 5);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.treeViewRight);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.propertyGridRight);
            this.splitContainer4.Size = new System.Drawing.Size(375, 770);
            this.splitContainer4.SplitterDistance = 416;
            this.splitContainer4.SplitterWidth = 7;
            this.splitContainer4.TabIndex = 0;
            // 
            // treeViewRight
            // 
            this.treeViewRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewRight.ImageIndex = 0;
            this.treeViewRight.ImageList = this.imageList1;
            this.treeViewRight.Location = new System.Drawing.Point(0, 0);
            this.treeViewRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeViewRight.Name = "treeViewRight";
            this.treeViewRight.SelectedImageIndex = 0;
            this.treeViewRight.Size = new System.Drawing.Size(375, 416);
            this.treeViewRight.TabIndex = 3;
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
            this.imageList1.Images.SetKeyName(11, "key");
            this.imageList1.Images.SetKeyName(12, "host");
            this.imageList1.Images.SetKeyName(13, "ip");
            this.imageList1.Images.SetKeyName(14, "link");
            this.imageList1.Images.SetKeyName(15, "office");
            this.imageList1.Images.SetKeyName(16, "office_external");
            this.imageList1.Images.SetKeyName(17, "service");
            this.imageList1.Images.SetKeyName(18, "service_external");
            this.imageList1.Images.SetKeyName(19, "service_frame");
            this.imageList1.Images.SetKeyName(20, "licq");
            this.imageList1.Images.SetKeyName(21, "admin");
            this.imageList1.Images.SetKeyName(22, "link_rt");
            this.imageList1.Images.SetKeyName(23, "wl");
            this.imageList1.Images.SetKeyName(24, "disabled");
            this.imageList1.Images.SetKeyName(25, "cert");
            // 
            // propertyGridRight
            // 
            this.propertyGridRight.AllowDrop = true;
            this.propertyGridRight.AllowUserToAddRows = false;
            this.propertyGridRight.AllowUserToDeleteRows = false;
            this.propertyGridRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.propertyGridRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.propertyGridRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propertyGridRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.propertyGridRight.DefaultCellStyle = dataGridViewCellStyle2;
            this.propertyGridRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridRight.EnableHeadersVisualStyles = false;
            this.propertyGridRight.Location = new System.Drawing.Point(0, 0);
            this.propertyGridRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.propertyGridRight.Name = "propertyGridRight";
            this.propertyGridRight.RowHeadersWidth = 15;
            this.propertyGridRight.RowTemplate.Height = 24;
            this.propertyGridRight.Size = new System.Drawing.Size(375, 347);
            this.propertyGridRight.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = " property";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = " value";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabInstructions
            // 
            this.tabInstructions.Location = new System.Drawing.Point(4, 34);
            this.tabInstructions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabInstructions.Name = "tabInstructions";
            this.tabInstructions.Size = new System.Drawing.Size(382, 745);
            this.tabInstructions.TabIndex = 2;
            this.tabInstructions.Text = "Instructions";
            this.tabInstructions.UseVisualStyleBackColor = true;
            // 
            // imgListNext
            // 
            this.imgListNext.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListNext.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListNext.ImageStream")));
            this.imgListNext.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListNext.Images.SetKeyName(0, "on");
            this.imgListNext.Images.SetKeyName(1, "off");
            // 
            // imgListAdd
            // 
            this.imgListAdd.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListAdd.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListAdd.ImageStream")));
            this.imgListAdd.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListAdd.Images.SetKeyName(0, "on");
            this.imgListAdd.Images.SetKeyName(1, "off");
            this.imgListAdd.Images.SetKeyName(2, "sel");
            this.imgListAdd.Images.SetKeyName(3, "q");
            this.imgListAdd.Images.SetKeyName(4, "appl");
            this.imgListAdd.Images.SetKeyName(5, "srv");
            this.imgListAdd.Images.SetKeyName(6, "bu");
            this.imgListAdd.Images.SetKeyName(7, "org");
            this.imgListAdd.Images.SetKeyName(8, "comp");
            // 
            // FormAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1711, 907);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormAdd";
            this.Text = "ADDING ENTITIES";
            this.Activated += new System.EventHandler(this.FormAdd_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdd_FormClosing);
            this.Load += new System.EventHandler(this.FormAdd_Load);
            this.Shown += new System.EventHandler(this.FormAdd_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainerCentral.Panel1.ResumeLayout(false);
            this.splitContainerCentral.Panel2.ResumeLayout(false);
            this.splitContainerCentral.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCentral)).EndInit();
            this.splitContainerCentral.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControlRight.ResumeLayout(false);
            this.tabServices.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton pictureObj;
        private System.Windows.Forms.ToolStripLabel labelAction;
        private System.Windows.Forms.ToolStripButton toolDone;
        private System.Windows.Forms.ToolStripButton toolCancel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toggle1;
        private System.Windows.Forms.ToolStripButton toggle2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkGeneric;
        private System.Windows.Forms.ToolStripStatusLabel labelGeneric;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripButton toolStop;
        private System.Windows.Forms.ImageList imgListNext;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainerCentral;
        private System.Windows.Forms.Label labelAlias;
        private System.Windows.Forms.ComboBox comboBu;
        private System.Windows.Forms.ComboBox comboOrg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelBu;
        private System.Windows.Forms.CheckBox checkDomain;
        private System.Windows.Forms.TextBox textAlias;
        private System.Windows.Forms.TextBox textVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textUrl;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelApp;
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.TextBox textApplication;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ImageList imgListAdd;
        private System.Windows.Forms.TabControl tabControlRight;
        private System.Windows.Forms.TabPage tabServices;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView treeViewRight;
        private System.Windows.Forms.DataGridView propertyGridRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.TabPage tabInstructions;
        private System.Windows.Forms.Panel panel4;
    }
}
