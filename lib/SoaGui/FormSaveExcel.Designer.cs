namespace SoaGui
{
    partial class FormSaveExcel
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
            this.checkSaveAll = new System.Windows.Forms.CheckBox();
            this.checkComposites = new System.Windows.Forms.CheckBox();
            this.checkProperties = new System.Windows.Forms.CheckBox();
            this.checkNewLine = new System.Windows.Forms.CheckBox();
            this.labelDomains = new System.Windows.Forms.Label();
            this.checkedListDomains = new System.Windows.Forms.CheckedListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkSaveAll
            // 
            this.checkSaveAll.AutoSize = true;
            this.checkSaveAll.Checked = true;
            this.checkSaveAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSaveAll.Location = new System.Drawing.Point(12, 12);
            this.checkSaveAll.Name = "checkSaveAll";
            this.checkSaveAll.TabIndex = 0;
            this.checkSaveAll.Text = "Save all applications";
            // 
            // checkComposites
            // 
            this.checkComposites.AutoSize = true;
            this.checkComposites.Location = new System.Drawing.Point(12, 37);
            this.checkComposites.Name = "checkComposites";
            this.checkComposites.TabIndex = 1;
            this.checkComposites.Text = "Save composite applications too";
            // 
            // checkProperties
            // 
            this.checkProperties.AutoSize = true;
            this.checkProperties.Location = new System.Drawing.Point(12, 62);
            this.checkProperties.Name = "checkProperties";
            this.checkProperties.TabIndex = 2;
            this.checkProperties.Text = "Include add-on (Excel) properties";
            // 
            // checkNewLine
            // 
            this.checkNewLine.AutoSize = true;
            this.checkNewLine.Location = new System.Drawing.Point(12, 87);
            this.checkNewLine.Name = "checkNewLine";
            this.checkNewLine.TabIndex = 3;
            this.checkNewLine.Text = "Separate list items by new lines (else commas)";
            // 
            // labelDomains
            // 
            this.labelDomains.AutoSize = true;
            this.labelDomains.Location = new System.Drawing.Point(12, 117);
            this.labelDomains.Name = "labelDomains";
            this.labelDomains.Text = "Also save a file per service domain:";
            // 
            // checkedListDomains
            // 
            this.checkedListDomains.CheckOnClick = true;
            this.checkedListDomains.DisplayMember = "Name";
            this.checkedListDomains.Location = new System.Drawing.Point(12, 137);
            this.checkedListDomains.Name = "checkedListDomains";
            this.checkedListDomains.Size = new System.Drawing.Size(320, 120);
            this.checkedListDomains.TabIndex = 4;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(176, 270);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "SAVE";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(257, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSaveExcel
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 307);
            this.Controls.Add(this.checkSaveAll);
            this.Controls.Add(this.checkComposites);
            this.Controls.Add(this.checkProperties);
            this.Controls.Add(this.checkNewLine);
            this.Controls.Add(this.labelDomains);
            this.Controls.Add(this.checkedListDomains);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaveExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Applications to Excel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkSaveAll;
        private System.Windows.Forms.CheckBox checkComposites;
        private System.Windows.Forms.CheckBox checkProperties;
        private System.Windows.Forms.CheckBox checkNewLine;
        private System.Windows.Forms.Label labelDomains;
        private System.Windows.Forms.CheckedListBox checkedListDomains;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
