namespace SoaGui
{
    partial class FormConnectorSelectDlg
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
            this.groupShow = new System.Windows.Forms.GroupBox();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.radioApi = new System.Windows.Forms.RadioButton();
            this.radioNonApi = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupShow
            // 
            this.groupShow.Controls.Add(this.radioAll);
            this.groupShow.Controls.Add(this.radioApi);
            this.groupShow.Controls.Add(this.radioNonApi);
            this.groupShow.Location = new System.Drawing.Point(12, 12);
            this.groupShow.Name = "groupShow";
            this.groupShow.Size = new System.Drawing.Size(300, 110);
            this.groupShow.TabIndex = 0;
            this.groupShow.TabStop = false;
            this.groupShow.Text = "Interconnections to show";
            // 
            // radioAll
            // 
            this.radioAll.AutoSize = true;
            this.radioAll.Location = new System.Drawing.Point(15, 25);
            this.radioAll.Name = "radioAll";
            this.radioAll.TabIndex = 0;
            this.radioAll.Text = "All interconnections";
            // 
            // radioApi
            // 
            this.radioApi.AutoSize = true;
            this.radioApi.Location = new System.Drawing.Point(15, 50);
            this.radioApi.Name = "radioApi";
            this.radioApi.TabIndex = 1;
            this.radioApi.Text = "API interconnections only";
            // 
            // radioNonApi
            // 
            this.radioNonApi.AutoSize = true;
            this.radioNonApi.Location = new System.Drawing.Point(15, 75);
            this.radioNonApi.Name = "radioNonApi";
            this.radioNonApi.TabIndex = 2;
            this.radioNonApi.Text = "Non-API interconnections only";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(156, 135);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 135);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormConnectorSelectDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 172);
            this.Controls.Add(this.groupShow);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectorSelectDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interconnections Tree Options";
            this.groupShow.ResumeLayout(false);
            this.groupShow.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupShow;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.RadioButton radioApi;
        private System.Windows.Forms.RadioButton radioNonApi;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
