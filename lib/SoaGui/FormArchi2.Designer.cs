namespace SoaGui
{
    partial class FormArchi2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.ComboBox comboFile;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.CheckBox checkDefault;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.ListView listModel;
        private System.Windows.Forms.ColumnHeader columnKind;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnFound;
        private System.Windows.Forms.TextBox textOutput;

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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelFile = new System.Windows.Forms.Label();
            this.comboFile = new System.Windows.Forms.ComboBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.checkDefault = new System.Windows.Forms.CheckBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.labelSummary = new System.Windows.Forms.Label();
            this.listModel = new System.Windows.Forms.ListView();
            this.columnKind = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnFound = new System.Windows.Forms.ColumnHeader();
            this.textOutput = new System.Windows.Forms.TextBox();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelFile);
            this.panelTop.Controls.Add(this.comboFile);
            this.panelTop.Controls.Add(this.buttonBrowse);
            this.panelTop.Controls.Add(this.checkDefault);
            this.panelTop.Controls.Add(this.buttonWrite);
            this.panelTop.Controls.Add(this.buttonRead);
            this.panelTop.Controls.Add(this.labelSummary);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(700, 100);
            this.panelTop.TabIndex = 0;
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(12, 15);
            this.labelFile.Name = "labelFile";
            this.labelFile.Text = "Exchange file:";
            // 
            // comboFile
            // 
            this.comboFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboFile.Location = new System.Drawing.Point(110, 12);
            this.comboFile.Name = "comboFile";
            this.comboFile.Size = new System.Drawing.Size(480, 23);
            this.comboFile.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonBrowse.Location = new System.Drawing.Point(598, 11);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(90, 25);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse ...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // checkDefault
            // 
            this.checkDefault.AutoSize = true;
            this.checkDefault.Location = new System.Drawing.Point(110, 42);
            this.checkDefault.Name = "checkDefault";
            this.checkDefault.TabIndex = 2;
            this.checkDefault.Text = "Save as default";
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(300, 40);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(140, 25);
            this.buttonWrite.TabIndex = 3;
            this.buttonWrite.Text = "WRITE DATABASE";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(450, 40);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(140, 25);
            this.buttonRead.TabIndex = 4;
            this.buttonRead.Text = "READ FILE";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new System.Drawing.Point(12, 75);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Text = "";
            // 
            // listModel
            // 
            this.listModel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnKind,
            this.columnType,
            this.columnName,
            this.columnFound});
            this.listModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listModel.FullRowSelect = true;
            this.listModel.Name = "listModel";
            this.listModel.TabIndex = 1;
            this.listModel.View = System.Windows.Forms.View.Details;
            // 
            // columnKind
            // 
            this.columnKind.Text = "Kind";
            this.columnKind.Width = 100;
            // 
            // columnType
            // 
            this.columnType.Text = "Type";
            this.columnType.Width = 150;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 300;
            // 
            // columnFound
            // 
            this.columnFound.Text = "In database";
            this.columnFound.Width = 100;
            // 
            // textOutput
            // 
            this.textOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textOutput.Multiline = true;
            this.textOutput.Name = "textOutput";
            this.textOutput.ReadOnly = true;
            this.textOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textOutput.Size = new System.Drawing.Size(700, 90);
            this.textOutput.TabIndex = 2;
            // 
            // FormArchi2
            // 
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.listModel);
            this.Controls.Add(this.textOutput);
            this.Controls.Add(this.panelTop);
            this.Name = "FormArchi2";
            this.Text = "ArchiMate Exchange";
            this.Activated += new System.EventHandler(this.FormArchi2_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormArchi2_FormClosing);
            this.Load += new System.EventHandler(this.FormArchi2_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
