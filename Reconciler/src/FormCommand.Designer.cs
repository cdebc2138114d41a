namespace Reconciler
{
    partial class FormCommand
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommand));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            toolStrip3 = new ToolStrip();
            toggleHints = new ToolStripButton();
            txtCommand = new ToolStripLabel();
            toolCancelAll = new ToolStripButton();
            toolCancel = new ToolStripButton();
            toolDone = new ToolStripButton();
            toolRestart = new ToolStripButton();
            toolReview = new ToolStripButton();
            toolChangeToAdd = new ToolStripButton();
            statusStrip = new System.Windows.Forms.StatusStrip();
            labelWarningImg = new ToolStripStatusLabel();
            statusLabel = new ToolStripStatusLabel();
            labelMatches = new ToolStripStatusLabel();
            labelWarningTxt = new ToolStripStatusLabel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            treeView1 = new System.Windows.Forms.TreeView();
            contextMenuTree = new ContextMenuStrip(components);
            menuAddToNewService = new ToolStripMenuItem();
            menuAddToNewErviceVersion = new ToolStripMenuItem();
            menuAddToDeployedService = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            menuAddDeployedApp = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            findMenuItem = new ToolStripMenuItem();
            deselectMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            menuShowPolicy = new ToolStripMenuItem();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            gridSelectedEntity = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            panel3 = new System.Windows.Forms.Panel();
            tabControl1 = new TabControl();
            tabFindings = new TabPage();
            textConflateInfo = new System.Windows.Forms.TextBox();
            tabDocumentation = new TabPage();
            txtDoc = new System.Windows.Forms.RichTextBox();
            panel1 = new System.Windows.Forms.Panel();
            bttnInfoService = new System.Windows.Forms.Button();
            labelEndpointReg = new System.Windows.Forms.Label();
            chkIgnoreNameWSDL = new System.Windows.Forms.CheckBox();
            chkIgnoreAddress = new System.Windows.Forms.CheckBox();
            textVersion = new System.Windows.Forms.TextBox();
            labelVersion = new System.Windows.Forms.Label();
            comboService = new System.Windows.Forms.ComboBox();
            textService = new System.Windows.Forms.TextBox();
            labelService = new System.Windows.Forms.Label();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            gridEndpoint = new System.Windows.Forms.DataGridView();
            Property = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gridPolicy = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            labelPolicy = new System.Windows.Forms.Label();
            imageList1 = new ImageList(components);
            imageList2 = new ImageList(components);
            imageListStatusBar = new ImageList(components);
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            toolStrip3.SuspendLayout();
            statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            contextMenuTree.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridSelectedEntity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            panel3.SuspendLayout();
            tabControl1.SuspendLayout();
            tabFindings.SuspendLayout();
            tabDocumentation.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridEndpoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridPolicy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // toolStrip3
            // 
            toolStrip3.BackColor = SystemColors.Control;
            toolStrip3.ImageScalingSize = new Size(24, 24);
            toolStrip3.Items.AddRange(new ToolStripItem[] { toggleHints, txtCommand, toolCancelAll, toolCancel, toolDone, toolRestart, toolReview, toolChangeToAdd });
            toolStrip3.Location = new Point(0, 0);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Padding = new Padding(0, 0, 2, 0);
            toolStrip3.Size = new Size(1374, 56);
            toolStrip3.TabIndex = 5;
            // 
            // toggleHints
            // 
            toggleHints.BackColor = Color.Transparent;
            toggleHints.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toggleHints.Image = (Image)resources.GetObject("toggleHints.Image");
            toggleHints.ImageAlign = ContentAlignment.MiddleRight;
            toggleHints.ImageScaling = ToolStripItemImageScaling.None;
            toggleHints.ImageTransparentColor = Color.Magenta;
            toggleHints.Margin = new Padding(5, 5, 10, 2);
            toggleHints.Name = "toggleHints";
            toggleHints.Size = new Size(84, 49);
            toggleHints.Text = "Hints";
            toggleHints.TextAlign = ContentAlignment.MiddleLeft;
            toggleHints.ToolTipText = "Single click in the tree selects the action, otherwise double-click.";
            toggleHints.Click += toggleHints_Click;
            // 
            // txtCommand
            // 
            txtCommand.BackColor = Color.White;
            txtCommand.Font = new Font("Segoe UI", 9F, FontStyle.Bold | FontStyle.Italic);
            txtCommand.ForeColor = Color.Tomato;
            txtCommand.Name = "txtCommand";
            txtCommand.Overflow = ToolStripItemOverflow.Never;
            txtCommand.Size = new Size(33, 53);
            txtCommand.Text = "ADD";
            // 
            // toolCancelAll
            // 
            toolCancelAll.Alignment = ToolStripItemAlignment.Right;
            toolCancelAll.BackColor = SystemColors.Control;
            toolCancelAll.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            toolCancelAll.ForeColor = Color.DimGray;
            toolCancelAll.Image = (Image)resources.GetObject("toolCancelAll.Image");
            toolCancelAll.ImageAlign = ContentAlignment.MiddleRight;
            toolCancelAll.ImageTransparentColor = Color.Magenta;
            toolCancelAll.Margin = new Padding(2, 10, 6, 2);
            toolCancelAll.Name = "toolCancelAll";
            toolCancelAll.Padding = new Padding(4, 8, 4, 8);
            toolCancelAll.Size = new Size(153, 44);
            toolCancelAll.Text = "  Hold and &Cancel All";
            toolCancelAll.ToolTipText = "Keep unchanged";
            toolCancelAll.Click += toolCancelAll_Click;
            // 
            // toolCancel
            // 
            toolCancel.Alignment = ToolStripItemAlignment.Right;
            toolCancel.BackColor = SystemColors.Control;
            toolCancel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            toolCancel.ForeColor = Color.DimGray;
            toolCancel.Image = (Image)resources.GetObject("toolCancel.Image");
            toolCancel.ImageAlign = ContentAlignment.MiddleRight;
            toolCancel.ImageTransparentColor = Color.Magenta;
            toolCancel.Margin = new Padding(2, 10, 6, 2);
            toolCancel.Name = "toolCancel";
            toolCancel.Overflow = ToolStripItemOverflow.Never;
            toolCancel.Padding = new Padding(4, 8, 4, 8);
            toolCancel.Size = new Size(121, 44);
            toolCancel.Text = "  &Hold (Cancel)";
            toolCancel.ToolTipText = "Keep unchanged";
            toolCancel.Click += toolCancel_Click;
            // 
            // toolDone
            // 
            toolDone.Alignment = ToolStripItemAlignment.Right;
            toolDone.BackColor = Color.FromArgb(0, 140, 255);
            toolDone.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolDone.ForeColor = Color.White;
            toolDone.Image = (Image)resources.GetObject("toolDone.Image");
            toolDone.ImageAlign = ContentAlignment.MiddleRight;
            toolDone.ImageTransparentColor = Color.Magenta;
            toolDone.Margin = new Padding(2, 10, 6, 2);
            toolDone.Name = "toolDone";
            toolDone.Overflow = ToolStripItemOverflow.Never;
            toolDone.Padding = new Padding(6, 8, 4, 8);
            toolDone.Size = new Size(93, 44);
            toolDone.Text = "  &ACCEPT";
            toolDone.ToolTipText = "Execute the change";
            toolDone.Click += toolDone_Click;
            // 
            // toolRestart
            // 
            toolRestart.Alignment = ToolStripItemAlignment.Right;
            toolRestart.BackColor = SystemColors.Control;
            toolRestart.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            toolRestart.ForeColor = Color.DimGray;
            toolRestart.Image = Properties.Resources.refresh_16;
            toolRestart.ImageAlign = ContentAlignment.MiddleRight;
            toolRestart.ImageScaling = ToolStripItemImageScaling.None;
            toolRestart.ImageTransparentColor = Color.Magenta;
            toolRestart.Margin = new Padding(2, 10, 6, 2);
            toolRestart.Name = "toolRestart";
            toolRestart.Padding = new Padding(6, 8, 4, 8);
            toolRestart.Size = new Size(113, 44);
            toolRestart.Text = "  Undo/Restart";
            toolRestart.ToolTipText = "Review the change";
            toolRestart.Visible = false;
            toolRestart.Click += toolRestart_Click;
            // 
            // toolReview
            // 
            toolReview.Alignment = ToolStripItemAlignment.Right;
            toolReview.BackColor = SystemColors.Control;
            toolReview.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            toolReview.ForeColor = Color.DimGray;
            toolReview.Image = (Image)resources.GetObject("toolReview.Image");
            toolReview.ImageAlign = ContentAlignment.MiddleRight;
            toolReview.ImageScaling = ToolStripItemImageScaling.None;
            toolReview.ImageTransparentColor = Color.Magenta;
            toolReview.Margin = new Padding(2, 10, 6, 2);
            toolReview.Name = "toolReview";
            toolReview.Padding = new Padding(4, 8, 4, 8);
            toolReview.Size = new Size(94, 44);
            toolReview.Text = "  &Review";
            toolReview.ToolTipText = "Review the change";
            toolReview.Visible = false;
            toolReview.Click += toolReview_Click;
            // 
            // toolChangeToAdd
            // 
            toolChangeToAdd.Alignment = ToolStripItemAlignment.Right;
            toolChangeToAdd.BackColor = Color.FromArgb(0, 140, 255);
            toolChangeToAdd.BackgroundImage = (Image)resources.GetObject("toolChangeToAdd.BackgroundImage");
            toolChangeToAdd.BackgroundImageLayout = ImageLayout.Stretch;
            toolChangeToAdd.CheckOnClick = true;
            toolChangeToAdd.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            toolChangeToAdd.ForeColor = Color.White;
            toolChangeToAdd.Image = (Image)resources.GetObject("toolChangeToAdd.Image");
            toolChangeToAdd.ImageTransparentColor = Color.Magenta;
            toolChangeToAdd.Margin = new Padding(2, 10, 6, 2);
            toolChangeToAdd.Name = "toolChangeToAdd";
            toolChangeToAdd.Padding = new Padding(4, 8, 4, 8);
            toolChangeToAdd.Size = new Size(138, 44);
            toolChangeToAdd.Text = "CHANGE TO ADD";
            toolChangeToAdd.ToolTipText = "Change Update to Add (to a new API or a new API Version. Cannot add to an already Deployed API!)";
            toolChangeToAdd.Visible = false;
            toolChangeToAdd.CheckStateChanged += toolChangeToAdd_CheckStateChanged;
            // 
            // statusStrip
            // 
            statusStrip.ImageScalingSize = new Size(32, 32);
            statusStrip.Items.AddRange(new ToolStripItem[] { labelWarningImg, statusLabel, labelMatches, labelWarningTxt });
            statusStrip.Location = new Point(0, 723);
            statusStrip.Name = "statusStrip";
            statusStrip.Padding = new Padding(1, 0, 12, 0);
            statusStrip.Size = new Size(1374, 22);
            statusStrip.TabIndex = 6;
            // 
            // labelWarningImg
            // 
            labelWarningImg.DisplayStyle = ToolStripItemDisplayStyle.Image;
            labelWarningImg.Image = Properties.Resources.alert_yellow;
            labelWarningImg.Name = "labelWarningImg";
            labelWarningImg.Padding = new Padding(15, 2, 2, 2);
            labelWarningImg.Size = new Size(49, 36);
            labelWarningImg.Visible = false;
            // 
            // statusLabel
            // 
            statusLabel.BackColor = SystemColors.Control;
            statusLabel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            statusLabel.ForeColor = Color.DarkRed;
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(13, 17);
            statusLabel.Text = "  ";
            // 
            // labelMatches
            // 
            labelMatches.BackColor = Color.LemonChiffon;
            labelMatches.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            labelMatches.ForeColor = Color.DarkMagenta;
            labelMatches.Margin = new Padding(10, 3, 10, 2);
            labelMatches.Name = "labelMatches";
            labelMatches.Size = new Size(13, 17);
            labelMatches.Text = "  ";
            labelMatches.TextAlign = ContentAlignment.TopLeft;
            // 
            // labelWarningTxt
            // 
            labelWarningTxt.BackColor = SystemColors.Control;
            labelWarningTxt.Name = "labelWarningTxt";
            labelWarningTxt.Size = new Size(37, 17);
            labelWarningTxt.Text = "------";
            labelWarningTxt.Visible = false;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = SystemColors.Control;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 56);
            splitContainer1.Margin = new Padding(2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new Size(1374, 667);
            splitContainer1.SplitterDistance = 499;
            splitContainer1.SplitterWidth = 6;
            splitContainer1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            splitContainer3.BackColor = Color.Silver;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Margin = new Padding(2);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(treeView1);
            splitContainer3.Panel1.Controls.Add(panel2);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(gridSelectedEntity);
            splitContainer3.Size = new Size(499, 667);
            splitContainer3.SplitterDistance = 308;
            splitContainer3.SplitterWidth = 6;
            splitContainer3.TabIndex = 0;
            // 
            // treeView1
            // 
            treeView1.ContextMenuStrip = contextMenuTree;
            treeView1.Dock = DockStyle.Fill;
            treeView1.Font = new Font("Segoe UI", 9F);
            treeView1.HideSelection = false;
            treeView1.Location = new Point(0, 32);
            treeView1.Margin = new Padding(2);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(499, 276);
            treeView1.TabIndex = 7;
            treeView1.AfterSelect += treeView1_AfterSelect;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;
            // 
            // contextMenuTree
            // 
            contextMenuTree.ImageScalingSize = new Size(20, 20);
            contextMenuTree.Items.AddRange(new ToolStripItem[] { menuAddToNewService, menuAddToNewErviceVersion, menuAddToDeployedService, toolStripSeparator1, menuAddDeployedApp, toolStripSeparator2, findMenuItem, deselectMenuItem, toolStripSeparator3, menuShowPolicy });
            contextMenuTree.Name = "contextMenuTree";
            contextMenuTree.Size = new Size(222, 176);
            contextMenuTree.Opening += contextMenuTree_Opening;
            // 
            // menuAddToNewService
            // 
            menuAddToNewService.Name = "menuAddToNewService";
            menuAddToNewService.Size = new Size(221, 22);
            menuAddToNewService.Text = "Add to new API";
            menuAddToNewService.Click += menuAddToNewService_Click;
            // 
            // menuAddToNewErviceVersion
            // 
            menuAddToNewErviceVersion.Name = "menuAddToNewErviceVersion";
            menuAddToNewErviceVersion.Size = new Size(221, 22);
            menuAddToNewErviceVersion.Text = "Add to new API Version";
            menuAddToNewErviceVersion.Click += menuAddToNewErviceVersion_Click;
            // 
            // menuAddToDeployedService
            // 
            menuAddToDeployedService.Name = "menuAddToDeployedService";
            menuAddToDeployedService.Size = new Size(221, 22);
            menuAddToDeployedService.Text = "Add to Deployed API";
            menuAddToDeployedService.Click += menuAddToDeployedService_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(218, 6);
            // 
            // menuAddDeployedApp
            // 
            menuAddDeployedApp.Name = "menuAddDeployedApp";
            menuAddDeployedApp.Size = new Size(221, 22);
            menuAddDeployedApp.Text = "Add Deployed Application";
            menuAddDeployedApp.Click += menuAddDeployedApp_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(218, 6);
            // 
            // findMenuItem
            // 
            findMenuItem.Name = "findMenuItem";
            findMenuItem.Size = new Size(221, 22);
            findMenuItem.Text = "Find ...";
            findMenuItem.Click += findMenuItem_Click;
            // 
            // deselectMenuItem
            // 
            deselectMenuItem.Name = "deselectMenuItem";
            deselectMenuItem.Size = new Size(221, 22);
            deselectMenuItem.Text = "Deselect All (Search Results)";
            deselectMenuItem.Click += deselectMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(218, 6);
            // 
            // menuShowPolicy
            // 
            menuShowPolicy.Name = "menuShowPolicy";
            menuShowPolicy.Size = new Size(221, 22);
            menuShowPolicy.Text = "Show Policy";
            menuShowPolicy.Click += menuShowPolicy_Click;
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(2);
            panel2.Name = "panel2";
            panel2.Size = new Size(499, 32);
            panel2.TabIndex = 6;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10.2F);
            label1.Location = new Point(9, 5);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(270, 19);
            label1.TabIndex = 0;
            label1.Text = "Endpoints registered in SoaScape database";
            // 
            // gridSelectedEntity
            // 
            gridSelectedEntity.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font = new Font("Segoe UI Semilight", 10.2F, FontStyle.Italic);
            dataGridViewCellStyle1.ForeColor = Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = Color.Navy;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            gridSelectedEntity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            gridSelectedEntity.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridSelectedEntity.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2 });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            gridSelectedEntity.DefaultCellStyle = dataGridViewCellStyle2;
            gridSelectedEntity.Dock = DockStyle.Fill;
            gridSelectedEntity.EnableHeadersVisualStyles = false;
            gridSelectedEntity.Location = new Point(0, 0);
            gridSelectedEntity.Margin = new Padding(2);
            gridSelectedEntity.Name = "gridSelectedEntity";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            gridSelectedEntity.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            gridSelectedEntity.RowHeadersWidth = 5;
            gridSelectedEntity.RowTemplate.Height = 24;
            gridSelectedEntity.Size = new Size(499, 353);
            gridSelectedEntity.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn1.HeaderText = "Property";
            dataGridViewTextBoxColumn1.MinimumWidth = 8;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Width = 63;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.HeaderText = "Value";
            dataGridViewTextBoxColumn2.MinimumWidth = 8;
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BackColor = Color.Silver;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(2);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(panel3);
            splitContainer2.Panel1.Controls.Add(panel1);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer4);
            splitContainer2.Size = new Size(869, 667);
            splitContainer2.SplitterDistance = 309;
            splitContainer2.SplitterWidth = 6;
            splitContainer2.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = SystemColors.Control;
            panel3.Controls.Add(tabControl1);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 100);
            panel3.Name = "panel3";
            panel3.Size = new Size(869, 209);
            panel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabFindings);
            tabControl1.Controls.Add(tabDocumentation);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(869, 209);
            tabControl1.TabIndex = 11;
            // 
            // tabFindings
            // 
            tabFindings.Controls.Add(textConflateInfo);
            tabFindings.Location = new Point(4, 24);
            tabFindings.Margin = new Padding(2);
            tabFindings.Name = "tabFindings";
            tabFindings.Padding = new Padding(2);
            tabFindings.Size = new Size(861, 181);
            tabFindings.TabIndex = 0;
            tabFindings.Text = "Findings";
            tabFindings.UseVisualStyleBackColor = true;
            // 
            // textConflateInfo
            // 
            textConflateInfo.BorderStyle = BorderStyle.None;
            textConflateInfo.Dock = DockStyle.Fill;
            textConflateInfo.Font = new Font("Calibri", 9F);
            textConflateInfo.Location = new Point(2, 2);
            textConflateInfo.Margin = new Padding(6, 7, 6, 7);
            textConflateInfo.Multiline = true;
            textConflateInfo.Name = "textConflateInfo";
            textConflateInfo.ReadOnly = true;
            textConflateInfo.ScrollBars = ScrollBars.Vertical;
            textConflateInfo.Size = new Size(857, 177);
            textConflateInfo.TabIndex = 4;
            // 
            // tabDocumentation
            // 
            tabDocumentation.Controls.Add(txtDoc);
            tabDocumentation.Location = new Point(4, 24);
            tabDocumentation.Margin = new Padding(2);
            tabDocumentation.Name = "tabDocumentation";
            tabDocumentation.Padding = new Padding(2);
            tabDocumentation.Size = new Size(861, 181);
            tabDocumentation.TabIndex = 1;
            tabDocumentation.Text = "Documentation";
            tabDocumentation.UseVisualStyleBackColor = true;
            // 
            // txtDoc
            // 
            txtDoc.BackColor = Color.White;
            txtDoc.Dock = DockStyle.Fill;
            txtDoc.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            txtDoc.ForeColor = Color.DarkSlateBlue;
            txtDoc.Location = new Point(2, 2);
            txtDoc.Margin = new Padding(2);
            txtDoc.Name = "txtDoc";
            txtDoc.ReadOnly = true;
            txtDoc.Size = new Size(857, 177);
            txtDoc.TabIndex = 0;
            txtDoc.Text = "";
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(bttnInfoService);
            panel1.Controls.Add(labelEndpointReg);
            panel1.Controls.Add(chkIgnoreNameWSDL);
            panel1.Controls.Add(chkIgnoreAddress);
            panel1.Controls.Add(textVersion);
            panel1.Controls.Add(labelVersion);
            panel1.Controls.Add(comboService);
            panel1.Controls.Add(textService);
            panel1.Controls.Add(labelService);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new Size(869, 100);
            panel1.TabIndex = 0;
            // 
            // bttnInfoService
            // 
            bttnInfoService.Image = (Image)resources.GetObject("bttnInfoService.Image");
            bttnInfoService.Location = new Point(495, 36);
            bttnInfoService.Margin = new Padding(2);
            bttnInfoService.Name = "bttnInfoService";
            bttnInfoService.Size = new Size(21, 23);
            bttnInfoService.TabIndex = 9;
            bttnInfoService.UseVisualStyleBackColor = true;
            bttnInfoService.Click += bttnInfoService_Click;
            // 
            // labelEndpointReg
            // 
            labelEndpointReg.AutoSize = true;
            labelEndpointReg.Font = new Font("Segoe UI", 10.2F);
            labelEndpointReg.Location = new Point(6, 5);
            labelEndpointReg.Margin = new Padding(2, 0, 2, 0);
            labelEndpointReg.Name = "labelEndpointReg";
            labelEndpointReg.Size = new Size(179, 19);
            labelEndpointReg.TabIndex = 8;
            labelEndpointReg.Text = "New or Updated Endpoints ";
            // 
            // chkIgnoreNameWSDL
            // 
            chkIgnoreNameWSDL.AutoSize = true;
            chkIgnoreNameWSDL.Font = new Font("Segoe UI", 9F);
            chkIgnoreNameWSDL.Location = new Point(546, 36);
            chkIgnoreNameWSDL.Margin = new Padding(2);
            chkIgnoreNameWSDL.Name = "chkIgnoreNameWSDL";
            chkIgnoreNameWSDL.Size = new Size(227, 19);
            chkIgnoreNameWSDL.TabIndex = 7;
            chkIgnoreNameWSDL.Text = "Ignore Service (API) Name from WSDL";
            chkIgnoreNameWSDL.UseVisualStyleBackColor = true;
            chkIgnoreNameWSDL.CheckedChanged += chkIgnoreNameWSDL_CheckedChanged;
            // 
            // chkIgnoreAddress
            // 
            chkIgnoreAddress.AutoSize = true;
            chkIgnoreAddress.Font = new Font("Segoe UI", 9F);
            chkIgnoreAddress.Location = new Point(546, 68);
            chkIgnoreAddress.Margin = new Padding(2);
            chkIgnoreAddress.Name = "chkIgnoreAddress";
            chkIgnoreAddress.Size = new Size(161, 19);
            chkIgnoreAddress.TabIndex = 5;
            chkIgnoreAddress.Text = "Ignore Address Mismatch";
            chkIgnoreAddress.UseVisualStyleBackColor = true;
            chkIgnoreAddress.CheckedChanged += chkIgnoreAddress_CheckedChanged;
            // 
            // textVersion
            // 
            textVersion.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            textVersion.Location = new Point(111, 67);
            textVersion.Margin = new Padding(2);
            textVersion.Name = "textVersion";
            textVersion.Size = new Size(118, 23);
            textVersion.TabIndex = 4;
            textVersion.WordWrap = false;
            textVersion.Validating += textVersion_Validating;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Font = new Font("Segoe UI", 9F);
            labelVersion.Location = new Point(5, 69);
            labelVersion.Margin = new Padding(2, 0, 2, 0);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(45, 15);
            labelVersion.TabIndex = 3;
            labelVersion.Text = "Version";
            // 
            // comboService
            // 
            comboService.BackColor = SystemColors.Info;
            comboService.DropDownStyle = ComboBoxStyle.DropDownList;
            comboService.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            comboService.ForeColor = Color.Crimson;
            comboService.FormattingEnabled = true;
            comboService.Location = new Point(110, 32);
            comboService.Margin = new Padding(2);
            comboService.Name = "comboService";
            comboService.Size = new Size(361, 23);
            comboService.TabIndex = 2;
            comboService.SelectedIndexChanged += comboService_SelectedIndexChanged;
            // 
            // textService
            // 
            textService.Font = new Font("Segoe UI Semibold", 10.2F, FontStyle.Bold);
            textService.Location = new Point(310, 32);
            textService.Margin = new Padding(2);
            textService.Name = "textService";
            textService.Size = new Size(179, 26);
            textService.TabIndex = 1;
            textService.WordWrap = false;
            textService.Leave += textService_Leave;
            textService.Validating += textService_Validating;
            // 
            // labelService
            // 
            labelService.AutoSize = true;
            labelService.Font = new Font("Segoe UI", 9F);
            labelService.Location = new Point(5, 35);
            labelService.Margin = new Padding(2, 0, 2, 0);
            labelService.Name = "labelService";
            labelService.Size = new Size(60, 15);
            labelService.TabIndex = 0;
            labelService.Text = "API Name";
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(gridEndpoint);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(gridPolicy);
            splitContainer4.Panel2.Controls.Add(labelPolicy);
            splitContainer4.Size = new Size(869, 352);
            splitContainer4.SplitterDistance = 484;
            splitContainer4.SplitterWidth = 6;
            splitContainer4.TabIndex = 0;
            // 
            // gridEndpoint
            // 
            gridEndpoint.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle4.Font = new Font("Segoe UI Semilight", 10.2F, FontStyle.Italic);
            dataGridViewCellStyle4.ForeColor = Color.Navy;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = Color.Navy;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            gridEndpoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            gridEndpoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridEndpoint.Columns.AddRange(new DataGridViewColumn[] { Property, Value });
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            gridEndpoint.DefaultCellStyle = dataGridViewCellStyle5;
            gridEndpoint.Dock = DockStyle.Fill;
            gridEndpoint.EnableHeadersVisualStyles = false;
            gridEndpoint.Location = new Point(0, 0);
            gridEndpoint.Margin = new Padding(2);
            gridEndpoint.Name = "gridEndpoint";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            gridEndpoint.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            gridEndpoint.RowHeadersWidth = 5;
            gridEndpoint.RowTemplate.Height = 24;
            gridEndpoint.Size = new Size(484, 352);
            gridEndpoint.TabIndex = 2;
            // 
            // Property
            // 
            Property.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Property.HeaderText = "Property";
            Property.MinimumWidth = 8;
            Property.Name = "Property";
            Property.ReadOnly = true;
            Property.SortMode = DataGridViewColumnSortMode.NotSortable;
            Property.Width = 63;
            // 
            // Value
            // 
            Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Value.HeaderText = "Value";
            Value.MinimumWidth = 8;
            Value.Name = "Value";
            Value.ReadOnly = true;
            // 
            // gridPolicy
            // 
            gridPolicy.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle7.Font = new Font("Segoe UI Semilight", 10.2F, FontStyle.Italic);
            dataGridViewCellStyle7.ForeColor = Color.Navy;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle7.SelectionForeColor = Color.Navy;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            gridPolicy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            gridPolicy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridPolicy.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4 });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            gridPolicy.DefaultCellStyle = dataGridViewCellStyle8;
            gridPolicy.Dock = DockStyle.Fill;
            gridPolicy.EnableHeadersVisualStyles = false;
            gridPolicy.Location = new Point(0, 23);
            gridPolicy.Margin = new Padding(2);
            gridPolicy.Name = "gridPolicy";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            gridPolicy.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            gridPolicy.RowHeadersWidth = 5;
            gridPolicy.RowTemplate.Height = 24;
            gridPolicy.Size = new Size(379, 329);
            gridPolicy.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn3.HeaderText = "Property";
            dataGridViewTextBoxColumn3.MinimumWidth = 8;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn3.Width = 63;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.HeaderText = "Value";
            dataGridViewTextBoxColumn4.MinimumWidth = 8;
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // labelPolicy
            // 
            labelPolicy.BackColor = SystemColors.Control;
            labelPolicy.Dock = DockStyle.Top;
            labelPolicy.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelPolicy.ForeColor = Color.IndianRed;
            labelPolicy.Location = new Point(0, 0);
            labelPolicy.Name = "labelPolicy";
            labelPolicy.Size = new Size(379, 23);
            labelPolicy.TabIndex = 0;
            labelPolicy.Text = "label2";
            labelPolicy.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "appl");
            imageList1.Images.SetKeyName(1, "appl_external");
            imageList1.Images.SetKeyName(2, "appl_frame");
            imageList1.Images.SetKeyName(3, "endpoint");
            imageList1.Images.SetKeyName(4, "endpoint_external");
            imageList1.Images.SetKeyName(5, "office_external");
            imageList1.Images.SetKeyName(6, "office");
            imageList1.Images.SetKeyName(7, "service");
            imageList1.Images.SetKeyName(8, "service_external");
            imageList1.Images.SetKeyName(9, "service_frame");
            imageList1.Images.SetKeyName(10, "bu_external");
            imageList1.Images.SetKeyName(11, "bu");
            imageList1.Images.SetKeyName(12, "empty");
            // 
            // imageList2
            // 
            imageList2.ColorDepth = ColorDepth.Depth8Bit;
            imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "appl_frame");
            imageList2.Images.SetKeyName(1, "appl_external");
            imageList2.Images.SetKeyName(2, "appl");
            imageList2.Images.SetKeyName(3, "endpoint");
            imageList2.Images.SetKeyName(4, "endpoint_external");
            imageList2.Images.SetKeyName(5, "office_external");
            imageList2.Images.SetKeyName(6, "office");
            imageList2.Images.SetKeyName(7, "service");
            imageList2.Images.SetKeyName(8, "service_external");
            imageList2.Images.SetKeyName(9, "service_frame");
            imageList2.Images.SetKeyName(10, "bu_external");
            imageList2.Images.SetKeyName(11, "bu");
            // 
            // imageListStatusBar
            // 
            imageListStatusBar.ColorDepth = ColorDepth.Depth8Bit;
            imageListStatusBar.ImageStream = (ImageListStreamer)resources.GetObject("imageListStatusBar.ImageStream");
            imageListStatusBar.TransparentColor = Color.Transparent;
            imageListStatusBar.Images.SetKeyName(0, "excl");
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // FormCommand
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1374, 745);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip3);
            Margin = new Padding(2);
            Name = "FormCommand";
            Text = "Select how to process this mediated Endpoint";
            Activated += FormCommand_Activated;
            FormClosing += FormCommand_FormClosing;
            Load += FormCommand_Load;
            Shown += FormCommand_Shown;
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            contextMenuTree.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridSelectedEntity).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabFindings.ResumeLayout(false);
            tabFindings.PerformLayout();
            tabDocumentation.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridEndpoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridPolicy).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ToolStrip toolStrip3;
        private ToolStripButton toolDone;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboService;
        private System.Windows.Forms.TextBox textService;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private ImageList imageList1;
        private ImageList imageList2;
        private System.Windows.Forms.DataGridView gridSelectedEntity;
        private System.Windows.Forms.ToolStripButton toolCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private ToolStripMenuItem menuAddToNewService;
        private ToolStripMenuItem menuAddToNewErviceVersion;
        private ToolStripMenuItem menuAddToDeployedService;
        private ToolStripStatusLabel statusLabel;
        private ImageList imageListStatusBar;
        private System.Windows.Forms.TextBox textVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.CheckBox chkIgnoreAddress;
        private System.Windows.Forms.CheckBox chkIgnoreNameWSDL;
        private ToolStripStatusLabel labelWarningTxt;
        private ToolStripStatusLabel labelWarningImg;
        private ToolStripStatusLabel labelMatches;
        private ToolStripButton toolChangeToAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelEndpointReg;
        private System.Windows.Forms.TreeView treeView1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem findMenuItem;
        private ToolStripMenuItem deselectMenuItem;
        private System.Windows.Forms.Button bttnInfoService;
        private ToolStripLabel txtCommand;
        private ToolStripMenuItem menuAddDeployedApp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolReview;
        private ToolStripButton toolRestart;
        protected ToolStripButton toggleHints;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabFindings;
        private System.Windows.Forms.TextBox textConflateInfo;
        private System.Windows.Forms.TabPage tabDocumentation;
        private System.Windows.Forms.RichTextBox txtDoc;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView gridEndpoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn Property;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.Label labelPolicy;
        private System.Windows.Forms.DataGridView gridPolicy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuShowPolicy;
        private System.Windows.Forms.ToolStripButton toolCancelAll;
    }
}
