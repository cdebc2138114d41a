/*
 * Handles the administrator tree, scope lists and most of the tool menu for the main reconciler
 * form: drag-drop into the managed-apps tree, adding and deleting administrators, log and backup
 * folders, database locking, anonymizing, publishing checks and saving on close. Scope changes go
 * through m_selectedAdmin, and the refresh that follows expects it to be the Tag of
 * treeAdmins.SelectedNode. Edits mark the database as needing a save through databaseSaveNeeded,
 * and Unifier.DatabaseNeedsSave then drives the prompts when unlocking and closing. Handlers that
 * set a control's checked state from code first detach themselves so the change does not re-run
 * their own logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.Runtime.Versioning;
using System.Windows.Forms;
using ApiUseInfo;
using PluginHandler;
using SoaGui;
using SoaScapeLib;
using SoaScapeLibForMappings;
using SoaScapeReg;
using SoaScapeRepService;
using static System.Environment;
using static System.Windows.Forms.DialogResult;
using static SoaGui.FsB;
using static SoaScapeLib.OutputLog;
using static SoaScapeRepService.SrrUtil;
using static Reconciler.Unifier;
using static SoaScapeReg.RegistryAccessor;
using static System.IO.Path;

namespace Reconciler

{
    public partial class Form1 : FormMaster
   {
        #region GRID ADMINS

        /// <summary>
        /// Adds the dropped entity to m_selectedAdmin's scope. The data types are tested in order
        /// and the first present one wins: an application, an organization or a business unit.
        /// Organizations and business units also rebuild the specific scope lists, but only after a
        /// clean add. Any other payload sets err and leaves success false, so it ends in a warning
        /// box and no refresh.
        /// </summary>
        private void treeManagedApps_DragDrop(object sender, DragEventArgs e)
        {
            string err = "";
            bool success = false;
            if (e.Data.GetDataPresent(typeof(ApplEntity)))
            {
                ApplEntity appl = (ApplEntity)e.Data.GetData(typeof(ApplEntity));
                success = m_selectedAdmin.AddApplication(appl, out err);
            }
            else if (e.Data.GetDataPresent(typeof(OrgEntity)))
            {
                OrgEntity org = (OrgEntity)e.Data.GetData(typeof(OrgEntity));
                success = m_selectedAdmin.AddOrganization(org, out err);
                // The rebuild runs only when the add succeeded with no message, and its return
                // value replaces err; a non-blank result then shows as an Information box because
                // success is still true.
                if (success && string.IsNullOrWhiteSpace(err))
                {
                    err = m_selectedAdmin.RebuildSpecificScopeLists();
                }
            }
            else if (e.Data.GetDataPresent(typeof(BusinessUnitEntity)))
            {
                BusinessUnitEntity bu = (BusinessUnitEntity)e.Data.GetData(typeof(BusinessUnitEntity));
                success = m_selectedAdmin.AddBusinessUnit(bu, out err);
                if (success && string.IsNullOrWhiteSpace(err))
                {
                    err = m_selectedAdmin.RebuildSpecificScopeLists();
                }
            }
            else
            {
                err = "Unrecognized object dropped!";
            }
            // The caption and icon follow success, so a message from a successful add is
            // informational, while one from a failed add or an unknown drop is shown as an
            // "Inconsistency" warning.
            if (!string.IsNullOrWhiteSpace(err))
                System.Windows.Forms.MessageBox.Show(err, success ? "Information" : "Inconsistency", MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            // Only a successful add refreshes the trees and flags the database as changed; a
            // failure leaves both untouched.
            if (success)
                showScopeListChange();
        }

        /// <summary>
        /// Displays the changes made to scope lists: this includes managed appls & specific scope
        /// </summary>
        private void showScopeListChange()
        {
            // Rebuilds the managed-apps list first, then the child nodes of the selected admin
            // node, and finally marks the database as needing a save with a one-line description
            // of the change.
            populateListOfManagedApps();
            // The cast to object forces a reference comparison, so this checks that the selected
            // tree node really carries m_selectedAdmin. On a mismatch it only informs, and the
            // rebuild below still runs against treeAdmins.SelectedNode.
            if ((object)m_selectedAdmin != treeAdmins.SelectedNode.Tag)
            {
                INFORM("Internal ERROR in displaying the specific scope list!", "INTERNAL ERROR", this);
            }
            treeAdmins.SelectedNode.Nodes.Clear();
            addAdminManagedToTree(treeAdmins.SelectedNode.Nodes, m_selectedAdmin);
            databaseSaveNeeded(true, new List<string> { "Administrator changed " + m_selectedAdmin });
        }

        /// <summary>
        /// GetType() is compared exactly, so only a node tagged with a BusinessUnitEntity itself
        /// accepts a new administrator, not a subclass. The new administrator gets the placeholder
        /// name "..." and becomes m_selectedAdmin before the contacts are repopulated.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeAdmins.SelectedNode.Tag.GetType() != typeof(BusinessUnitEntity))
                return;
            // mayChangeSelectedAdmin can veto the switch away from the current administrator; when
            // it returns false, nothing is created.
            if (!mayChangeSelectedAdmin())
                return;
            BusinessUnitEntity node = treeAdmins.SelectedNode.Tag as BusinessUnitEntity;
            m_selectedAdmin = SoaBrowser.AddAdministrator(node, "...");
            populateContacts();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_selectedAdmin == null)
                return;
            // Asks for confirmation first, and any answer other than Yes returns with the
            // administrator untouched.
            var res = System.Windows.Forms.MessageBox.Show($"Are you sure you want to delete the contact: '{m_selectedAdmin.Name}'?",
                "Please confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != System.Windows.Forms.DialogResult.Yes)
                return;
            // The save description is built before Delete and before clearing m_selectedAdmin,
            // because it uses the administrator's string form, which would be gone once the field
            // is null.
            var saveData = new List<string> { "Administrator deleted: " + m_selectedAdmin + "" };
            m_selectedAdmin.Delete();
            m_selectedAdmin = null;
            populateContacts();
            databaseSaveNeeded(true, saveData);
        }

        private void contextMenuAdmins_Opening(object sender, CancelEventArgs e)
        {
            showContactsInApplPropertiesMenu.Checked = ApplEntity.ShowContactsAsProperties;
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            // A node whose parent is tagged with an AdministratorEntity is a scope entry under an
            // administrator, so it is treated as a plain SoaEntity and disables both items. Every
            // other node is judged by the type of its own Tag.
            Type treeNodeType = treeAdmins.SelectedNode.Parent != null && treeAdmins.SelectedNode.Parent.Tag.GetType() == typeof(AdministratorEntity) ?
                typeof(SoaEntity) : treeAdmins.SelectedNode.Tag.GetType();
            // The items are addressed by position: the first is enabled only for a business unit,
            // matching the add handler's check, and the second only for an administrator.
            // Reordering the menu's items changes which one is enabled.
            if (treeNodeType == typeof(BusinessUnitEntity))
            {
                menu.Items[0].Enabled = true;
                menu.Items[1].Enabled = false;
            }
            else if (treeNodeType == typeof(AdministratorEntity))
            {
                menu.Items[0].Enabled = false;
                menu.Items[1].Enabled = true;
            }
            else
            {
                menu.Items[0].Enabled = false;
                menu.Items[1].Enabled = false;
            }
        }

        /// <summary>
        /// A right click selects the clicked node, because the context-menu handlers read
        /// SelectedNode rather than the node under the mouse.
        /// </summary>
        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            (sender as TreeView).SelectedNode = e.Node;
        }

        /// <summary>
        /// Removes the selected scope entry from m_selectedAdmin. A message is shown whenever err
        /// is non-blank, even if the removal succeeded, and the trees refresh only when something
        /// was actually removed.
        /// </summary>
        private void deleteFromScope_Click(object sender, EventArgs e)
        {
            if (treeManagedApps.SelectedNode == null) return;
            string err;
            var node = treeManagedApps.SelectedNode.Tag as SoaEntity;
            bool removed = m_selectedAdmin.RemoveFromScopeList(node, out err);
            if (!string.IsNullOrWhiteSpace(err))
            {
                System.Windows.Forms.MessageBox.Show(err, "Reconciler Restart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (removed)
            {
                showScopeListChange();
            }
        }

        private void showContactsInProperties_CheckedChanged(object sender, EventArgs e)
        {
            // The flag lives on ApplEntity itself, so it affects every application, not just the
            // one selected.
            ApplEntity.ShowContactsAsProperties = showContactsInApplPropertiesMenu.Checked;
        }

        /// <summary>
        /// Each call adds another CellValueChanged subscription before making the grid visible, so
        /// calling it twice on the same grid subscribes the handler twice.
        /// </summary>
        public void gridLoadCompleted(DataGridView grid)
        {
            grid.CellValueChanged += new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            grid.Visible = true;
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        void redisplayAdminGrid()
        {
            // The administrator list is read again from SoaBrowser on every redisplay, so the grid
            // picks up any administrator added since the last display.
            List<Entity> adminList = SoaBrowser.AllAdministrators.Cast<Entity>().ToList();         // just in case a new one has been added programmatically

            UtilGrid.RedisplayGrid(dataGridAdmins, adminList, false, true);
        }
        
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            redisplayAdminGrid();
        }

        #endregion

        private void labelDbName_Click(object sender, EventArgs e)
        {
            
            foreach(var itm in Enum.GetValues(typeof(SourcePolicy)).Cast<SourcePolicy>().ToList())
            {
                
            }

            // Runs Unifier.ValidateName on a fixed sample string and shows whatever message it
            // returns.
            Unifier.ValidateName("***^#", out string outMsg);
            System.Windows.Forms.MessageBox.Show(outMsg);
        }

        /// <summary>
        /// Keeps only the newest log files. A limit below 10 turns purging off altogether. The
        /// files are sorted newest-first by LastWriteTime, and everything from index
        /// maxNumberOfFiles on is deleted. For example, a limit of 12 and 15 files deletes indices
        /// 12, 13 and 14, the three oldest files.
        /// </summary>
        private void purgelogDirectory()
        {
            try
            {                
                var maxNumberOfFiles = Properties.Settings.Default.LimitLogFiles;
                if (maxNumberOfFiles < 10)
                {
                    return;
                }
                // EnumerateFiles without a search option lists only the top level of the log
                // directory, so subfolders are neither counted nor purged.
                var files =
                    new DirectoryInfo(OutputLog.LogDirectoryPath)
                        .EnumerateFiles()
                        .ToList()
                        .OrderByDescending(dd=>dd.LastWriteTime).ToArray()
                    ;
                if(files.Count() > maxNumberOfFiles)
                {
                    for(int i=maxNumberOfFiles; i<files.Count(); i++)
                    {
                        // An exception on any delete ends the loop, so the older files after it
                        // stay in place; the catch only logs and notifies.
                        files[i].Delete();
                    }
                }
            }
            catch (Exception ex) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Failed to clean-up the log directory!", ex); }
        }    

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            // The dialog opens only when GetBackupContents succeeds. The three lists are passed to
            // FormBackup as they come back from it.
            if (Unifier.GetBackupContents(out List<string> descriptions, out List<string> fileNames, out List<string> dirNames))
            {
                FormBackup form2 = new FormBackup(descriptions, fileNames, dirNames);
                form2.ShowDialog();
            }
        }

        private void buttonExplorer_Click(object sender, EventArgs e)
        {
            // Both explorer buttons resolve a directory first and stop with a message when it is
            // blank, so startWinExplorer is never called with an empty path.
            var pathToX = Unifier.GetBackupDirectory();
            if (string.IsNullOrWhiteSpace(pathToX))
            {
                INFORM("Unable to get backup directory path");
                return;
            }
            startWinExplorer(pathToX);
        }

        private void buttonLogExplorer_Click(object sender, EventArgs e)
        {
            var pathToX = OutputLog.LogDirectoryPath;
            if (string.IsNullOrWhiteSpace(pathToX))
            {
                INFORM("Unable to get log directory path");
                return;
            }
            startWinExplorer(pathToX);

        }

        /// <summary>
        /// Opens a file manager on path, temporarily making it the process working directory. The
        /// finally block restores the previous directory whether the launch succeeds or throws, and
        /// it does so as soon as Process.Start returns, without waiting for the file manager.
        /// </summary>
        private void startWinExplorer(string path)
        {
            string previousDirectory = CurrentDirectory;
            try
            {
                CurrentDirectory = path;
                // Without Windows Explorer (Mono on Linux) the desktop's file manager opens the directory,
                // named as the platform writes it (the working directory just set) and quoted as one argument.
                System.Diagnostics.Process.Start(OSVersion.Platform == PlatformID.Win32NT ? GetEnvironmentVariable("WINDIR") + @"\explorer.exe" : "xdg-open", OSVersion.Platform == PlatformID.Win32NT ? path : "\"" + CurrentDirectory + "\"");
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Error starting Windows Explorer", ex);
            }
            finally
            {
                CurrentDirectory = previousDirectory;
            }
        }

        #region MENU

        private void menuAnonymize_Click(object sender, EventArgs e)
        {
            anonymize(false);
        }

        /// <summary>
        /// Anonymizes the database after a Yes confirmation; infraOnly is passed straight to
        /// Unifier.SaveAnonymizedDB. The UtilDB is created outside the try so the finally can
        /// always dispose it and reset the cursor, including when the user answers No. After
        /// saving, the status button is updated and a DatabaseSaved event is propagated.
        /// </summary>
        private void anonymize(bool infraOnly)
        {
            UtilDB util = new UtilDB(SoaBrowser.ConnectionString);
            try
            {
                var dlgRes = System.Windows.Forms.MessageBox.Show("Database will be anonymized!\r\n\r\nDo you want to proceed?",
                    "Please confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlgRes != System.Windows.Forms.DialogResult.Yes)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                Unifier.SaveAnonymizedDB(util, infraOnly, this);
                Unifier.ShowStatusDbButton(toolSaveDB);
                Unifier.PropagateChange(this, ModelEvent.DatabaseSaved, null);
            }
            catch (Exception ex) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while anonymizing.", ex); }
            finally { Cursor.Current = Cursors.Default; util.Dispose(); }
        }

        /// <summary>
        /// Locks the database when the button becomes checked and unlocks it when it is cleared.
        /// Nothing happens while m_activated is false, so Checked changes made before then do not
        /// touch the lock. The result of Unifier.PeekSpecialProcessing is passed to both attempts
        /// as the force flag.
        /// </summary>
        private void toolLockDB_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_activated)
            {
                return;
            }
            var fSpecialLocking = Unifier.PeekSpecialProcessing();
            string lockedBy = "";
            if (toolLockDB.Checked)
            {
                if (!tryLockDB(out lockedBy, fSpecialLocking))
                {
                    // After a failed attempt the button is set back from
                    // SoaBrowserProxy.IsDatabaseLocked, so its look matches the real lock state
                    // and not the click.
                    setLockButtonCorrectly();
                    return;
                }
                // Success
                toolLockDB.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolLockDB.Text = "LOCKED!";
            }
            else
            {
                // With unsaved changes, unlocking needs an extra Yes; any other answer returns
                // before tryUnlockDB is called.
                if (Unifier.DatabaseNeedsSave)
                {
                    if (MessageBox.Show("There were updates nd your database needs save. Unlock anyway?", "SoaScape Reconciler", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                if (!tryUnlockDB(out lockedBy, fSpecialLocking))
                {
                    setLockButtonCorrectly();
                    return;
                }
                // Success
                toolLockDB.Text = "LOCK DB";
                toolLockDB.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }

        /// <summary>
        /// Asks the proxy to lock the database; lockedBy receives the proxy's message whether or
        /// not the lock succeeded. In forced mode the failure box tells the user to lock manually
        /// instead of quoting the reason, and the lock message also appends c_ctrlKey.
        /// </summary>
        private bool tryLockDB(out string lockedBy, bool useForce)
        {
            bool locked = SoaScapeLib.SoaBrowserProxy.LockDB(out string outMsg, useForce);
            lockedBy = outMsg;
            if (!locked)
            {
                string infra = useForce ? "You need to lock the database manually!" : "Reason: " + outMsg;
                System.Windows.Forms.MessageBox.Show("Unable to LOCK the SoaScapa database! " + infra + c_ctrlKey,
                    "SoaScape Reconciler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors tryLockDB for unlocking: it reports failure with the proxy's reason, or with a
        /// manual-unlock hint when forced, and returns false.
        /// </summary>
        private bool tryUnlockDB(out string lockedBy, bool useForce)
        {
            bool unlocked = SoaScapeLib.SoaBrowserProxy.UnlockDB(out string outMsg, useForce);
            lockedBy = outMsg;
            if (!unlocked)
            {
                string infra = useForce ? "You need to unlock the database manually!" : "Reason: " + outMsg;
                System.Windows.Forms.MessageBox.Show("Unable to UNLOCK the SoaScapa database! " + infra,
                    "SoaScape Reconciler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Syncs the lock button's text, style and checked state with
        /// SoaBrowserProxy.IsDatabaseLocked. The CheckedChanged handler is detached first, because
        /// setting Checked would otherwise re-enter toolLockDB_CheckedChanged and try to lock or
        /// unlock again. It is reattached afterwards.
        /// </summary>
        private void setLockButtonCorrectly()
        {
            toolLockDB.CheckedChanged -= new System.EventHandler(this.toolLockDB_CheckedChanged);
            if (SoaBrowserProxy.IsDatabaseLocked)
            {
                toolLockDB.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolLockDB.Text = "LOCKED!";
            }
            else
            {
                toolLockDB.DisplayStyle = ToolStripItemDisplayStyle.Text;
                toolLockDB.Text = "LOCK DB";
            }
            toolLockDB.Checked = SoaBrowserProxy.IsDatabaseLocked;

            // Reinstall event
            toolLockDB.CheckedChanged += new System.EventHandler(this.toolLockDB_CheckedChanged);
        }

        private void menuLockOnStart_CheckStateChanged(object sender, EventArgs e)
        {
            // The setting is saved at once, so the choice lasts even if the application later
            // closes without a normal shutdown.
            DatabaseSettings.Default.LockDbOnStart = menuLockOnStart.Checked;
            DatabaseSettings.Default.Save();
        }

        /// <summary>
        /// Sets a menu item's check mark with the given Click handler detached for the change.
        /// Removing a handler that is not subscribed does nothing, so the handler ends up
        /// subscribed either way.
        /// </summary>
        void setMenuCheckState(ToolStripMenuItem menu, EventHandler handler, bool state)
        {
            menu.Click -= new EventHandler(handler);
            menu.Checked = state;
            menu.Click += new EventHandler(handler);
        }

        private void menuAnonymizeInfra_Click(object sender, EventArgs e)
        {
            anonymize(true);
        }
        #endregion

        private void textOutput_TextChanged(object sender, EventArgs e)
        {

        }

        private void find2MenuItem_Click(object sender, EventArgs e)
        {
            DoMenuFind(sender, this);
        }

        private void deselect2MenuItem_Click(object sender, EventArgs e)
        {
            DoMenuDeselect(sender);
        }        

        public override string GetWorkDirectory()
        {
            return Properties.Settings.Default.WorkDirectory;
        }

        /// <summary>
        /// Saves right away, so the next GetWorkDirectory call and later runs see the new path.
        /// </summary>
        protected override void SetWorkDirectory(string path)
        {
            Properties.Settings.Default.WorkDirectory = path;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reloads the registry. Confirmation is asked only when a registry with at least one
        /// endpoint is already loaded. Every other window must close first, and if any refuses, the
        /// load is cancelled before getRegistryAccessAndLoad runs.
        /// </summary>
        private void menuRegAccess_Click(object sender, EventArgs e)
        {
            ApiRegistry curReg = CurrentRegistry;
            if (curReg != null && curReg.EndpointsDictionary != null && curReg.EndpointsDictionary.Count > 0)
            {
                bool proceed = MessageBox.Show("Registry is already loaded. Load anyway? (all windows will be closed)", "Registry", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
                if (!proceed)
                    return;
            }
            if (!Unifier.CloseAllForms())
            {
                MessageBox.Show("Not all windows have been closed, load is cancelled", "Reconciler", MessageBoxButtons.OK);
                return;
            }
            getRegistryAccessAndLoad(true);
        }

        /// <summary>
        /// Needs a loaded database. After the modal dialog closes, the configuration state is shown
        /// again, and a save is flagged only when the dialog reports DbSaveNeeded.
        /// </summary>
        private void menuConfigure_Click(object sender, EventArgs e)
        {
            if(!SoaBrowser.IsLoaded())
            {
                INFORM("You need to load a database first!");
                return;
            }

            FormInfraConfig formInfra = new FormInfraConfig();
            formInfra.ShowDialog();
            VisualizeNeedsConfiguration();
            if(formInfra.DbSaveNeeded)
            {
                databaseSaveNeeded(true, new List<string> { "Infrastructure configuration changes." });
            }
        }

        private void menuWeb_Click(object sender, EventArgs e)
        {
            VerifyDbPublishing();
        }

        /// <summary>
        /// address is always assigned from settings, even on failure. It must be non-blank and
        /// start with "http", which accepts both http and https. An authentication object is also
        /// required, since publishing queries need it.
        /// </summary>
        bool checkWebAccessSettings(out string address)
        {
            address = Properties.Settings.Default.PublishingApi;
            if (string.IsNullOrWhiteSpace(address) || !address.StartsWith("http"))
            {
                INFORM("The Publishing Api url is not set.");
                return false;
            }
            if (m_authentication == null)
            {
                INFORM("Missing authentication parameters (you are likely not connected to the SERVICE REGISTRY)");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the database's publishing state against the SoaScapeWeb server; it stops early if
        /// the address or authentication is missing. When the server query fails, blank local
        /// settings are filled from the server: the name from DbComparator.ServerDbName and the
        /// directory from a default URL built from the API address. Then
        /// SetDbPublishingFromSettings(false) is applied. If both the server name and the local
        /// name are blank, it stops, because there is no name to publish under.
        /// </summary>
        public void VerifyDbPublishing()
        {
            bool pubSettingChanged = false;
            DbComparator webAccessDescriptor = new DbComparator();
            string apiAddress;
            if (!checkWebAccessSettings(out apiAddress))
            {
                return;
            }
            if (tabControl1.SelectedTab != tabDB)
                tabControl1.SelectedTab = tabDB;
            LOG($" ----> Retreiving Database publishing information from the SoaScapeWeb server ({Properties.Settings.Default.PublishingApi})");
            bool res = webAccessDescriptor.GetPublishedDbInfo(apiAddress, m_authentication);

            if (!res)       // problems on the server
            {

                string serverName = DbComparator.ServerDbName;
                if (String.IsNullOrWhiteSpace(serverName))
                {
                    LOG_NOTIFY("Database name is not set in SoaScapeWeb!", OutputLog.LOG_TYPE.WARNING, this);
                    if (String.IsNullOrWhiteSpace(DatabaseSettings.Default.PublishingName))
                    {
                        LOG_NOTIFY("Cannot publish!\r\nThe Database Publishing Name in Database Settings is NOT SET and \r\nDatabase name is not set in SoaScapeWeb!", OutputLog.LOG_TYPE.WARNING, this);
                        return;     // you cannot publish with empty web name AND empty name
                    }
                    else
                        LOG_NOTIFY("Database name is not set in SoaScapeWeb!\r\r(You cannot create repports)", OutputLog.LOG_TYPE.WARNING, this);
                }
                // if DB has an empty name (because its a new one) but we have settings - then publish uses DB publishin settings:
                if (String.IsNullOrWhiteSpace(DatabaseSettings.Default.PublishingName))
                {
                    DatabaseSettings.Default.PublishingName = serverName;
                    DatabaseSettings.Default.Save();
                    LOG($"Database Publishing Name in Database Settings set from the server side settings to: {serverName}");
                    pubSettingChanged = true;
                }
                string splName = DatabaseSettings.Default.PublishingName;

                if (String.IsNullOrWhiteSpace(DatabaseSettings.Default.PublishingDirectoryUrl))
                {
                    var DirectoryUrl = DbComparator.GetDefaultDbDirectoryUrl(apiAddress);
                    if (String.IsNullOrWhiteSpace(DatabaseSettings.Default.PublishingDirectoryUrl))
                        DatabaseSettings.Default.PublishingDirectoryUrl = DirectoryUrl;
                    DatabaseSettings.Default.Save();
                    LOG($"Database Publishing Directory in Database Settings set from the server side settings to: {DirectoryUrl}");

                    pubSettingChanged = true;
                }
                SetDbPublishingFromSettings(false);
            }
            // This name comparison runs whether or not the server query succeeded, and it only
            // logs; nothing is changed to make the names agree.
            if (!DatabaseSettings.Default.PublishingName.Equals(DbComparator.ServerDbName))     // just show it; may be you have to do something, may be not!
            {
                LOG($"Database Publishing Name in the Database Settings {DatabaseSettings.Default.PublishingName} is not equal to the Database Name in the SoaScapeWeb Settings {DbComparator.ServerDbName}");
            }
            if (pubSettingChanged)
                LOG_NOTIFY("You need to review the database setting", OutputLog.LOG_TYPE.WARNING, this);

            // The published date is logged only when the server query succeeded.
            if(res)
                LOG("Currently published database saved on " + DbComparator.ServerDbDate);
        }

        public override bool DoOnFormClosing(Form otherForm, FormClosingEventArgs e)
        {
            // The layout is saved before any prompt, so it is kept even when closing is then
            // cancelled.
            SaveFormLayout(this);

            if (!Unifier.DatabaseNeedsSave)         // return TRUE immediately if save is not needed
                return true;
            var res = PROMPT("Some data have been changed. Do you want save the database before closing?. " +
                "Cancel will prevent closing.", MessageBoxButtons.YesNoCancel, "Save Changes?");
            if (res == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel sets e.Cancel and returns false; Yes saves first and No closes without
                // saving, and both return true unless the save leaves changes unsaved.
                e.Cancel = true;
                return false;
            }
            else if (res == System.Windows.Forms.DialogResult.Yes)
            {
                SaveDatabaseInForm(otherForm);
                // SaveDatabaseInForm catches its own errors, so a failed save shows up here only
                // as changes still pending; closing is then cancelled so they are not lost.
                if (Unifier.DatabaseNeedsSave)
                {
                    e.Cancel = true;
                    return false;
                }
            }
            return true;
        }

        public override void DoOnFormActivated(TextBox textOutput, ToolStripItem dbStatus = null, ToolStripItem muteStatus = null, ToolStripMenuItem menuMute = null)
        {
            // Points OutputLog at the activated form's text box, so log output follows the active
            // window. The optional mute and database items are updated only when supplied.
            OutputLog.SET_TEXTBOX(textOutput);
            if (menuMute != null)
            {
                menuMute.Checked = Unifier.Mute;
            }
            if (muteStatus != null)
            {
                ShowStatus(muteStatus, Unifier.Mute);
            }
            if (dbStatus != null)
            {
                Unifier.ShowStatusDbButton(dbStatus);
            }
        }

        public override void DoOnDatabaseSaveNeeded(ToolStripItem visualizingItem, bool needed)
        {
            // The flag is stored in Unifier first, so DatabaseNeedsSave is already current when
            // the status item is redrawn.
            Unifier.DatabaseSaveNeeded(needed);
            FsB.ShowStatus(visualizingItem, needed);
        }

        /// <summary>
        /// Saves the database through a UtilDB that is disposed in finally. Exceptions become a
        /// warning and are not rethrown, so callers detect failure through
        /// Unifier.DatabaseNeedsSave. DatabaseSaved is propagated only when SaveDB returns without
        /// throwing.
        /// </summary>
        public override void SaveDatabaseInForm(Form activeForm, ToolStripItem visualisingItem = null)
        {
            UtilDB util = new UtilDB(SoaBrowser.ConnectionString);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Unifier.SaveDB(util, false);
                if (visualisingItem != null)
                    FsB.ShowStatus(visualisingItem, Unifier.DatabaseNeedsSave);
                Unifier.PropagateChange(activeForm, ModelEvent.DatabaseSaved, null);
            }
            catch (Exception ex) { INFORM_WARNING("Error occured: " + ex.Message); }
            finally { Cursor.Current = Cursors.Default; util.Dispose(); }
        }

        private void menuAnInterconnection_Click(object sender, EventArgs e)
        {
            MenuSoaScapeClick(sender, e);
        }

        private void menuLoadLayer7Plugin_Click(object sender, EventArgs e)
        {
            getPlugins();
        }

        private void menuOpenLayer7PluginUI_Click(object sender, EventArgs e)
        {
            try
            {
                PluginHandler.PluginHandler.OpenLayer7PluginUI();
            }
            catch (Exception exc)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Failed to open", exc);
            }
        }

        /// <summary>
        /// A right click on a node with ImageIndex 2 shows the index and policy menu items and
        /// selects that node, which their handlers read. Any other node hides them and leaves the
        /// selection as it was.
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            TreeView tv = sender as TreeView;
            if (tv == null)
                return;
            Point p = new Point(e.X, e.Y);
            TreeNode node = tv.GetNodeAt(p);
            if (node == null)
                return;
            if (node.ImageIndex == 2)
            {
                menuShowIndexFile.Visible = true;
                menuShowPolicyFile.Visible = true;
                tv.SelectedNode = node;
            }
            else
            {
                menuShowIndexFile.Visible = false;
                menuShowPolicyFile.Visible = false;
            }
        }

        /// <summary>
        /// The node's Tag is a path, and the file name is appended with no separator, so the path
        /// must already end with one. In downloaded-files mode the URI comes from
        /// RegistryAccessor.GetUriFromLink with the intermediary node's Tag; otherwise the joined
        /// string is parsed as an absolute URI.
        /// </summary>
        private void menuShowIndexFile_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.ImageIndex == 2)
            {
                string path = (string)treeView1.SelectedNode.Tag;
                webBrowser2.Source = RegistryAccessor.AccessType == RegistryAccessType.USE_DOWNLOADED_FILES ? RegistryAccessor.GetUriFromLink(path + @"index.xml", getIntermediaryNode(treeView1.SelectedNode).Tag as string) : new Uri(path + @"index.xml");
            }
        }

        /// <summary>
        /// Works the same way as the index file view, but loads policybase64.xml from the selected
        /// node's path.
        /// </summary>
        private void menuShowPolicyFile_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.ImageIndex == 2)
            {
                string path = (string)treeView1.SelectedNode.Tag;
                webBrowser2.Source = RegistryAccessor.AccessType == RegistryAccessType.USE_DOWNLOADED_FILES ? RegistryAccessor.GetUriFromLink(path + @"policybase64.xml", getIntermediaryNode(treeView1.SelectedNode).Tag as string) : new Uri(path + @"policybase64.xml");
            }
        }

        private void menuTest_Click(object sender, EventArgs e)
        {
            // Shows the WhitelistFlag string form of a fixed value in labelDbName.
            var cc = (ApiUseInfo.WhitelistFlag)46;

                labelDbName.Text = cc.ToString();
            
        }

        /// <summary>
        /// Opens the settings dialog modally, owned by and centered on this form, after loading the
        /// current user's settings file.
        /// </summary>
        private void openSettingsDialogWithConfigFile()
        {
            FormSettings frmSettings = new FormSettings();

            frmSettings.Owner = this;
            frmSettings.StartPosition = FormStartPosition.CenterParent;
            frmSettings.LoadSettingsFromFile(getConfigFileName());
            frmSettings.ShowDialog(this);
        }

        /// <summary>
        /// Writes the master form's user setting groups to the per-user file in the work directory.
        /// When that directory does not exist, nothing is written. Any exception is swallowed, so a
        /// failed save never interrupts the caller.
        /// </summary>
        private void saveUserSettings()     // stores the user setting for this app
        {
            try
            {
                string file = getConfigFileName();
                string workDir = GetWorkDirectory();
                if (!Directory.Exists(workDir))  // in demo mode
                    return;
                string combinedPath = Path.Combine(new DirectoryInfo(workDir).FullName, file);
                OutputLog.SaveSettings(combinedPath, FsB.MasterForm.UserSettings.SettingGroups);
            }
            catch (Exception) { /* Do nothing */ }
        }

        #region PRIVATE
        /// <summary>
        /// Uses the part of the Windows identity name after the last backslash, so "DOMAIN\name"
        /// gives "name.config". A name with no backslash is used whole.
        /// </summary>
        private string getConfigFileName()
        {
            // config file named by USER NAME
            string[] userA = WindowsIdentity.GetCurrent().Name.Split('\\');
            return userA.Last() + ".config";
        }

        #endregion
    }
}
