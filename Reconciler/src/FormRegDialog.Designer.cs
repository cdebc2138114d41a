namespace Reconciler
{
    partial class FormRegDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRegistry = new System.Windows.Forms.TabPage();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.textSoaScapeWebUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAccess = new System.Windows.Forms.Label();
            this.labelErr = new System.Windows.Forms.Label();
            this.panelCredentials = new System.Windows.Forms.Panel();
            this.labelAuthName = new System.Windows.Forms.Label();
            this.checkSavePassword = new System.Windows.Forms.CheckBox();
            this.radioBasic = new System.Windows.Forms.RadioButton();
            this.radioIntegrated = new System.Windows.Forms.RadioButton();
            this.comboClientCert = new System.Windows.Forms.ComboBox();
            this.checkClientCert = new System.Windows.Forms.CheckBox();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboUrl = new System.Windows.Forms.ComboBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.tabRegAccess = new System.Windows.Forms.TabPage();
            this.listIntermediaries = new System.Windows.Forms.CheckedListBox();
            this.chkEnforceReload = new System.Windows.Forms.CheckBox();
            this.chkEnforceZip = new System.Windows.Forms.CheckBox();
            this.radioFileSystem = new System.Windows.Forms.RadioButton();
            this.radioDownloaded = new System.Windows.Forms.RadioButton();
            this.radioNetwork = new System.Windows.Forms.RadioButton();
            this.textRegDir = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabRegistry.SuspendLayout();
            this.panelCredentials.SuspendLayout();
            this.tabRegAccess.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRegistry);
            this.tabControl1.Controls.Add(this.tabRegAccess);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 653);
            this.tabControl1.TabIndex = 17;
            // 
            // tabRegistry
            // 
            this.tabRegistry.Controls.Add(this.labelExplanation);
            this.tabRegistry.Controls.Add(this.textSoaScapeWebUrl);
            this.tabRegistry.Controls.Add(this.label1);
            this.tabRegistry.Controls.Add(this.labelAccess);
            this.tabRegistry.Controls.Add(this.labelErr);
            this.tabRegistry.Controls.Add(this.panelCredentials);
            this.tabRegistry.Controls.Add(this.comboUrl);
            this.tabRegistry.Controls.Add(this.labelUrl);
            this.tabRegistry.ImageIndex = 0;
            this.tabRegistry.Location = new System.Drawing.Point(4, 34);
            this.tabRegistry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRegistry.Name = "tabRegistry";
            this.tabRegistry.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRegistry.Size = new System.Drawing.Size(768, 615);
            this.tabRegistry.TabIndex = 0;
            this.tabRegistry.Text = "API Registry ";
            this.tabRegistry.UseVisualStyleBackColor = true;
            // 
            // labelExplanation
            // 
            this.labelExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelExplanation.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExplanation.ForeColor = System.Drawing.Color.SlateGray;
            this.labelExplanation.Location = new System.Drawing.Point(41, 533);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(679, 52);
            this.labelExplanation.TabIndex = 42;
            this.labelExplanation.Text = "The credentials of the last selected Registry URL (url / url2) \r\nwill also be used for accessing SoaScape Web.";
            this.labelExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textSoaScapeWebUrl
            // 
            this.textSoaScapeWebUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSoaScapeWebUrl.Location = new System.Drawing.Point(211, 102);
            this.textSoaScapeWebUrl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.textSoaScapeWebUrl.Name = "textSoaScapeWebUrl";
            this.textSoaScapeWebUrl.Size = new System.Drawing.Size(538, 31);
            this.textSoaScapeWebUrl.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 108);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 25);
            this.label1.TabIndex = 40;
            this.label1.Text = "SoaScape Web URL";
            // 
            // labelAccess
            // 
            this.labelAccess.AutoSize = true;
            this.labelAccess.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccess.ForeColor = System.Drawing.Color.Tomato;
            this.labelAccess.Location = new System.Drawing.Point(17, 10);
            this.labelAccess.Name = "labelAccess";
            this.labelAccess.Size = new System.Drawing.Size(28, 30);
            this.labelAccess.TabIndex = 39;
            this.labelAccess.Text = "...";
            // 
            // labelErr
            // 
            this.labelErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelErr.AutoSize = true;
            this.labelErr.Location = new System.Drawing.Point(43, 567);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new System.Drawing.Size(22, 25);
            this.labelErr.TabIndex = 38;
            this.labelErr.Text = "  ";
            // 
            // panelCredentials
            // 
            this.panelCredentials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCredentials.AutoSize = true;
            this.panelCredentials.Controls.Add(this.labelAuthName);
            this.panelCredentials.Controls.Add(this.checkSavePassword);
            this.panelCredentials.Controls.Add(this.radioBasic);
            this.panelCredentials.Controls.Add(this.radioIntegrated);
            this.panelCredentials.Controls.Add(this.comboClientCert);
            this.panelCredentials.Controls.Add(this.checkClientCert);
            this.panelCredentials.Controls.Add(this.txtDomain);
            this.panelCredentials.Controls.Add(this.label4);
            this.panelCredentials.Controls.Add(this.txtPassword);
            this.panelCredentials.Controls.Add(this.label3);
            this.panelCredentials.Controls.Add(this.txtUserid);
            this.panelCredentials.Controls.Add(this.label2);
            this.panelCredentials.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.panelCredentials.Location = new System.Drawing.Point(41, 155);
            this.panelCredentials.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.panelCredentials.Name = "panelCredentials";
            this.panelCredentials.Size = new System.Drawing.Size(719, 350);
            this.panelCredentials.TabIndex = 24;
            // 
            // labelAuthName
            // 
            this.labelAuthName.AutoSize = true;
            this.labelAuthName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelAuthName.Location = new System.Drawing.Point(14, 8);
            this.labelAuthName.Name = "labelAuthName";
            this.labelAuthName.Size = new System.Drawing.Size(28, 28);
            this.labelAuthName.TabIndex = 24;
            this.labelAuthName.Text = "--";
            // 
            // checkSavePassword
            // 
            this.checkSavePassword.AutoSize = true;
            this.checkSavePassword.Location = new System.Drawing.Point(211, 200);
            this.checkSavePassword.Name = "checkSavePassword";
            this.checkSavePassword.Size = new System.Drawing.Size(282, 29);
            this.checkSavePassword.TabIndex = 23;
            this.checkSavePassword.Text = "Keep Password (this computer)";
            this.checkSavePassword.UseVisualStyleBackColor = true;
            this.checkSavePassword.CheckedChanged += new System.EventHandler(this.checkSavePassword_CheckedChanged);
            // 
            // radioBasic
            // 
            this.radioBasic.AutoSize = true;
            this.radioBasic.Location = new System.Drawing.Point(17, 72);
            this.radioBasic.Name = "radioBasic";
            this.radioBasic.Size = new System.Drawing.Size(230, 29);
            this.radioBasic.TabIndex = 22;
            this.radioBasic.Text = "Use Basic Authentication";
            this.radioBasic.UseVisualStyleBackColor = true;
            this.radioBasic.CheckedChanged += new System.EventHandler(this.chkWindowsAuth_CheckedChanged);
            // 
            // radioIntegrated
            // 
            this.radioIntegrated.AutoSize = true;
            this.radioIntegrated.Checked = true;
            this.radioIntegrated.Location = new System.Drawing.Point(17, 43);
            this.radioIntegrated.Name = "radioIntegrated";
            this.radioIntegrated.Size = new System.Drawing.Size(352, 29);
            this.radioIntegrated.TabIndex = 21;
            this.radioIntegrated.TabStop = true;
            this.radioIntegrated.Text = "Use Windows Integrated Authentication";
            this.radioIntegrated.UseVisualStyleBackColor = true;
            this.radioIntegrated.CheckedChanged += new System.EventHandler(this.chkWindowsAuth_CheckedChanged);
            // 
            // comboClientCert
            // 
            this.comboClientCert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboClientCert.FormattingEnabled = true;
            this.comboClientCert.Location = new System.Drawing.Point(211, 292);
            this.comboClientCert.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboClientCert.Name = "comboClientCert";
            this.comboClientCert.Size = new System.Drawing.Size(494, 33);
            this.comboClientCert.TabIndex = 20;
            this.comboClientCert.SelectedIndexChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // checkClientCert
            // 
            this.checkClientCert.AutoSize = true;
            this.checkClientCert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkClientCert.Location = new System.Drawing.Point(17, 297);
            this.checkClientCert.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.checkClientCert.Name = "checkClientCert";
            this.checkClientCert.Size = new System.Drawing.Size(165, 29);
            this.checkClientCert.TabIndex = 19;
            this.checkClientCert.Text = "Client Certificate";
            this.checkClientCert.UseVisualStyleBackColor = true;
            this.checkClientCert.CheckStateChanged += new System.EventHandler(this.checkClientCert_CheckedChanged);
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDomain.Location = new System.Drawing.Point(211, 243);
            this.txtDomain.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(494, 31);
            this.txtDomain.TabIndex = 16;
            this.txtDomain.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 248);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 25);
            this.label4.TabIndex = 15;
            this.label4.Text = "Domain";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(211, 152);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(494, 31);
            this.txtPassword.TabIndex = 14;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 150);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 25);
            this.label3.TabIndex = 13;
            this.label3.Text = "Password";
            // 
            // txtUserid
            // 
            this.txtUserid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserid.Location = new System.Drawing.Point(211, 112);
            this.txtUserid.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtUserid.Name = "txtUserid";
            this.txtUserid.Size = new System.Drawing.Size(494, 31);
            this.txtUserid.TabIndex = 12;
            this.txtUserid.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 112);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 25);
            this.label2.TabIndex = 11;
            this.label2.Text = "User";
            // 
            // comboUrl
            // 
            this.comboUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboUrl.FormattingEnabled = true;
            this.comboUrl.Location = new System.Drawing.Point(211, 57);
            this.comboUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboUrl.Name = "comboUrl";
            this.comboUrl.Size = new System.Drawing.Size(538, 33);
            this.comboUrl.TabIndex = 23;
            this.comboUrl.SelectedIndexChanged += new System.EventHandler(this.comboUrl_SelectedIndexChanged);
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(14, 60);
            this.labelUrl.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(150, 25);
            this.labelUrl.TabIndex = 22;
            this.labelUrl.Text = "Registry root URL";
            // 
            // tabRegAccess
            // 
            this.tabRegAccess.Controls.Add(this.listIntermediaries);
            this.tabRegAccess.Controls.Add(this.chkEnforceReload);
            this.tabRegAccess.Controls.Add(this.chkEnforceZip);
            this.tabRegAccess.Controls.Add(this.radioFileSystem);
            this.tabRegAccess.Controls.Add(this.radioDownloaded);
            this.tabRegAccess.Controls.Add(this.radioNetwork);
            this.tabRegAccess.Controls.Add(this.textRegDir);
            this.tabRegAccess.Controls.Add(this.label6);
            this.tabRegAccess.Controls.Add(this.btnSelectDir);
            this.tabRegAccess.ImageIndex = 1;
            this.tabRegAccess.Location = new System.Drawing.Point(4, 34);
            this.tabRegAccess.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRegAccess.Name = "tabRegAccess";
            this.tabRegAccess.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRegAccess.Size = new System.Drawing.Size(768, 615);
            this.tabRegAccess.TabIndex = 1;
            this.tabRegAccess.Text = "Registry Access Type";
            this.tabRegAccess.UseVisualStyleBackColor = true;
            // 
            // listIntermediaries
            // 
            this.listIntermediaries.CheckOnClick = true;
            this.listIntermediaries.FormattingEnabled = true;
            this.listIntermediaries.Location = new System.Drawing.Point(377, 307);
            this.listIntermediaries.Name = "listIntermediaries";
            this.listIntermediaries.Size = new System.Drawing.Size(226, 172);
            this.listIntermediaries.TabIndex = 29;
            // 
            // chkEnforceReload
            // 
            this.chkEnforceReload.AutoSize = true;
            this.chkEnforceReload.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkEnforceReload.Location = new System.Drawing.Point(99, 269);
            this.chkEnforceReload.Name = "chkEnforceReload";
            this.chkEnforceReload.Size = new System.Drawing.Size(159, 29);
            this.chkEnforceReload.TabIndex = 27;
            this.chkEnforceReload.Text = "Enforce re-load";
            this.chkEnforceReload.UseVisualStyleBackColor = true;
            // 
            // chkEnforceZip
            // 
            this.chkEnforceZip.AutoSize = true;
            this.chkEnforceZip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkEnforceZip.Location = new System.Drawing.Point(347, 269);
            this.chkEnforceZip.Name = "chkEnforceZip";
            this.chkEnforceZip.Size = new System.Drawing.Size(220, 29);
            this.chkEnforceZip.TabIndex = 26;
            this.chkEnforceZip.Text = "Enforce rebuilding ZIPs";
            this.chkEnforceZip.UseVisualStyleBackColor = true;
            this.chkEnforceZip.CheckedChanged += new System.EventHandler(this.chkEnforceZip_CheckedChanged);
            // 
            // radioFileSystem
            // 
            this.radioFileSystem.AutoSize = true;
            this.radioFileSystem.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radioFileSystem.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.radioFileSystem.Location = new System.Drawing.Point(36, 510);
            this.radioFileSystem.Name = "radioFileSystem";
            this.radioFileSystem.Size = new System.Drawing.Size(132, 29);
            this.radioFileSystem.TabIndex = 25;
            this.radioFileSystem.TabStop = true;
            this.radioFileSystem.Text = "File System";
            this.radioFileSystem.UseVisualStyleBackColor = true;
            this.radioFileSystem.CheckedChanged += new System.EventHandler(this.radioAccess_CheckedChanged);
            // 
            // radioDownloaded
            // 
            this.radioDownloaded.AutoSize = true;
            this.radioDownloaded.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radioDownloaded.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.radioDownloaded.Location = new System.Drawing.Point(36, 232);
            this.radioDownloaded.Name = "radioDownloaded";
            this.radioDownloaded.Size = new System.Drawing.Size(292, 29);
            this.radioDownloaded.TabIndex = 24;
            this.radioDownloaded.TabStop = true;
            this.radioDownloaded.Text = "Downloaded Compressed Files";
            this.radioDownloaded.UseVisualStyleBackColor = true;
            this.radioDownloaded.CheckedChanged += new System.EventHandler(this.radioAccess_CheckedChanged);
            // 
            // radioNetwork
            // 
            this.radioNetwork.AutoSize = true;
            this.radioNetwork.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radioNetwork.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.radioNetwork.Location = new System.Drawing.Point(36, 127);
            this.radioNetwork.Name = "radioNetwork";
            this.radioNetwork.Size = new System.Drawing.Size(189, 29);
            this.radioNetwork.TabIndex = 23;
            this.radioNetwork.TabStop = true;
            this.radioNetwork.Text = "Network (default)";
            this.radioNetwork.UseVisualStyleBackColor = true;
            this.radioNetwork.CheckedChanged += new System.EventHandler(this.radioAccess_CheckedChanged);
            // 
            // textRegDir
            // 
            this.textRegDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textRegDir.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textRegDir.Location = new System.Drawing.Point(99, 552);
            this.textRegDir.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.textRegDir.Name = "textRegDir";
            this.textRegDir.Size = new System.Drawing.Size(397, 31);
            this.textRegDir.TabIndex = 22;
            this.textRegDir.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label6.Location = new System.Drawing.Point(29, 22);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(461, 75);
            this.label6.TabIndex = 21;
            this.label6.Text = "Select how to access the API Registry.\r\nUsing downloaded files implies relying on SoaScapeWeb\r\n(the server-side SoaScape component).\r\n";
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDir.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelectDir.Location = new System.Drawing.Point(515, 550);
            this.btnSelectDir.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(106, 40);
            this.btnSelectDir.TabIndex = 20;
            this.btnSelectDir.Text = "Select ...";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gateway 24x24.png");
            this.imageList1.Images.SetKeyName(1, "eye24x24.png");
            this.imageList1.Images.SetKeyName(2, "api24x24.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 653);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 82);
            this.panel1.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(196)))), ((int)(((byte)(241)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(263, 15);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 53);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = " CANCEL";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(196)))), ((int)(((byte)(241)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(394, 15);
            this.btnOK.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 53);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnOK, "Save if any changes and continue (keep CNTRL key pressed if you want the Policy Trace)");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormRegDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(776, 735);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegDialog";
            this.ShowIcon = false;
            this.Text = "Connect to API Registry / SoaScape Web";
            this.Activated += new System.EventHandler(this.FormRegDialog_Activated);
            this.Load += new System.EventHandler(this.FormRegDialog_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabRegistry.ResumeLayout(false);
            this.tabRegistry.PerformLayout();
            this.panelCredentials.ResumeLayout(false);
            this.panelCredentials.PerformLayout();
            this.tabRegAccess.ResumeLayout(false);
            this.tabRegAccess.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRegistry;
        private System.Windows.Forms.Panel panelCredentials;
        private System.Windows.Forms.RadioButton radioBasic;
        private System.Windows.Forms.RadioButton radioIntegrated;
        private System.Windows.Forms.ComboBox comboClientCert;
        private System.Windows.Forms.CheckBox checkClientCert;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUserid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboUrl;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.TabPage tabRegAccess;
        private System.Windows.Forms.TextBox textRegDir;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSelectDir;
        private System.Windows.Forms.CheckBox checkSavePassword;
        private System.Windows.Forms.Label labelAuthName;
        private System.Windows.Forms.Label labelErr;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton radioFileSystem;
        private System.Windows.Forms.RadioButton radioDownloaded;
        private System.Windows.Forms.RadioButton radioNetwork;
        private System.Windows.Forms.Label labelAccess;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox textSoaScapeWebUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelExplanation;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkEnforceZip;
        private System.Windows.Forms.CheckBox chkEnforceReload;
        private System.Windows.Forms.CheckedListBox listIntermediaries;
    }
}
