namespace ArchiMateExchange
{
    partial class FormExchange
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.comboName = new System.Windows.Forms.ComboBox();
            this.labelBusinessUnit = new System.Windows.Forms.Label();
            this.comboBusinessUnit = new System.Windows.Forms.ComboBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.comboDescription = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.gridData = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelName);
            this.panelTop.Controls.Add(this.comboName);
            this.panelTop.Controls.Add(this.labelBusinessUnit);
            this.panelTop.Controls.Add(this.comboBusinessUnit);
            this.panelTop.Controls.Add(this.labelDescription);
            this.panelTop.Controls.Add(this.comboDescription);
            this.panelTop.Controls.Add(this.buttonOk);
            this.panelTop.Controls.Add(this.buttonCancel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 110);
            this.panelTop.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Application name:";
            // 
            // comboName
            // 
            this.comboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboName.Location = new System.Drawing.Point(150, 12);
            this.comboName.Name = "comboName";
            this.comboName.Size = new System.Drawing.Size(250, 21);
            this.comboName.TabIndex = 0;
            // 
            // labelBusinessUnit
            // 
            this.labelBusinessUnit.AutoSize = true;
            this.labelBusinessUnit.Location = new System.Drawing.Point(12, 45);
            this.labelBusinessUnit.Name = "labelBusinessUnit";
            this.labelBusinessUnit.Text = "Business unit:";
            // 
            // comboBusinessUnit
            // 
            this.comboBusinessUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBusinessUnit.Location = new System.Drawing.Point(150, 42);
            this.comboBusinessUnit.Name = "comboBusinessUnit";
            this.comboBusinessUnit.Size = new System.Drawing.Size(250, 21);
            this.comboBusinessUnit.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 75);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description:";
            // 
            // comboDescription
            // 
            this.comboDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDescription.Location = new System.Drawing.Point(150, 72);
            this.comboDescription.Name = "comboDescription";
            this.comboDescription.Size = new System.Drawing.Size(250, 21);
            this.comboDescription.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(440, 12);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 25);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "MERGE";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(440, 42);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // gridData
            // 
            this.gridData.AllowUserToAddRows = false;
            this.gridData.AllowUserToDeleteRows = false;
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Name = "gridData";
            this.gridData.ReadOnly = true;
            this.gridData.TabIndex = 1;
            // 
            // FormExchange
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.gridData);
            this.Controls.Add(this.panelTop);
            this.Name = "FormExchange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excel columns to merge";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ComboBox comboName;
        private System.Windows.Forms.Label labelBusinessUnit;
        private System.Windows.Forms.ComboBox comboBusinessUnit;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ComboBox comboDescription;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView gridData;
    }
}
