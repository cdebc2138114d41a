/*
 * Prepares the main window before and just after it first shows. Form1_Load registers five
 * settings groups with a new SettingsX and hands the image lists and the three WebView2 controls
 * to shared helpers. It then binds the output box and demands a work directory before running log
 * clean-up, Unifier start-up, the publishing settings, the SoaScape menu and the saved layout.
 * doBeforeFirstActivate then loads the database ahead of the registry. m_authentication is the
 * state shared with the two WebView2 handlers, which answer basic-authentication and
 * client-certificate requests from it and do nothing while it is null.
 */
namespace Reconciler
{
    using InstallUtil;
    using SoaGui;
    using SoaScapeLib;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    // Field declarations, constructor and start-up members that Form1's other parts use.
    public partial class Form1 : FormMaster
    {
        /// <summary>
        /// Suffix text telling the user that holding the Ctrl key forces an action.
        /// </summary>
        private const string c_ctrlKey = " (hold the Ctrl key to force)";
        private bool m_activated = false;
        private ModelEvent m_onActivated = ModelEvent.None;
        /// <summary>
        /// Registry credentials, read by both WebView2 handlers and exposed as
        /// RegistryAuthentication; the field has no initializer, so it reads null until assigned.
        /// </summary>
        private SoaScapeAuth m_authentication;
        private CancellationTokenSource m_cancellationTokenReg;
        private string m_completions = string.Empty;
        private int m_docWidth = 700;
        private IProgress<string> m_progress;
        private PipelineMessage m_progressRegistry;
        private AdministratorEntity m_selectedAdmin;

        public SoaScapeAuth RegistryAuthentication => m_authentication;

        /// <summary>
        /// Form1_Load later reads imageList1, imageList2, imageListX, the three WebView2 controls
        /// and textOutput, so these must exist by the time the form loads.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so it can be asked without a form instance; the answer comes entirely from
        /// ClickOnceUtil.
        /// </summary>
        private static bool IsNetworkDeployed() => ClickOnceUtil.IsNetworkDeployed();

        /// <summary>
        /// Start-up up to the first display: settings groups, product version and settings
        /// upgrade, work directory (the program ends without one), log clean-up, options and the
        /// SoaScape menu. The database and the registry follow once the window shows.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Assigned before anything else in the load sequence, so every later call here already
            // sees this form as the master form.
            FsB.MasterForm = this;
            // A new SettingsX is created on each load and filled at once; HiddenSettings.Default
            // is registered under its own key and is also passed alone in the second list.
            UserSettings = new SettingsX();
            UserSettings.InitializeSettings(new Dictionary<string, System.Configuration.ApplicationSettingsBase>
            {
                { SDEF.CONST.CommonSettings, Properties.Settings.Default },
                { SDEF.CONST.DbSettings, DatabaseSettings.Default },
                { SDEF.CONST.RegSettings, RegistrySettings.Default },
                { SDEF.CONST.ArchiSettings, ArchiSettings.Default },
                { SDEF.CONST.HiddenSettings, HiddenSettings.Default },
            }, new List<System.Configuration.ApplicationSettingsBase> { HiddenSettings.Default });
            // imageListX, not imageList2, becomes ImageListTree2; imageList2 becomes ImageListDiv.
            ImageListTree = imageList1;
            ImageListTree2 = imageListX;
            ImageListDiv = imageList2;
            // The same environment set-up is applied to all three WebView2 controls declared
            // below.
            FsB.SetBrowserEnvironment(webBrowser1);
            FsB.SetBrowserEnvironment(webBrowser2);
            FsB.SetBrowserEnvironment(docBrowser);
            // Start-up lines already go to the output box; doOnActivate binds it again later.
            OutputLog.SET_TEXTBOX(textOutput);
            // Runs once UserSettings holds all the groups, and before the work directory check.
            processProductDetails();
            // The list names four subfolders: LOG, DOC, web and SpecialReports. A false result
            // stops the program with exit code 0, so the exit does not show up as an error code.
            if (!CheckWorkDirectory(Application.ProductName, new List<string> { "LOG", "DOC", "web", "SpecialReports" }))
            {
                // Without a work directory the program ends (as the work directory prompt says).
                Environment.Exit(0);
            }
            // Reached only once the work directory check has passed.
            purgelogDirectory();
            // Unifier starts after log clean-up and before the publishing settings are applied.
            Unifier.Initialize();
            // Passing false keeps start-up quiet: the publishing name and directory are copied
            // without a log line.
            SetDbPublishingFromSettings(false);
            initSoaScapeMenu();
            // The saved layout is restored last, after initSoaScapeMenu has built the menu.
            FsB.LoadFormLayoutFromSettings(this);
        }

        /// <summary>
        /// Runs once, when the window first shows: the database (without the dialog if the
        /// settings allow it), then the API registry.
        /// </summary>
        private void doBeforeFirstActivate()
        {
            // The calls run in sequence, so the registry load starts only after getDatabase has
            // returned.
            getDatabase(trySkipDlg: true);
            getRegistryAccessAndLoad();
        }
        private void getPlugins()
        {
            // The Layer7 plug-in is <work>\plugins\Layer7Plugin.dll; PluginHandler logs the outcome.
            PluginHandler.PluginHandler.LoadLayer7Plugin(GetWorkDirectory());
        }
        /// <summary>
        /// NetUtil has stored the authentications; the SoaScape Web URL the dialog may have changed
        /// is saved with the settings.
        /// </summary>
        private void saveAuthParams()
        {
            // Only the common settings group is saved here; this call does not write the database,
            // registry, Archi or hidden groups.
            Properties.Settings.Default.Save();
            // Only the authentication keys are logged, joined by a comma and a space, so keys a
            // and b give "a, b"; no credential values appear.
            OutputLog.LOG("Authentication parameters saved: " + string.Join(", ", NetUtil.GetAuthentications().Keys));
        }
        /// <summary>
        /// The database is published under the publishing name and directory of the database
        /// settings (an empty name publishes under the file name); inform logs them.
        /// </summary>
        private void SetDbPublishingFromSettings(bool inform)
        {
            // Both values are copied on every call, whatever inform is, and inform only adds the
            // log line. An empty PublishingName, for example, logs as name "" followed by the
            // directory URL.
            DbComparator.PublishingName = DatabaseSettings.Default.PublishingName;
            DbComparator.PublishingDirectoryUrl = DatabaseSettings.Default.PublishingDirectoryUrl;
            if (inform)
                OutputLog.LOG("Database publishing: name \"" + DbComparator.PublishingName + "\", directory " + DbComparator.PublishingDirectoryUrl);
        }
        /// <summary>
        /// The registry preview signs on with the registry credentials (basic authentication).
        /// </summary>
        private void webView_BasicAuthenticationRequested(object sender, Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationRequestedEventArgs e)
        {
            // With no credentials, or with integrated authentication, the handler returns without
            // touching e.Response.
            if (m_authentication == null || m_authentication.IntegratedAuth)
                return;
            e.Response.UserName = string.IsNullOrWhiteSpace(m_authentication.Domain) ? m_authentication.UserId : m_authentication.Domain + "\\" + m_authentication.UserId;
            // Whether the password was stored is discarded, and the returned string is sent as it
            // is.
            e.Response.Password = m_authentication.GetPassword(out bool stored);
        }
        /// <summary>
        /// The registry preview offers the registry client certificate when the server asks.
        /// </summary>
        private void webView_ClientCertificateRequested(object sender, Microsoft.Web.WebView2.Core.CoreWebView2ClientCertificateRequestedEventArgs e)
        {
            // Without credentials, or when certificate use is off, the event is left unchanged.
            if (m_authentication == null || !m_authentication.UseCertificate)
                return;
            // Each offered certificate is converted, and its thumbprint is compared with
            // CertThumbPrint ordinally and ignoring case, so "ab12" matches "AB12"; the first
            // match wins.
            foreach (Microsoft.Web.WebView2.Core.CoreWebView2ClientCertificate certificate in e.MutuallyTrustedCertificates)
            {
                if (certificate.ToX509Certificate2().Thumbprint.Equals(m_authentication.CertThumbPrint, StringComparison.OrdinalIgnoreCase))
                {
                    // Handled is set together with SelectedCertificate so that WebView2 uses this
                    // choice; when nothing matches, neither is set.
                    e.SelectedCertificate = certificate;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The fields below are the form's designer controls; Form1_Load uses imageList1,
        /// imageList2, imageListX, webBrowser1, webBrowser2, docBrowser and textOutput.
        /// </summary>
        private System.ComponentModel.Container components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel labelLogo;
        private System.Windows.Forms.ToolStripDropDownButton soascapeButton;
        private System.Windows.Forms.ToolStripMenuItem menuMaster;
        private System.Windows.Forms.ToolStripMenuItem menuPortfolio;
        private System.Windows.Forms.ToolStripMenuItem menuServices;
        private System.Windows.Forms.ToolStripMenuItem menuServiceConnectors;
        private System.Windows.Forms.ToolStripMenuItem menuInteractByHand;
        private System.Windows.Forms.ToolStripMenuItem menuServConsume;
        private System.Windows.Forms.ToolStripMenuItem menuConnectors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuInfra;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuReports;
        private System.Windows.Forms.ToolStripMenuItem menuArchi;
        private System.Windows.Forms.ToolStripButton toolDB;
        private System.Windows.Forms.ToolStripDropDownButton toolRegistry;
        private System.Windows.Forms.ToolStripMenuItem menuRegAccess;
        private System.Windows.Forms.ToolStripMenuItem menuConfigure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolInterconnections;
        private System.Windows.Forms.ToolStripMenuItem menuWSDirectInput2;
        private System.Windows.Forms.ToolStripMenuItem menuWSAutomated2;
        private System.Windows.Forms.ToolStripMenuItem menuNonWS2;
        private System.Windows.Forms.ToolStripButton toolOpenServiceRegistry;
        private System.Windows.Forms.ToolStripButton toolPortfolio;
        private System.Windows.Forms.ToolStripButton toolInfra;
        private System.Windows.Forms.ToolStripButton toolOpenReports;
        private System.Windows.Forms.ToolStripButton toolOpenArchimate;
        private System.Windows.Forms.ToolStripDropDownButton menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuMute;
        private System.Windows.Forms.ToolStripMenuItem menuLockOnStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuOpenSettings;
        private System.Windows.Forms.ToolStripMenuItem menuWeb;
        private System.Windows.Forms.ToolStripMenuItem menuSpecial;
        private System.Windows.Forms.ToolStripMenuItem menuRestart;
        private System.Windows.Forms.ToolStripMenuItem menuPlugins;
        private System.Windows.Forms.ToolStripMenuItem menuOpenLayer7PluginUI;
        private System.Windows.Forms.ToolStripMenuItem menuLoadLayer7Plugin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuIgnorePolicyErrs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuCorrect;
        private System.Windows.Forms.ToolStripMenuItem menuTest;
        private System.Windows.Forms.ToolStripMenuItem menuAnonymize;
        private System.Windows.Forms.ToolStripMenuItem menuAnonymizeInfra;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuDebug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuInfo;
        private System.Windows.Forms.ToolStripButton toolSaveDB;
        private System.Windows.Forms.ToolStripButton toolLockDB;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelMute;
        private System.Windows.Forms.ToolStripStatusLabel labelDbName;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Becomes ImageListDiv in Form1_Load.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDB;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView gridHousekeeping;
        private System.Windows.Forms.DataGridViewTextBoxColumn pName;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton buttonBackup;
        private System.Windows.Forms.ToolStripButton buttonExplorer;
        private System.Windows.Forms.ToolStripButton buttonLogExplorer;
        private System.Windows.Forms.TextBox textOutput2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonClearOutput;
        private System.Windows.Forms.TabPage tabRegistry;
        private System.Windows.Forms.Panel panelRegFill;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuRegTree;
        private System.Windows.Forms.ToolStripMenuItem menuFindInReg;
        private System.Windows.Forms.ToolStripMenuItem menuDeselectInReg;
        private System.Windows.Forms.ToolStripMenuItem menuShowIndexFile;
        private System.Windows.Forms.ToolStripMenuItem menuShowPolicyFile;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label labelAccessType;
        private System.Windows.Forms.Button buttonGetAll;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// One of the three WebView2 controls prepared by FsB.SetBrowserEnvironment in Form1_Load.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webBrowser1;
        private Microsoft.Web.WebView2.WinForms.WebView2 webBrowser2;
        private System.Windows.Forms.Panel panelRegTop;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label labelRegProgress;
        private System.Windows.Forms.Label labelShowBusy;
        private System.Windows.Forms.PictureBox pictureBusy;
        private System.Windows.Forms.Button buttonCancelRegTask;
        private System.Windows.Forms.TabPage tabContacts;
        private System.Windows.Forms.SplitContainer splitContacts1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TreeView treeAdmins;
        private System.Windows.Forms.ContextMenuStrip contextMenuAdmins;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showContactsInApplPropertiesMenu;
        /// <summary>
        /// Becomes ImageListTree in Form1_Load.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripDropDownButton menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuUniqueAdminNames;
        private System.Windows.Forms.ToolStripMenuItem menuEmailMissing;
        private System.Windows.Forms.ToolStrip toolStripAdmin;
        private System.Windows.Forms.ToolStripButton bttnEditList;
        private System.Windows.Forms.ToolStripButton bttnUndo;
        private System.Windows.Forms.ToolStripButton bttnConfirm;
        private System.Windows.Forms.ContextMenuStrip contextMenuScopeList;
        private System.Windows.Forms.ToolStripMenuItem menuItemRemoveFromScope;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gridSelectedEntity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBusinessUnit;
        private System.Windows.Forms.TextBox textDesc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textPhone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textUid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelBu;
        private System.Windows.Forms.CheckBox checkBoxBuContact;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioInclusive;
        private System.Windows.Forms.RadioButton radioSpecific;
        private System.Windows.Forms.TreeView treeAppsToAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuFindOnly;
        private System.Windows.Forms.ToolStripMenuItem find2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselect2MenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabContactList;
        private System.Windows.Forms.DataGridView dataGridAdmins;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label labelDomains;
        private System.Windows.Forms.TabPage tabDocumentation;
        /// <summary>
        /// The third WebView2 control prepared in Form1_Load.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 docBrowser;
        private System.Windows.Forms.Panel panelDocRight;
        private System.Windows.Forms.Panel panelDocLeft;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton buttonDocFwd;
        private System.Windows.Forms.ToolStripButton buttonDocBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton buttonDocWider;
        private System.Windows.Forms.ToolStripButton buttonDocNarrower;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton buttonDocStart;
        /// <summary>
        /// Becomes ImageListTree2 in Form1_Load.
        /// </summary>
        private System.Windows.Forms.ImageList imageListX;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        /// <summary>
        /// Bound to OutputLog at the start of Form1_Load, so start-up messages appear here.
        /// </summary>
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.Padding Margin;    }
}
