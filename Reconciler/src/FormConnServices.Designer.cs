namespace Reconciler {
	partial class FormConnServices {
		
		private System.ComponentModel.IContainer components;
		
		protected System.Windows.Forms.ContextMenuStrip contextMenuLeft;
		protected System.Windows.Forms.ToolStripMenuItem menuDelete;
        protected System.Windows.Forms.ToolStripMenuItem menuRemoveUserDef;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		protected System.Windows.Forms.ToolStripMenuItem menuFind;
        protected System.Windows.Forms.ToolStripMenuItem menuDeselectAll;

		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.contextMenuLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRemoveUserDef = new System.Windows.Forms.ToolStripMenuItem();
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
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.splitContainer1.Size = new System.Drawing.Size(1057, 517);
			this.splitContainer1.SplitterDistance = 493;
			this.splitContainer1.SplitterWidth = 10;
			// 
			// splitContLeft
			// 
			this.splitContLeft.Location = new System.Drawing.Point(0, 64);
			this.splitContLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.splitContLeft.Size = new System.Drawing.Size(493, 453);
			this.splitContLeft.SplitterDistance = 242;
			this.splitContLeft.SplitterWidth = 6;
			// 
			// splitContPropLeft
			// 
			this.splitContPropLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.splitContPropLeft.Size = new System.Drawing.Size(493, 205);
			this.splitContPropLeft.SplitterDistance = 229;
			this.splitContPropLeft.SplitterWidth = 6;
			// 
			// panelTopLeft
			// 
			this.panelTopLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.panelTopLeft.Size = new System.Drawing.Size(493, 64);
			// 
			// splitContRight
			// 
			this.splitContRight.Location = new System.Drawing.Point(0, 64);
			this.splitContRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.splitContRight.Size = new System.Drawing.Size(554, 453);
			this.splitContRight.SplitterDistance = 244;
			this.splitContRight.SplitterWidth = 6;
			// 
			// panelTopRight
			// 
			this.panelTopRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.panelTopRight.Size = new System.Drawing.Size(554, 64);
			// 
			// treeLeft
			// 
			this.treeLeft.LineColor = System.Drawing.Color.Black;
			this.treeLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.treeLeft.Size = new System.Drawing.Size(493, 242);
			// 
			// treeRight
			// 
			this.treeRight.ContextMenuStrip = this.contextMenuFindOnly;
			this.treeRight.LineColor = System.Drawing.Color.Black;
			this.treeRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.treeRight.Size = new System.Drawing.Size(554, 244);
			this.treeRight.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRight_AfterSelect);
			// 
			// tabPropRight
			// 
			this.tabPropRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tabPropRight.Size = new System.Drawing.Size(554, 203);
			// 
			// tabOutput
			// 
			this.tabOutput.Location = new System.Drawing.Point(4, 24);
			this.tabOutput.Size = new System.Drawing.Size(432, 226);
			// 
			// textOutput
			// 
			this.textOutput.Size = new System.Drawing.Size(426, 218);
			// 
			// tabPropertiesRight
			// 
			this.tabPropertiesRight.Location = new System.Drawing.Point(4, 24);
			this.tabPropertiesRight.Size = new System.Drawing.Size(546, 175);
			// 
			// splitContPropRight
			// 
			this.splitContPropRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.splitContPropRight.Size = new System.Drawing.Size(540, 167);
			this.splitContPropRight.SplitterDistance = 300;
			this.splitContPropRight.SplitterWidth = 6;
			// 
			// tabInstructions
			// 
			this.tabInstructions.Location = new System.Drawing.Point(4, 24);
			this.tabInstructions.Size = new System.Drawing.Size(432, 226);
			// 
			// treeSelectedLeft
			// 
			this.treeSelectedLeft.LineColor = System.Drawing.Color.Black;
			this.treeSelectedLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.treeSelectedLeft.Size = new System.Drawing.Size(258, 205);
			// 
			// treeSelectedRight
			// 
			this.treeSelectedRight.LineColor = System.Drawing.Color.Black;
			this.treeSelectedRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.treeSelectedRight.Size = new System.Drawing.Size(234, 148);
			// 
			// labelPropInterconn
			// 
			this.labelPropInterconn.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.labelPropInterconn.Padding = new System.Windows.Forms.Padding(3, 1, 0, 1);
			this.labelPropInterconn.Size = new System.Drawing.Size(234, 19);


			// 
			// contextMenuLeft
			// 
			this.contextMenuLeft.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDelete,
            this.menuRemoveUserDef,
            this.toolStripSeparator4,
            this.menuFind,
            this.menuDeselectAll});
			this.contextMenuLeft.Name = "contextMenuFindOnly";
			this.contextMenuLeft.Size = new System.Drawing.Size(325, 98);
			// 
			// menuDelete
			// 
			this.menuDelete.Name = "menuDelete";
			this.menuDelete.Size = new System.Drawing.Size(324, 22);
			this.menuDelete.Text = "Delete";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// menuRemoveUserDef
			// 
			this.menuRemoveUserDef.Name = "menuRemoveUserDef";
			this.menuRemoveUserDef.Size = new System.Drawing.Size(324, 22);
			this.menuRemoveUserDef.Text = "Remove 'Defined by User' (Relationship Source)";
			this.menuRemoveUserDef.Click += new System.EventHandler(this.menuRemoveUserDef_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(321, 6);
			// 
			// menuFind
			// 
			this.menuFind.Name = "menuFind";
			this.menuFind.Size = new System.Drawing.Size(324, 22);
			this.menuFind.Text = "Find ...";
			this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
			// 
			// menuDeselectAll
			// 
			this.menuDeselectAll.Name = "menuDeselectAll";
			this.menuDeselectAll.Size = new System.Drawing.Size(324, 22);
			this.menuDeselectAll.Text = "Deselect all (search results)";
			this.menuDeselectAll.Click += new System.EventHandler(this.menuDeselectAll_Click);


			// 
			// FormConnServices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(1057, 591);
			this.Name = "FormConnServices";
			this.Load += new System.EventHandler(this.FormConnServices_Load);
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
	}
}
