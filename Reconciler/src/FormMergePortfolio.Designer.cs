namespace Reconciler
{
    partial class FormMergePortfolio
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMergePortfolio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolDone = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAssocSimilar = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAssoc100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAssoc90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAssoc80 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAssoc70 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMerge = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelGeneric = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSoaScape = new System.Windows.Forms.TabPage();
            this.treeViewApps = new System.Windows.Forms.TreeView();
            this.contextMenuApps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRemoveAssoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDependencies = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabComposite = new System.Windows.Forms.TabPage();
            this.treeViewComposites = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.gridSelectedEntity = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabWork = new System.Windows.Forms.TabControl();
            this.tabPageDashboard = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAddExclude = new System.Windows.Forms.Button();
            this.textExclude = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxExcludes = new System.Windows.Forms.CheckedListBox();
            this.tabPageSimilar = new System.Windows.Forms.TabPage();
            this.gridBest = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.gridAll = new System.Windows.Forms.DataGridView();
            this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.find2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselect2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSoaScape.SuspendLayout();
            this.contextMenuApps.SuspendLayout();
            this.tabComposite.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabWork.SuspendLayout();
            this.tabPageDashboard.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageSimilar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAll)).BeginInit();
            this.contextMenuFindOnly.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDone,
            this.toolStripSeparator4,
            this.toolAssocSimilar,
            this.toolMerge});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1264, 62);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolDone
            // 
            this.toolDone.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolDone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolDone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDone.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolDone.ForeColor = System.Drawing.Color.White;
            this.toolDone.Image = ((System.Drawing.Image)(resources.GetObject("toolDone.Image")));
            this.toolDone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolDone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDone.Margin = new System.Windows.Forms.Padding(30, 6, 6, 6);
            this.toolDone.Name = "toolDone";
            this.toolDone.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.toolDone.Size = new System.Drawing.Size(84, 50);
            this.toolDone.Text = "DONE";
            this.toolDone.ToolTipText = "Stop the processing and close the window";
            this.toolDone.Click += new System.EventHandler(this.toolDone_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            // 
            // toolAssocSimilar
            // 
            this.toolAssocSimilar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolAssocSimilar.BackColor = System.Drawing.Color.Lavender;
            this.toolAssocSimilar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAssocSimilar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAssoc100,
            this.toolAssoc90,
            this.toolAssoc80,
            this.toolAssoc70});
            this.toolAssocSimilar.Enabled = false;
            this.toolAssocSimilar.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.toolAssocSimilar.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolAssocSimilar.Image = ((System.Drawing.Image)(resources.GetObject("toolAssocSimilar.Image")));
            this.toolAssocSimilar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAssocSimilar.Margin = new System.Windows.Forms.Padding(2, 6, 6, 6);
            this.toolAssocSimilar.Name = "toolAssocSimilar";
            this.toolAssocSimilar.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.toolAssocSimilar.Size = new System.Drawing.Size(283, 50);
            this.toolAssocSimilar.Text = "Associate one-on-one by  %";
            // 
            // toolAssoc100
            // 
            this.toolAssoc100.Name = "toolAssoc100";
            this.toolAssoc100.Size = new System.Drawing.Size(231, 36);
            this.toolAssoc100.Text = "Equal (100%)";
            this.toolAssoc100.Click += new System.EventHandler(this.toolAssoc100_Click);
            // 
            // toolAssoc90
            // 
            this.toolAssoc90.Name = "toolAssoc90";
            this.toolAssoc90.Size = new System.Drawing.Size(231, 36);
            this.toolAssoc90.Text = "Match > 90%";
            this.toolAssoc90.Click += new System.EventHandler(this.toolAssoc90_Click);
            // 
            // toolAssoc80
            // 
            this.toolAssoc80.Name = "toolAssoc80";
            this.toolAssoc80.Size = new System.Drawing.Size(231, 36);
            this.toolAssoc80.Text = "Match > 80%";
            this.toolAssoc80.Click += new System.EventHandler(this.toolAssoc80_Click);
            // 
            // toolAssoc70
            // 
            this.toolAssoc70.Name = "toolAssoc70";
            this.toolAssoc70.Size = new System.Drawing.Size(231, 36);
            this.toolAssoc70.Text = "Match > 70%";
            this.toolAssoc70.Click += new System.EventHandler(this.toolAssoc70_Click);
            // 
            // toolMerge
            // 
            this.toolMerge.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolMerge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(167)))), ((int)(((byte)(101)))));
            this.toolMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolMerge.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.toolMerge.ForeColor = System.Drawing.Color.White;
            this.toolMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMerge.Margin = new System.Windows.Forms.Padding(2, 6, 6, 6);
            this.toolMerge.Name = "toolMerge";
            this.toolMerge.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolMerge.Padding = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.toolMerge.Size = new System.Drawing.Size(179, 50);
            this.toolMerge.Text = "MATCH && MERGE";
            this.toolMerge.ToolTipText = "Process and close the window";
            this.toolMerge.Click += new System.EventHandler(this.toolMerge_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelGeneric});
            this.statusStrip1.Location = new System.Drawing.Point(0, 558);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 32);
            this.statusStrip1.TabIndex = 2;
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
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 62);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1264, 496);
            this.splitContainer1.SplitterDistance = 493;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.gridSelectedEntity);
            this.splitContainer3.Size = new System.Drawing.Size(493, 496);
            this.splitContainer3.SplitterDistance = 363;
            this.splitContainer3.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSoaScape);
            this.tabControl1.Controls.Add(this.tabComposite);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(493, 327);
            this.tabControl1.TabIndex = 11;
            // 
            // tabSoaScape
            // 
            this.tabSoaScape.Controls.Add(this.treeViewApps);
            this.tabSoaScape.Location = new System.Drawing.Point(4, 34);
            this.tabSoaScape.Name = "tabSoaScape";
            this.tabSoaScape.Padding = new System.Windows.Forms.Padding(3);
            this.tabSoaScape.Size = new System.Drawing.Size(485, 289);
            this.tabSoaScape.TabIndex = 0;
            this.tabSoaScape.Text = "SoaScape Applications";
            this.tabSoaScape.UseVisualStyleBackColor = true;
            // 
            // treeViewApps
            // 
            this.treeViewApps.AllowDrop = true;
            this.treeViewApps.ContextMenuStrip = this.contextMenuApps;
            this.treeViewApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewApps.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewApps.HideSelection = false;
            this.treeViewApps.ImageIndex = 0;
            this.treeViewApps.ImageList = this.imageList1;
            this.treeViewApps.Location = new System.Drawing.Point(3, 3);
            this.treeViewApps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewApps.Name = "treeViewApps";
            this.treeViewApps.SelectedImageIndex = 0;
            this.treeViewApps.Size = new System.Drawing.Size(479, 283);
            this.treeViewApps.TabIndex = 12;
            this.treeViewApps.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // contextMenuApps
            // 
            this.contextMenuApps.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuApps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRemoveAssoc,
            this.toolStripSeparator5,
            this.menuFind,
            this.menuDeselect,
            this.toolStripSeparator6,
            this.menuDependencies});
            this.contextMenuApps.Name = "contextMenuApps";
            this.contextMenuApps.Size = new System.Drawing.Size(303, 144);
            // 
            // menuRemoveAssoc
            // 
            this.menuRemoveAssoc.Name = "menuRemoveAssoc";
            this.menuRemoveAssoc.Size = new System.Drawing.Size(302, 32);
            this.menuRemoveAssoc.Text = "Remove Composition";
            this.menuRemoveAssoc.Click += new System.EventHandler(this.menuRemoveAssoc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(299, 6);
            // 
            // menuFind
            // 
            this.menuFind.Name = "menuFind";
            this.menuFind.Size = new System.Drawing.Size(302, 32);
            this.menuFind.Text = "Find ...";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselect
            // 
            this.menuDeselect.Name = "menuDeselect";
            this.menuDeselect.Size = new System.Drawing.Size(302, 32);
            this.menuDeselect.Text = "Deselect All (Search Results)";
            this.menuDeselect.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(299, 6);
            // 
            // menuDependencies
            // 
            this.menuDependencies.Name = "menuDependencies";
            this.menuDependencies.Size = new System.Drawing.Size(302, 32);
            this.menuDependencies.Text = "Show Dependencies ...";
            this.menuDependencies.Click += new System.EventHandler(this.menuDependencies_Click);
            // 
            // imageList1
            // 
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
            this.imageList1.Images.SetKeyName(14, "link");
            this.imageList1.Images.SetKeyName(15, "office");
            this.imageList1.Images.SetKeyName(16, "office_external");
            this.imageList1.Images.SetKeyName(17, "service");
            this.imageList1.Images.SetKeyName(18, "service_external");
            this.imageList1.Images.SetKeyName(19, "service_frame");
            this.imageList1.Images.SetKeyName(20, "licq");
            this.imageList1.Images.SetKeyName(21, "admin");
            this.imageList1.Images.SetKeyName(22, "link_rt");
            this.imageList1.Images.SetKeyName(23, "cmp");
            // 
            // tabComposite
            // 
            this.tabComposite.Controls.Add(this.treeViewComposites);
            this.tabComposite.Location = new System.Drawing.Point(4, 29);
            this.tabComposite.Name = "tabComposite";
            this.tabComposite.Padding = new System.Windows.Forms.Padding(3);
            this.tabComposite.Size = new System.Drawing.Size(457, 304);
            this.tabComposite.TabIndex = 1;
            this.tabComposite.Text = "Portfolio Applications";
            this.tabComposite.UseVisualStyleBackColor = true;
            // 
            // treeViewComposites
            // 
            this.treeViewComposites.AllowDrop = true;
            this.treeViewComposites.ContextMenuStrip = this.contextMenuApps;
            this.treeViewComposites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewComposites.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewComposites.HideSelection = false;
            this.treeViewComposites.ImageIndex = 0;
            this.treeViewComposites.ImageList = this.imageList1;
            this.treeViewComposites.Location = new System.Drawing.Point(3, 3);
            this.treeViewComposites.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewComposites.Name = "treeViewComposites";
            this.treeViewComposites.SelectedImageIndex = 0;
            this.treeViewComposites.Size = new System.Drawing.Size(451, 298);
            this.treeViewComposites.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 36);
            this.panel1.TabIndex = 10;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.Image = global::Reconciler.Properties.Resources.refresh_24;
            this.buttonRefresh.Location = new System.Drawing.Point(454, 2);
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(35, 31);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // gridSelectedEntity
            // 
            this.gridSelectedEntity.AllowDrop = true;
            this.gridSelectedEntity.AllowUserToAddRows = false;
            this.gridSelectedEntity.AllowUserToDeleteRows = false;
            this.gridSelectedEntity.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSelectedEntity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridSelectedEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelectedEntity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.gridSelectedEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedEntity.EnableHeadersVisualStyles = false;
            this.gridSelectedEntity.Location = new System.Drawing.Point(0, 0);
            this.gridSelectedEntity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridSelectedEntity.Name = "gridSelectedEntity";
            this.gridSelectedEntity.RowHeadersWidth = 5;
            this.gridSelectedEntity.RowTemplate.Height = 24;
            this.gridSelectedEntity.Size = new System.Drawing.Size(493, 129);
            this.gridSelectedEntity.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = " property";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = " value";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.splitContainer2.Panel1.Controls.Add(this.tabWork);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gridAll);
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new System.Drawing.Size(767, 496);
            this.splitContainer2.SplitterDistance = 337;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabWork
            // 
            this.tabWork.Controls.Add(this.tabPageDashboard);
            this.tabWork.Controls.Add(this.tabPageSimilar);
            this.tabWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWork.Location = new System.Drawing.Point(0, 25);
            this.tabWork.Name = "tabWork";
            this.tabWork.SelectedIndex = 0;
            this.tabWork.Size = new System.Drawing.Size(767, 312);
            this.tabWork.TabIndex = 1;
            // 
            // tabPageDashboard
            // 
            this.tabPageDashboard.Controls.Add(this.textOutput);
            this.tabPageDashboard.Controls.Add(this.panel2);
            this.tabPageDashboard.Location = new System.Drawing.Point(4, 34);
            this.tabPageDashboard.Name = "tabPageDashboard";
            this.tabPageDashboard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDashboard.Size = new System.Drawing.Size(759, 274);
            this.tabPageDashboard.TabIndex = 1;
            this.tabPageDashboard.Text = "Dashboard";
            this.tabPageDashboard.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Location = new System.Drawing.Point(176, 3);
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(580, 268);
            this.textOutput.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.buttonAddExclude);
            this.panel2.Controls.Add(this.textExclude);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.listBoxExcludes);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(4);
            this.panel2.Size = new System.Drawing.Size(173, 268);
            this.panel2.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 25);
            this.label1.TabIndex = 18;
            this.label1.Text = "Texts to Ignore:";
            // 
            // buttonAddExclude
            // 
            this.buttonAddExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddExclude.Location = new System.Drawing.Point(116, 233);
            this.buttonAddExclude.Name = "buttonAddExclude";
            this.buttonAddExclude.Size = new System.Drawing.Size(21, 27);
            this.buttonAddExclude.TabIndex = 17;
            this.buttonAddExclude.Text = "+";
            this.buttonAddExclude.UseVisualStyleBackColor = true;
            this.buttonAddExclude.Click += new System.EventHandler(this.buttonAddExclude_Click);
            // 
            // textExclude
            // 
            this.textExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textExclude.Location = new System.Drawing.Point(20, 233);
            this.textExclude.Name = "textExclude";
            this.textExclude.Size = new System.Drawing.Size(93, 31);
            this.textExclude.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 25);
            this.label2.TabIndex = 15;
            this.label2.Text = "Ignore:";
            // 
            // listBoxExcludes
            // 
            this.listBoxExcludes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxExcludes.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxExcludes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxExcludes.CheckOnClick = true;
            this.listBoxExcludes.FormattingEnabled = true;
            this.listBoxExcludes.Items.AddRange(new object[] {
            "systeem",
            "Centric"});
            this.listBoxExcludes.Location = new System.Drawing.Point(8, 34);
            this.listBoxExcludes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxExcludes.Name = "listBoxExcludes";
            this.listBoxExcludes.Size = new System.Drawing.Size(158, 28);
            this.listBoxExcludes.TabIndex = 14;
            // 
            // tabPageSimilar
            // 
            this.tabPageSimilar.Controls.Add(this.gridBest);
            this.tabPageSimilar.Location = new System.Drawing.Point(4, 34);
            this.tabPageSimilar.Name = "tabPageSimilar";
            this.tabPageSimilar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSimilar.Size = new System.Drawing.Size(759, 274);
            this.tabPageSimilar.TabIndex = 0;
            this.tabPageSimilar.Text = "Best Match";
            this.tabPageSimilar.UseVisualStyleBackColor = true;
            // 
            // gridBest
            // 
            this.gridBest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBest.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBest.Location = new System.Drawing.Point(3, 3);
            this.gridBest.Name = "gridBest";
            this.gridBest.ReadOnly = true;
            this.gridBest.RowHeadersWidth = 51;
            this.gridBest.RowTemplate.Height = 24;
            this.gridBest.Size = new System.Drawing.Size(753, 268);
            this.gridBest.TabIndex = 12;
            this.gridBest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 30);
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Margin = new System.Windows.Forms.Padding(5);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(5);
            this.toolStrip2.Size = new System.Drawing.Size(767, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // gridAll
            // 
            this.gridAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAll.ContextMenuStrip = this.contextMenuFindOnly;
            this.gridAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAll.Location = new System.Drawing.Point(7, 0);
            this.gridAll.Name = "gridAll";
            this.gridAll.ReadOnly = true;
            this.gridAll.RowHeadersWidth = 51;
            this.gridAll.RowTemplate.Height = 24;
            this.gridAll.Size = new System.Drawing.Size(753, 155);
            this.gridAll.TabIndex = 4;
            this.gridAll.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.gridAll.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridAll_ColumnAdded);
            // 
            // contextMenuFindOnly
            // 
            this.contextMenuFindOnly.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.find2MenuItem,
            this.deselect2MenuItem});
            this.contextMenuFindOnly.Name = "contextMenuFindOnly";
            this.contextMenuFindOnly.Size = new System.Drawing.Size(294, 68);
            // 
            // find2MenuItem
            // 
            this.find2MenuItem.Name = "find2MenuItem";
            this.find2MenuItem.Size = new System.Drawing.Size(293, 32);
            this.find2MenuItem.Text = "Find ...";
            this.find2MenuItem.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // deselect2MenuItem
            // 
            this.deselect2MenuItem.Name = "deselect2MenuItem";
            this.deselect2MenuItem.Size = new System.Drawing.Size(293, 32);
            this.deselect2MenuItem.Text = "Deselect all (search results)";
            this.deselect2MenuItem.Click += new System.EventHandler(this.menuDeselect_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(760, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(7, 155);
            this.panel4.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(7, 155);
            this.panel3.TabIndex = 0;
            // 
            // FormMergePortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 590);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormMergePortfolio";
            this.Text = "MERGE PORTFOLIO SPREADSHEET";
            this.Activated += new System.EventHandler(this.FormMergePortfolio_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMergePortfolio_FormClosing);
            this.Load += new System.EventHandler(this.FormMergePortfolio_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabSoaScape.ResumeLayout(false);
            this.contextMenuApps.ResumeLayout(false);
            this.tabComposite.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedEntity)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabWork.ResumeLayout(false);
            this.tabPageDashboard.ResumeLayout(false);
            this.tabPageDashboard.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageSimilar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAll)).EndInit();
            this.contextMenuFindOnly.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDone;
        private System.Windows.Forms.ToolStripButton toolMerge;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelGeneric;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView gridSelectedEntity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ToolStripDropDownButton toolAssocSimilar;
        private System.Windows.Forms.ToolStripMenuItem toolAssoc90;
        private System.Windows.Forms.ToolStripMenuItem toolAssoc80;
        private System.Windows.Forms.ToolStripMenuItem toolAssoc70;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSoaScape;
        private System.Windows.Forms.TreeView treeViewApps;
        private System.Windows.Forms.TabPage tabComposite;
        private System.Windows.Forms.ContextMenuStrip contextMenuApps;
        private System.Windows.Forms.ToolStripMenuItem menuRemoveAssoc;
        private System.Windows.Forms.TabControl tabWork;
        private System.Windows.Forms.TabPage tabPageSimilar;
        private System.Windows.Forms.DataGridView gridBest;
        private System.Windows.Forms.TabPage tabPageDashboard;
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonAddExclude;
        private System.Windows.Forms.TextBox textExclude;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox listBoxExcludes;
        private System.Windows.Forms.DataGridView gridAll;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TreeView treeViewComposites;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem toolAssoc100;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuFind;
        private System.Windows.Forms.ToolStripMenuItem menuDeselect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuDependencies;
        private System.Windows.Forms.ContextMenuStrip contextMenuFindOnly;
        private System.Windows.Forms.ToolStripMenuItem find2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselect2MenuItem;
    }
}
