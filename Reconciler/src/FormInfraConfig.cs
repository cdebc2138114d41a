/*
 * Edits three kinds of infrastructure data held by SoaBrowser: service domains, the single API
 * registry entity, and intermediaries grouped under their domains. Each tab reads entities from
 * SoaBrowser into a tree or text boxes and writes edits back through entity methods or SoaBrowser
 * add calls. Two private dirty flags are set by the field change handlers and cleared by the
 * redisplay and apply methods. They block tab switches, tree selection changes and Close while
 * edits are unapplied. Changes that reach the data set the public DbSaveNeeded flag. On Load the
 * type combos are filled before the trees are built and filled in.
 */
using SoaGui;
using SoaScapeLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Reconciler
{
    /// <summary>
    /// Dialog for service domains, the API registry connection and intermediaries. Most changes
    /// need a database save and a restart.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class FormInfraConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dirty flags for the Registry and Intermediaries tabs. They gate tab changes, tree
        /// selection and closing.
        /// </summary>
        private bool m_needsApplyReg = false;
        private bool m_needsApplyIms = false;
        /// <summary>
        /// Set to true after any change to the database made here and never reset in this class.
        /// </summary>
        public bool DbSaveNeeded = false;
        /// <summary>
        /// Shown after a service domain is added or deleted and after the registry is created,
        /// changed or deleted. Renames and intermediary changes do not show it.
        /// </summary>
        private const string MUST_RESTART = "After closing this dialog, save the database and restart Reconciler!";

        /// <summary>
        /// Designer container that owns imageListInfra and contextMenuIns; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ImageList imageListInfra;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabServiceDomains;
        private System.Windows.Forms.Button btnRenameSrvDomain;
        private System.Windows.Forms.Button btnDelSrvDomain;
        private System.Windows.Forms.Button btnAddSrvDomain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView treeServiceDomains;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabRegistry;
        private System.Windows.Forms.TextBox textRegSecDomain;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textRegUid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textRegUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textRegName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboRegTypes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabIntermediary;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeIntermediaries;
        private System.Windows.Forms.TextBox textImDir;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textImName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboImType;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Button btnCreateRegistry;
        private System.Windows.Forms.Button btnDiscardReg;
        private System.Windows.Forms.Button btnApplyReg;
        private System.Windows.Forms.Button btnDiscardIm;
        private System.Windows.Forms.Button btnApplyIm;
        private System.Windows.Forms.ContextMenuStrip contextMenuIns;
        private System.Windows.Forms.ToolStripMenuItem menuAddIntermediary;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteIntermediary;
        private System.Windows.Forms.Button btnCreateIntermediary;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textImProd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textRegUrl2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnDeleteRegistry;

        /// <summary>
        /// Only builds the controls. Entity data is read in FormInfraConfig_Load, so every field is
        /// empty until the form is shown.
        /// </summary>
        public FormInfraConfig()
        {
            InitializeComponent();
            this.Icon = SoaGui.FsB.GetIcon();
        }

        /// <summary>
        /// Rebuilds the intermediary tree from SoaBrowser, with one root per service domain and its
        /// intermediaries as children, then restores the selection. Restoring the selection raises
        /// AfterSelect, which refills the detail fields from the stored entity. Discard and Apply
        /// on the Intermediaries tab use this to drop edited field values.
        /// </summary>
        private void redisplayIntermediaryTree()
        {
            // Remember the selection as an entity, not a node, because Nodes.Clear() below
            // discards every TreeNode and the new nodes are matched back by entity.
            SoaEntity selected = null;

            if (treeIntermediaries.SelectedNode != null)
                selected = treeIntermediaries.SelectedNode.Tag as SoaEntity;

            treeIntermediaries.Nodes.Clear();
            // With no domains the tree is left empty, and the method returns before it reaches the
            // flag reset at its end.
            if (SoaBrowser.AllServiceDomains.Count == 0)
                return;

            // Roots follow the order of SoaBrowser.AllServiceDomains, and each root's children
            // follow the order returned by GetIntermediariesFor.
            foreach (var service_domain in SoaBrowser.AllServiceDomains)
            {
                var tn0 = treeIntermediaries.Nodes.Add(service_domain.Name);
                tn0.ImageKey = "domain";
                tn0.SelectedImageKey = "domain";
                tn0.Tag = service_domain;
                foreach (var ins in SoaBrowser.GetIntermediariesFor(service_domain))
                {
                    // Node text is name and monitor directory, e.g. "gw1" with directory "apis"
                    // shows as "gw1 / apis".
                    var tn = tn0.Nodes.Add(ins.Name+" / "+ins.GetMonitorDirectoryName());
                    // The type string doubles as the image key, so it must match a key in
                    // imageListInfra such as "WSGateway", "MessageBroker" or "FTPServer" for the
                    // icon to show.
                    tn.ImageKey = ins.IntermediaryType;
                    tn.SelectedImageKey = ins.IntermediaryType;
                    tn.Tag = ins;
                    // With nothing selected before, the first intermediary found becomes the
                    // selection, so the detail fields show something after a refresh.
                    if (selected == null)
                        selected = ins;
                }
            }
            // Expanding every root keeps each intermediary visible under its domain after each
            // rebuild.
            treeIntermediaries.ExpandAll();
            if (selected != null)
                treeIntermediaries.SelectedNode = FsB.SelectNodeForEntity(treeIntermediaries,selected,false,false);
            // Cleared last because rebuilding the tree and selecting a node raises AfterSelect,
            // and filling the fields raises the change handlers, all of which touch this flag.
            m_needsApplyIms = false;
        }



        private void FormInfraConfig_Load(object sender, EventArgs e)
        {
            // The type combo is filled before redisplay(), because selecting a node sets
            // comboImType.SelectedItem, which only matches items already in the list.
            initializeImTypeCombo();
            initializeRegTypeCombo();
            // The Service Domains tree is built here and rebuilt only after a domain is added,
            // deleted or renamed. redisplay() does not touch it.
            initializeTreeServiceDomains();
            redisplay();
        }

        /// <summary>
        /// Refreshes the Intermediaries and Registry tabs, in that order. The Service Domains tab
        /// is refreshed separately by initializeTreeServiceDomains.
        /// </summary>
        private void redisplay()
        {
            redisplayIntermediaryTree();
            redisplayRegistry();
        }

        /// <summary>
        /// Fills the Registry tab from SoaBrowser.CurrentRegistryEntity. With no registry the boxes
        /// are emptied and only Assign Registry is shown. With a registry, the Delete, Apply and
        /// Discard buttons replace it. Discard calls this to restore the stored values.
        /// </summary>
        private void redisplayRegistry()
        {
            var reg = SoaBrowser.CurrentRegistryEntity;
            if (reg == null)
            {
                textRegSecDomain.Text = "";
                textRegUid.Text = "";
                textRegUrl.Text = "";
                textRegUrl2.Text = "";
                textRegName.Text = "";
                btnCreateRegistry.Visible = true;  
                btnDeleteRegistry.Visible = false;
                btnApplyReg.Visible = false;
                btnDiscardReg.Visible = false;
            }
            else
            {
                textRegSecDomain.Text = reg.SecurityDomain;
                textRegUid.Text = reg.User;
                textRegUrl.Text = reg.URL;
                textRegUrl2.Text = reg.URL2;
                textRegName.Text = reg.Name;

                btnCreateRegistry.Visible = false;
                btnDeleteRegistry.Visible = true;
                btnApplyReg.Visible = true;
                btnDiscardReg.Visible = true;
            }

            // Cleared last for the same reason: filling the text boxes raises
            // textRegistry_TextChanged, which sets this flag.
            m_needsApplyReg = false;
        }

        /// <summary>
        /// Lists the types in the order of IntermediaryEntity.IntermediaryTypes.
        /// treeIntermediaries_AfterSelect later selects an entry by the stored type string.
        /// </summary>
        private void initializeImTypeCombo()
        {
            comboImType.Items.Clear();
            foreach (var type in IntermediaryEntity.IntermediaryTypes)
                comboImType.Items.Add(type);
        }

        /// <summary>
        /// Only one registry type exists, so the combo is fixed to it and disabled.
        /// </summary>
        private void initializeRegTypeCombo()
        {
            comboRegTypes.Items.Clear();
            comboRegTypes.Items.Add("SoaScape1");
            // Index 0 makes SelectedItem the one string that Create and Apply pass as the registry
            // type.
            comboRegTypes.SelectedIndex = 0;
            comboRegTypes.Enabled = false;
        }


        /// <summary>
        /// Fills a toolbar combo with domain names in SoaBrowser order and preselects the position
        /// of FsB.CurrentServiceDomain. For example, with domains A, B and C and current domain B,
        /// the counter is 1 when B is met, so ind ends as 1.
        /// </summary>
        protected void initializeServiceDomainsCombo(ToolStripComboBox comboServiceDomains)
        {
            comboServiceDomains.Items.Clear();
            int count = 0;
            int ind = 0;
            foreach (var sd in SoaBrowser.AllServiceDomains)
            {
                comboServiceDomains.Items.Add(sd.Name);
                if (sd == FsB.CurrentServiceDomain)
                    ind = count;
                count++;
            }
            // Falls back to index 0 when the current domain is not in the list. With no domains,
            // setting index 0 throws ArgumentOutOfRangeException.
            comboServiceDomains.SelectedIndex = ind;
        }

        /// <summary>
        /// Rebuilds the flat domain list on the first tab, one node per domain tagged with its
        /// entity. The previous selection is not kept.
        /// </summary>
        protected void initializeTreeServiceDomains()
        {
            treeServiceDomains.Nodes.Clear();
            foreach (var sd in SoaBrowser.AllServiceDomains)
            {
                var tn = treeServiceDomains.Nodes.Add(sd.Name);
                tn.Tag = sd;
                tn.ImageKey = "domain";
                tn.SelectedImageKey = "domain";
            }
        }

        /// <summary>
        /// The intermediary tree always lists every domain, so a change of combo selection only
        /// triggers a full rebuild.
        /// </summary>
        private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            redisplayIntermediaryTree();
        }

        /// <summary>
        /// Copies the selected node's entity into the detail fields. An intermediary node puts the
        /// tab in edit mode with Apply shown. A domain node puts it in new-entry mode with Create
        /// shown.
        /// </summary>
        private void treeIntermediaries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var tn = treeIntermediaries.SelectedNode;
            if (tn == null)
                return;

            var ins = tn.Tag as IntermediaryEntity;

            if (ins == null)        // Service Domain node
            {
                // A domain node clears the fields for entering a new intermediary, and Create
                // replaces Apply.
                comboImType.SelectedIndex = -1;
                textImName.Text = "";
                textImDir.Text = "";
                textImProd.Text = "";
                btnCreateIntermediary.Visible = true;
                btnApplyIm.Visible = false;
            }
            else
            {
                comboImType.SelectedItem = ins.IntermediaryType;
                textImName.Text = ins.Name;
                textImDir.Text = ins.GetMonitorDirectoryName();
                textImProd.Text = ins.Product;
                
                btnCreateIntermediary.Visible = false;
                btnApplyIm.Visible = true;
                btnDiscardIm.Visible = true;
            }
            // Reset the flag only after the fields are filled: setting Text and SelectedItem above
            // raises textIm_TextChanged and comboImType_SelectedIndexChanged, which mark the form
            // dirty.
            m_needsApplyIms = false;
        }





        /// <summary>
        /// Returns "" when the dialog is cancelled or the name already exists, and callers treat
        /// any blank result as a cancel. Renaming to the current name also returns "" because that
        /// name is already taken.
        /// </summary>
        private string getDomainName(string oldName="")
        {
            // For a rename the prompt gets " Old name: " plus the current name; for an add it gets
            // nothing.
            string ret,reason = oldName == "" ? "" : " Old name: "+oldName;
            // The using block disposes the input form once its text has been read.
            using (var itd = new SoaGui.FormTextInput("Enter the name of the Service Domain."+reason))
            {

                if (itd.ShowDialog(this) != DialogResult.OK)
                    return "";
                ret = itd.TextInput;
            }

            // Only an existing name is rejected here. Blank text is left for the callers'
            // IsNullOrWhiteSpace check.
            if (SoaBrowser.GetServiceDomain(ret) != null)
            {
                FsB.INFORM("Service Domain with the name " + ret + " already exists!");
                return "";
            }
            return ret;
        }

        /// <summary>
        /// Creates a domain through SoaBrowser.AddServiceDomain, which returns null on failure and
        /// puts the reason in LastError. On success both trees are rebuilt, so the new domain also
        /// appears as a root on the Intermediaries tab.
        /// </summary>
        private void btnAddSrvDomain_Click(object sender, EventArgs e)
        {
            var name = getDomainName();
            if (string.IsNullOrWhiteSpace(name))    // Dialog cancel
                return;

            var sd = SoaBrowser.AddServiceDomain(name);
            if (sd == null)
                FsB.INFORM(SoaBrowser.LastError, "FAILED");
            else
            {
                DbSaveNeeded = true;
                initializeTreeServiceDomains();
                redisplay();
                FsB.INFORM_WARNING(MUST_RESTART);
            }
        }

        /// <summary>
        /// Deletes the selected domain only after counting everything still attached to it and
        /// getting the user's confirmation.
        /// </summary>
        private void btnDelSrvDomain_Click(object sender, EventArgs e)
        {

            if (treeServiceDomains.SelectedNode == null)
                return;

            // This tree holds only ServiceDomainEntity tags, as built by
            // initializeTreeServiceDomains.
            var sd = treeServiceDomains.SelectedNode.Tag as ServiceDomainEntity;

            // A domain is deleted only when it is empty. Any non-zero count adds a line to the
            // warning, e.g. 2 hosts gives "Hosts: 2".
            int num_apps = sd.DeployedApplications.Count;
            int num_apis = sd.DeployedServices.Count;
            int num_eps = sd.AllMediatedEndpoints.Count;
            int num_hosts = sd.Hosts.Count;
            // Intermediaries named "no_intermediary" are not counted. For example, a domain whose
            // only intermediary has that name gives num_ins 0 and is not blocked by this count.
            int num_ins = 0;
            foreach (var ins in SoaBrowser.AllIntermediaries)
                if (ins.ServiceDomain == sd && !ins.Name.Equals("no_intermediary"))
                    num_ins++;

            string reason = "";
            if (num_apps > 0)
                reason += "\r\n  Deployed Applications: " + num_apps.ToString();
            if (num_apis > 0)
                reason += "\r\n  Deployed APIs: " + num_apis.ToString();
            if (num_eps > 0)
                reason += "\r\n  Mediated Endpoints: " + num_eps.ToString();
            if (num_hosts > 0)
                reason += "\r\n  Hosts: " + num_hosts.ToString();
            if (num_ins > 0)
                reason += "\r\n  Intermediaries: " + num_ins.ToString();

            if (!string.IsNullOrWhiteSpace(reason))
            {
                FsB.INFORM_WARNING("Cannot delete. There are entities in this Service domain:" + reason);
                return;

            }

            if (FsB.PROMPT_WARNING("Are you sure you want to delete the Service Domain "+sd.Name+"?\r\nYou would have to restart Reconciler too.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                return;

            // After the entity is deleted, both trees are rebuilt so the domain disappears from
            // both tabs.
            sd.Delete();
            DbSaveNeeded = true;
            initializeTreeServiceDomains();
            redisplay();
            FsB.INFORM_WARNING(MUST_RESTART);
        }

        /// <summary>
        /// Renames the selected domain through ChangeName once getDomainName has ruled out a cancel
        /// or a taken name. Unlike add and delete, it shows no restart warning.
        /// </summary>
        private void btnRenameSrvDomain_Click(object sender, EventArgs e)
        {
            if (treeServiceDomains.SelectedNode == null)
                return;
            var sd = treeServiceDomains.SelectedNode.Tag as ServiceDomainEntity;
            if (sd == null)
                return;

            var name = getDomainName(sd.Name);
            if (string.IsNullOrWhiteSpace(name))    // Dialog cancel
                return;

            sd.ChangeName(name);
            DbSaveNeeded = true;
            // Both trees are rebuilt because node text is set from the domain name only when nodes
            // are created.
            initializeTreeServiceDomains();
            redisplay();
        }

        /// <summary>
        /// Blocks moving away from an intermediary node while its edits are unapplied. Leaving a
        /// Service Domain node is never blocked, so a half-filled new intermediary can be abandoned
        /// by clicking elsewhere.
        /// </summary>
        private void treeIntermediaries_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Both tree builders give every node a Tag, so GetType is called on a set object. A
            // null SelectedNode means there is no previous selection to protect.
            if (treeIntermediaries.SelectedNode == null || treeIntermediaries.SelectedNode.Tag.GetType() == typeof(ServiceDomainEntity))
                return;
            if (m_needsApplyIms)
            {
                e.Cancel = true;
                FsB.INFORM_WARNING("There were changes. 'DISCARD' or 'APPLY' before changing the selection");
            }
        }
        private void comboImType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set before the null check, so clearing the selection to -1 also counts as a change.
            m_needsApplyIms = true;
            if (comboImType.SelectedItem == null)
                return;
            // The directory is only meaningful for registry-using types; for the others it is
            // disabled and emptied.
            if (IntermediaryEntity.IsUsingRegistry(comboImType.SelectedItem.ToString()))
                textImDir.Enabled = true;
            else
            {
                textImDir.Enabled = false;
                textImDir.Text = "";
            }
        }
        /// <summary>
        /// Wired in InitializeComponent to the Name, URL, User Id and Security Domain boxes, but
        /// not to URL 2.
        /// </summary>
        private void textRegistry_TextChanged(object sender, EventArgs e)
        {
            m_needsApplyReg = true;
        }
        /// <summary>
        /// Creates the registry through SoaBrowser.AddRegistryEntity with the single fixed type.
        /// Unlike Apply, the text values are passed without trimming. The following redisplay()
        /// then shows the Delete, Apply and Discard buttons in place of this button.
        /// </summary>
        private void btnCreateRegistry_Click(object sender, EventArgs e)
        {
            if (!verifyRegistryValues())
            {
                // Name, URL and User Id are required; URL 2 and Security Domain may stay empty.
                FsB.INFORM("All properties, except Security Domain, must be entered.");
                return;
            }
            var sel = comboRegTypes.SelectedItem as string;
            SoaBrowser.AddRegistryEntity(textRegName.Text, sel, textRegUrl.Text, textRegUrl2.Text,textRegUid.Text, textRegSecDomain.Text);
            FsB.INFORM_WARNING(MUST_RESTART);
            DbSaveNeeded = true;
            redisplay();
        }
        private void btnDeleteRegistry_Click(object sender, EventArgs e)
        {
            // Checks run in this order: no API Gateway may remain, the registry must not be loaded
            // in this session, then the user confirms.
            foreach (var ins in SoaBrowser.AllIntermediaries)
                if (ins.IsApiGateway)
                {
                    FsB.INFORM("You need to delete all API Gateways before discarding the API Registry!",null,this);
                    return;
                }
            if (SoaBrowser.IsRegistryLoaded)
            {
                FsB.INFORM("Cannot discard the loaded API Registry. Restart and DO NOT load the registry!",null,this);
                return;
            }

            if (FsB.PROMPT_WARNING("Are you sure you want to stop using the API Registry?", MessageBoxButtons.YesNo,null,this) != DialogResult.Yes)
                return;

            // No null check is made because the Delete button is visible only when
            // redisplayRegistry found a current registry.
            SoaBrowser.CurrentRegistryEntity.Delete();
            FsB.INFORM_WARNING(MUST_RESTART);
            DbSaveNeeded = true;
            redisplay();
        }



        /// <summary>
        /// Wired to the Name and Directory boxes; the Product box has no change handler.
        /// </summary>
        private void textIm_TextChanged(object sender, EventArgs e)
        {
            m_needsApplyIms = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (m_needsApplyIms || m_needsApplyReg)
            {
                // OK means the unapplied edits are dropped. Cancel keeps the dialog open.
                if (FsB.PROMPT("There are unapplied changes. Loose changes?", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    Close();
                return;
            }
            Close();
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        /// <summary>
        /// Returns true when any box differs from the stored value. Name is compared as typed,
        /// while the other four boxes are trimmed first, matching what btnApplyReg_Click writes.
        /// For example, a User Id of " abc " against a stored "abc" counts as unchanged.
        /// </summary>
        private bool isRegistryModified(SoaScapeLib.RegistryEntity reg)
        {
            return !textRegName.Text.Equals(reg.Name)
                || !textRegUrl.Text.Trim().Equals(reg.URL)
                || !textRegUrl2.Text.Trim().Equals(reg.URL2)
                || !textRegUid.Text.Trim().Equals(reg.User)
                || !textRegSecDomain.Text.Trim().Equals(reg.SecurityDomain);
        }

        /// <summary>
        /// Name, URL and User Id must be non-blank, and text made only of whitespace counts as
        /// blank. URL 2 and Security Domain may be empty.
        /// </summary>
        private bool verifyRegistryValues()
        {
            return (!string.IsNullOrWhiteSpace(textRegName.Text) && !string.IsNullOrWhiteSpace(textRegUrl.Text) && !string.IsNullOrWhiteSpace(textRegUid.Text));
        }

        private void btnApplyReg_Click(object sender, EventArgs e)
        {
            if(!verifyRegistryValues())
            {
                FsB.INFORM("All properties, except Security Domain, must be entered.");
                return;
            }
            // The flag is cleared before the null and no-change checks, so pressing Apply with
            // unchanged values also ends the dirty state.
            m_needsApplyReg = false;
            var reg = SoaBrowser.CurrentRegistryEntity;
            if (reg == null)
                return;
            if (!isRegistryModified(reg))
                return;

            var sel = comboRegTypes.SelectedItem as string;

            // The type comes from the disabled combo, so it stays the value set in
            // initializeRegTypeCombo. The boxes are not refreshed afterwards, so they keep the
            // text exactly as entered.
            reg.SetValues(textRegName.Text, sel, textRegUrl.Text.Trim(), textRegUrl2.Text.Trim(), textRegUid.Text.Trim(), textRegSecDomain.Text.Trim());
            DbSaveNeeded = true;
            FsB.INFORM_WARNING(MUST_RESTART);
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Leaving the Intermediaries or Registry tab is blocked while that tab has unapplied
            // edits.
            if ((tabControl1.SelectedTab == tabIntermediary && m_needsApplyIms) || (tabControl1.SelectedTab == tabRegistry && m_needsApplyReg))
            {
                e.Cancel = true;
                FsB.INFORM("Apply or Discard changes first!");
            }
        }

        /// <summary>
        /// Reloading from the entity overwrites the edits and also clears the Registry dirty flag.
        /// </summary>
        private void btnDiscardReg_Click(object sender, EventArgs e)
        {
            redisplayRegistry();
        }

        /// <summary>
        /// The rebuild reselects the same entity, and its AfterSelect refills the fields from the
        /// stored values. If a domain node was selected, the fields are cleared instead.
        /// </summary>
        private void btnDiscardIm_Click(object sender, EventArgs e)
        {
            redisplayIntermediaryTree();
        }

        /// <summary>
        /// Writes back only the fields that differ from the entity, each through its own setter.
        /// For example, a changed name with an unchanged directory calls only Rename. The flag is
        /// cleared first, so a click with a domain node or no type selected only ends the dirty
        /// state.
        /// </summary>
        private void btnApplyIm_Click(object sender, EventArgs e)
        {
            m_needsApplyIms = false;
            var tn = treeIntermediaries.SelectedNode;
            if (tn == null) return;
            var ins = tn.Tag as IntermediaryEntity;
            if (ins == null)
                return;
            if (comboImType.SelectedIndex < 0)
                return;
            var sel = comboImType.SelectedItem as string;
            // Type is fixed once an intermediary exists. The combo is put back to the stored type,
            // and Rename and the setters below still run.
            if (sel != ins.IntermediaryType)
            {
                sel = ins.IntermediaryType;
                comboImType.SelectedItem = sel;
                FsB.INFORM_WARNING("Once set, intermediary type cannot be changed");
            }
            if (!textImName.Text.Equals(ins.Name))
                ins.Rename(textImName.Text);
            if (!textImDir.Text.Equals(ins.GetMonitorDirectoryName()))
                ins.SetMonitorDirectoryName(textImDir.Text);
            if (!textImProd.Text.Equals(ins.Product))
                ins.SetProduct(textImProd.Text);
            DbSaveNeeded = true;
            // Rebuilding the tree also clears m_needsApplyIms, which the combo reset above may
            // have set again.
            redisplayIntermediaryTree();
        }

        private void menuDeleteIntermediary_Click(object sender, EventArgs e)
        {
            IntermediaryEntity ins = null;
            if (treeIntermediaries.SelectedNode != null)
                ins = treeIntermediaries.SelectedNode.Tag as IntermediaryEntity;
            if (ins == null)
            {
                FsB.INFORM(" Select an Intermediary Node first!");
                return;
            }

            // Two-step removal: when endpoints exist, only the endpoints are deleted here and the
            // method returns. The intermediary itself is removed in a later run, after a save and
            // restart.
            if (ins.EndpointsDB.Count > 0)
            {
                // With the registry loaded, endpoints of this gateway cannot be removed at all.
                if (SoaBrowser.IsRegistryLoaded)
                {
                    FsB.INFORM("API Registry is loaded and this API Gateway has " + ins.EndpointsDB.Count.ToString() + " Endpoints. Cannot be deleted!\r\nTo delete: Restart and DO NOT load the API Registry");
                    return;
                }

                if (FsB.PROMPT_WARNING("This API Gateway has " + ins.EndpointsDB.Count.ToString() + " Endpoints. Delete all Endpoints?", MessageBoxButtons.YesNo,null,this) == DialogResult.Yes)
                {
                    foreach (var ep in ins.EndpointsDB)
                        ep.Delete();
                    FsB.INFORM("Endpoints deleted. Save the database, restart and delete the API GAteway " + ins.Name);
                    return;
                }
                return;
            }
            if (FsB.PROMPT_WARNING("Are you sure you want to delete the " + ins.IntermediaryType + " Intermediary " + ins.Name + "?", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The domain is kept before Delete so its node can be selected again after the tree is
            // rebuilt.
            var sd = ins.ServiceDomain;
            ins.Delete();
            DbSaveNeeded = true;
            redisplayIntermediaryTree();
            FsB.SelectNodeForEntity(treeIntermediaries, sd,false,false);
        }

        private void menuAddIntermediary_Click(object sender, EventArgs e)
        {
            addIntermediary();
        }

        /// <summary>
        /// Shared by the context-menu item and the Add Intermediary button. A domain node and a
        /// type must be selected. Types that use the registry also need a configured registry and a
        /// directory name; other types need only a name.
        /// </summary>
        private void addIntermediary()
        {
            ServiceDomainEntity sd = null;
            if (treeIntermediaries.SelectedNode != null)
                sd = treeIntermediaries.SelectedNode.Tag as ServiceDomainEntity;
            if (sd == null)
            {
                FsB.INFORM(" Select a Service Domain first!");
                return;
            }
            var type = comboImType.SelectedItem as string;
            if (type == null)
            {
                FsB.INFORM(" Select a type first!");
                return;
            }
            

            // Check the textbox only if the Intermediary type is API Gateway
            if (IntermediaryEntity.IsUsingRegistry(type))
            {
                // This test reads SoaScapeReg.RegistryAccessor.CurrentRegistry, not the
                // SoaBrowser.CurrentRegistryEntity that the Registry tab shows.
                if (SoaScapeReg.RegistryAccessor.CurrentRegistry == null)
                {
                    FsB.INFORM("You have to configure the API Registry before configuring an intermediary of the type WSGateway");
                    return;
                }
                if (string.IsNullOrWhiteSpace(textImName.Text) || string.IsNullOrWhiteSpace(textImDir.Text))
                {
                    FsB.INFORM("Enter the name and the directory name!");
                    return;
                }
            }
            else if(string.IsNullOrWhiteSpace(textImName.Text))
            {
                FsB.INFORM("Enter the name!");
                return;
            }
            // The product is set only after AddIntermediary succeeds; on failure the reason comes
            // from LastError.
            var ins = SoaBrowser.AddIntermediary(textImName.Text,sd,type, textImDir.Text);
            if (ins == null)
            {
                FsB.INFORM(SoaBrowser.LastError, " FAILED");
                return;
            }
            ins.SetProduct(textImProd.Text);
            DbSaveNeeded = true;
            // The remembered selection is the domain node, so after the rebuild AfterSelect clears
            // the fields again, ready for the next entry.
            redisplayIntermediaryTree();
        }

        /// <summary>
        /// A right click selects the node under the pointer, so the menu handlers act on the
        /// clicked node rather than the earlier selection. This selection still passes through
        /// BeforeSelect, so unapplied edits can cancel it.
        /// </summary>
        private void treeIntermediaries_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            // Select the clicked node
            Point clickPoint = new System.Drawing.Point(e.X, e.Y);
            TreeNode myNode = treeIntermediaries.GetNodeAt(clickPoint);
            if (myNode != null)
            {
                treeIntermediaries.SelectedNode = myNode;
            }
        }

        private void contextMenuIns_Opening(object sender, CancelEventArgs e)
        {
            var node = treeIntermediaries.SelectedNode;
            if (node == null)
            {
                // Cancelling the Opening event stops the menu from appearing when no node is
                // selected.
                e.Cancel = true;
                return;
            }
            // Add is offered only on domain nodes and Delete only on intermediary nodes, since
            // each handler needs that node type.
            var sdom = node.Tag.GetType() == typeof(ServiceDomainEntity);
            menuAddIntermediary.Enabled = sdom;
            menuDeleteIntermediary.Enabled = !sdom;
        }

        private void btnCreateIntermediary_Click(object sender, EventArgs e)
        {
            addIntermediary();
        }

        /// <summary>
        /// Disposes the designer container, which holds the image list and context menu, then lets
        /// the base form dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires its events. The image keys "WSGateway", "MessageBroker",
        /// "domain" and "FTPServer" are the keys tree nodes use as ImageKey. Both Create buttons
        /// start hidden and are shown by redisplayRegistry and treeIntermediaries_AfterSelect. Only
        /// the registry text boxes, apart from URL 2, and the intermediary Name and Directory boxes
        /// raise the change handlers that set the dirty flags.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfraConfig));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.imageListInfra = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabServiceDomains = new System.Windows.Forms.TabPage();
            this.btnRenameSrvDomain = new System.Windows.Forms.Button();
            this.btnDelSrvDomain = new System.Windows.Forms.Button();
            this.btnAddSrvDomain = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeServiceDomains = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabRegistry = new System.Windows.Forms.TabPage();
            this.btnDeleteRegistry = new System.Windows.Forms.Button();
            this.textRegUrl2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnDiscardReg = new System.Windows.Forms.Button();
            this.btnApplyReg = new System.Windows.Forms.Button();
            this.btnCreateRegistry = new System.Windows.Forms.Button();
            this.textRegSecDomain = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textRegUid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textRegUrl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textRegName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboRegTypes = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabIntermediary = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeIntermediaries = new System.Windows.Forms.TreeView();
            this.contextMenuIns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAddIntermediary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteIntermediary = new System.Windows.Forms.ToolStripMenuItem();
            this.textImProd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCreateIntermediary = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDiscardIm = new System.Windows.Forms.Button();
            this.btnApplyIm = new System.Windows.Forms.Button();
            this.textImDir = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textImName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboImType = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.panelBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabServiceDomains.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabRegistry.SuspendLayout();
            this.tabIntermediary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuIns.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 573);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(851, 79);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonClose.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonClose.Location = new System.Drawing.Point(355, 10);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(141, 53);
            this.buttonClose.TabIndex = 23;
            this.buttonClose.Text = "CLOSE";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(851, 35);
            this.panelTop.TabIndex = 2;
            // 
            // imageListInfra
            // 
            this.imageListInfra.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListInfra.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListInfra.ImageStream")));
            this.imageListInfra.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListInfra.Images.SetKeyName(0, "WSGateway");
            this.imageListInfra.Images.SetKeyName(1, "MessageBroker");
            this.imageListInfra.Images.SetKeyName(2, "domain");
            this.imageListInfra.Images.SetKeyName(3, "FTPServer");
            this.imageListInfra.Images.SetKeyName(4, "broker 30x24.png");
            this.imageListInfra.Images.SetKeyName(5, "folder");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabServiceDomains);
            this.tabControl1.Controls.Add(this.tabRegistry);
            this.tabControl1.Controls.Add(this.tabIntermediary);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(851, 538);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabServiceDomains
            // 
            this.tabServiceDomains.Controls.Add(this.btnRenameSrvDomain);
            this.tabServiceDomains.Controls.Add(this.btnDelSrvDomain);
            this.tabServiceDomains.Controls.Add(this.btnAddSrvDomain);
            this.tabServiceDomains.Controls.Add(this.panel2);
            this.tabServiceDomains.Controls.Add(this.panel1);
            this.tabServiceDomains.Location = new System.Drawing.Point(4, 24);
            this.tabServiceDomains.Name = "tabServiceDomains";
            this.tabServiceDomains.Size = new System.Drawing.Size(843, 510);
            this.tabServiceDomains.TabIndex = 3;
            this.tabServiceDomains.Text = "Service Domains";
            this.tabServiceDomains.UseVisualStyleBackColor = true;
            // 
            // btnRenameSrvDomain
            // 
            this.btnRenameSrvDomain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRenameSrvDomain.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRenameSrvDomain.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRenameSrvDomain.Location = new System.Drawing.Point(340, 162);
            this.btnRenameSrvDomain.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnRenameSrvDomain.Name = "btnRenameSrvDomain";
            this.btnRenameSrvDomain.Size = new System.Drawing.Size(197, 43);
            this.btnRenameSrvDomain.TabIndex = 25;
            this.btnRenameSrvDomain.Text = "Rename Selected ...";
            this.btnRenameSrvDomain.UseVisualStyleBackColor = false;
            this.btnRenameSrvDomain.Click += new System.EventHandler(this.btnRenameSrvDomain_Click);
            // 
            // btnDelSrvDomain
            // 
            this.btnDelSrvDomain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelSrvDomain.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelSrvDomain.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDelSrvDomain.Location = new System.Drawing.Point(340, 112);
            this.btnDelSrvDomain.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnDelSrvDomain.Name = "btnDelSrvDomain";
            this.btnDelSrvDomain.Size = new System.Drawing.Size(197, 43);
            this.btnDelSrvDomain.TabIndex = 24;
            this.btnDelSrvDomain.Text = "Remove Selected ";
            this.btnDelSrvDomain.UseVisualStyleBackColor = false;
            this.btnDelSrvDomain.Click += new System.EventHandler(this.btnDelSrvDomain_Click);
            // 
            // btnAddSrvDomain
            // 
            this.btnAddSrvDomain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAddSrvDomain.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSrvDomain.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnAddSrvDomain.Location = new System.Drawing.Point(340, 63);
            this.btnAddSrvDomain.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnAddSrvDomain.Name = "btnAddSrvDomain";
            this.btnAddSrvDomain.Size = new System.Drawing.Size(197, 44);
            this.btnAddSrvDomain.TabIndex = 23;
            this.btnAddSrvDomain.Text = "Add Service Domain";
            this.btnAddSrvDomain.UseVisualStyleBackColor = false;
            this.btnAddSrvDomain.Click += new System.EventHandler(this.btnAddSrvDomain_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeServiceDomains);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 447);
            this.panel2.TabIndex = 1;
            // 
            // treeServiceDomains
            // 
            this.treeServiceDomains.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeServiceDomains.Dock = System.Windows.Forms.DockStyle.Right;
            this.treeServiceDomains.Font = new System.Drawing.Font("Segoe UI Emoji", 13.8F);
            this.treeServiceDomains.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.treeServiceDomains.HideSelection = false;
            this.treeServiceDomains.ImageIndex = 0;
            this.treeServiceDomains.ImageList = this.imageListInfra;
            this.treeServiceDomains.Location = new System.Drawing.Point(26, 0);
            this.treeServiceDomains.Name = "treeServiceDomains";
            this.treeServiceDomains.SelectedImageIndex = 0;
            this.treeServiceDomains.Size = new System.Drawing.Size(289, 447);
            this.treeServiceDomains.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(843, 63);
            this.panel1.TabIndex = 0;
            // 
            // tabRegistry
            // 
            this.tabRegistry.Controls.Add(this.btnDeleteRegistry);
            this.tabRegistry.Controls.Add(this.textRegUrl2);
            this.tabRegistry.Controls.Add(this.label11);
            this.tabRegistry.Controls.Add(this.btnDiscardReg);
            this.tabRegistry.Controls.Add(this.btnApplyReg);
            this.tabRegistry.Controls.Add(this.btnCreateRegistry);
            this.tabRegistry.Controls.Add(this.textRegSecDomain);
            this.tabRegistry.Controls.Add(this.label5);
            this.tabRegistry.Controls.Add(this.textRegUid);
            this.tabRegistry.Controls.Add(this.label4);
            this.tabRegistry.Controls.Add(this.textRegUrl);
            this.tabRegistry.Controls.Add(this.label3);
            this.tabRegistry.Controls.Add(this.textRegName);
            this.tabRegistry.Controls.Add(this.label2);
            this.tabRegistry.Controls.Add(this.comboRegTypes);
            this.tabRegistry.Controls.Add(this.label1);
            this.tabRegistry.Location = new System.Drawing.Point(4, 24);
            this.tabRegistry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabRegistry.Name = "tabRegistry";
            this.tabRegistry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabRegistry.Size = new System.Drawing.Size(843, 510);
            this.tabRegistry.TabIndex = 0;
            this.tabRegistry.Text = "API Registry";
            this.tabRegistry.UseVisualStyleBackColor = true;
            // 
            // btnDeleteRegistry
            // 
            this.btnDeleteRegistry.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteRegistry.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteRegistry.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRegistry.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDeleteRegistry.Image = global::Reconciler.Properties.Resources.erase;
            this.btnDeleteRegistry.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeleteRegistry.Location = new System.Drawing.Point(430, 81);
            this.btnDeleteRegistry.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnDeleteRegistry.Name = "btnDeleteRegistry";
            this.btnDeleteRegistry.Size = new System.Drawing.Size(197, 68);
            this.btnDeleteRegistry.TabIndex = 30;
            this.btnDeleteRegistry.Text = "NO REGISTRY USE \r\n(delete)";
            this.btnDeleteRegistry.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeleteRegistry.UseVisualStyleBackColor = false;
            this.btnDeleteRegistry.Click += new System.EventHandler(this.btnDeleteRegistry_Click);
            // 
            // textRegUrl2
            // 
            this.textRegUrl2.Location = new System.Drawing.Point(191, 201);
            this.textRegUrl2.Name = "textRegUrl2";
            this.textRegUrl2.Size = new System.Drawing.Size(436, 23);
            this.textRegUrl2.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(44, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 15);
            this.label11.TabIndex = 28;
            this.label11.Text = "URL 2";
            // 
            // btnDiscardReg
            // 
            this.btnDiscardReg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDiscardReg.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiscardReg.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscardReg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDiscardReg.Location = new System.Drawing.Point(191, 355);
            this.btnDiscardReg.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnDiscardReg.Name = "btnDiscardReg";
            this.btnDiscardReg.Size = new System.Drawing.Size(100, 36);
            this.btnDiscardReg.TabIndex = 27;
            this.btnDiscardReg.Text = "DISCARD";
            this.btnDiscardReg.UseVisualStyleBackColor = false;
            this.btnDiscardReg.Click += new System.EventHandler(this.btnDiscardReg_Click);
            // 
            // btnApplyReg
            // 
            this.btnApplyReg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApplyReg.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyReg.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyReg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnApplyReg.Location = new System.Drawing.Point(305, 355);
            this.btnApplyReg.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnApplyReg.Name = "btnApplyReg";
            this.btnApplyReg.Size = new System.Drawing.Size(100, 36);
            this.btnApplyReg.TabIndex = 26;
            this.btnApplyReg.Text = "APPLY";
            this.btnApplyReg.UseVisualStyleBackColor = false;
            this.btnApplyReg.Click += new System.EventHandler(this.btnApplyReg_Click);
            // 
            // btnCreateRegistry
            // 
            this.btnCreateRegistry.BackColor = System.Drawing.Color.Orange;
            this.btnCreateRegistry.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnCreateRegistry.ForeColor = System.Drawing.Color.White;
            this.btnCreateRegistry.Location = new System.Drawing.Point(191, 353);
            this.btnCreateRegistry.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnCreateRegistry.Name = "btnCreateRegistry";
            this.btnCreateRegistry.Size = new System.Drawing.Size(216, 44);
            this.btnCreateRegistry.TabIndex = 24;
            this.btnCreateRegistry.Text = "Assign Registry";
            this.btnCreateRegistry.UseVisualStyleBackColor = false;
            this.btnCreateRegistry.Visible = false;
            this.btnCreateRegistry.Click += new System.EventHandler(this.btnCreateRegistry_Click);
            // 
            // textRegSecDomain
            // 
            this.textRegSecDomain.Location = new System.Drawing.Point(191, 294);
            this.textRegSecDomain.Name = "textRegSecDomain";
            this.textRegSecDomain.Size = new System.Drawing.Size(216, 23);
            this.textRegSecDomain.TabIndex = 9;
            this.textRegSecDomain.TextChanged += new System.EventHandler(this.textRegistry_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Security Domain";
            // 
            // textRegUid
            // 
            this.textRegUid.Location = new System.Drawing.Point(191, 247);
            this.textRegUid.Name = "textRegUid";
            this.textRegUid.Size = new System.Drawing.Size(216, 23);
            this.textRegUid.TabIndex = 7;
            this.textRegUid.TextChanged += new System.EventHandler(this.textRegistry_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 252);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "User Id";
            // 
            // textRegUrl
            // 
            this.textRegUrl.Location = new System.Drawing.Point(191, 172);
            this.textRegUrl.Name = "textRegUrl";
            this.textRegUrl.Size = new System.Drawing.Size(436, 23);
            this.textRegUrl.TabIndex = 5;
            this.textRegUrl.TextChanged += new System.EventHandler(this.textRegistry_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "URL";
            // 
            // textRegName
            // 
            this.textRegName.Location = new System.Drawing.Point(191, 126);
            this.textRegName.Name = "textRegName";
            this.textRegName.Size = new System.Drawing.Size(216, 23);
            this.textRegName.TabIndex = 3;
            this.textRegName.TextChanged += new System.EventHandler(this.textRegistry_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name";
            // 
            // comboRegTypes
            // 
            this.comboRegTypes.FormattingEnabled = true;
            this.comboRegTypes.Location = new System.Drawing.Point(191, 81);
            this.comboRegTypes.Name = "comboRegTypes";
            this.comboRegTypes.Size = new System.Drawing.Size(216, 23);
            this.comboRegTypes.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type";
            // 
            // tabIntermediary
            // 
            this.tabIntermediary.Controls.Add(this.splitContainer1);
            this.tabIntermediary.Controls.Add(this.panel3);
            this.tabIntermediary.Location = new System.Drawing.Point(4, 24);
            this.tabIntermediary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabIntermediary.Name = "tabIntermediary";
            this.tabIntermediary.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabIntermediary.Size = new System.Drawing.Size(843, 510);
            this.tabIntermediary.TabIndex = 1;
            this.tabIntermediary.Text = "Intermediaries";
            this.tabIntermediary.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 67);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeIntermediaries);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer1.Panel2.Controls.Add(this.textImProd);
            this.splitContainer1.Panel2.Controls.Add(this.label10);
            this.splitContainer1.Panel2.Controls.Add(this.btnCreateIntermediary);
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.btnDiscardIm);
            this.splitContainer1.Panel2.Controls.Add(this.btnApplyIm);
            this.splitContainer1.Panel2.Controls.Add(this.textImDir);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.textImName);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.comboImType);
            this.splitContainer1.Size = new System.Drawing.Size(837, 439);
            this.splitContainer1.SplitterDistance = 377;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 7;
            // 
            // treeIntermediaries
            // 
            this.treeIntermediaries.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeIntermediaries.ContextMenuStrip = this.contextMenuIns;
            this.treeIntermediaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeIntermediaries.HideSelection = false;
            this.treeIntermediaries.ImageIndex = 0;
            this.treeIntermediaries.ImageList = this.imageListInfra;
            this.treeIntermediaries.ItemHeight = 32;
            this.treeIntermediaries.Location = new System.Drawing.Point(0, 0);
            this.treeIntermediaries.Name = "treeIntermediaries";
            this.treeIntermediaries.SelectedImageIndex = 0;
            this.treeIntermediaries.Size = new System.Drawing.Size(377, 439);
            this.treeIntermediaries.TabIndex = 0;
            this.treeIntermediaries.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeIntermediaries_BeforeSelect);
            this.treeIntermediaries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeIntermediaries_AfterSelect);
            this.treeIntermediaries.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeIntermediaries_MouseUp);
            // 
            // contextMenuIns
            // 
            this.contextMenuIns.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuIns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddIntermediary,
            this.menuDeleteIntermediary});
            this.contextMenuIns.Name = "contextMenuIns";
            this.contextMenuIns.Size = new System.Drawing.Size(178, 48);
            this.contextMenuIns.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuIns_Opening);
            // 
            // menuAddIntermediary
            // 
            this.menuAddIntermediary.Name = "menuAddIntermediary";
            this.menuAddIntermediary.Size = new System.Drawing.Size(177, 22);
            this.menuAddIntermediary.Text = "Add Intermediary";
            this.menuAddIntermediary.Click += new System.EventHandler(this.menuAddIntermediary_Click);
            // 
            // menuDeleteIntermediary
            // 
            this.menuDeleteIntermediary.Name = "menuDeleteIntermediary";
            this.menuDeleteIntermediary.Size = new System.Drawing.Size(177, 22);
            this.menuDeleteIntermediary.Text = "Delete Intermediary";
            this.menuDeleteIntermediary.Click += new System.EventHandler(this.menuDeleteIntermediary_Click);
            // 
            // textImProd
            // 
            this.textImProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textImProd.Location = new System.Drawing.Point(175, 155);
            this.textImProd.Name = "textImProd";
            this.textImProd.Size = new System.Drawing.Size(242, 23);
            this.textImProd.TabIndex = 33;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 157);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 15);
            this.label10.TabIndex = 32;
            this.label10.Text = "Product";
            // 
            // btnCreateIntermediary
            // 
            this.btnCreateIntermediary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateIntermediary.BackColor = System.Drawing.Color.Orange;
            this.btnCreateIntermediary.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnCreateIntermediary.ForeColor = System.Drawing.Color.White;
            this.btnCreateIntermediary.Location = new System.Drawing.Point(275, 205);
            this.btnCreateIntermediary.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnCreateIntermediary.Name = "btnCreateIntermediary";
            this.btnCreateIntermediary.Size = new System.Drawing.Size(142, 64);
            this.btnCreateIntermediary.TabIndex = 31;
            this.btnCreateIntermediary.Text = "Add Intermediary";
            this.btnCreateIntermediary.UseVisualStyleBackColor = false;
            this.btnCreateIntermediary.Visible = false;
            this.btnCreateIntermediary.Click += new System.EventHandler(this.btnCreateIntermediary_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 296);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(454, 143);
            this.panel4.TabIndex = 30;
            // 
            // btnDiscardIm
            // 
            this.btnDiscardIm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDiscardIm.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiscardIm.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscardIm.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnDiscardIm.Location = new System.Drawing.Point(175, 207);
            this.btnDiscardIm.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnDiscardIm.Name = "btnDiscardIm";
            this.btnDiscardIm.Size = new System.Drawing.Size(100, 64);
            this.btnDiscardIm.TabIndex = 29;
            this.btnDiscardIm.Text = "DISCARD";
            this.btnDiscardIm.UseVisualStyleBackColor = false;
            this.btnDiscardIm.Click += new System.EventHandler(this.btnDiscardIm_Click);
            // 
            // btnApplyIm
            // 
            this.btnApplyIm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyIm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyIm.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyIm.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnApplyIm.Location = new System.Drawing.Point(317, 206);
            this.btnApplyIm.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btnApplyIm.Name = "btnApplyIm";
            this.btnApplyIm.Size = new System.Drawing.Size(100, 64);
            this.btnApplyIm.TabIndex = 28;
            this.btnApplyIm.Text = "APPLY";
            this.btnApplyIm.UseVisualStyleBackColor = false;
            this.btnApplyIm.Click += new System.EventHandler(this.btnApplyIm_Click);
            // 
            // textImDir
            // 
            this.textImDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textImDir.Location = new System.Drawing.Point(175, 112);
            this.textImDir.Name = "textImDir";
            this.textImDir.Size = new System.Drawing.Size(242, 23);
            this.textImDir.TabIndex = 5;
            this.textImDir.TextChanged += new System.EventHandler(this.textIm_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "Registry Directory";
            // 
            // textImName
            // 
            this.textImName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textImName.Location = new System.Drawing.Point(175, 69);
            this.textImName.Name = "textImName";
            this.textImName.Size = new System.Drawing.Size(242, 23);
            this.textImName.TabIndex = 3;
            this.textImName.TextChanged += new System.EventHandler(this.textIm_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "Type";
            // 
            // comboImType
            // 
            this.comboImType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboImType.FormattingEnabled = true;
            this.comboImType.Location = new System.Drawing.Point(175, 25);
            this.comboImType.Name = "comboImType";
            this.comboImType.Size = new System.Drawing.Size(250, 23);
            this.comboImType.TabIndex = 0;
            this.comboImType.SelectedIndexChanged += new System.EventHandler(this.comboImType_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(837, 63);
            this.panel3.TabIndex = 0;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.tabControl1);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 35);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(851, 538);
            this.panelMiddle.TabIndex = 3;
            // 
            // FormInfraConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 652);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormInfraConfig";
            this.Text = "Configuring Infrastructure";
            this.Load += new System.EventHandler(this.FormInfraConfig_Load);
            this.panelBottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabServiceDomains.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabRegistry.ResumeLayout(false);
            this.tabRegistry.PerformLayout();
            this.tabIntermediary.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuIns.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
