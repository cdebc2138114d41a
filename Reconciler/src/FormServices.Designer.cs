namespace Reconciler
{
    partial class FormServices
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboServiceDomains = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolProcess = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSaveDB = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridCommands = new System.Windows.Forms.DataGridView();
            this.labelCommands = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRationale = new System.Windows.Forms.TabPage();
            this.textRationale = new System.Windows.Forms.TextBox();
            this.tabExecuted = new System.Windows.Forms.TabPage();
            this.gridExecuted = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDbName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommands)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabRationale.SuspendLayout();
            this.tabExecuted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExecuted)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.comboServiceDomains,
            this.toolStripSeparator1,
            this.toolProcess,
            this.toolStripSeparator2,
            this.toolSaveDB});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Service Domain:";
            // 
            // comboServiceDomains
            // 
            this.comboServiceDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceDomains.Name = "comboServiceDomains";
            this.comboServiceDomains.Size = new System.Drawing.Size(160, 25);
            this.comboServiceDomains.ToolTipText = "Service Domain";
            this.comboServiceDomains.SelectedIndexChanged += new System.EventHandler(this.comboServiceDomains_SelectedIndexChanged);
            // 
            // toolProcess
            // 
            this.toolProcess.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolProcess.Name = "toolProcess";
            this.toolProcess.Text = "PROCESS";
            this.toolProcess.ToolTipText = "Review the selected commands (all when none is selected) one after the other";
            this.toolProcess.Click += new System.EventHandler(this.toolProcess_Click);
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
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gridCommands);
            this.splitContainer1.Panel1.Controls.Add(this.labelCommands);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 553);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 1;
            // 
            // gridCommands
            // 
            this.gridCommands.AllowUserToAddRows = false;
            this.gridCommands.AllowUserToDeleteRows = false;
            this.gridCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCommands.Name = "gridCommands";
            this.gridCommands.ReadOnly = true;
            this.gridCommands.RowHeadersVisible = false;
            this.gridCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCommands.TabIndex = 1;
            this.gridCommands.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCommands_CellDoubleClick);
            this.gridCommands.SelectionChanged += new System.EventHandler(this.gridCommands_SelectionChanged);
            // 
            // labelCommands
            // 
            this.labelCommands.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCommands.Name = "labelCommands";
            this.labelCommands.Size = new System.Drawing.Size(1000, 20);
            this.labelCommands.TabIndex = 0;
            this.labelCommands.Text = "Commands from the API Registry (double-click one to review it)";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRationale);
            this.tabControl1.Controls.Add(this.tabExecuted);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabRationale
            // 
            this.tabRationale.Controls.Add(this.textRationale);
            this.tabRationale.Name = "tabRationale";
            this.tabRationale.Text = "Rationale";
            this.tabRationale.UseVisualStyleBackColor = true;
            // 
            // textRationale
            // 
            this.textRationale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textRationale.Multiline = true;
            this.textRationale.Name = "textRationale";
            this.textRationale.ReadOnly = true;
            this.textRationale.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textRationale.TabIndex = 0;
            // 
            // tabExecuted
            // 
            this.tabExecuted.Controls.Add(this.gridExecuted);
            this.tabExecuted.Name = "tabExecuted";
            this.tabExecuted.Text = "Executed (since the last save)";
            this.tabExecuted.UseVisualStyleBackColor = true;
            // 
            // gridExecuted
            // 
            this.gridExecuted.AllowUserToAddRows = false;
            this.gridExecuted.AllowUserToDeleteRows = false;
            this.gridExecuted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExecuted.Name = "gridExecuted";
            this.gridExecuted.ReadOnly = true;
            this.gridExecuted.RowHeadersVisible = false;
            this.gridExecuted.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.labelDbName});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDbName
            // 
            this.labelDbName.Name = "labelDbName";
            this.labelDbName.Text = "DB:";
            // 
            // FormServices
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormServices";
            this.Text = "API Registry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormServices_FormClosing);
            this.Load += new System.EventHandler(this.FormServices_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCommands)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabRationale.ResumeLayout(false);
            this.tabRationale.PerformLayout();
            this.tabExecuted.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExecuted)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox comboServiceDomains;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolProcess;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolSaveDB;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gridCommands;
        private System.Windows.Forms.Label labelCommands;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRationale;
        private System.Windows.Forms.TextBox textRationale;
        private System.Windows.Forms.TabPage tabExecuted;
        private System.Windows.Forms.DataGridView gridExecuted;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel labelDbName;
    }
}
