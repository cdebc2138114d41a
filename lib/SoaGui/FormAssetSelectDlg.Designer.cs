namespace SoaGui
{
    partial class FormAssetSelectDlg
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
            this.labelChoices = new System.Windows.Forms.Label();
            this.listChoices = new System.Windows.Forms.ListBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelEntities = new System.Windows.Forms.Label();
            this.checkedListEntities = new System.Windows.Forms.CheckedListBox();
            this.labelPathSwitch = new System.Windows.Forms.Label();
            this.comboPathSwitch = new System.Windows.Forms.ComboBox();
            this.labelDomains = new System.Windows.Forms.Label();
            this.checkedListDomains = new System.Windows.Forms.CheckedListBox();
            this.checkHideExtApps = new System.Windows.Forms.CheckBox();
            this.checkHideExtBusinessUnits = new System.Windows.Forms.CheckBox();
            this.checkHideGenericElts = new System.Windows.Forms.CheckBox();
            this.checkShowCompositeConsumers = new System.Windows.Forms.CheckBox();
            this.checkShowCompositeOrApps = new System.Windows.Forms.CheckBox();
            this.checkUndefinedUseAsHost = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelChoices
            // 
            this.labelChoices.AutoSize = true;
            this.labelChoices.Location = new System.Drawing.Point(12, 12);
            this.labelChoices.Name = "labelChoices";
            this.labelChoices.Text = "View options:";
            // 
            // listChoices
            // 
            this.listChoices.Location = new System.Drawing.Point(12, 32);
            this.listChoices.Name = "listChoices";
            this.listChoices.Size = new System.Drawing.Size(200, 340);
            this.listChoices.TabIndex = 0;
            this.listChoices.SelectedIndexChanged += new System.EventHandler(this.listChoices_SelectedIndexChanged);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 382);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(97, 25);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "NEW (COPY)";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(115, 382);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(97, 25);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "DELETE";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.labelName);
            this.panelEdit.Controls.Add(this.textName);
            this.panelEdit.Controls.Add(this.labelEntities);
            this.panelEdit.Controls.Add(this.checkedListEntities);
            this.panelEdit.Controls.Add(this.labelPathSwitch);
            this.panelEdit.Controls.Add(this.comboPathSwitch);
            this.panelEdit.Controls.Add(this.labelDomains);
            this.panelEdit.Controls.Add(this.checkedListDomains);
            this.panelEdit.Controls.Add(this.checkHideExtApps);
            this.panelEdit.Controls.Add(this.checkHideExtBusinessUnits);
            this.panelEdit.Controls.Add(this.checkHideGenericElts);
            this.panelEdit.Controls.Add(this.checkShowCompositeConsumers);
            this.panelEdit.Controls.Add(this.checkShowCompositeOrApps);
            this.panelEdit.Controls.Add(this.checkUndefinedUseAsHost);
            this.panelEdit.Location = new System.Drawing.Point(222, 22);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(470, 380);
            this.panelEdit.TabIndex = 3;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(10, 13);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(120, 10);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(340, 20);
            this.textName.TabIndex = 0;
            // 
            // labelEntities
            // 
            this.labelEntities.AutoSize = true;
            this.labelEntities.Location = new System.Drawing.Point(10, 40);
            this.labelEntities.Name = "labelEntities";
            this.labelEntities.Text = "Show:";
            // 
            // checkedListEntities
            // 
            this.checkedListEntities.CheckOnClick = true;
            this.checkedListEntities.Location = new System.Drawing.Point(10, 60);
            this.checkedListEntities.Name = "checkedListEntities";
            this.checkedListEntities.Size = new System.Drawing.Size(220, 200);
            this.checkedListEntities.TabIndex = 1;
            // 
            // labelDomains
            // 
            this.labelDomains.AutoSize = true;
            this.labelDomains.Location = new System.Drawing.Point(240, 40);
            this.labelDomains.Name = "labelDomains";
            this.labelDomains.Text = "Service domains (none = all):";
            // 
            // checkedListDomains
            // 
            this.checkedListDomains.CheckOnClick = true;
            this.checkedListDomains.DisplayMember = "Name";
            this.checkedListDomains.Location = new System.Drawing.Point(240, 60);
            this.checkedListDomains.Name = "checkedListDomains";
            this.checkedListDomains.Size = new System.Drawing.Size(220, 200);
            this.checkedListDomains.TabIndex = 2;
            // 
            // labelPathSwitch
            // 
            this.labelPathSwitch.AutoSize = true;
            this.labelPathSwitch.Location = new System.Drawing.Point(10, 273);
            this.labelPathSwitch.Name = "labelPathSwitch";
            this.labelPathSwitch.Text = "Path switch at:";
            // 
            // comboPathSwitch
            // 
            this.comboPathSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPathSwitch.Location = new System.Drawing.Point(120, 270);
            this.comboPathSwitch.Name = "comboPathSwitch";
            this.comboPathSwitch.Size = new System.Drawing.Size(200, 21);
            this.comboPathSwitch.TabIndex = 3;
            // 
            // checkHideExtApps
            // 
            this.checkHideExtApps.AutoSize = true;
            this.checkHideExtApps.Location = new System.Drawing.Point(10, 300);
            this.checkHideExtApps.Name = "checkHideExtApps";
            this.checkHideExtApps.TabIndex = 10;
            this.checkHideExtApps.Text = "Hide external applications";
            // 
            // checkHideExtBusinessUnits
            // 
            this.checkHideExtBusinessUnits.AutoSize = true;
            this.checkHideExtBusinessUnits.Location = new System.Drawing.Point(250, 300);
            this.checkHideExtBusinessUnits.Name = "checkHideExtBusinessUnits";
            this.checkHideExtBusinessUnits.TabIndex = 11;
            this.checkHideExtBusinessUnits.Text = "Hide external business units";
            // 
            // checkHideGenericElts
            // 
            this.checkHideGenericElts.AutoSize = true;
            this.checkHideGenericElts.Location = new System.Drawing.Point(10, 325);
            this.checkHideGenericElts.Name = "checkHideGenericElts";
            this.checkHideGenericElts.TabIndex = 12;
            this.checkHideGenericElts.Text = "Hide generic elements";
            // 
            // checkShowCompositeConsumers
            // 
            this.checkShowCompositeConsumers.AutoSize = true;
            this.checkShowCompositeConsumers.Location = new System.Drawing.Point(250, 325);
            this.checkShowCompositeConsumers.Name = "checkShowCompositeConsumers";
            this.checkShowCompositeConsumers.TabIndex = 13;
            this.checkShowCompositeConsumers.Text = "Show consumers of composites";
            // 
            // checkShowCompositeOrApps
            // 
            this.checkShowCompositeOrApps.AutoSize = true;
            this.checkShowCompositeOrApps.Location = new System.Drawing.Point(10, 350);
            this.checkShowCompositeOrApps.Name = "checkShowCompositeOrApps";
            this.checkShowCompositeOrApps.TabIndex = 14;
            this.checkShowCompositeOrApps.Text = "Composites or applications";
            // 
            // checkUndefinedUseAsHost
            // 
            this.checkUndefinedUseAsHost.AutoSize = true;
            this.checkUndefinedUseAsHost.Location = new System.Drawing.Point(250, 350);
            this.checkUndefinedUseAsHost.Name = "checkUndefinedUseAsHost";
            this.checkUndefinedUseAsHost.TabIndex = 15;
            this.checkUndefinedUseAsHost.Text = "Undefined use as host";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(432, 415);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 25);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(528, 415);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 25);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "SHOW";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(614, 415);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormAssetSelectDlg
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(706, 452);
            this.Controls.Add(this.labelChoices);
            this.Controls.Add(this.listChoices);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAssetSelectDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assets Tree View Options";
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelChoices;
        private System.Windows.Forms.ListBox listChoices;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelEntities;
        private System.Windows.Forms.CheckedListBox checkedListEntities;
        private System.Windows.Forms.Label labelPathSwitch;
        private System.Windows.Forms.ComboBox comboPathSwitch;
        private System.Windows.Forms.Label labelDomains;
        private System.Windows.Forms.CheckedListBox checkedListDomains;
        private System.Windows.Forms.CheckBox checkHideExtApps;
        private System.Windows.Forms.CheckBox checkHideExtBusinessUnits;
        private System.Windows.Forms.CheckBox checkHideGenericElts;
        private System.Windows.Forms.CheckBox checkShowCompositeConsumers;
        private System.Windows.Forms.CheckBox checkShowCompositeOrApps;
        private System.Windows.Forms.CheckBox checkUndefinedUseAsHost;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
