/*
 * Runs the sign-on dialog for the current API Registry and collects everything the caller reads
 * back after it closes: the chosen registry URL, one set of credentials per URL plus a web copy,
 * an optional client certificate, the access type, the registry directory, the SoaScape Web URL
 * and the forced ZIP rebuild/reload choices. The constructor fills the certificate and
 * intermediary lists and sets the access-type radios, Load fixes the combo style and conflicting
 * settings, and the first Activated event runs resetAll. resetAll selects a URL, which fires
 * comboUrl_SelectedIndexChanged and so displayAuth. Edits raise a per-URL dirty flag, collectAuth
 * saves the shown URL's fields when the selection moves or OK is pressed, and btnOK_Click writes
 * the results and settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Security.Principal;

using SDEF = SoaScapeLib.SoaDefs;
using SoaGui;
using System.Security.Cryptography.X509Certificates;
using SoaScapeLib;
using SoaScapeReg;
using System.Configuration;
using System.Drawing; 

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormRegDialog : Form
    {
        #region Enums...

        /// <summary>
        /// Slot positions in m_authentications. ROOT and ROOT_2 match combo indexes 0 and 1, so
        /// comboUrl.SelectedIndex doubles as an array index; Length sizes the array at 3.
        /// </summary>
        private enum AuthenticationIndex
        {
            ROOT = 0,
            ROOT_2 = 1,
            WEB = 2,
            Length = 3
        }

        #endregion Enums...

        #region Fields...
        
        /// <summary>
        /// Holds the "url", "url2" and "web" credentials in AuthenticationIndex order; resetAll
        /// creates it.
        /// </summary>
        private SoaScapeAuth[] m_authentications;
        private SoaScapeReg.RegistryAccessType m_accessType;
        /// <summary>
        /// Set only in FormRegDialog_Load, true when a debugger is attached.
        /// </summary>
        private bool m_masterMode;
        /// <summary>
        /// Makes sure resetAll runs only on the first activation.
        /// </summary>
        private bool m_activated;
        public bool ChangedAuth { get; private set; }
        public bool ChangedSoaScapeWebUrl { get; private set; }
        public bool EnforceZip { get; private set; }
        public bool EnforceReload { get; private set; }
        /// <summary>
        /// Dirty flag for the credentials currently shown; displayAuth clears it and setChanged
        /// raises it, and collectAuth does nothing while it is false.
        /// </summary>
        private bool m_selectedAuthChanged = false;
        public string RegistryDirectory { get; private set; }
        private Dictionary<string, X509Certificate2> m_certificates;

        #endregion Fields...

        #region Properties...

        

        public string RegistryUrl { get; private set; }
        /// <summary>
        /// Builds a new dictionary on every read, so changes to it do not reach the array.
        /// </summary>
        public Dictionary<string, SoaScapeAuth> Authentications
        {
            get
            {
                return getAuthDict();
            }
        }

        /// <summary>
        /// Null until a URL has been selected in comboUrl.
        /// </summary>
        public SoaScapeAuth SelectedAuthentication
        {
            get
            {
                if (m_selectedAuthIdx >= 0)
                {
                    return m_authentications[m_selectedAuthIdx];
                }
                return null;
            }
        }

        /// <summary>
        /// Keys by each entry's Name; if two entries share a Name, the later array slot wins.
        /// </summary>
        private Dictionary<string, SoaScapeAuth> getAuthDict()
        {
            Dictionary<string, SoaScapeAuth> d = new Dictionary<string, SoaScapeAuth>();
            foreach (SoaScapeAuth auth in m_authentications)
            {
                d[auth.Name] = auth; 
            }
            return d;
        }
        public List<IntermediaryEntity> EnforcedImList { get; private set; } = new List<IntermediaryEntity>();

        #endregion Properties...

        #region Initialization...

        /// <summary>
        /// Only gateway intermediaries are listed, and the list stays hidden until "Enforce
        /// rebuilding ZIPs" is checked. The stored directory is used only if it still exists on
        /// disk.
        /// </summary>
        public FormRegDialog()
        {
            InitializeComponent();
            this.Icon = FsB.GetIcon();
            chkEnforceZip.Checked = false;
            listIntermediaries.Visible = false;
            foreach (IntermediaryEntity im in SoaBrowser.AllIntermediaries.FindAll(im => im.IsApiGateway))
                listIntermediaries.Items.Add(im); 
            fillCertCombo();
            if (!string.IsNullOrWhiteSpace(RegistrySettings.Default.LastRegistryDir) && Directory.Exists(RegistrySettings.Default.LastRegistryDir))
                textRegDir.Text = RegistrySettings.Default.LastRegistryDir;
            else
                textRegDir.Text = string.Empty; 
            // Setting Checked on a radio fires radioAccess_CheckedChanged, which re-derives
            // m_accessType from the radios and updates the access label and visibility.
            m_accessType = ((Form1)FsB.MasterForm).GetRegAccessTypeFromSettings();
            radioDownloaded.Checked = m_accessType == RegistryAccessType.Downloaded;
            radioFileSystem.Checked = m_accessType == RegistryAccessType.FileSystem;
            radioNetwork.Checked = m_accessType == RegistryAccessType.Network;
        }

        /// <summary>
        /// Order matters: the shown page is collected before its credentials are cloned into the
        /// WEB slot, so the web credentials are those of the last selected URL. The dialog stays
        /// open on a missing certificate or a malformed web URL; registry settings are already
        /// saved when the second check returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Unifier.CheckSpecialProcessing(true);

            // registry url
            RegistryUrl = comboUrl.DropDownStyle == ComboBoxStyle.DropDownList? (string)comboUrl.SelectedItem : comboUrl.Text;
            // m_selectedAuthIdx is the combo index, so 0 collects into "url" and 1 into "url2".
            collectAuth(m_selectedAuthIdx); // collect settings for the page currently visible. 

            m_authentications[(int)AuthenticationIndex.WEB] = m_authentications[m_selectedAuthIdx].Clone();

            // others

            RegistryDirectory = "";
            if (checkClientCert.Checked && comboClientCert.SelectedItem == null)
            {
                FsB.INFORM("No certificate selected!");
                return;
            }
            this.RegistryDirectory = textRegDir.Text;
            if (!this.RegistryDirectory.Equals(RegistrySettings.Default.LastRegistryDir) && !string.IsNullOrWhiteSpace(RegistryDirectory) && Directory.Exists(RegistryDirectory))
                RegistrySettings.Default.LastRegistryDir = RegistryDirectory;
            RegistrySettings.Default.UseDownloadedFiles = radioDownloaded.Checked;
            RegistrySettings.Default.UseFileSystem = radioFileSystem.Checked;
            RegistrySettings.Default.Save(); 

            if (!Uri.IsWellFormedUriString(textSoaScapeWebUrl.Text, UriKind.Absolute))
            {
                FsB.INFORM("The URL of the SoaScape Web application is not well formed!");
                return; 
            }
            if (!textSoaScapeWebUrl.Text.Equals(Properties.Settings.Default.PublishingApi))
            {
                this.ChangedSoaScapeWebUrl = true;
                Properties.Settings.Default.PublishingApi = textSoaScapeWebUrl.Text;
            }
            this.EnforceZip = chkEnforceZip.Checked;
            // Rebuilding ZIPs implies a reload: zip checked and reload unchecked still yields
            // EnforceReload true.
            this.EnforceReload = chkEnforceReload.Checked || this.EnforceZip;
            if (this.EnforceZip)
            {
                // Only checked items count, and only when ZIP rebuilding is on; otherwise the list
                // stays empty.
                this.EnforcedImList = listIntermediaries.CheckedItems.Cast<IntermediaryEntity>().ToList();
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close(); 
        }
        /// <summary>
        /// Clears both enforce flags so a caller reading them after Cancel sees no forced work.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel; 
            this.EnforceZip = false;
            this.EnforceReload = false;
            Close();
        }

        private int m_selectedAuthIdx = -1;
        /// <summary>
        /// Activated fires whenever the form regains focus, for example after a message box closes;
        /// without the guard resetAll would reload stored credentials and drop unsaved edits.
        /// </summary>
        private void FormRegDialog_Activated(object sender, EventArgs e)
        {
            if (m_activated)
                return;
            m_activated = true;
            resetAll();
        }
        private void FormRegDialog_Load(object sender, EventArgs e)
        {
            if (!SoaBrowser.IsLoaded())
            {
                FsB.INFORM_BLOCK("Load a SoaBrowser database first!");
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            // With a debugger attached the URL combo is editable so any URL can be typed;
            // otherwise only listed URLs can be chosen. btnOK_Click reads SelectedItem or Text to
            // match.
            if (Debugger.IsAttached)
            {
                m_masterMode = true;
                comboUrl.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                m_masterMode = false;
                comboUrl.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // Downloaded files and file system cannot both be on: file system is cleared, so
            // downloaded files win, and the access tab is shown so the user can change this.
            if (RegistrySettings.Default.UseDownloadedFiles && RegistrySettings.Default.UseFileSystem)
            {
                RegistrySettings.Default.UseFileSystem = false;
                RegistrySettings.Default.Save();
                FsB.INFORM("Settings corrected, will be using downloaded files. You may change this.");
                this.tabControl1.SelectedTab = tabRegAccess;
            }
            this.textSoaScapeWebUrl.Text = Properties.Settings.Default.PublishingApi; 
        }

        /// <summary>
        /// Without a current registry entity the dialog cancels itself. Otherwise it loads stored
        /// credentials, creating an empty entry for any missing name, and fills the combo with URL
        /// and, if not blank, URL2.
        /// </summary>
        private void resetAll()
        {
            if (SoaBrowser.CurrentRegistryEntity == null)
            {
                if (!Unifier.Mute)
                    MessageBox.Show("No API Registry configured", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }

            // authentications for root, "other hub".

            m_authentications = new SoaScapeAuth[(int)AuthenticationIndex.Length];
            var d = NetUtil.GetAuthentications();
            // TryGetValue writes null into the slot on a miss, so the fallback line must replace
            // it.
            if (!d.TryGetValue("url", out m_authentications[(int)AuthenticationIndex.ROOT]))
                m_authentications[(int)AuthenticationIndex.ROOT] = new SoaScapeAuth("url");
            if (!d.TryGetValue("url2", out m_authentications[(int)AuthenticationIndex.ROOT_2]))
                m_authentications[(int)AuthenticationIndex.ROOT_2] = new SoaScapeAuth("url2");
            if (!d.TryGetValue("web", out m_authentications[(int)AuthenticationIndex.WEB]))
                m_authentications[(int)AuthenticationIndex.WEB] = new SoaScapeAuth("web");

            // Unlike the constructor, this assigns the stored directory without checking that it
            // exists.
            textRegDir.Text = RegistrySettings.Default.LastRegistryDir;

            Text = "Sign-on to " + SoaBrowser.CurrentRegistryEntity.Name;
            comboUrl.Items.Clear();
            comboUrl.Items.Add(SoaBrowser.CurrentRegistryEntity.URL);
            string url2 = SoaBrowser.CurrentRegistryEntity.URL2;
            if (!string.IsNullOrWhiteSpace(url2))
                comboUrl.Items.Add(url2);

            // define the url to be selected, depending on the contents of HiddenSettings.Default.RegistryUrlLastUsed
            resolveUrls();
        }
        /// <summary>
        /// Setting SelectedIndex fires comboUrl_SelectedIndexChanged, which shows that URL's
        /// credentials. A last-used value equal to URL2 selects index 1; that item exists, because
        /// a blank URL2 is never added and a last-used value here is never blank. Any unknown value
        /// falls back to index 0.
        /// </summary>
        private void resolveUrls()
        {
            string lastUrlUsed = HiddenSettings.Default.RegistryUrlLastUsed;
            if (string.IsNullOrWhiteSpace(lastUrlUsed))
            {
                comboUrl.SelectedIndex = 0;
                return;
            }

            if (lastUrlUsed.Equals(SoaBrowser.CurrentRegistryEntity.URL))
            {
                comboUrl.SelectedIndex = 0;
                return;
            }
            if (lastUrlUsed.Equals(SoaBrowser.CurrentRegistryEntity.URL2))
            {
                comboUrl.SelectedIndex = 1;
                return;
            }
            comboUrl.SelectedIndex = 0;
        }

        #endregion Initialization...

        private void chkWindowsAuth_CheckedChanged(object sender, EventArgs e) { setChanged(); }

        /// <summary>
        /// Only an OK result replaces the directory text; the change raises txtAny_TextChanged.
        /// </summary>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() != DialogResult.OK)
                return;
            textRegDir.Text = folderDialog.SelectedPath; 
        }

        /// <summary>
        /// Combo items are the dictionary keys; selectCertCombo relies on Keys and Values
        /// enumerating in the same order so that a Values index equals a combo index. With no
        /// certificates the checkbox and combo are disabled, which displayAuth later respects.
        /// </summary>
        private void fillCertCombo()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                comboClientCert.Items.Clear();
                m_certificates = NetUtil.AllEligibleClientCertificates(" << "); 
                if (m_certificates.Count == 0)
                {
                    showError("No certifcates available (or all expired)");
                    checkClientCert.Checked = false; // kill
                    checkClientCert.Enabled = false;
                    comboClientCert.Enabled = false;
                    return;
                }
                comboClientCert.Items.AddRange(m_certificates.Keys.ToArray()); 
            }
            catch (Exception ex)
            {
                string msg = OutputLog.PROCESS_EXCEPTION("Getting certificates", ex, false);
                showError(msg);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// An empty string clears the label without blinking.
        /// </summary>
        private void showError(string err)
        {
            this.labelErr.Text = err;
            if (!string.IsNullOrWhiteSpace(err))
                 blink();
        }
        /// <summary>
        /// Six 200 ms steps toggle the background, about 1.2 seconds; after the awaits it continues
        /// on the UI thread, then leaves the form color and a salmon text color.
        /// </summary>
        private async void blink()
        {
            for (int cnt = 6; cnt > 0; cnt--)
            {
                await Task.Delay(200);
                labelErr.BackColor = labelErr.BackColor == Color.Yellow ? this.BackColor : Color.Yellow;
            }
            labelErr.BackColor = this.BackColor;
            labelErr.ForeColor = Color.DarkSalmon; 
        }
        /// <summary>
        /// With no stored certificate the first entry is preselected, or none if the list is empty.
        /// Otherwise the stored thumbprint is searched; if it is no longer installed, the selection
        /// is cleared and an error is shown.
        /// </summary>
        private void selectCertCombo(SoaScapeAuth auth)
        {
            if (auth.GetCertificate() == null)
            {
                comboClientCert.SelectedIndex = comboClientCert.Items.Count > 0 ? 0 : -1; 
                return; 
            }
            int ixSel = m_certificates.Values.ToList().FindIndex(c => c.Thumbprint.Equals(auth.CertThumbPrint));
            if (ixSel < 0)
            {
                showError("The last used certificate not found \r\n" + auth.GetCertificate().FriendlyName);
                comboClientCert.SelectedIndex = -1;
                return;
            }
            else
                comboClientCert.SelectedIndex = ixSel;
        }

        /// <summary>
        /// Shows the combo only while the box is checked, and preselects the certificate of the URL
        /// now selected.
        /// </summary>
        private void checkClientCert_CheckedChanged(object sender, EventArgs e)
        {
            comboClientCert.Visible = checkClientCert.Checked;
            setChanged();
            if (checkClientCert.Checked && comboUrl.SelectedIndex >= 0)  // index = -1 at the beginning 
                this.selectCertCombo(m_authentications[comboUrl.SelectedIndex]);
        }

        /// <summary>
        /// ChangedAuth is never reset, so it reports any credential edit during the dialog's
        /// lifetime; m_selectedAuthChanged covers only the URL currently shown.
        /// </summary>
        private void setChanged()
        {
            ChangedAuth = true;
            m_selectedAuthChanged = true;
        }

        private void checkSavePassword_CheckedChanged(object sender, EventArgs e) { setChanged();  }

        /// <summary>
        /// m_selectedAuthIdx still holds the old index here, so the old URL's edits are saved
        /// before the fields are overwritten. A -1 selection, as after Items.Clear, saves but shows
        /// nothing.
        /// </summary>
        private void comboUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_selectedAuthIdx >= 0)             // save the settings of the previous selection
                collectAuth(m_selectedAuthIdx);
 
            if (comboUrl.SelectedIndex < 0)
                return;                        // no selection    

            m_selectedAuthIdx = comboUrl.SelectedIndex; // new selection
            this.labelUrl.Text = m_selectedAuthIdx == 0 ? "API Registry URL" : "API Registry URL 2"; 
            displayAuth(m_selectedAuthIdx);
        }
        /// <summary>
        /// A password that SetPassword rejects only produces a blocking message; the other fields
        /// are still stored. An unchecked box or no combo selection clears any stored certificate.
        /// </summary>
        private void collectAuth(int index)
        {
            if (!m_selectedAuthChanged)
                return;

            SoaScapeAuth auth = m_authentications[index];
            auth.IntegratedAuth = radioIntegrated.Checked;
            auth.UserId = txtUserid.Text;
            if (!auth.SetPassword(txtPassword.Text))
                FsB.INFORM_BLOCK("Password not accepted");
            auth.Domain = txtDomain.Text;
            auth.KeepPassword = checkSavePassword.Checked;
            if (checkClientCert.Checked && comboClientCert.SelectedIndex >= 0)
            {
                var cert = m_certificates[(string)comboClientCert.SelectedItem];
                auth.SetCertificate(cert); 
            }
            else auth.ClearCertificate();
        }

        /// <summary>
        /// Handlers are detached while fields are filled, so loading values does not count as an
        /// edit; the dirty flag is then cleared and any earlier error removed. A disabled
        /// certificate box is forced off, for example when no certificates exist.
        /// </summary>
        private void displayAuth(int selectedIndex)
        {
            disableEvents(); 
            SoaScapeAuth auth = m_authentications[selectedIndex];
            radioIntegrated.Checked = auth.IntegratedAuth;
            radioBasic.Checked = !auth.IntegratedAuth;
            labelAuthName.Text = "Credentials to be used with the selected url";
            txtUserid.Text = auth.UserId;
            bool fFromKeychain;
            txtPassword.Text = auth.GetPassword(out fFromKeychain);
            txtDomain.Text = auth.Domain;
            checkSavePassword.Checked = auth.KeepPassword;
            checkClientCert.Checked = (checkClientCert.Enabled == false) ? false :  auth.UseCertificate;
            if (auth.UseCertificate) selectCertCombo(auth);
            m_selectedAuthChanged = false;

            showError(string.Empty);
            enableEvents();
        }

        /// <summary>
        /// Must stay a mirror of disableEvents and of the handlers wired in InitializeComponent;
        /// calling it without a prior disableEvents attaches handlers twice.
        /// </summary>
        private void enableEvents()
        {
            this.txtUserid.TextChanged += this.txtAny_TextChanged;
            this.txtDomain.TextChanged += this.txtAny_TextChanged;
            this.txtPassword.TextChanged += this.txtAny_TextChanged;
            this.checkSavePassword.CheckedChanged += this.checkSavePassword_CheckedChanged;
            this.radioBasic.CheckedChanged += this.chkWindowsAuth_CheckedChanged;
            this.radioIntegrated.CheckedChanged += this.chkWindowsAuth_CheckedChanged;
            this.comboClientCert.SelectedIndexChanged += this.txtAny_TextChanged;
            this.checkClientCert.CheckStateChanged += this.checkClientCert_CheckedChanged;
        }
        private void disableEvents()
        {
            this.txtUserid.TextChanged -= this.txtAny_TextChanged;
            this.txtDomain.TextChanged -= this.txtAny_TextChanged;
            this.txtPassword.TextChanged -= this.txtAny_TextChanged;
            this.checkSavePassword.CheckedChanged -= this.checkSavePassword_CheckedChanged;
            this.radioBasic.CheckedChanged -= this.chkWindowsAuth_CheckedChanged;
            this.radioIntegrated.CheckedChanged -= this.chkWindowsAuth_CheckedChanged;
            this.comboClientCert.SelectedIndexChanged -= this.txtAny_TextChanged;
            this.checkClientCert.CheckStateChanged -= this.checkClientCert_CheckedChanged;
        }
        private void txtAny_TextChanged(object sender, EventArgs e) { setChanged(); }

        /// <summary>
        /// Fires for both the radio being unchecked and the one being checked; reading all radio
        /// states gives the same result either way.
        /// </summary>
        private void radioAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (radioFileSystem.Checked)
                m_accessType = RegistryAccessType.FileSystem;
            else if (radioDownloaded.Checked)
                m_accessType = RegistryAccessType.Downloaded;
            else m_accessType = RegistryAccessType.Network;
            processAccessTpeChanged(); 
        }

        /// <summary>
        /// File system access needs no credentials, so that panel is disabled; the URL choice and
        /// the explanation of web credentials show only for network access.
        /// </summary>
        private void processAccessTpeChanged()
        {
            labelAccess.Text = RegistryAccessor.GetDisplayText(this.m_accessType);
            panelCredentials.Enabled = m_accessType != RegistryAccessType.FileSystem;
            labelUrl.Visible = m_accessType == RegistryAccessType.Network; 
            comboUrl.Visible = m_accessType == RegistryAccessType.Network;
            labelExplanation.Visible = m_accessType == RegistryAccessType.Network; 
        }

        private void chkEnforceZip_CheckedChanged(object sender, EventArgs e)
        {
            this.listIntermediaries.Visible = chkEnforceZip.Checked; 
        }
    }
}
