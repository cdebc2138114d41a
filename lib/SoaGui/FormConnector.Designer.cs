namespace SoaGui
{
    partial class FormConnector
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolSaveDB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolRealmRealization;
        private System.Windows.Forms.ToolStripMenuItem toolRealmRuntime;
        private System.Windows.Forms.ToolStripComboBox comboServiceDomains;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelDbName;
        private System.Windows.Forms.ToolStripMenuItem menuFindOnly;
        private System.Windows.Forms.ToolStripMenuItem menuDeselectOnly;
        private System.Windows.Forms.TextBox textInstructions;
        protected System.Windows.Forms.DataGridView gridSelectedLeft;
        protected System.Windows.Forms.DataGridView gridSelectedRight;
        protected System.Windows.Forms.Label labelTitleLeft;
        protected System.Windows.Forms.Label labelTitleRight;
        protected System.Windows.Forms.ToolStripButton toolFindRelevant;
        protected System.Windows.Forms.ToolStripMenuItem menuDataConnCheck;
        protected System.Windows.Forms.ToolStripMenuItem menuTools;
        protected System.Windows.Forms.ToolStripButton toolAltRoutings;
        protected System.Windows.Forms.ToolStripSplitButton toolRealm;
        protected System.Windows.Forms.ContextMenuStrip contextMenuFindOnly;
        protected System.Windows.Forms.Label labelPropInterconn;
        protected System.Windows.Forms.Panel panelTopLeft;
        protected System.Windows.Forms.Panel panelTopRight;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.SplitContainer splitContLeft;
        protected System.Windows.Forms.SplitContainer splitContPropLeft;
        protected System.Windows.Forms.SplitContainer splitContPropRight;
        protected System.Windows.Forms.SplitContainer splitContRight;
        protected System.Windows.Forms.TabPage tabInstructions;
        protected System.Windows.Forms.TabPage tabOutput;
        protected System.Windows.Forms.TabPage tabPropertiesRight;
        protected System.Windows.Forms.TabControl tabPropRight;
        protected System.Windows.Forms.TextBox textOutput;
        protected System.Windows.Forms.TreeView treeLeft;
        protected System.Windows.Forms.TreeView treeRight;
        protected System.Windows.Forms.TreeView treeSelectedLeft;
        protected System.Windows.Forms.TreeView treeSelectedRight;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRealm = new System.Windows.Forms.ToolStripSplitButton();
            this.toolRealmRealization = new System.Windows.Forms.ToolStripMenuItem();
            this.toolRealmRuntime = new System.Windows.Forms.ToolStripMenuItem();
            this.comboServiceDomains = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFindRelevant = new System.Windows.Forms.ToolStripButton();
            this.toolAltRoutings = new System.Windows.Forms.ToolStripButton();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataConnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuFindOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFindOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselectOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContLeft = new System.Windows.Forms.SplitContainer();
            this.treeLeft = new System.Windows.Forms.TreeView();
            this.splitContPropLeft = new System.Windows.Forms.SplitContainer();
            this.gridSelectedLeft = new System.Windows.Forms.DataGridView();
            this.treeSelectedLeft = new System.Windows.Forms.TreeView();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.labelTitleLeft = new System.Windows.Forms.Label();
            this.splitContRight = new System.Windows.Forms.SplitContainer();
            this.treeRight = new System.Windows.Forms.TreeView();
            this.tabPropRight = new System.Windows.Forms.TabControl();
            this.tabPropertiesRight = new System.Windows.Forms.TabPage();
            this.splitContPropRight = new System.Windows.Forms.SplitContainer();
            this.gridSelectedRight = new System.Windows.Forms.DataGridView();
            this.treeSelectedRight = new System.Windows.Forms.TreeView();
            this.labelPropInterconn = new System.Windows.Forms.Label();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.tabInstructions = new System.Windows.Forms.TabPage();
            this.textInstructions = new System.Windows.Forms.TextBox();
            this.panelTopRight = new System.Windows.Forms.Panel();
            this.labelTitleRight = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuFindOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContLeft)).BeginInit();
            this.splitContLeft.Panel1.SuspendLayout();
            this.splitContLeft.Panel2.SuspendLayout();
            this.splitContLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropLeft)).BeginInit();
            this.splitContPropLeft.Panel1.SuspendLayout();
            this.splitContPropLeft.Panel2.SuspendLayout();
            this.splitContPropLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedLeft)).BeginInit();
            this.panelTopLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContRight)).BeginInit();
            this.splitContRight.Panel1.SuspendLayout();
            this.splitContRight.Panel2.SuspendLayout();
            this.splitContRight.SuspendLayout();
            this.tabPropRight.SuspendLayout();
            this.tabPropertiesRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropRight)).BeginInit();
            this.splitContPropRight.Panel1.SuspendLayout();
            this.splitContPropRight.Panel2.SuspendLayout();
            this.splitContPropRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedRight)).BeginInit();
            this.tabOutput.SuspendLayout();
            this.tabInstructions.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveDB,
            this.toolStripSeparator1,
            this.toolRealm,
            this.comboServiceDomains,
            this.toolStripSeparator3,
            this.toolFindRelevant,
            this.toolAltRoutings,
            this.menuTools});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4);
            this.toolStrip1.Size = new System.Drawing.Size(1057, 35);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolSaveDB
            // 
            this.toolSaveDB.BackColor = System.Drawing.Color.LightGray;
            this.toolSaveDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSaveDB.Name = "toolSaveDB";
            this.toolSaveDB.Text = "SAVE";
            this.toolSaveDB.ToolTipText = "Save the database";
            this.toolSaveDB.Click += new System.EventHandler(this.toolSaveDB_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolRealm
            // 
            this.toolRealm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolRealmRealization,
            this.toolRealmRuntime});
            this.toolRealm.Name = "toolRealm";
            this.toolRealm.Text = "REALIZATION (VERSIONS)";
            this.toolRealm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolRealm.ToolTipText = "Realization (design time) or runtime (deployment in a service domain)";
            this.toolRealm.ButtonClick += new System.EventHandler(this.toolRealm_ButtonClick);
            // 
            // toolRealmRealization
            // 
            this.toolRealmRealization.Name = "toolRealmRealization";
            this.toolRealmRealization.Text = "REALIZATION (VERSIONS)";
            this.toolRealmRealization.Click += new System.EventHandler(this.toolRealmItem_Click);
            // 
            // toolRealmRuntime
            // 
            this.toolRealmRuntime.Name = "toolRealmRuntime";
            this.toolRealmRuntime.Text = "RUNTIME (DEPLOYMENT)";
            this.toolRealmRuntime.Click += new System.EventHandler(this.toolRealmItem_Click);
            // 
            // comboServiceDomains
            // 
            this.comboServiceDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceDomains.Name = "comboServiceDomains";
            this.comboServiceDomains.Size = new System.Drawing.Size(180, 27);
            this.comboServiceDomains.ToolTipText = "Service domain shown in the runtime realm";
            this.comboServiceDomains.SelectedIndexChanged += new System.EventHandler(this.comboServiceDomains_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolFindRelevant
            // 
            this.toolFindRelevant.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolFindRelevant.Name = "toolFindRelevant";
            this.toolFindRelevant.Text = "Find";
            this.toolFindRelevant.Click += new System.EventHandler(this.findRelevant);
            // 
            // toolAltRoutings
            // 
            this.toolAltRoutings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAltRoutings.Name = "toolAltRoutings";
            this.toolAltRoutings.Text = "Alternative Routings";
            this.toolAltRoutings.Visible = false;
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataConnCheck});
            this.menuTools.Name = "menuTools";
            this.menuTools.Text = "TOOLS";
            // 
            // menuDataConnCheck
            // 
            this.menuDataConnCheck.Name = "menuDataConnCheck";
            this.menuDataConnCheck.Text = "Check: Connectors without a Runtime Implementation";
            this.menuDataConnCheck.Click += new System.EventHandler(this.menuDataConnCheck_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelDbName});
            this.statusStrip1.Location = new System.Drawing.Point(0, 569);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1057, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // labelDbName
            // 
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Text = "DB:";
            // 
            // contextMenuFindOnly
            // 
            this.contextMenuFindOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFindOnly,
            this.menuDeselectOnly});
            this.contextMenuFindOnly.Name = "contextMenuFindOnly";
            // 
            // menuFindOnly
            // 
            this.menuFindOnly.Name = "menuFindOnly";
            this.menuFindOnly.Text = "Find ...";
            this.menuFindOnly.Click += new System.EventHandler(this.menuFindOnly_Click);
            // 
            // menuDeselectOnly
            // 
            this.menuDeselectOnly.Name = "menuDeselectOnly";
            this.menuDeselectOnly.Text = "Deselect all (search results)";
            this.menuDeselectOnly.Click += new System.EventHandler(this.menuDeselectOnly_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContLeft);
            this.splitContainer1.Panel1.Controls.Add(this.panelTopLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContRight);
            this.splitContainer1.Panel2.Controls.Add(this.panelTopRight);
            this.splitContainer1.Size = new System.Drawing.Size(1057, 534);
            this.splitContainer1.SplitterDistance = 493;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContLeft
            // 
            this.splitContLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContLeft.Location = new System.Drawing.Point(0, 64);
            this.splitContLeft.Name = "splitContLeft";
            this.splitContLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContLeft.Panel1
            // 
            this.splitContLeft.Panel1.Controls.Add(this.treeLeft);
            // 
            // splitContLeft.Panel2
            // 
            this.splitContLeft.Panel2.Controls.Add(this.splitContPropLeft);
            this.splitContLeft.Size = new System.Drawing.Size(493, 470);
            this.splitContLeft.SplitterDistance = 260;
            this.splitContLeft.TabIndex = 1;
            // 
            // treeLeft
            // 
            this.treeLeft.AllowDrop = true;
            this.treeLeft.ContextMenuStrip = this.contextMenuFindOnly;
            this.treeLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLeft.HideSelection = false;
            this.treeLeft.Name = "treeLeft";
            this.treeLeft.TabIndex = 0;
            this.treeLeft.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeLeft_DragDrop);
            this.treeLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeLeft_DragEnter);
            this.treeLeft.DragOver += new System.Windows.Forms.DragEventHandler(this.treeLeft_DragOver);
            this.treeLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeLeft_MouseUp);
            // 
            // splitContPropLeft
            // 
            this.splitContPropLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContPropLeft.Name = "splitContPropLeft";
            // 
            // splitContPropLeft.Panel1
            // 
            this.splitContPropLeft.Panel1.Controls.Add(this.gridSelectedLeft);
            // 
            // splitContPropLeft.Panel2
            // 
            this.splitContPropLeft.Panel2.Controls.Add(this.treeSelectedLeft);
            this.splitContPropLeft.Size = new System.Drawing.Size(493, 206);
            this.splitContPropLeft.SplitterDistance = 260;
            this.splitContPropLeft.TabIndex = 0;
            // 
            // gridSelectedLeft
            // 
            this.gridSelectedLeft.AllowUserToAddRows = false;
            this.gridSelectedLeft.AllowUserToDeleteRows = false;
            this.gridSelectedLeft.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridSelectedLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelectedLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedLeft.Name = "gridSelectedLeft";
            this.gridSelectedLeft.ReadOnly = true;
            this.gridSelectedLeft.RowHeadersVisible = false;
            this.gridSelectedLeft.TabIndex = 0;
            // 
            // treeSelectedLeft
            // 
            this.treeSelectedLeft.ContextMenuStrip = this.contextMenuFindOnly;
            this.treeSelectedLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSelectedLeft.Name = "treeSelectedLeft";
            this.treeSelectedLeft.TabIndex = 0;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Controls.Add(this.labelTitleLeft);
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(493, 64);
            this.panelTopLeft.TabIndex = 0;
            // 
            // labelTitleLeft
            // 
            this.labelTitleLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleLeft.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.labelTitleLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.labelTitleLeft.Name = "labelTitleLeft";
            this.labelTitleLeft.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.labelTitleLeft.Text = "Left";
            this.labelTitleLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContRight
            // 
            this.splitContRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContRight.Location = new System.Drawing.Point(0, 64);
            this.splitContRight.Name = "splitContRight";
            this.splitContRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContRight.Panel1
            // 
            this.splitContRight.Panel1.Controls.Add(this.treeRight);
            // 
            // splitContRight.Panel2
            // 
            this.splitContRight.Panel2.Controls.Add(this.tabPropRight);
            this.splitContRight.Size = new System.Drawing.Size(554, 470);
            this.splitContRight.SplitterDistance = 260;
            this.splitContRight.TabIndex = 1;
            // 
            // treeRight
            // 
            this.treeRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeRight.HideSelection = false;
            this.treeRight.Name = "treeRight";
            this.treeRight.TabIndex = 0;
            this.treeRight.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAny_AfterSelect);
            this.treeRight.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeRight_ItemDrag);
            this.treeRight.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.processDoubleClickRight);
            // 
            // tabPropRight
            // 
            this.tabPropRight.Controls.Add(this.tabPropertiesRight);
            this.tabPropRight.Controls.Add(this.tabOutput);
            this.tabPropRight.Controls.Add(this.tabInstructions);
            this.tabPropRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPropRight.Name = "tabPropRight";
            this.tabPropRight.SelectedIndex = 0;
            this.tabPropRight.Size = new System.Drawing.Size(554, 206);
            this.tabPropRight.TabIndex = 0;
            // 
            // tabPropertiesRight
            // 
            this.tabPropertiesRight.Controls.Add(this.splitContPropRight);
            this.tabPropertiesRight.Name = "tabPropertiesRight";
            this.tabPropertiesRight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPropertiesRight.Text = "Properties";
            this.tabPropertiesRight.UseVisualStyleBackColor = true;
            // 
            // splitContPropRight
            // 
            this.splitContPropRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContPropRight.Name = "splitContPropRight";
            // 
            // splitContPropRight.Panel1
            // 
            this.splitContPropRight.Panel1.Controls.Add(this.gridSelectedRight);
            // 
            // splitContPropRight.Panel2
            // 
            this.splitContPropRight.Panel2.Controls.Add(this.treeSelectedRight);
            this.splitContPropRight.Panel2.Controls.Add(this.labelPropInterconn);
            this.splitContPropRight.Size = new System.Drawing.Size(540, 167);
            this.splitContPropRight.SplitterDistance = 300;
            this.splitContPropRight.TabIndex = 0;
            // 
            // gridSelectedRight
            // 
            this.gridSelectedRight.AllowUserToAddRows = false;
            this.gridSelectedRight.AllowUserToDeleteRows = false;
            this.gridSelectedRight.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridSelectedRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelectedRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedRight.Name = "gridSelectedRight";
            this.gridSelectedRight.ReadOnly = true;
            this.gridSelectedRight.RowHeadersVisible = false;
            this.gridSelectedRight.TabIndex = 0;
            // 
            // treeSelectedRight
            // 
            this.treeSelectedRight.ContextMenuStrip = this.contextMenuFindOnly;
            this.treeSelectedRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSelectedRight.Name = "treeSelectedRight";
            this.treeSelectedRight.TabIndex = 1;
            // 
            // labelPropInterconn
            // 
            this.labelPropInterconn.BackColor = System.Drawing.Color.Gainsboro;
            this.labelPropInterconn.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPropInterconn.Name = "labelPropInterconn";
            this.labelPropInterconn.Size = new System.Drawing.Size(234, 19);
            this.labelPropInterconn.Text = "Interconnections";
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.textOutput);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Text = "Output";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // textOutput
            // 
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textOutput.WordWrap = false;
            this.textOutput.TabIndex = 0;
            // 
            // tabInstructions
            // 
            this.tabInstructions.Controls.Add(this.textInstructions);
            this.tabInstructions.Name = "tabInstructions";
            this.tabInstructions.Padding = new System.Windows.Forms.Padding(3);
            this.tabInstructions.Text = "Instructions";
            this.tabInstructions.UseVisualStyleBackColor = true;
            // 
            // textInstructions
            // 
            this.textInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textInstructions.Multiline = true;
            this.textInstructions.Name = "textInstructions";
            this.textInstructions.ReadOnly = true;
            this.textInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textInstructions.TabIndex = 0;
            this.textInstructions.Text = "Drag an application from the tree on the right and drop it on an element of the tree on the left to connect them."
                + "\r\nRight-click the left tree for the other commands (delete, find ...); double-click an element on the right to find it on the left."
                + "\r\nSwitch between the realization (versions) and the runtime realm (deployments in the chosen service domain) with the realm button.";
            // 
            // panelTopRight
            // 
            this.panelTopRight.Controls.Add(this.labelTitleRight);
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(554, 64);
            this.panelTopRight.TabIndex = 0;
            // 
            // labelTitleRight
            // 
            this.labelTitleRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleRight.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.labelTitleRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(182)))));
            this.labelTitleRight.Name = "labelTitleRight";
            this.labelTitleRight.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.labelTitleRight.Text = "Right";
            this.labelTitleRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormConnector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 591);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormConnector";
            this.Text = "Connections";
            this.Activated += new System.EventHandler(this.FormConnector_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnector_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuFindOnly.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContLeft.Panel1.ResumeLayout(false);
            this.splitContLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContLeft)).EndInit();
            this.splitContLeft.ResumeLayout(false);
            this.splitContPropLeft.Panel1.ResumeLayout(false);
            this.splitContPropLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropLeft)).EndInit();
            this.splitContPropLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedLeft)).EndInit();
            this.panelTopLeft.ResumeLayout(false);
            this.splitContRight.Panel1.ResumeLayout(false);
            this.splitContRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContRight)).EndInit();
            this.splitContRight.ResumeLayout(false);
            this.tabPropRight.ResumeLayout(false);
            this.tabPropertiesRight.ResumeLayout(false);
            this.splitContPropRight.Panel1.ResumeLayout(false);
            this.splitContPropRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropRight)).EndInit();
            this.splitContPropRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedRight)).EndInit();
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.tabInstructions.ResumeLayout(false);
            this.tabInstructions.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
