/*
 * Loads the database and shows its organizations, business units and contacts (administrators) in
 * trees, and lets the user edit the selected contact. getDatabase picks an existing file,
 * upgrades, loads and optionally locks it. ProcessSoaBrowserDbLoad and processModelChange then
 * rebuild both trees. ModelChanged collects change flags from other forms in m_onActivated until
 * they are processed. Selecting a contact fills the edit fields, and user edits highlight the
 * confirm and undo buttons. That highlight colour, read back by isShowingHighlighted, is the
 * pending-edit flag that treeAdmins_BeforeSelect and mayChangeSelectedAdmin check before the
 * selection may move. verifyAndUpdateAdmin and updateAdmin write the fields into the entity and
 * mark the database as needing a save.
 */
namespace Reconciler
{
   #pragma warning disable IDE1006
   #pragma warning disable VSTHRD200
   using System;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.IO;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Runtime.Versioning;
   using Microsoft.Web.WebView2.Core;

   using SoaScapeLib;
   using SoaGui;
   using SoaScapeReg;

   /// <summary>
   /// The main Reconciler view
   /// </summary>
   public partial class Form1 : FormMaster
   {
      /// <summary>
      /// Shows the selected contact's managed organizations, business units and applications.
      /// populateListOfManagedApps refills it and clearAdminDisplay empties it. Its DragEnter
      /// handler accepts only organization, business unit and application entities.
      /// </summary>
      private System.Windows.Forms.TreeView treeManagedApps;

      #region Interaction with WebView2

      /// <summary>
      /// Both browsers get the same two handlers. CoreWebView2 is null until the control's WebView2
      /// initialization has finished, so an early call throws; the catch only logs the error, and
      /// no retry is made.
      /// </summary>
      private void trySetWebView2Events()
      {
         try
         {
            webBrowser1.CoreWebView2.ClientCertificateRequested += webView_ClientCertificateRequested;
            webBrowser1.CoreWebView2.BasicAuthenticationRequested += webView_BasicAuthenticationRequested;
            webBrowser2.CoreWebView2.ClientCertificateRequested += webView_ClientCertificateRequested;
            webBrowser2.CoreWebView2.BasicAuthenticationRequested += webView_BasicAuthenticationRequested;
         }
         catch (Exception ex)
         {
            OutputLog.PROCESS_EXCEPTION("Error setting CoreWebView2 for displaying the API Registry contents", ex, false);
            OutputLog.LOG("Restarting Reconciler should resolve this problem", OutputLog.LOG_TYPE.LT_ERROR);
         }
      }


      #endregion Interaction with WebView2

      #region Database - SoaScape & SoaBrowser

      /// <summary>
      /// Returns false if the user cancels the dialog, or if the upgrade or the load fails;
      /// otherwise it returns true. A failed version check or lock is only reported and does not
      /// stop the load.
      /// </summary>
      private bool getDatabase(bool trySkipDlg = false)
      {
         string filename = "";
         bool checkUpgrade = false;
         // With trySkipDlg set and the dialog setting off, the last database is reused without
         // asking, as long as that file still exists.
         if (trySkipDlg && !Properties.Settings.Default.OpenDatabaseDialog)
         {
            filename = DatabaseSettings.Default.LastDatabase;
         }
         // Loops until an existing file is chosen: an empty or missing filename shows the dialog,
         // and choosing a missing file warns and shows it again.
         while (string.IsNullOrEmpty(filename) || !File.Exists(filename))
         {
            FormOpenDB dlg = new FormOpenDB(DatabaseSettings.Default.LastDatabase, DatabaseSettings.Default.PreviousDatabases, DatabaseSettings.Default.DatabaseDirectory);
            dlg.Owner = this;
            dlg.StartPosition = FormStartPosition.CenterParent;
            DialogResult ret = dlg.ShowDialog(this);
            if (ret != DialogResult.OK)
            {
               return false;
            }
            // checkUpgrade is only ever set by the dialog, so a load that skips the dialog passes
            // false to UpgradeDB.
            checkUpgrade = dlg.CheckUpgrade;
            // The dialog's history is saved before the existence check, so a missing file the user
            // picked is still remembered as the last database.
            DatabaseSettings.Default.LastDatabase = dlg.LastDatabase;
            DatabaseSettings.Default.PreviousDatabases = dlg.PreviousDatabases;
            DatabaseSettings.Default.Save();
            filename = dlg.SelectedFile;
            if (!File.Exists(filename))
            {
               FsB.INFORM_WARNING("File does not exist!\r\n" + filename);
            }
         }
         SoaBrowser.SetDbName(filename);
         // When we re-load a database, the previously selected admin will be missing...
         m_selectedAdmin = null;
         bool reconcilerUpgrade;
         // UpgradeDB reports through reconcilerUpgrade whether upgrade-specific values must be
         // applied after the load.
         if (!SoaBrowserProxy.UpgradeDB(filename, checkUpgrade, out reconcilerUpgrade))
         {
            return false;
         }
         if (!FsB.LoadSoabrowserDatabase(true, filename))
         {
            return false;
         }
         string buildTag;
         string comment;
         // A version mismatch only produces a notification; loading continues.
         if (!Housekeeping.VerifyReconcilerVersion(HiddenSettings.Default.Version, out buildTag, out comment))
         {
            OutputLog.LOG_NOTIFY(comment + " Unless you are testing, you should exit Reconciler!", OutputLog.LOG_TYPE.LT_NOTIFY_INFORM, this);
         }
         // Some changed need to be applied after a SoaBrowser upgrade 
         if (reconcilerUpgrade)
         {
            SoaBrowser.SetValuesForUpgrade();
            // Marks the database as changed with a reason, so the upgraded values are written on
            // the next save.
            databaseSaveNeeded(true, ["Database upgraded."]);
         }
         VisualizeNeedsConfiguration();
         string errorText;
         // Locking is attempted only when the setting asks for it; a failed lock is reported and
         // the load still counts as successful.
         if (DatabaseSettings.Default.LockDbOnStart)
         {
            if (!SoaBrowserProxy.LockDB(out errorText, false))
            {
               OutputLog.LOG_NOTIFY("Unable to LOCK the SoaScape database! " + errorText, OutputLog.LOG_TYPE.LT_NOTIFY_INFORM);
            }
         }
         Unifier.ProcessSoabrowserDbLoaded();
         Unifier.ShowStatusDbButton(toolSaveDB);
         setLockButtonCorrectly();
         // The flag can be set by the upgrade step above or during loading, so the user is told
         // before working on unsaved corrections.
         if (Unifier.DatabaseNeedsSave)
         {
            FsB.INFORM("The database has been corrected or upgraded. (for details, check the log files)", "Database needs to be saved", this);
         }
         // Refresh housekeeping - in case the upgrade may have changed the numbers
         UtilGrid.RedisplayGridHousekeeping(gridHousekeeping);
         return true;
      }

      #endregion Database  - SoaScape & SoaBrowser

      #region FormMaster implementation

      /// <summary>
      /// Visualize need for configuration
      /// </summary>
      public override void VisualizeNeedsConfiguration()
      {
         // An empty service domain list turns the registry button orange as a configuration hint;
         // any domain restores grey.
         if (SoaBrowser.AllServiceDomains.Count == 0)
         {
            toolRegistry.BackColor = Color.DarkOrange;
         }
         else
         {
            toolRegistry.BackColor = Color.DarkGray;
         }
      }
      #endregion FormMaster implementation

      #region File/DatabaseMenu handling

      /// <summary>
      /// If the database is loaded and locked, reloading is refused outright. If it is loaded but
      /// unlocked, the user must confirm, and the prompt becomes a warning when unsaved changes
      /// would be lost. Every other form must close before reloading. getDatabase is called without
      /// trySkipDlg, so the open dialog is always shown, and its return value is ignored.
      /// </summary>
      private void toolDB_Click(object sender, EventArgs e)
      {
         if (SoaBrowser.IsLoaded())
         {
            string text = "";
            if (SoaBrowserProxy.IsDatabaseLocked)
            {
               if (Unifier.DatabaseNeedsSave)
               {
                  text = " (the database has also been changed!)";
               }
               MessageBox.Show("SoaBrowser is already loaded and locked - unlock it first!" + text, "SoaScape Reconciler");
               return;
            }
            MessageBoxIcon icon = MessageBoxIcon.Question;
            if (Unifier.DatabaseNeedsSave)
            {
               text = "\r\n The database has also been changed! Your updates will be discarded!";
               icon = MessageBoxIcon.Warning;
            }
            if (MessageBox.Show("SoaBrowser is already loaded. Load again anyway (all windows will be closed)?" + text, "Database", MessageBoxButtons.YesNo, icon) == DialogResult.No)
            {
               return;
            }
         }
         if (!Unifier.CloseAllForms())
         {
            FsB.INFORM_WARNING("Not all windows have been closed, load is cancelled");
            return;
         }
         initDirectoryTree();
         getDatabase();
      }

      private void menuMute_CheckStateChanged(object sender, EventArgs e)
      {
         // The menu check state is the source of the mute flag; the status label mirrors it.
         Unifier.Mute = menuMute.Checked;
         showStatus(labelMute, Unifier.Mute);
      }

      /// <summary>
      /// For value true, style 0 gives red, style 1 gives ActiveCaption, and any other style leaves
      /// the colour unchanged. For value false the colour is LightGray. changeEnable couples
      /// Enabled to value.
      /// </summary>
      private void showStatus(ToolStripItem item, bool value, bool changeEnable = false, int style = 0)
      {
         if (value)
         {
            if (style == 0) item.BackColor = Color.FromArgb(233, 63, 46);
            else if (style == 1) item.BackColor = SystemColors.ActiveCaption;
            if (changeEnable) item.Enabled = true;
         }
         else
         {
            item.BackColor = Color.LightGray;
            if (changeEnable) item.Enabled = false;
         }
      }


      private bool isShowingHighlighted(ToolStripItem item)
      {
         // Any colour other than LightGray counts as highlighted, so this reads back the state set
         // by showStatus.
         return item.BackColor != Color.LightGray;
      }

      public void ProcessSoaBrowserDbLoad()
      {
         // Relabels and rebuilds both trees from the newly loaded data.
         labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
         populateContacts();
         populateAllApps();
      }
      /// <summary>
      /// Call from other dialogs to record modifications, and later - as the dialog looses focus, show new data in this dialog.
      /// </summary>
      /// <param name="key">Changes that affect this dialog</param>
      /// <param name="forceProcessing">Show new state soon - don't wait until the dialog receives activation</param>
      /// <param name="dom">Service domain element the changes pertain to</param>
      public void ModelChanged(ModelEvent key, bool forceProcessing = false, ServiceDomainEntity dom = null)
      {
         // Flags are OR-ed in, so several changes accumulate. For example, Applications followed
         // by DatabaseSaved keeps both bits until processModelChange runs. DatabaseSaved greys the
         // save button at once, even when the rest waits.
         m_onActivated |= key;
         if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
         {
            showStatus(toolSaveDB, false);
         }
         if (forceProcessing || ActiveForm == this)
         {
            processModelChange();
         }
      }
      /// <summary>
      /// Acts on the accumulated flags, then clears them all so the same change is not handled
      /// twice; flags other than those tested here are dropped without action.
      /// </summary>
      private void processModelChange()
      {
         if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
         {
            showStatus(toolSaveDB, false);
         }
         // Both trees are rebuilt when the All or Applications bit is present.
         if ((m_onActivated & ModelEvent.All) != 0 || (m_onActivated & ModelEvent.Applications) != 0)
         {
            populateContacts();
            populateAllApps();
         }
         m_onActivated = 0x0;
      }
      /// <summary>
      /// Rebuilds the drag-source tree as organization, business unit and application levels. Root
      /// nodes are created directly with the organization as Tag, while lower levels go through
      /// FsB.TreeNodeSoaAsset. Each organization is fully expanded.
      /// </summary>
      private void populateAllApps()
      {
         treeAppsToAdd.Nodes.Clear();
         foreach (OrgEntity org in SoaBrowser.AllOrganizations)
         {
            bool isHome = org.IsHomeOrganization;
            TreeNode node = new TreeNode(org.Name);
            node.Tag = org;
            node.ImageKey = isHome ? "office" : "office_external";
            node.SelectedImageKey = node.ImageKey;
            treeAppsToAdd.Nodes.Add(node);
            // Application icons follow the owning organization's home status, unlike
            // addAdminManagedToTree, which uses each application's IsExternal.
            string buKey = isHome ? "appl" : "appl_external";
            foreach (BusinessUnitEntity bu in org.BusinessUnits)
            {
               TreeNode buNode = FsB.TreeNodeSoaAsset(node.Nodes, bu, bu.Name, isHome ? "bu" : "bu_external");
               // The applications
               foreach (ApplEntity appl in bu.Applications)
               {
                  FsB.TreeNodeSoaAsset(buNode.Nodes, appl, appl.Name, buKey);
               }
            }
            node.ExpandAll();
         }
      }
      private void populateContacts()
      {
         // Rebuilding the tree reselects a node, which refreshes the edit fields through the
         // selection events.
         populateContactsTree();
         redisplayAdminGrid();
      }
      #endregion Events that affect handling of Entitive&Associative lists

      #region Process activation

      /// <summary>
      /// Builds organization, business unit and contact levels, with each contact's managed items
      /// underneath. Organization and business unit nodes are expanded one level, and contact nodes
      /// stay collapsed.
      /// </summary>
      private void populateContactsTree()
      {
         // Update all the nodes on the tree view
         treeAdmins.Nodes.Clear();
         foreach (OrgEntity org in SoaBrowser.AllOrganizations)
         {
            bool isHome = org.IsHomeOrganization;
            TreeNode node = FsB.TreeNodeSoaAsset(treeAdmins.Nodes, org, org.Name, isHome ? "office" : "office_external");
            foreach (BusinessUnitEntity bu in org.BusinessUnits)
            {
               TreeNode buNode = FsB.TreeNodeSoaAsset(node.Nodes, bu, bu.Name, isHome ? "bu" : "bu_external");
               foreach (AdministratorEntity bc in bu.Administrators)
               {
                  TreeNode bcNode = FsB.TreeNodeSoaAsset(buNode.Nodes, bc, bc.Name, "admin");
                  addAdminManagedToTree(bcNode.Nodes, bc);
               }
               buNode.Expand();
            }
            node.Expand();
         }
         // Ensure one is highlighted on this tree
         selectAdminAfterRedisplay();
      }
      private void selectAdminAfterRedisplay()
      {
         // Reselects the previously chosen contact, else the first contact node, else the first
         // root node, if there is one.
         TreeNode node = (m_selectedAdmin == null) ? FsB.GetSoaEntityClass(treeAdmins, typeof(AdministratorEntity)) : FsB.GetSoaEntityNode(treeAdmins, m_selectedAdmin);
         // Assigning SelectedNode raises treeAdmins_BeforeSelect, so unconfirmed edits can still
         // prompt or block the selection here. When no node is found, the first root is used
         // instead.
         if (node != null)
         {
            treeAdmins.SelectedNode = node;
         }
         else if (treeAdmins.Nodes.Count > 0)
         {
            treeAdmins.SelectedNode = treeAdmins.Nodes[0];
         }
      }
      #endregion Process activation


      #region Menu Handling
      private void menuInfo_Click(object sender, EventArgs e)
      {
         FormInfo f = new FormInfo();
         f.ShowDialog();
      }

      private void toolOpenArchiReconciler_Click(object sender, EventArgs e)
      {
         string msg;
         // EnforceForm returns null on failure and puts the reason in msg; the same pattern opens
         // the infrastructure, reporting and portfolio forms.
         if (FsB.EnforceForm(typeof(FormArchi2), out msg) == null) FsB.INFORM_WARNING("Cannot open: " + msg);
      }

      private void toolInfra_Click(object sender, EventArgs e)
      {
         string msg;
         if (FsB.EnforceForm(typeof(FormInfra), out msg) == null) FsB.INFORM_WARNING("Cannot open: " + msg);
      }

      private void toolOpenReports_Click(object sender, EventArgs e)
      {
         string msg;
         if (FsB.EnforceForm(typeof(FormReporting), out msg) == null) FsB.INFORM_WARNING("Cannot open: " + msg);
      }

      private void menuSettingsOpen_Click(object sender, EventArgs e)
      {
         // The settings dialog is modal and centred on this form.
         Form dlg = new FormSettings();
         dlg.Owner = this;
         dlg.StartPosition = FormStartPosition.CenterParent;
         dlg.ShowDialog();
      }

      private void toolPortfolio_Click(object sender, EventArgs e)
      {
         string msg;
         if (FsB.EnforceForm(typeof(FormPortfolio), out msg) == null) FsB.INFORM_WARNING("Cannot open: " + msg);
      }

      private void menuRestart_Click(object sender, EventArgs e)
      {
         // Only unsaved changes need confirming; Environment.Exit ends this process right after
         // Restart has launched the new instance.
         if (Unifier.DatabaseNeedsSave)
         {
            if (MessageBox.Show("Database has been changed. Change would be lost if you proceed the restart. Proceed anyway?",
                                "Reconciler Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
               return;
            }
         }
         Application.Restart();
         Environment.Exit(0);
      }

      private void Form1_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Layout and user settings are saved first, even if the close is cancelled below.
         FsB.SaveFormLayout(this);
         saveUserSettings();
         if (Unifier.DatabaseNeedsSave)
         {
            // Yes saves, No discards, and Cancel keeps the form open.
            var result = MessageBox.Show("Some data have been changed. Do you want save the database before closing?. Cancel will prevent closing.",
                                         "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
               e.Cancel = true;
               return;
            }
            string errorText = "";
            // The flag is rechecked: saveDatabase clears it only on success, and a failed save
            // stops the closing.
            if (result == DialogResult.Yes && Unifier.DatabaseNeedsSave)
            {
               saveDatabase();
               if (Unifier.DatabaseNeedsSave)
               {
                  e.Cancel = true;
                  return;
               }
            }
            // The registry cleanup is reached only in the branch where the database needed saving.
            RegistryAccessor.CleanUp();
            if (SoaBrowserProxy.IsDatabaseLocked)
            {
               // The unlock result and errorText are not checked, so closing goes ahead whether or
               // not the unlock works.
               bool ret = tryUnlockDB(out errorText, true);
            }
         }
         else
         {
            // With nothing to save, only the lock is released.
            string errorText = "";
            if (SoaBrowserProxy.IsDatabaseLocked)
            {
               bool ret = tryUnlockDB(out errorText, true);
            }
         }
      }


      private void saveDatabase()
      {
         // The UtilDB instance lives for this one save and is disposed in finally, even when
         // SaveDB throws.
         UtilDB db = new UtilDB(SoaBrowser.ConnectionString);
         try
         {
            Cursor.Current = Cursors.WaitCursor;
            Unifier.SaveDB(db);
            Unifier.ShowStatusDbButton(toolSaveDB);
            // DatabaseSaved is broadcast only after SaveDB returns without an exception; a failure
            // just shows a message box.
            Unifier.PropagateChange(this, ModelEvent.DatabaseSaved);
         }
         catch (Exception Exc)
         {
            MessageBox.Show("Error occured: " + Exc.Message);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
            db.Dispose();
         }
      }
      #endregion Menu Handling

      #region Event handlers
      private void toolSaveDB_Click(object sender, EventArgs e)
      {
         saveDatabase();
      }

      private void label6_Click(object sender, EventArgs e)
      {

      }

      private void textBox5_TextChanged(object sender, EventArgs e)
      {

      }

      private void treeAppsToAdd_AfterSelect(object sender, TreeViewEventArgs e)
      {

      }

      private void bttnEditList_Click(object sender, EventArgs e)
      {
         // Toggles the application list panel, and the button text names the action the next click
         // will take.
         if (splitContacts1.Panel2Collapsed)
         {
            splitContacts1.Panel2Collapsed = false;
            bttnEditList.Text = "Hide List";
         }
         else
         {
            splitContacts1.Panel2Collapsed = true;
            bttnEditList.Text = "Application List";
         }
      }

      private void label1_Click(object sender, EventArgs e)
      {
         // Clicking this label rebuilds both trees from the current data.
         populateContacts();
         populateAllApps();
      }

      private void treeAdmins_AfterSelect(object sender, TreeViewEventArgs e)
      {
         // Nodes without a Tag are ignored, so the edit area keeps its previous content.
         if (treeAdmins.SelectedNode == null || treeAdmins.SelectedNode.Tag == null)
         {
            return;
         }
         // The exact type is compared, so only nodes tagged precisely with AdministratorEntity
         // open the edit fields. Any other tag goes to the property grid, cast with as, which
         // gives null for a non-SoaEntity tag.
         if (treeAdmins.SelectedNode.Tag.GetType() == typeof(AdministratorEntity))
         {
            showAdmin((AdministratorEntity)treeAdmins.SelectedNode.Tag);
            return;
         }
         clearAdminDisplay(treeAdmins.SelectedNode.Tag as SoaEntity);
      }

      private void showAdmin(AdministratorEntity administratorEntity)
      {
         // Clears the highlight first, so filling the fields does not count as a pending edit.
         adminEditedStatus(false);
         m_selectedAdmin = administratorEntity;
         gridSelectedEntity.Visible = false;
         OrgEntity org = m_selectedAdmin.BusinessUnit.Organization;
         // The combo offers only business units of the contact's current organization, so a move
         // stays within that organization.
         comboBusinessUnit.Items.Clear();
         foreach (var bussU in org.BusinessUnits)
         {
            comboBusinessUnit.Items.Add(bussU.Name);
         }
         comboBusinessUnit.SelectedItem = m_selectedAdmin.BusinessUnit.Name;
         textName.Text = m_selectedAdmin.Name;
         textUid.Text = m_selectedAdmin.UserId;
         textEmail.Text = m_selectedAdmin.Email;
         textPhone.Text = m_selectedAdmin.Phone;
         labelBu.Text = m_selectedAdmin.BusinessUnit.VerboseName;
         // Exactly one radio is set, which reflects the entity's SpecificAppsOnly flag.
         if (m_selectedAdmin.SpecificAppsOnly)
         {
            radioSpecific.Checked = true;
         }
         else
         {
            radioInclusive.Checked = true;
         }
         checkBoxBuContact.Checked = m_selectedAdmin.MainContact;
         textDesc.Text = m_selectedAdmin.Description;
         populateListOfManagedApps();
      }
      private void populateListOfManagedApps()
      {
         // A white background and the visible toolbar mark the list as editable; clearAdminDisplay
         // reverses both.
         treeManagedApps.Nodes.Clear();
         treeManagedApps.BackColor = Color.White;
         toolStripAdmin.Visible = true;
         addAdminManagedToTree(treeManagedApps.Nodes, m_selectedAdmin);
      }
      /// <summary>
      /// Aux: add administrator's scope items to his/her tree node
      /// </summary>
      private void addAdminManagedToTree(TreeNodeCollection nodes, AdministratorEntity admin)
      {
         // Adds managed items in a fixed order: organizations, then business units, then
         // applications. Business units and applications are labelled with VerboseName. This fills
         // both the contact's subtree in treeAdmins and treeManagedApps.
         foreach (OrgEntity org in admin.ManagedOrganizations)
         {
            FsB.TreeNodeSoaAsset(nodes, org, org.Name, org.IsHomeOrganization ? "office" : "office_external");
         }
         foreach (BusinessUnitEntity bu in admin.ManagedBusinessUnits)
         {
            FsB.TreeNodeSoaAsset(nodes, bu, bu.VerboseName, bu.Organization.IsHomeOrganization ? "bu" : "bu_external");
         }
         foreach (ApplEntity appl in admin.ManagedApplications)
         {
            FsB.TreeNodeSoaAsset(nodes, appl, appl.VerboseName, appl.IsExternal ? "appl_external" : "appl");
         }
      }
      /// <summary>
      /// No admin chosen, but some other business object
      /// </summary>
      private void clearAdminDisplay(SoaEntity asset)
      {
         // Shows the property grid instead of the edit fields. Its visibility later tells
         // mayChangeSelectedAdmin that there is nothing to lose.
         gridSelectedEntity.Visible = true;
         textName.Text = "";
         textUid.Text = "";
         textEmail.Text = "";
         textPhone.Text = "";
         labelBu.Text = "";
         radioInclusive.Checked = true;
         checkBoxBuContact.Checked = false;
         textDesc.Text = "";
         treeManagedApps.Nodes.Clear();
         // Takes the panel's colour to show the list as inactive, in contrast to the white used
         // for a contact.
         treeManagedApps.BackColor = panel1.BackColor;
         toolStripAdmin.Visible = false;
         populateOwnGrid(asset, gridSelectedEntity);
      }
      private void populateOwnGrid(SoaEntity entity, DataGridView grid, bool allowEdit = false)
      {
         // The grid is read-only unless allowEdit is passed.
         UtilGrid.PopulatePropertyGrid(grid, entity, allowEdit);
      }

      private void anyTextAdmin_TextChanged(object sender, EventArgs e)
      {
         // Only changes made while the box has focus count as user edits; filling the fields in
         // code leaves the buttons grey.
         TextBox obj = sender as TextBox;
         if (!obj.Focused)
         {
            return;
         }
         adminEditedStatus(true);
      }

      private void comboBusinessUnit_SelectedIndexChanged(object sender, EventArgs e)
      {
         ComboBox obj = sender as ComboBox;
         if (!obj.Focused || m_selectedAdmin == null)
         {
            return;
         }
         // The name comes from the list filled in showAdmin and is resolved in the contact's
         // current organization. Only the label changes here; the entity is moved on confirm.
         OrgEntity org = m_selectedAdmin.BusinessUnit.Organization;
         string buName = comboBusinessUnit.SelectedItem as string;
         BusinessUnitEntity bc = org.GetBusinessUnit(buName);
         labelBu.Text = bc.VerboseName;
         adminEditedStatus(true);
      }

      private void radioAny_CheckedChanged(object sender, EventArgs e)
      {
         RadioButton obj = sender as RadioButton;
         // Same focus rule as the text boxes; with no contact selected, nothing is marked.
         if (!obj.Focused || m_selectedAdmin == null)
         {
            return;
         }
         adminEditedStatus(true);
      }

      private void checkBoxOrgAdmin_CheckedChanged(object sender, EventArgs e)
      {
         CheckBox obj = sender as CheckBox;
         if (!obj.Focused || m_selectedAdmin == null)
         {
            return;
         }
         adminEditedStatus(true);
      }

      private void adminEditedStatus(bool status)
      {
         // Style 1 with changeEnable gives ActiveCaption and enabled buttons for true, and grey
         // disabled buttons for false. The confirm button's colour is the pending-edit flag.
         showStatus(bttnConfirm, status, true, 1);
         showStatus(bttnUndo, status, true, 1);
      }

      private void treeAdmins_BeforeSelect(object sender, TreeViewCancelEventArgs e)
      {
         // Cancelling keeps the current contact selected while its edits are unresolved.
         bool mayChange = mayChangeSelectedAdmin();
         if (!mayChange) e.Cancel = true;
      }

      private bool mayChangeSelectedAdmin()
      {
         // Nothing is pending when the property grid is shown or when the confirm button is grey.
         if (gridSelectedEntity.Visible || !isShowingHighlighted(bttnConfirm))
         {
            return true;
         }
         var result = MessageBox.Show("You have edited the contact: '" + "" + "' and haven't confirmed that editing. Do you want to keep the changes?",
                                      "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
         if (result == DialogResult.Cancel)
         {
            return false;
         }
         else if (result == DialogResult.Yes)
         {
            // Yes tries to apply the edits. If the user cancels inside verifyAndUpdateAdmin,
            // confirm stays highlighted, so false is returned and the selection does not move. No
            // lets the selection move, dropping the edits.
            verifyAndUpdateAdmin();
            return !isShowingHighlighted(bttnConfirm);
         }
         return true;
      }
      private void updateAdmin(BusinessUnitEntity newBu)
      {
         bool needsAdminsUpdate = false;
         // Assign the values to the entity
         adminEditedStatus(false);
         if (newBu != m_selectedAdmin.BusinessUnit)
         {
            // Move and ChangeName change the contact's place or label in the tree, so the contacts
            // tree is rebuilt afterwards.
            m_selectedAdmin.Move(newBu);
            needsAdminsUpdate = true;
         }
         if (!m_selectedAdmin.Name.Equals(textName.Text))
         {
            m_selectedAdmin.ChangeName(textName.Text);
            needsAdminsUpdate = true;
         }
         m_selectedAdmin.UserId = textUid.Text;
         m_selectedAdmin.Email = textEmail.Text;
         m_selectedAdmin.Phone = textPhone.Text;
         if (m_selectedAdmin.SpecificAppsOnly != radioSpecific.Checked)
         {
            m_selectedAdmin.SpecificAppsOnly = radioSpecific.Checked;
         }
         if (m_selectedAdmin.MainContact != checkBoxBuContact.Checked)
         {
            if (checkBoxBuContact.Checked)
            {
               string info;
               // On the soabrowser level, this will reset the previous main contact (if any)
               m_selectedAdmin.BusinessUnit.SetMainContact(m_selectedAdmin, out info);
               if (!string.IsNullOrWhiteSpace(info))
               {
                  MessageBox.Show(info, "Main Contact Changed", MessageBoxButtons.OK, MessageBoxIcon.Information);
               }
            }
            else
            {
               // On the soabrowser level, this has to be done explicitly
               m_selectedAdmin.MainContact = false;
            }
         }
         m_selectedAdmin.Description = textDesc.Text;
         // Update the object of each items
         m_selectedAdmin.RebuildSpecificScopeLists();
         // The database is marked as changed on every confirm, even when no field differs.
         databaseSaveNeeded(true, ["Administrator(s) of " + newBu.DisplayName + " changed."]);
         // Update the contacts tree
         if (needsAdminsUpdate)
         {
            populateContacts();
         }
         adminEditedStatus(false);
      }

      private void databaseSaveNeeded(bool needed, List<string> reasons)
      {
         Unifier.DatabaseSaveNeeded(needed, reasons);
         Unifier.ShowStatusDbButton(toolSaveDB);
      }
      #endregion Event handlers

      #region Implementation

      private void bttnUndo_Click(object sender, EventArgs e)
      {
         // Reloads the fields from the unchanged entity, discarding everything not yet confirmed.
         adminEditedStatus(false);
         showAdmin(m_selectedAdmin);
      }

      private void bttnConfirm_Click(object sender, EventArgs e)
      {
         // If the update went through, confirm is grey and the fields are redisplayed from the
         // entity. If it was cancelled, the edits stay on screen, still highlighted.
         verifyAndUpdateAdmin();
         if (!isShowingHighlighted(bttnConfirm))
         {
            showAdmin(m_selectedAdmin);
         }
      }

      private void verifyAndUpdateAdmin()
      {
         // The target business unit is looked up by the combo text in the contact's current
         // organization.
         string buName = comboBusinessUnit.SelectedItem as string;
         OrgEntity org = m_selectedAdmin.BusinessUnit.Organization;
         BusinessUnitEntity bu = org.GetBusinessUnit(buName);
         string implication;
         // VerifyMajorChanges describes in implication what the new business unit and scope mode
         // would enforce; empty text means the update runs without asking.
         m_selectedAdmin.VerifyMajorChanges(bu, radioSpecific.Checked, out implication);
         if (!string.IsNullOrWhiteSpace(implication))
         {
            FormDlg f = new FormDlg("Confirm the changes in the Specific Scope List", "These implications will be enforced: \r\n\r\n" + implication, "Answering 'No' would undo unconfirmed changes", FormDlg.Style.stYesNoCancel);
            var result = f.ShowDialog();
            // Cancel leaves the edits pending. No followed by a confirmed undo restores the
            // entity's values. No followed by declining the undo falls through, and the changes
            // are applied as with Yes.
            if (result == DialogResult.Cancel)
            {
               return;
            }
            if (result == DialogResult.No)
            {
               if (MessageBox.Show("Shure to undo all changes?", "Please Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
               {
                  adminEditedStatus(false);
                  showAdmin(m_selectedAdmin);
                  return;
               }
            }
         }
         updateAdmin(bu);
      }
      #endregion Implementation

      #region TreeNode dragging
      private void treeAppsToAdd_ItemDrag(object sender, ItemDragEventArgs e)
      {
         // Nodes with an ImageIndex above zero are not dragged; for the others, the Tag entity is
         // the drag data, offered as a link.
         TreeNode node = (TreeNode)e.Item;
         if (node.ImageIndex > 0)
         {
            return;
         }
         DoDragDrop(node.Tag, DragDropEffects.Link);
      }

      private void treeManagedApps_DragEnter(object sender, DragEventArgs e)
      {
         // Only organizations, applications and business units may be dropped, matched by their
         // exact type in the drag data; anything else shows the no-drop cursor.
         if (e.Data.GetDataPresent(typeof(OrgEntity)) || e.Data.GetDataPresent(typeof(ApplEntity)) || e.Data.GetDataPresent(typeof(BusinessUnitEntity)))
         {
            e.Effect = DragDropEffects.Link;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }
      #endregion TreeNode dragging
   }
}
