namespace Reconciler
{
    partial class FormUserHttpRouting
    {
        private System.ComponentModel.IContainer? components = null;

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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserHttpRouting));
            panel1 = new System.Windows.Forms.Panel();
            btnRestart = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            treeView1 = new System.Windows.Forms.TreeView();
            panel2 = new System.Windows.Forms.Panel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolReuseProtected = new System.Windows.Forms.ToolStripButton();
            listUrls = new System.Windows.Forms.CheckedListBox();
            panel3 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            propertyGridAny = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel4 = new System.Windows.Forms.Panel();
            labelWarning = new System.Windows.Forms.Label();
            toolGoStart = new System.Windows.Forms.ToolStripButton();
            toolGoPrev = new System.Windows.Forms.ToolStripButton();
            toolGoNext = new System.Windows.Forms.ToolStripButton();
            toolGoLast = new System.Windows.Forms.ToolStripButton();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            panel2.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)propertyGridAny).BeginInit();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnRestart);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOK);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 736);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1672, 120);
            panel1.TabIndex = 0;
            // 
            // btnRestart
            // 
            btnRestart.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnRestart.BackColor = System.Drawing.Color.FromArgb(38, 196, 241);
            btnRestart.FlatAppearance.BorderSize = 0;
            btnRestart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnRestart.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnRestart.ForeColor = System.Drawing.Color.White;
            btnRestart.Location = new System.Drawing.Point(624, 34);
            btnRestart.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            btnRestart.Name = "btnRestart";
            btnRestart.Size = new System.Drawing.Size(117, 53);
            btnRestart.TabIndex = 15;
            btnRestart.Text = "RESTART";
            btnRestart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnRestart.UseVisualStyleBackColor = false;
            btnRestart.Click += btnRestart_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnCancel.BackColor = System.Drawing.Color.FromArgb(38, 196, 241);
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(780, 34);
            btnCancel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(121, 53);
            btnCancel.TabIndex = 14;
            btnCancel.Text = " CANCEL";
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnOK.BackColor = System.Drawing.Color.FromArgb(38, 196, 241);
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(932, 34);
            btnOK.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(117, 53);
            btnOK.TabIndex = 13;
            btnOK.Text = "OK";
            btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(propertyGridAny);
            splitContainer1.Panel2.Controls.Add(panel4);
            splitContainer1.Size = new System.Drawing.Size(1672, 736);
            splitContainer1.SplitterDistance = 1068;
            splitContainer1.SplitterWidth = 8;
            splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(treeView1);
            splitContainer2.Panel1.Controls.Add(panel2);
            splitContainer2.Panel2.Controls.Add(listUrls);
            splitContainer2.Panel2.Controls.Add(panel3);
            splitContainer2.Size = new System.Drawing.Size(1068, 736);
            splitContainer2.SplitterDistance = 449;
            splitContainer2.SplitterWidth = 8;
            splitContainer2.TabIndex = 0;
            // 
            // treeView1
            // 
            treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView1.Location = new System.Drawing.Point(0, 66);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(1068, 383);
            treeView1.TabIndex = 1;
            treeView1.AfterSelect += treeAny_AfterSelect;
            // 
            // panel2
            // 
            panel2.Controls.Add(toolStrip1);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1068, 66);
            panel2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, toolReuseProtected, toolGoStart, toolGoPrev, toolGoNext, toolGoLast });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1068, 46);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Margin = new System.Windows.Forms.Padding(0, 8, 10, 3);
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Padding = new System.Windows.Forms.Padding(5);
            toolStripLabel1.Size = new System.Drawing.Size(402, 35);
            toolStripLabel1.Text = "Endpoints with multiple HTTP routing assertions";
            // 
            // toolReuseProtected
            // 
            toolReuseProtected.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolReuseProtected.BackColor = System.Drawing.Color.Chocolate;
            toolReuseProtected.ForeColor = System.Drawing.Color.White;
            toolReuseProtected.Image = Properties.Resources.input_white;
            toolReuseProtected.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolReuseProtected.Margin = new System.Windows.Forms.Padding(4, 8, 4, 5);
            toolReuseProtected.Name = "toolReuseProtected";
            toolReuseProtected.Size = new System.Drawing.Size(222, 33);
            toolReuseProtected.Text = "Re-use Protected URL's";
            toolReuseProtected.ToolTipText = "Re-use the Protected URL inferred by the SoaScape Monitor for all unresolved routings";
            toolReuseProtected.Click += toolReuseProtected_Click;
            // 
            // listUrls
            // 
            listUrls.Dock = System.Windows.Forms.DockStyle.Fill;
            listUrls.FormattingEnabled = true;
            listUrls.IntegralHeight = false;
            listUrls.Location = new System.Drawing.Point(0, 66);
            listUrls.Name = "listUrls";
            listUrls.Size = new System.Drawing.Size(1068, 213);
            listUrls.TabIndex = 2;
            listUrls.ItemCheck += listUrls_ItemCheck;
            // 
            // panel3
            // 
            panel3.Controls.Add(label2);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1068, 66);
            panel3.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(17, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(527, 25);
            label2.TabIndex = 1;
            label2.Text = "Protected URLs deduced from HTTP Policy Assertions (select one)";
            // 
            // propertyGridAny
            // 
            propertyGridAny.AllowDrop = true;
            propertyGridAny.AllowUserToAddRows = false;
            propertyGridAny.AllowUserToDeleteRows = false;
            propertyGridAny.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            propertyGridAny.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            headerStyle.ForeColor = System.Drawing.Color.Navy;
            headerStyle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            headerStyle.SelectionForeColor = System.Drawing.Color.Navy;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            propertyGridAny.ColumnHeadersDefaultCellStyle = headerStyle;
            propertyGridAny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            propertyGridAny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4 });
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            propertyGridAny.DefaultCellStyle = cellStyle;
            propertyGridAny.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGridAny.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            propertyGridAny.EnableHeadersVisualStyles = false;
            propertyGridAny.Location = new System.Drawing.Point(0, 66);
            propertyGridAny.Name = "propertyGridAny";
            propertyGridAny.RowHeadersWidth = 5;
            propertyGridAny.RowTemplate.Height = 24;
            propertyGridAny.Size = new System.Drawing.Size(596, 670);
            propertyGridAny.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn3.HeaderText = " property";
            dataGridViewTextBoxColumn3.MinimumWidth = 6;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.HeaderText = " value";
            dataGridViewTextBoxColumn4.MinimumWidth = 6;
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel4
            // 
            panel4.Controls.Add(labelWarning);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(596, 66);
            panel4.TabIndex = 0;
            // 
            // labelWarning
            // 
            labelWarning.AutoSize = true;
            labelWarning.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelWarning.ForeColor = System.Drawing.Color.IndianRed;
            labelWarning.Location = new System.Drawing.Point(15, 21);
            labelWarning.Name = "labelWarning";
            labelWarning.Size = new System.Drawing.Size(70, 28);
            labelWarning.TabIndex = 0;
            labelWarning.Text = "label3";
            // 
            // toolGoStart
            // 
            toolGoStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolGoStart.Image = (System.Drawing.Image)resources.GetObject("toolGoStart.Image");
            toolGoStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolGoStart.Margin = new System.Windows.Forms.Padding(0, 10, 0, 3);
            toolGoStart.Name = "toolGoStart";
            toolGoStart.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            toolGoStart.Size = new System.Drawing.Size(34, 33);
            toolGoStart.Text = "toolStripButton1";
            toolGoStart.Click += toolGoStart_Click;
            // 
            // toolGoPrev
            // 
            toolGoPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolGoPrev.Image = (System.Drawing.Image)resources.GetObject("toolGoPrev.Image");
            toolGoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolGoPrev.Margin = new System.Windows.Forms.Padding(0, 10, 0, 3);
            toolGoPrev.Name = "toolGoPrev";
            toolGoPrev.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            toolGoPrev.Size = new System.Drawing.Size(34, 33);
            toolGoPrev.Text = "toolStripButton1";
            toolGoPrev.Click += toolGoPrev_Click;
            // 
            // toolGoNext
            // 
            toolGoNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolGoNext.Image = (System.Drawing.Image)resources.GetObject("toolGoNext.Image");
            toolGoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolGoNext.Margin = new System.Windows.Forms.Padding(0, 10, 0, 3);
            toolGoNext.Name = "toolGoNext";
            toolGoNext.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            toolGoNext.Size = new System.Drawing.Size(34, 33);
            toolGoNext.Text = "toolStripButton1";
            toolGoNext.Click += toolGoNext_Click;
            // 
            // toolGoLast
            // 
            toolGoLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolGoLast.Image = (System.Drawing.Image)resources.GetObject("toolGoLast.Image");
            toolGoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolGoLast.Margin = new System.Windows.Forms.Padding(0, 10, 0, 3);
            toolGoLast.Name = "toolGoLast";
            toolGoLast.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            toolGoLast.Size = new System.Drawing.Size(34, 33);
            toolGoLast.Text = "toolStripButton1";
            toolGoLast.Click += toolGoLast_Click;
            // 
            // FormUserHttpRouting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1672, 856);
            Controls.Add(splitContainer1);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "FormUserHttpRouting";
            Text = "Select Routing";
            Load += FormUserHttpRouting_Load;
            panel1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)propertyGridAny).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.CheckedListBox listUrls;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.DataGridView propertyGridAny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolReuseProtected;
        private System.Windows.Forms.ToolStripButton toolGoStart;
        private System.Windows.Forms.ToolStripButton toolGoPrev;
        private System.Windows.Forms.ToolStripButton toolGoNext;
        private System.Windows.Forms.ToolStripButton toolGoLast;
    }
}
