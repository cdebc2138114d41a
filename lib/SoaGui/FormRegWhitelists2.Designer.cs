namespace SoaGui
{
    partial class FormRegWhitelists2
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
            this.labelEntries = new System.Windows.Forms.Label();
            this.listEntries = new System.Windows.Forms.ListBox();
            this.labelApps = new System.Windows.Forms.Label();
            this.checkedListApps = new System.Windows.Forms.CheckedListBox();
            this.textDetails = new System.Windows.Forms.TextBox();
            this.buttonAssociate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelEntries
            // 
            this.labelEntries.AutoSize = true;
            this.labelEntries.Location = new System.Drawing.Point(12, 12);
            this.labelEntries.Name = "labelEntries";
            this.labelEntries.Text = "Unrecognised whitelist entries:";
            // 
            // listEntries
            // 
            this.listEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listEntries.HorizontalScrollbar = true;
            this.listEntries.IntegralHeight = false;
            this.listEntries.Location = new System.Drawing.Point(12, 32);
            this.listEntries.Name = "listEntries";
            this.listEntries.Size = new System.Drawing.Size(380, 250);
            this.listEntries.TabIndex = 0;
            this.listEntries.SelectedIndexChanged += new System.EventHandler(this.listEntries_SelectedIndexChanged);
            // 
            // labelApps
            // 
            this.labelApps.AutoSize = true;
            this.labelApps.Location = new System.Drawing.Point(404, 12);
            this.labelApps.Name = "labelApps";
            this.labelApps.Text = "Applications of the entry (tick):";
            // 
            // checkedListApps
            // 
            this.checkedListApps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListApps.CheckOnClick = true;
            this.checkedListApps.IntegralHeight = false;
            this.checkedListApps.Location = new System.Drawing.Point(404, 32);
            this.checkedListApps.Name = "checkedListApps";
            this.checkedListApps.Size = new System.Drawing.Size(364, 250);
            this.checkedListApps.TabIndex = 1;
            this.checkedListApps.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListApps_ItemCheck);
            // 
            // textDetails
            // 
            this.textDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDetails.Location = new System.Drawing.Point(12, 292);
            this.textDetails.Multiline = true;
            this.textDetails.Name = "textDetails";
            this.textDetails.ReadOnly = true;
            this.textDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDetails.Size = new System.Drawing.Size(756, 120);
            this.textDetails.TabIndex = 2;
            this.textDetails.WordWrap = false;
            // 
            // buttonAssociate
            // 
            this.buttonAssociate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAssociate.Location = new System.Drawing.Point(562, 422);
            this.buttonAssociate.Name = "buttonAssociate";
            this.buttonAssociate.Size = new System.Drawing.Size(110, 27);
            this.buttonAssociate.TabIndex = 3;
            this.buttonAssociate.Text = "ASSOCIATE";
            this.buttonAssociate.Click += new System.EventHandler(this.buttonAssociate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(678, 422);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormRegWhitelists2
            // 
            this.AcceptButton = this.buttonAssociate;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(780, 461);
            this.Controls.Add(this.labelEntries);
            this.Controls.Add(this.listEntries);
            this.Controls.Add(this.labelApps);
            this.Controls.Add(this.checkedListApps);
            this.Controls.Add(this.textDetails);
            this.Controls.Add(this.buttonAssociate);
            this.Controls.Add(this.buttonCancel);
            this.MinimumSize = new System.Drawing.Size(600, 350);
            this.Name = "FormRegWhitelists2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Associate Whitelist Entries with Applications";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelEntries;
        private System.Windows.Forms.ListBox listEntries;
        private System.Windows.Forms.Label labelApps;
        private System.Windows.Forms.CheckedListBox checkedListApps;
        private System.Windows.Forms.TextBox textDetails;
        private System.Windows.Forms.Button buttonAssociate;
        private System.Windows.Forms.Button buttonCancel;
    }
}
