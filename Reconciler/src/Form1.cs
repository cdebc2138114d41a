/*
 * Handles the main form's startup and registry browsing. On first show the form runs its one-time
 * setup, and on every later activation it refreshes toolbar and menu state from the settings.
 * CheckWorkDirectory checks that a work root exists, expands bundled archives into it and points
 * the log, doc and web paths at subfolders of that root. The form persists user choices in
 * HiddenSettings, and it turns menu Tag strings into form types that are then used when menus are
 * cloned onto other forms. When the settings version changes, the settings classes are upgraded.
 * Registry access collects a path and credentials, through a dialog when needed, then loads the
 * registry on a background task. The result is shown as a tree whose selected nodes open their
 * links in the WebView2 control.
 */
namespace Reconciler
{
    using InstallUtil;
    using Microsoft.Web.WebView2.WinForms;
    using Reconciler.Properties;
    using SoaGui;
    using SoaScapeLib;
    using SoaScapeReg;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class Form1 : FormMaster
    {
        /// <summary>
        /// Returns true only after the work root exists with a trailing backslash, has been stored
        /// through SetWorkDirectory, and its subdirectories exist. It returns false when the user
        /// cancels the folder selection without choosing an existing directory, or when the
        /// subdirectories still cannot be created on the second attempt. Example: a stored root
        /// "C:\Data" is saved back as "C:\Data\", so logs later go to "C:\Data\LOG".
        /// </summary>
        public bool CheckWorkDirectory(string productName, List<string> subdirs)
        {
            string rootPath = GetWorkDirectory();

            if (String.IsNullOrEmpty(rootPath) || !Directory.Exists(rootPath))
            {
                using FolderBrowserDialog openRootDialog = new();
                DialogResult choice = DialogResult.OK;
                // The loop repeats until the user cancels the folder browser or picks a directory
                // that exists. Each pass shows the warning and then the browser again.
                while ((choice == DialogResult.OK) && !Directory.Exists(rootPath))
                {
                    string directoryRootName = String.IsNullOrEmpty(rootPath) ? "<setting missing>" : rootPath;
                    choice = FsB.PROMPT_WARNING("Could not locate the work directory (" + directoryRootName + ") " + Environment.NewLine +
                        " You have to select or create it" + Environment.NewLine + "Cancel will terminate " + productName, MessageBoxButtons.OKCancel);
                    // Reset clears the previous pass's selection, so each browse starts again from
                    // My Computer.
                    openRootDialog.Reset();
                    openRootDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                    choice = openRootDialog.ShowDialog();
                    if (choice == DialogResult.OK)
                    {
                        // The trailing backslash is needed because later paths are built by plain
                        // concatenation, for example rootPath + "DOC\\".
                        rootPath = openRootDialog.SelectedPath + @"\";
                    }
                }
                // This point is reached on cancel. rootPath then still holds the missing or empty
                // value, so startup is refused.
                if (!Directory.Exists(rootPath))
                {
                    return false;
                }
                SetWorkDirectory(rootPath);
            }
            else
            {
                // An existing root without a trailing separator is normalized and saved back, so
                // the concatenations at the end give child paths such as "...\web\" and not
                // "...web\".
                if (!rootPath.EndsWith(@"\"))
                {
                    rootPath += @"\";
                    SetWorkDirectory(rootPath);
                }
            }
            //All is guaranteed.  Root may not have any subdirs. For that case - ensure subdirs
            ClickOnceUtil onceUtil = new(GetWorkDirectory(), "work.zip", "web.zip", "doc.zip");
            // The first-run details are only logged and notified; they do not change the flow.
            if (ClickOnceUtil.IsFirstRun())
            {
                string message = string.Format(" Application: {0}, Version: {1}, Installed from Location: {2}", ClickOnceUtil.UpdatedApplicationFullName(), ClickOnceUtil.UpdatedVersion(), ClickOnceUtil.UpdateLocation());
                OutputLog.LOG_NOTIFY("Running for the first time on this computer >> " + message, OutputLog.LOG_TYPE.INFO, this);
            }
            //Expand web directory
            bool success = onceUtil.OnSetupExpandWeb(out string info);
            // An empty or whitespace info means nothing happened worth reporting. A success with
            // info is logged as a warning, and a failure is also shown as a notification.
            if (!string.IsNullOrWhiteSpace(info))
            {
                if (success)
                {
                    OutputLog.LOG("Expanded web subdirectory: " + info, OutputLog.LOG_TYPE.WARNING);
                }
                else
                {
                    OutputLog.LOG_NOTIFY(info, OutputLog.LOG_TYPE.WARNING);
                }
            }
            //Expand doc directory
            success = onceUtil.OnSetupExpandDoc(out info);
            // The doc archive follows the same reporting rule as the web archive above.
            if (!string.IsNullOrWhiteSpace(info))
            {
                if (success)
                {
                    OutputLog.LOG("Expanded doc subdirectory: " + info, OutputLog.LOG_TYPE.WARNING);
                }
                else
                {
                    OutputLog.LOG_NOTIFY(info, OutputLog.LOG_TYPE.WARNING);
                }
            }
            //Expand work subdirectories
            if (!FsB.EnsureWorkSubdirectories(rootPath, subdirs, out string err, false))
            {
                // On the first attempt (last argument false) a failure is only logged. The work
                // archive is then expanded from the application's startup folder, and the check is
                // repeated with true. A second failure closes the product.
                OutputLog.LOG(err, OutputLog.LOG_TYPE.WARNING);
                //Expand work directory
                string workdir = Application.StartupPath;//get work dir
                if (onceUtil.ExpandWORK(out string result, workdir, ""))
                {
                    // ExpandWORK returning true sends its message to the log as a warning.
                    // Returning false shows the message in a popup at the form's default popup
                    // location.
                    OutputLog.LOG_NOTIFY(result, OutputLog.LOG_TYPE.WARNING);
                }
                else
                {
                    FsB.ShowInfoPopup(this, result, FsB.DefaultPopupLocation(this));
                }
                if (!FsB.EnsureWorkSubdirectories(rootPath, subdirs, out err, true))
                {
                    FsB.INFORM_WARNING(productName + " has to close due to error(s) occuring while creating the working directories. " + err);
                    return false;
                }
            }

            // These paths are set only after the directories are known to exist. LOG is passed
            // without a trailing separator, while DOC and web get one.
            OutputLog.SetLogDirectoryPath(rootPath + "LOG");
            Doc.SetDocDirectoryPath(rootPath + "DOC\\");
            FsB.SetWebDirectoryPath(rootPath + "web\\");
            return true;
        }

        /// <summary>
        /// Runs on every activation after the first Shown. It rebinds the output log to textOutput
        /// and resyncs the mute indicator, the database save button, the lock button and the
        /// lock-on-start menu from their settings. A model change recorded in m_onActivated is
        /// applied here, once the form is active again.
        /// </summary>
        private void doOnActivate()
        {
            OutputLog.SET_TEXTBOX(textOutput);
            setMenuCheckState(menuMute, menuMute_CheckStateChanged, Settings.Default.Mute);
            FsB.ShowStatus(labelMute, Settings.Default.Mute);
            Unifier.ShowStatusDbButton(toolSaveDB);
            setLockButtonCorrectly();
            setMenuCheckState(menuLockOnStart, menuLockOnStart_CheckStateChanged, DatabaseSettings.Default.LockDbOnStart);
            if (m_onActivated != ModelEvent.None)
            {
                processModelChange();
            }
        }

        /// <summary>
        /// Agent selections round-trip through HiddenSettings.AgentSelections as a
        /// StringCollection. A failed save is logged through PROCESS_EXCEPTION and is not rethrown.
        /// </summary>
        public override StringCollection GetAgentSelections()
        {
            return HiddenSettings.Default.AgentSelections;
        }

        public override void SaveAgentSelections(StringCollection json)
        {
            try
            {
                HiddenSettings.Default.AgentSelections = json;
                HiddenSettings.Default.Save();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Error saving Agent selections", e);
            }
        }

        /// <summary>
        /// The static GetFormsLayouts/SaveFormsLayouts and the overridden
        /// GetAllFormsLayouts/SaveAllFormsLayouts read and write the same
        /// HiddenSettings.FormsLayout value, so either pair sees what the other stored.
        /// </summary>
        public static StringCollection GetFormsLayouts()
        {
            return HiddenSettings.Default.FormsLayout;
        }

        public static void SaveFormsLayouts(StringCollection layouts)
        {
            try
            {
                HiddenSettings.Default.FormsLayout = layouts;
                HiddenSettings.Default.Save();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Error saving Forms layouts", e);
            }
        }

        public override StringCollection GetAllFormsLayouts()
        {
            return HiddenSettings.Default.FormsLayout;
        }

        public override void SaveAllFormsLayouts(StringCollection layouts)
        {
            try
            {
                HiddenSettings.Default.FormsLayout = layouts;
                HiddenSettings.Default.Save();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Error saving Forms layouts", e);
            }
        }

        /// <summary>
        /// Returns the same HiddenSettings.TreeDisplayChoices collection as the static
        /// GetTreeDisplayChoices below.
        /// </summary>
        public override StringCollection GetTreeDisplayChoices2()
        {
            return HiddenSettings.Default.TreeDisplayChoices;
        }

        public static StringCollection GetTreeDisplayChoices()
        {
            return HiddenSettings.Default.TreeDisplayChoices;
        }

        public static bool GetSaveOnSelectionChange()
        {
            return HiddenSettings.Default.SaveOnSelectionChange;
        }

        /// <summary>
        /// Assigning the collection and calling Save persists it at once. Failures are logged, not
        /// thrown.
        /// </summary>
        public static void SaveTreeDisplayChoices(StringCollection treeDisplayChoices)
        {
            try
            {
                HiddenSettings.Default.TreeDisplayChoices = treeDisplayChoices;
                HiddenSettings.Default.Save();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Error saving Tree Display Choices", e);
            }
        }

        /// <summary>
        /// Unlike the other savers here, this one has no try/catch, so an exception from Save
        /// reaches the caller.
        /// </summary>
        public static void SaveSaveOnSelectionChange(bool saveAlways)
        {
            HiddenSettings.Default.SaveOnSelectionChange = saveAlways;
            HiddenSettings.Default.Save();
        }

        public static string GetLastUsedTreeChoice()
        {
            return HiddenSettings.Default.TreeDisplayLastUsed;
        }

        /// <summary>
        /// Stores the name of the tree display choice used last. A save failure is logged under the
        /// tree display choices message.
        /// </summary>
        public static void SaveLastUsedTreeChoice(string lastUsed)
        {
            try
            {
                HiddenSettings.Default.TreeDisplayLastUsed = lastUsed;
                HiddenSettings.Default.Save();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Error saving Tree Display Choices", e);
            }
        }

        /// <summary>
        /// Returns whatever FsB.EnforceForm yields for FormPortfolio, with the reason in err.
        /// openReconciler_Click treats a null result from the same call as a failure.
        /// </summary>
        public override FormRoot EnforceFormWithPortfolio(out string err)
        {
            return FsB.EnforceForm(typeof(FormPortfolio), out err);
        }

        #region Copying menus to other forms
        /// <summary>
        /// Fills targetButton with clones of the soascapeButton menu, with each clone wired to
        /// handler. With removeFirst true the target is cleared first. With false, the clones are
        /// appended after the items already there.
        /// </summary>
        public override void CopySoaScapeMenuItems(Form destinationForm, ToolStripDropDownButton targetButton,
            EventHandler handler, bool removeFirst = true)
        {
            if (removeFirst)
            {
                targetButton.DropDownItems.Clear();
            }

            System.Windows.Forms.ToolStripItemCollection menuItems = soascapeButton.DropDownItems;
            CopySoaScapeMenuItems2(menuItems, destinationForm, targetButton.DropDownItems, handler);
        }

        /// <summary>
        /// Walks the menu recursively. An item whose Tag is the destination form's own type is
        /// skipped together with its submenu, so a form's copy does not list the form itself.
        /// Separators are cloned. Any other item type is not copied. The comparisons use the exact
        /// runtime type, so subclasses of ToolStripMenuItem or ToolStripSeparator are not copied
        /// either.
        /// </summary>
        private void CopySoaScapeMenuItems2(ToolStripItemCollection menuItems, Form destinationForm,
            ToolStripItemCollection targetMenuItems, EventHandler handler)
        {
            foreach (ToolStripItem iToolItem in menuItems)
            {
                if (iToolItem.GetType() == typeof(ToolStripMenuItem))
                {
                    // The match works only after initSoaScapeMenu2 has replaced Tag strings with
                    // Type objects. A Tag that is still a string gives null from the as-cast, so
                    // the item is kept.
                    if (destinationForm.GetType() == iToolItem.Tag as Type)
                    {
                        continue;
                    }

                    ToolStripMenuItem iMenu = iToolItem as ToolStripMenuItem;
                    // The clone is added before its children are copied, so the recursion can fill
                    // newItem.DropDownItems directly.
                    ToolStripMenuItem newItem = FsB.CloneMenuItem(iMenu, handler);
                    targetMenuItems.Add(newItem);
                    if (iMenu.DropDownItems != null && iMenu.DropDownItems.Count > 0)
                    {
                        CopySoaScapeMenuItems2(iMenu.DropDownItems, destinationForm, newItem.DropDownItems, handler);
                    }
                }
                else
                {
                    if (iToolItem.GetType() == typeof(ToolStripSeparator))
                    {
                        targetMenuItems.Add(FsB.CloneMenuSeparator(iToolItem as ToolStripSeparator));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Converts the Tags of both the soascapeButton and toolInterconnections menu trees. This
        /// has to happen before CopySoaScapeMenuItems runs, because that method compares Tags as
        /// Type objects.
        /// </summary>
        private void initSoaScapeMenu()
        {
            initSoaScapeMenu2(soascapeButton.DropDownItems);
            initSoaScapeMenu2(toolInterconnections.DropDownItems);
        }

        /// <summary>
        /// Submenus are converted before the parent's own Tag is checked. A Tag ends up in one of
        /// three states. A FormRoot subclass Type is stored when the string resolves to one.
        /// FormArchi2 is stored when the string does not resolve and the item's text is
        /// "ARCHIMATE". null is stored in every other case. Warnings are shown only when
        /// IsNetworkDeployed is false, and for a missing name only on items without children.
        /// </summary>
        private void initSoaScapeMenu2(ToolStripItemCollection menuItems)
        {
            foreach (ToolStripItem iToolItem in menuItems)
            {
                if (iToolItem.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem iMenu = iToolItem as ToolStripMenuItem;
                    bool hasChildren = iMenu.DropDownItems != null && iMenu.DropDownItems.Count > 0;
                    if (hasChildren)
                    {
                        initSoaScapeMenu2(iMenu.DropDownItems);
                    }
                    string formName = iToolItem.Tag as string;
                    // An empty or whitespace Tag becomes null, so a menu handler can tell these
                    // entries apart from entries that open a form type.
                    if (string.IsNullOrWhiteSpace(formName))
                    {//Will take it as reg view
                        iToolItem.Tag = null;//Remove tag string as it is identical to the text
                        if (!hasChildren && !IsNetworkDeployed())
                        {
                            FsB.INFORM_WARNING("Internal error: missing Form Name in Menu.Tag of: " + iToolItem.Text);
                        }
                        continue;
                    }
                    // Type.GetType with a name that is not assembly-qualified searches only the
                    // calling assembly and the core library. The Tag therefore has to hold a
                    // namespace-qualified type name from this assembly, or an assembly-qualified
                    // name.
                    if (Type.GetType(formName) != null)
                    {
                        Type formType = Type.GetType(formName);
                        // A type that resolves but does not derive from FormRoot is cleared like
                        // an unknown name.
                        if (formType.IsSubclassOf(typeof(FormRoot)))
                        {
                            iToolItem.Tag = formType;//Instead of string, a stored type will be used
                        }
                        else
                        {
                            iToolItem.Tag = null;//Remove faulty string
                            if (!IsNetworkDeployed())
                            {
                                FsB.INFORM_WARNING("Internal error: Incorrect Form Name in Menu.Tag of:" + iToolItem.Text);
                            }
                        }
                    }
                    else
                    {
                        // This case is matched on the item's visible text, because its Tag string
                        // does not resolve to a type.
                        if (iToolItem.Text.Equals("ARCHIMATE"))
                        {//Will be interpreted as a different menu activation
                            iToolItem.Tag = typeof(FormArchi2);
                            continue;
                        }
                        iToolItem.Tag = null;//Remove faulty string
                        if (!IsNetworkDeployed())
                        {
                            FsB.INFORM_WARNING("Internal error: Incorrect Form Name in Menu.Tag of:" + iToolItem.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logs the assembly version, the ClickOnce data locations and the update details at
        /// INTERNAL level. When the stored HiddenSettings.Version is blank or differs from the
        /// current product version, every settings class is upgraded from its previous values. If
        /// no last database is known after that, the user may load settings from a file, and the
        /// "upgraded" message is skipped. Any exception is shown as a notification asking the user
        /// to verify the settings.
        /// </summary>
        private void processProductDetails()
        {
            try
            {
                string currentProductVersion = Housekeeping.CurrentProductVersion();
                string productName = Application.ProductName;
                OutputLog.LOG(string.Format("The version of the currently executing assembly is: {0}, LocalApplicationData: {1}, ApplicationData: {2}",
                    Assembly.GetExecutingAssembly().GetName().Version, ClickOnceUtil.LocalApplicationData(), ClickOnceUtil.ApplicationData()), OutputLog.LOG_TYPE.INTERNAL);
                OutputLog.LOG(string.Format(" Current Product Version: {0}, Product Version from Hidden Settings: {1}, Product Name: {2}", currentProductVersion, HiddenSettings.Default.Version, productName), OutputLog.LOG_TYPE.INTERNAL);
                OutputLog.LOG(string.Format(" IsFirstRun: {0}, ActivationUri: {1}, DataDirectory: {2}, TimeOfLastUpdateCheck: {3}",
                    ClickOnceUtil.IsFirstRun(), ClickOnceUtil.ActivationUri(), ClickOnceUtil.DataDirectory(),
                    ClickOnceUtil.TimeOfLastUpdateCheck()), OutputLog.LOG_TYPE.INTERNAL);
                OutputLog.LOG(string.Format(" UpdatedApplicationFullName: {0}, UpdatedVersion: {1}, UpdateLocation: {2}", ClickOnceUtil.UpdatedApplicationFullName(), ClickOnceUtil.UpdatedVersion(), ClickOnceUtil.UpdateLocation()), OutputLog.LOG_TYPE.INTERNAL);

                if (string.IsNullOrWhiteSpace(HiddenSettings.Default.Version) || !currentProductVersion.Equals(HiddenSettings.Default.Version))
                {
                    // The new version is saved right after HiddenSettings is upgraded, so this
                    // block runs once per version change even if a later step throws.
                    HiddenSettings.Default.Upgrade();
                    HiddenSettings.Default.Version = currentProductVersion;
                    HiddenSettings.Default.Save();
                    Settings.Default.Upgrade();
                    RegistrySettings.Default.Upgrade();
                    DatabaseSettings.Default.Upgrade();
                    ArchiSettings.Default.Upgrade();
                    // An empty LastDatabase after Upgrade is taken to mean no previous values were
                    // carried over.
                    if (string.IsNullOrWhiteSpace(DatabaseSettings.Default.LastDatabase))
                    {
                        if (FsB.PROMPT_WARNING("Reconciler settings have default values! " + Environment.NewLine +
                            "Do you want to load saved settings from a file?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            openSettingsDialogWithConfigFile();
                        }
                        return;
                    }
                    MessageBox.Show("Reconciler settings have been upgraded. Please check the program settings!", "Reconciler starting",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while checking the product version. Please verify the program settings!", e);
            }
        }

        #region Registry stuff
        /// <summary>
        /// Returns silently when there is no current registry entity. Otherwise it reads the access
        /// type from the settings and delegates to getRegistryAccessAndLoad2. Exceptions are logged
        /// under "Getting registry".
        /// </summary>
        private void getRegistryAccessAndLoad(bool enforceDlg = false)
        {
            try
            {
                if (SoaBrowser.CurrentRegistryEntity == null)
                {
                    return;
                }
                RegistryAccessType acType = GetRegAccessTypeFromSettings();
                getRegistryAccessAndLoad2(acType, enforceDlg);
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Getting registry", e);
            }
        }

        /// <summary>
        /// Decides whether the registry dialog is needed, gathers the path and authentication (from
        /// the dialog or from the last-used settings), opens the registry through RegistryAccessor,
        /// and then starts the full pipeline in the background. It stops early, with a message,
        /// when no database is loaded, no registry URL is set, or any dialog step fails.
        /// </summary>
        private void getRegistryAccessAndLoad2(RegistryAccessType acType, bool enforceDlg)
        {
            List<IntermediaryEntity> enforcedIms = new();
            bool enforceReload = false;
            if (!SoaBrowser.IsLoaded())
            {
                FsB.INFORM("Load a database first!");
                return;
            }

            if (string.IsNullOrWhiteSpace(SoaBrowser.CurrentRegistryEntity.URL))
            {
                FsB.INFORM_WARNING("Registry network address has to be specified! " + Environment.NewLine + "Use the menu command Configure Infrastructure to start configuring.");
                return;
            }

            string regUrl;
            bool doNotDisplay = false;
            // The dialog can be skipped only if credentials need no prompt: integrated or
            // NEGOTIATE authentication, or a stored password that GetPassword retrieves
            // successfully.
            if (m_authentication != null && (m_authentication.IntegratedAuth ||
                m_authentication.AuthenticationType == SoaScapeAuth.AuthCode.NEGOTIATE))
            {//enables direct connection if using NEGOTIATE authentication
                doNotDisplay = true;
            }
            else if (m_authentication != null && m_authentication.AuthenticationType == SoaScapeAuth.AuthCode.PASSWORD)
            {
                m_authentication.GetPassword(out bool success);
                doNotDisplay = success;
            }
            string regPath = "";
            // Even then, the HTTP and FROM_LOCATION types still need a remembered last-used path,
            // otherwise the dialog is shown. Downloaded files need no path.
            if (doNotDisplay)
            {
                switch (acType)
                {
                    case RegistryAccessType.HTTP_STEP_BY_STEP:
                        regPath = HiddenSettings.Default.RegistryUrlLastUsed;
                        doNotDisplay = !string.IsNullOrWhiteSpace(regPath);
                        break;
                    case RegistryAccessType.USE_DOWNLOADED_FILES:
                        doNotDisplay = true;
                        break;
                    case RegistryAccessType.FROM_LOCATION:
                        regPath = HiddenSettings.Default.RegistryFilesLastUsed;
                        doNotDisplay = !string.IsNullOrWhiteSpace(HiddenSettings.Default.RegistryFilesLastUsed);
                        break;
                    default:
                        break;
                }
            }
            // The dialog is forced by enforceDlg, by the OpenRegistryDialog setting, by missing
            // credentials or path, or when a registry is already loaded.
            if (enforceDlg || Settings.Default.OpenRegistryDialog || !doNotDisplay || SoaBrowser.IsRegistryLoaded)
            {
                FormRegDialog formEx = new()
                {
                    Owner = this,
                    StartPosition = FormStartPosition.CenterScreen
                };

                if (formEx.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The dialog's choices of intermediaries and reload are kept for the pipeline run
                // started at the end.
                enforcedIms = formEx.EnforcedImList;
                enforceReload = formEx.EnforceReload;
                if (formEx.ChangedAuth)
                {
                    NetUtil.SetAuthentications(formEx.Authentications);
                    saveAuthParams();
                }
                if (formEx.ChangedSoaScapeWebUrl)
                {
                    VerifyDbPublishing();
                }
                regUrl = formEx.RegistryUrl;
                if (string.IsNullOrWhiteSpace(regUrl))
                {
                    OutputLog.LOG_NOTIFY("No registry address selected.", OutputLog.LOG_TYPE.WARNING);
                    return;
                }
                m_authentication = formEx.SelectedAuthentication;
                // Without a selection, the first stored authentication is used. If none is stored,
                // the load is abandoned.
                if (m_authentication == null)
                {
                    m_authentication = NetUtil.GetAuthentications().Values.FirstOrDefault();
                    if (m_authentication == null)
                    {
                        OutputLog.LOG_NOTIFY("Cannot get authentication parameters!", OutputLog.LOG_TYPE.WARNING);
                        return;
                    }
                    OutputLog.LOG_NOTIFY("Authentication not selected, default used: " + m_authentication.DisplayString("\r\n"), OutputLog.LOG_TYPE.WARNING);
                }
                string regDirectory = formEx.RegistryDirectory;
                // A client certificate applies only to network access. File-system access, or an
                // authentication without a certificate, clears any registry certificate set
                // earlier.
                if (!RegistrySettings.Default.UseFileSystem && m_authentication.UseCertificate)
                {
                    if (!NetUtil.SetCertificateFromThumbprint(m_authentication.CertThumbPrint))
                    {
                        OutputLog.LOG_NOTIFY("Unable to set the requested certificate.", OutputLog.LOG_TYPE.WARNING);
                        return;
                    }
                }
                else
                {
                    NetUtil.ClearRegistryCertificate();
                }

                // The dialog can change the registry settings. If the access type now differs from
                // the one this method began with, for example HTTP_STEP_BY_STEP to FROM_LOCATION,
                // loading stops and a restart is requested.
                RegistryAccessType accType2 = GetRegAccessTypeFromSettings();
                if (accType2 != acType)
                {
                    FsB.INFORM_WARNING("Restart required!", string.Format("You need to restart Reconciler! " + Environment.NewLine + "The API registry access method has been changed from {0} to {1}", acType, accType2));
                    return;
                }

                // File-system mode takes the directory chosen in the dialog; every other mode
                // takes the URL.
                regPath = RegistrySettings.Default.UseFileSystem ? regDirectory : regUrl;
            }

            // When the dialog was skipped, regPath is the last-used value chosen above. It stays
            // empty for USE_DOWNLOADED_FILES.
            if (!RegistryAccessor.GetNewRegistry(regPath, acType))
            {
                FsB.INFORM_WARNING(string.Format("Cannot open Registry from {0} using {1}", regPath, acType.ToString()));
                return;
            }

            // A new CancellationTokenSource is stored in the field for each run, and its token is
            // passed both to Task.Run and to the pipeline.
            m_cancellationTokenReg = new CancellationTokenSource();
            Task.Run(() =>
            {
                RegistryPipeline.ExecuteAll(m_cancellationTokenReg.Token, enforcedIms, enforceReload);
            }, m_cancellationTokenReg.Token);
        }

        /// <summary>
        /// Skips the dialog and authentication steps and runs only the pipeline's loading stage on
        /// a background task, with a new cancellation source.
        /// </summary>
        public void ReloadRegistry()
        {
            m_cancellationTokenReg = new CancellationTokenSource();
            Task.Run(() =>
            {
                RegistryPipeline.ExecuteLoading(m_cancellationTokenReg.Token);
            }, m_cancellationTokenReg.Token);
        }

        /// <summary>
        /// Precedence: UseFileSystem wins over UseDownloadedFiles, and with both off the access is
        /// HTTP_STEP_BY_STEP.
        /// </summary>
        public RegistryAccessType GetRegAccessTypeFromSettings()
        {
            if (RegistrySettings.Default.UseFileSystem)
            {
                return RegistryAccessType.FROM_LOCATION;
            }
            if (RegistrySettings.Default.UseDownloadedFiles)
            {
                return RegistryAccessType.USE_DOWNLOADED_FILES;
            }
            return RegistryAccessType.HTTP_STEP_BY_STEP;
        }


        private void debugDumpTreeView()
        {
            foreach (TreeNode iTreeNode in treeView1.Nodes)
            {
                traverseAndDumpTreeView(iTreeNode);
            }
        }

        private void traverseAndDumpTreeView(TreeNode parent)
        {
            foreach (TreeNode iTreeNode in parent.Nodes)
            {
                traverseAndDumpTreeView(iTreeNode);
            }
        }

        /// <summary>
        /// Clears the tree and adds a single top node "Registry" with image 1. The caller hangs the
        /// top-level registry entries under the node returned here.
        /// </summary>
        private TreeNode initDirectoryTree()
        {
            treeView1.Nodes.Clear();
            TreeNode topNode = new("Registry");//empty root may end later as the only one node
            treeView1.Nodes.Add(topNode);
            topNode.ImageIndex = 1;
            topNode.SelectedImageIndex = 1;
            return topNode;
        }

        /// <summary>
        /// Returns at once. The full directory tree is retrieved on the thread pool with the
        /// current m_authentication.
        /// </summary>
        private void enumerateAndShowRegistry(bool shallow = true, bool doNotUpdate = false)
        {
            Task.Run(() =>
            {
                RegistryPipeline.RetrieveFullDirectoryTree(m_authentication);
            });
        }

        /// <summary>
        /// Rebuilds the tree under a fresh "Registry" node and switches to the registry tab.
        /// Top-level directories get image 6 and top-level files image 5. Every node's Tag holds
        /// the entry's Link string, which treeView1_AfterSelect later opens. The finally block
        /// restores layout and cursor even after an error, and enables buttonGetAll only for a
        /// shallow view that is not using downloaded files.
        /// </summary>
        public void RedisplayRegistryTree(RegistryEntry root, bool shallow)
        {
            TreeNode directoryNode = initDirectoryTree();
            labelAccessType.Text = RegistryAccessor.GetDisplayText();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                treeView1.SuspendLayout();
                tabControl1.SelectTab(tabRegistry);
                //Directories first
                foreach (RegistryEntry iDirChild in root.DirChildren)
                {
                    TreeNode child = new(iDirChild.Name)
                    {
                        Tag = iDirChild.Link,
                        ImageIndex = 6,
                        SelectedImageIndex = 6
                    };
                    directoryNode.Nodes.Add(child);
                    // Deeper levels are added by traverseRegistryEntries, starting at level 0.
                    if (iDirChild.DirChildren.Count > 0)
                    {
                        traverseRegistryEntries(iDirChild, child, 0);
                    }
                }
                //Files next
                foreach (RegistryEntry iFileChild in root.FileChildren)
                {
                    TreeNode child = new(iFileChild.Name)
                    {
                        Tag = iFileChild.Link,
                        ImageIndex = 5,
                        SelectedImageIndex = 5
                    };
                    directoryNode.Nodes.Add(child);
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Failed showing Registry Tree", e);
            }
            finally
            {
                treeView1.ResumeLayout();
                Cursor.Current = Cursors.Default;
                directoryNode.Expand();
                directoryNode.EnsureVisible();
                buttonGetAll.Enabled = shallow && RegistryAccessor.AccessType != RegistryAccessType.USE_DOWNLOADED_FILES;
            }
        }

        /// <summary>
        /// Adds subdirectories before files at each level. Level-0 directories get image 2 and
        /// deeper ones image 3, which is why AfterSelect treats image 2 as a folder with an index
        /// page. Files always get image 5.
        /// </summary>
        private void traverseRegistryEntries(RegistryEntry startEntry, TreeNode treeNode, int level)
        {
            foreach (RegistryEntry iDirChild in startEntry.DirChildren)
            {
                TreeNode newNode = new(iDirChild.Name)
                {
                    Tag = iDirChild.Link
                };
                treeNode.Nodes.Add(newNode);
                newNode.ImageIndex = level == 0 ? 2 : 3;
                newNode.SelectedImageIndex = newNode.ImageIndex;
                traverseRegistryEntries(iDirChild, newNode, level + 1);
            }
            foreach (RegistryEntry iFileChild in startEntry.FileChildren)
            {
                TreeNode newFileNode = new(iFileChild.Name)
                {
                    Tag = iFileChild.Link,
                    ImageIndex = 5,
                    SelectedImageIndex = 5
                };
                treeNode.Nodes.Add(newFileNode);
            }
        }

        /// <summary>
        /// Only nodes whose Tag is a string are acted on, so the top "Registry" node, which has no
        /// Tag, is ignored. An image-2 node opens "index.html" under its link. Any other link
        /// ending in '/' is ignored, and the rest open directly. With downloaded files, the link is
        /// resolved against the nearest node whose link ends in ".zip".
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                return;
            }
            if (treeView1.SelectedNode.Tag == null)
            {
                return;
            }
            if (treeView1.SelectedNode.Tag.GetType() != typeof(string))
            {
                return;
            }
            int imageIndex = treeView1.SelectedNode.ImageIndex;
            string uriStr = (string)treeView1.SelectedNode.Tag;
            if (imageIndex == 2)
            {
                // Get index.html
                string uri = uriStr + @"index.html";
                if (RegistryAccessor.AccessType != RegistryAccessType.USE_DOWNLOADED_FILES)
                {
                    webBrowser1.Source = new Uri(uri);
                    return;
                }
                // getIntermediaryNode starts at the selected node and walks up to the archive node
                // whose link locates the downloaded content.
                webBrowser1.Source = RegistryAccessor.GetUriFromLink(uri, getIntermediaryNode(treeView1.SelectedNode).Tag as string);
                return;
            }

            if (uriStr.Last() == '/')
            {
                return;
            }
            if (RegistryAccessor.AccessType != RegistryAccessType.USE_DOWNLOADED_FILES)
            {
                webBrowser1.Source = new Uri(uriStr);
                return;
            }
            webBrowser1.Source = RegistryAccessor.GetUriFromLink(uriStr, getIntermediaryNode(treeView1.SelectedNode).Tag as string);
        }

        /// <summary>
        /// Checks the node itself first and then its parents, one level per call, until a Tag
        /// string ends in ".zip".
        /// </summary>
        private TreeNode getIntermediaryNode(TreeNode tNode)
        {
            if ((tNode.Tag as string).EndsWith(".zip"))
            {
                return tNode;
            }
            return getIntermediaryNode(tNode.Parent);
        }
        #endregion

        /// <summary>
        /// Runs Unifier.CheckSpecialProcessing(true), then opens or activates FormServices. A null
        /// result is reported together with the reason placed in err.
        /// </summary>
        private void openReconciler_Click(object sender, EventArgs e)
        {
            Unifier.CheckSpecialProcessing(true);
            if (FsB.EnforceForm(typeof(FormServices), out string err) == null)
            {
                FsB.INFORM_WARNING("Cannot open: " + err);
            }
        }

        /// <summary>
        /// Asks for three folders in order, reusing one folderDialog with a new Description each
        /// time. Cancelling any prompt aborts. Anonymize receives the destination, the source
        /// registry and the sample directory in that order.
        /// </summary>
        private void btnAnonymize_Click(object sender, EventArgs e)
        {
            folderDialog.Description = "Select the root directory of the API registry";
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string srcDir = folderDialog.SelectedPath;

            folderDialog.Description = "Select the directory with the anonymization files (samples)";
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string anonDir = folderDialog.SelectedPath;

            folderDialog.Description = "Select the output directory (fake API registry will be created)";
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string dstDir = folderDialog.SelectedPath;

            RegistryAccess regAccess = new();
            regAccess.Anonymize(dstDir, srcDir, anonDir);
        }

        #region Form events
        /// <summary>
        /// Activation is ignored until the first Shown sets m_activated, so doOnActivate never runs
        /// before doBeforeFirstActivate.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            if (!m_activated)
            {
                return;
            }
            doOnActivate();
        }

        /// <summary>
        /// On the first Shown only, the flag is set and then the one-time setup runs:
        /// doBeforeFirstActivate, the first doOnActivate, EnsureCommandLog with ';' and the
        /// WebView2 event wiring. Debugging output is switched off on every Shown.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            if (!m_activated)
            {
                m_activated = true;//Execute one time only
                doBeforeFirstActivate();
                doOnActivate();
                RegistryReconciler.EnsureCommandLog(';');
                trySetWebView2Events();
            }
            OutputLog.SET_DEBUGGING(false);
        }
        #endregion
    }
}
