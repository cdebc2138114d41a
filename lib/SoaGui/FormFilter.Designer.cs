namespace SoaGui
{
    partial class FormFilter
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
            this.radioInclude = new System.Windows.Forms.RadioButton();
            this.radioExclude = new System.Windows.Forms.RadioButton();
            this.checkedListItems = new System.Windows.Forms.CheckedListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonNoFilter = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioInclude
            // 
            this.radioInclude.AutoSize = true;
            this.radioInclude.Location = new System.Drawing.Point(12, 12);
            this.radioInclude.Name = "radioInclude";
            this.radioInclude.TabIndex = 0;
            this.radioInclude.Text = "Show only the checked hosting environments";
            // 
            // radioExclude
            // 
            this.radioExclude.AutoSize = true;
            this.radioExclude.Location = new System.Drawing.Point(12, 37);
            this.radioExclude.Name = "radioExclude";
            this.radioExclude.TabIndex = 1;
            this.radioExclude.Text = "Hide the checked hosting environments";
            // 
            // checkedListItems
            // 
            this.checkedListItems.CheckOnClick = true;
            this.checkedListItems.DisplayMember = "Name";
            this.checkedListItems.Location = new System.Drawing.Point(12, 65);
            this.checkedListItems.Name = "checkedListItems";
            this.checkedListItems.Size = new System.Drawing.Size(340, 180);
            this.checkedListItems.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(115, 257);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonNoFilter
            // 
            this.buttonNoFilter.Location = new System.Drawing.Point(196, 257);
            this.buttonNoFilter.Name = "buttonNoFilter";
            this.buttonNoFilter.Size = new System.Drawing.Size(75, 25);
            this.buttonNoFilter.TabIndex = 4;
            this.buttonNoFilter.Text = "NO FILTER";
            this.buttonNoFilter.Click += new System.EventHandler(this.buttonNoFilter_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(277, 257);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormFilter
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 294);
            this.Controls.Add(this.radioInclude);
            this.Controls.Add(this.radioExclude);
            this.Controls.Add(this.checkedListItems);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonNoFilter);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hosting Environment Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioInclude;
        private System.Windows.Forms.RadioButton radioExclude;
        private System.Windows.Forms.CheckedListBox checkedListItems;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonNoFilter;
        private System.Windows.Forms.Button buttonCancel;
    }
}
