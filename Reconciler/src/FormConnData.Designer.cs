namespace Reconciler
{
    partial class FormConnData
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddConnector = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContLeft)).BeginInit();
            this.splitContLeft.Panel1.SuspendLayout();
            this.splitContLeft.Panel2.SuspendLayout();
            this.splitContLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropLeft)).BeginInit();
            this.splitContPropLeft.Panel2.SuspendLayout();
            this.splitContPropLeft.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContRight)).BeginInit();
            this.splitContRight.Panel1.SuspendLayout();
            this.splitContRight.Panel2.SuspendLayout();
            this.splitContRight.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            this.tabPropRight.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabPropertiesRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropRight)).BeginInit();
            this.splitContPropRight.Panel2.SuspendLayout();
            this.splitContPropRight.SuspendLayout();
            this.contextMenuLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.splitContainer1.Size = new System.Drawing.Size(1336, 651);
            this.splitContainer1.SplitterDistance = 621;
            this.splitContainer1.SplitterWidth = 11;
            // 
            // splitContLeft
            // 
            this.splitContLeft.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.splitContLeft.Size = new System.Drawing.Size(621, 593);
            this.splitContLeft.SplitterDistance = 365;
            this.splitContLeft.SplitterWidth = 8;
            // 
            // splitContPropLeft
            // 
            this.splitContPropLeft.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.splitContPropLeft.Size = new System.Drawing.Size(621, 220);
            this.splitContPropLeft.SplitterDistance = 324;
            this.splitContPropLeft.SplitterWidth = 6;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.panelTopLeft.Size = new System.Drawing.Size(621, 58);
            // 
            // splitContRight
            // 
            this.splitContRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.splitContRight.Size = new System.Drawing.Size(704, 593);
            this.splitContRight.SplitterDistance = 363;
            this.splitContRight.SplitterWidth = 8;
            // 
            // panelTopRight
            // 
            this.panelTopRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.panelTopRight.Size = new System.Drawing.Size(704, 58);
            // 
            // treeLeft
            // 
            this.treeLeft.LineColor = System.Drawing.Color.Black;
            this.treeLeft.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.treeLeft.Size = new System.Drawing.Size(621, 365);
            // 
            // treeRight
            // 
            this.treeRight.ContextMenuStrip = this.contextMenuFindOnly;
            this.treeRight.LineColor = System.Drawing.Color.Black;
            this.treeRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.treeRight.Size = new System.Drawing.Size(704, 363);
            // 
            // tabPropRight
            // 
            this.tabPropRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabPropRight.Size = new System.Drawing.Size(704, 222);
            // 
            // tabOutput
            // 
            this.tabOutput.Location = new System.Drawing.Point(4, 24);
            this.tabOutput.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabOutput.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabOutput.Size = new System.Drawing.Size(625, 499);
            // 
            // textOutput
            // 
            this.textOutput.Location = new System.Drawing.Point(4, 7);
            this.textOutput.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.textOutput.Size = new System.Drawing.Size(617, 485);
            // 
            // tabPropertiesRight
            // 
            this.tabPropertiesRight.Location = new System.Drawing.Point(4, 24);
            this.tabPropertiesRight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabPropertiesRight.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabPropertiesRight.Size = new System.Drawing.Size(696, 194);
            // 
            // splitContPropRight
            // 
            this.splitContPropRight.Location = new System.Drawing.Point(4, 7);
            this.splitContPropRight.Margin = new System.Windows.Forms.Padding(3);
            this.splitContPropRight.Size = new System.Drawing.Size(688, 180);
            this.splitContPropRight.SplitterDistance = 381;
            this.splitContPropRight.SplitterWidth = 6;
            // 
            // tabInstructions
            // 
            this.tabInstructions.Location = new System.Drawing.Point(4, 24);
            this.tabInstructions.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.tabInstructions.Size = new System.Drawing.Size(625, 499);
            // 
            // treeSelectedLeft
            // 
            this.treeSelectedLeft.LineColor = System.Drawing.Color.Black;
            this.treeSelectedLeft.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.treeSelectedLeft.Size = new System.Drawing.Size(291, 220);
            // 
            // treeSelectedRight
            // 
            this.treeSelectedRight.LineColor = System.Drawing.Color.Black;
            this.treeSelectedRight.Margin = new System.Windows.Forms.Padding(3);
            this.treeSelectedRight.Size = new System.Drawing.Size(301, 161);
            // 
            // labelPropInterconn
            // 
            this.labelPropInterconn.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelPropInterconn.Padding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.labelPropInterconn.Size = new System.Drawing.Size(301, 19);
            // 
            // contextMenuLeft
            // 
            this.contextMenuLeft.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExpandAll,
            this.toolStripSeparator2,
            this.menuEdit,
            this.menuDelete,
            this.menuAddConnector,
            this.toolStripSeparator4,
            this.menuFind,
            this.menuDeselectAll});
            this.contextMenuLeft.Name = "contextMenuFindOnly";
            this.contextMenuLeft.Size = new System.Drawing.Size(216, 148);
            // 
            // menuExpandAll
            // 
            this.menuExpandAll.Name = "menuExpandAll";
            this.menuExpandAll.Size = new System.Drawing.Size(215, 22);
            this.menuExpandAll.Text = "Expand All";
            this.menuExpandAll.Click += new System.EventHandler(this.menuExpandAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
            // 
            // menuEdit
            // 
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(215, 22);
            this.menuEdit.Text = "Edit ...";
            this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(215, 22);
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuAddConnector
            // 
            this.menuAddConnector.Name = "menuAddConnector";
            this.menuAddConnector.Size = new System.Drawing.Size(215, 22);
            this.menuAddConnector.Text = "Add ...";
            this.menuAddConnector.Click += new System.EventHandler(this.menuAddConnector_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(212, 6);
            // 
            // menuFind
            // 
            this.menuFind.Name = "menuFind";
            this.menuFind.Size = new System.Drawing.Size(215, 22);
            this.menuFind.Text = "Find ...";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuDeselectAll
            // 
            this.menuDeselectAll.Name = "menuDeselectAll";
            this.menuDeselectAll.Size = new System.Drawing.Size(215, 22);
            this.menuDeselectAll.Text = "Deselect all (search results)";
            this.menuDeselectAll.Click += new System.EventHandler(this.menuDeselectAll_Click);
            // 
            // FormConnData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1336, 725);
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormConnData";
            this.Load += new System.EventHandler(this.FormConnData_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContLeft.Panel1.ResumeLayout(false);
            this.splitContLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContLeft)).EndInit();
            this.splitContLeft.ResumeLayout(false);
            this.splitContPropLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropLeft)).EndInit();
            this.splitContPropLeft.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            this.splitContRight.Panel1.ResumeLayout(false);
            this.splitContRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContRight)).EndInit();
            this.splitContRight.ResumeLayout(false);
            this.panelTopRight.ResumeLayout(false);
            this.panelTopRight.PerformLayout();
            this.tabPropRight.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.tabPropertiesRight.ResumeLayout(false);
            this.splitContPropRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContPropRight)).EndInit();
            this.splitContPropRight.ResumeLayout(false);
            this.contextMenuLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.ContextMenuStrip contextMenuLeft;
        protected System.Windows.Forms.ToolStripMenuItem menuDelete;
        protected System.Windows.Forms.ToolStripMenuItem menuAddConnector;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.ToolStripMenuItem menuFind;
        protected System.Windows.Forms.ToolStripMenuItem menuDeselectAll;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuExpandAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
