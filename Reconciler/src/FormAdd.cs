/*
 * Dialog that collects input for one new entity in the SoaBrowser model: an organization, business
 * unit, application, application version, deployments, API, API version or composite application.
 * The constructor stores the parent entity and calls arrangeConstructor, which picks a layout from
 * the parent's type, its realm and the requested action; each arrangeFor method ends by calling
 * setAction. The ADD button runs processInput, which first calls verifyInput and then the matching
 * SoaBrowser add calls, and closes the dialog with OK on success. Callers then read CreatedEntity,
 * HasChanges and LogLines. Each toggle button keeps its on/off state as an int in Tag and its
 * enabled state as its text colour. Per-domain check boxes, alias boxes and labels are held in
 * three parallel lists that showDomains fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using SoaScapeRep;

using SoaScapeLib;
using SoaGui;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]

    public partial class FormAdd : FormRoot
    {
        /// <summary>
        /// The kind of entity the dialog creates. m_action holds one of these values and selects
        /// the branch taken in verifyInput and processInput, while setAction also sets the header
        /// icon and text to match. Undefined means no valid target is chosen yet, and verifyInput
        /// always rejects it.
        /// </summary>
        public enum ACTION
        {
            AddOrganization,
            AddBusinessUnit,
            AddApplication,
            AddApplVersion,
            AddApplDeployment,
            AddService,
            AddCompositeApp,
            AddSrvVersion,
            Undefined
        }

        /// <summary>
        /// Parent that the new entity is attached to. arrangeConstructor2 picks the layout from its
        /// exact type, and null means a new organization. verifyInput, comboBu_SelectedIndexChanged
        /// and setAddControls can replace it while the dialog is open.
        /// </summary>
        protected SoaEntity m_baseEntity;  // org, BU, Appl, Deployment, Service
        /// <summary>
        /// Domain that showDomains places in the first, designer-owned row. When it is null, the
        /// first entry of AllServiceDomains is used instead. addDeployments registers a deployment
        /// on m_host only when it was made in this domain.
        /// </summary>
        protected ServiceDomainEntity m_homeDomain;
        protected ACTION m_action;
        /// <summary>
        /// When associating, addDeployments registers each deployment it creates in the home domain
        /// on this host as well.
        /// </summary>
        protected HostEntity m_host;
        /// <summary>
        /// When set, its address is appended to each "Added deployment" log line.
        /// </summary>
        protected AddressEntity m_address;

        /// <summary>
        /// Combined with m_associating it drives AssociatingPolicyKey. An Outline-realm key also
        /// makes setAddControls use the outline application of a selected application.
        /// </summary>
        protected PolicyKey m_policyKey;
        protected List<EndpointRegistry> m_endpoints;
        protected List<AddressEntity> m_addresses; // directly deployed on host
        protected List<Entity> m_items;
        /// <summary>
        /// A non-null value is what AssociatingMultiple reports as true.
        /// </summary>
        protected Dictionary<Entity, List<EndpointRegistry>> m_items2endpoints;
        protected int m_countToAssociate;
        /// <summary>
        /// Starts false in the constructor. It gates the host registration in addDeployments and
        /// keeps the output pane open in arrangeActivate.
        /// </summary>
        protected bool m_associating;
        protected bool m_hideExtBusinessUnits;
        /// <summary>
        /// Parallel lists: index i in each list belongs to the same service domain. Index 0 holds
        /// the designer's checkDomain, textAlias and labelAlias, and showDomains appends the cloned
        /// rows after them.
        /// </summary>
        protected List<CheckBox> m_domainCheckBoxes = new List<CheckBox>();
        protected List<TextBox> m_domainTextBoxes = new List<TextBox>();  // aliases
        protected List<Label> m_domainLabels = new List<Label>();
        protected bool m_selectSingleClick = true;
 
        /// <summary>
        /// While true, clearAddTexts leaves the name, version and alias boxes as they are.
        /// </summary>
        protected bool m_addTextsEntered;
        /// <summary>
        /// Set as soon as any SoaBrowser add succeeds, even if a later step in the same
        /// processInput call creates nothing.
        /// </summary>
        protected bool m_hasChanges;
        /// <summary>
        /// The top entity created by processInput. For a deployment it is the first deployment;
        /// when an application is created together with a version, it is the application. Null
        /// makes processInput return false.
        /// </summary>
        protected SoaEntity m_newEntity;

        protected Font m_largeFont;
        protected TreeNode m_highlightedNode;
        /// <summary>
        /// Application-version nodes rebuilt by redisplayTreeProvider. tree_DrawNode keeps check
        /// boxes only on these nodes, and verifyProvidingAppTree requires exactly one of them to be
        /// checked.
        /// </summary>
        private List<TreeNode> m_checkableNodes = new List<TreeNode>();  // application versions selectable as API provider

        protected bool AssociatingMultiple => m_items2endpoints != null;
        protected bool AssociatingIpAddress => m_associating && m_address != null;
        protected bool AssociatingPolicyKey => m_associating && m_policyKey != null;
        protected bool AssociatingOutlinePolicyKey => m_associating && m_policyKey != null && m_policyKey.EntityRealm == Realm.Outline;
        const string CAPTION_ASSOC = "Associating Policy Whitelist entries with Applications";

        /// <summary>
        /// Read by the caller after the dialog closes with OK; it holds the entity that
        /// processInput stored in m_newEntity.
        /// </summary>
        public SoaEntity CreatedEntity => m_newEntity;
        public bool HasChanges => m_hasChanges;
        /// <summary>
        /// The constructor points OutputLog at textOutput, so these lines hold the log messages
        /// written while this dialog was processing.
        /// </summary>
        public string[] LogLines => textOutput.Lines;

        /// <summary>
        /// Changes only the width and keeps the current height.
        /// </summary>
        public void SetWidth(int width)
        {
            int height = this.Size.Height;
            this.Size = new Size(width, height);
        }

        #region construction

        /// <summary>
        /// m_baseEntity and m_action must both be set before arrangeConstructor runs, because it
        /// reads them to choose the layout. Only AddCompositeApp and AddService change the outcome,
        /// and only for an application parent; the arrangeFor methods then overwrite m_action
        /// through setAction. OutputLog is redirected last, so the messages from processInput
        /// appear in this form's textOutput.
        /// </summary>
        public FormAdd(SoaEntity baseEntity, ACTION action = ACTION.Undefined)
        {
            m_associating = false;
            m_baseEntity = baseEntity;
            InitializeComponent();
            m_action = action;
            arrangeConstructor();

            OutputLog.SET_TEXTBOX(this.textOutput);
        }

        /// <summary>
        /// Keeps m_action and the header in step. The icon key comes from imgListAdd:
        /// application-related actions use "appl", the API actions use "srv", and Undefined uses
        /// "q".
        /// </summary>
        private void setAction(ACTION act)
        {
            m_action = act;
            switch(act)
            {
                default:
                    break;
                case ACTION.AddApplDeployment:
                    this.pictureObj.Image = this.imgListAdd.Images["appl"];
                    this.labelAction.Text = "New Deployment";
                    break;
                case ACTION.AddApplVersion:
                    this.pictureObj.Image = this.imgListAdd.Images["appl"];
                    this.labelAction.Text = "New Application Version";
                    break;
                case ACTION.AddApplication:
                    this.pictureObj.Image = this.imgListAdd.Images["appl"];
                    this.labelAction.Text = "New Application";
                    break;
                case ACTION.AddBusinessUnit:
                    this.pictureObj.Image = this.imgListAdd.Images["bu"];
                    this.labelAction.Text = "New Business Unit";
                    break;
                case ACTION.AddOrganization:
                    this.pictureObj.Image = this.imgListAdd.Images["org"];
                    this.labelAction.Text = "New Organization";
                    break;
                case ACTION.AddService:
                    this.labelAction.Text = "New API";
                    this.pictureObj.Image = this.imgListAdd.Images["srv"];
                    break;
                case ACTION.AddCompositeApp:
                    this.labelAction.Text = "New Composite Application (cluster)";
                    this.pictureObj.Image = this.imgListAdd.Images["comp"];
                    break;
                case ACTION.AddSrvVersion:
                    this.labelAction.Text = "New API Version";
                    this.pictureObj.Image = this.imgListAdd.Images["srv"];
                    break;
                case ACTION.Undefined:
                    this.labelAction.Text = "Selecting/Adding Application & Deployment";
                    this.pictureObj.Image = this.imgListAdd.Images["q"];
                    break;
            }
        }

        /// <summary>
        /// Returns false without creating anything if verifyInput rejects the input. Otherwise it
        /// runs the add calls for m_action, and returns false again if no top entity was created.
        /// On success the URL and description are copied onto m_newEntity only, so any version or
        /// deployment created alongside does not get them.
        /// </summary>
        private bool processInput()
        {
            if (!verifyInput())
                return false;

            switch (m_action)
            {
                // m_newEntity becomes the first deployment that addDeployments created. It is null
                // when none of the checked domains produced one.
                case ACTION.AddApplDeployment:
                    ApplEntity applVersion = m_baseEntity as ApplEntity; ;
                    m_newEntity = addDeployments(applVersion, true);
                    if (m_newEntity != null)
                        m_hasChanges = true;
                    break;
                // checkDomain is visible only while domainVisibility(true) is in effect, which is
                // when the deploy toggle is on. Only in that state are deployments added for the
                // checked domains.
                case ACTION.AddApplVersion:
                    ApplEntity appl = m_baseEntity as ApplEntity;
                    m_newEntity = SoaBrowser.AddApplicationVersion(appl, this.textVersion.Text, false);
                    if (m_newEntity != null)
                    {
                        OutputLog.LOG("Added Application Version: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                        if (this.checkDomain.Visible)
                            addDeployments(m_newEntity as ApplEntity, false);
                        m_hasChanges = true;
                    }
                    break;
                // The version is created only when the version box is shown (toggle1 on), and
                // deployments only when the domain rows are shown as well. m_newEntity stays the
                // application, not the new version.
                case ACTION.AddApplication:
                    BusinessUnitEntity bu = m_baseEntity as BusinessUnitEntity;
                    m_newEntity = SoaBrowser.AddApplication(bu, this.textName.Text, false);
                    if (m_newEntity != null)
                    {
                        OutputLog.LOG("Added Application: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                        (m_newEntity as ApplEntity).Generic = this.checkGeneric.Checked;
                        if (this.textVersion.Visible)
                        {
                            ApplEntity newVersion = SoaBrowser.AddApplicationVersion(m_newEntity as ApplEntity,
                                this.textVersion.Text, false);
                            if (newVersion != null)
                            {
                                OutputLog.LOG("Added Application Version: " + newVersion.VerboseName, OutputLog.LOG_TYPE.INFO);
                                if (this.checkDomain.Visible)
                                    addDeployments(newVersion, false);
                            }
                        }
                        m_hasChanges = true;
                    }
                    break;

                // m_hasChanges is set before the version step, so a service created without its
                // version still counts as a change.
                case ACTION.AddService: // add Service w/ Version
                    ApplEntity srvAppl = m_baseEntity as ApplEntity; 
                    m_newEntity = SoaBrowser.AddService(srvAppl, this.textName.Text);
                    if (m_newEntity != null)
                    {
                        OutputLog.LOG("Added API: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                        m_hasChanges = true;

                        if (this.textVersion.Visible)
                        {
                            ServiceEntity srvEntity = m_newEntity as ServiceEntity;
                            // verifyInput has already required exactly one checked version node,
                            // so Find returns that node.
                            TreeNode nodeProvider = m_checkableNodes.Find(n => n.Checked);
                            if (nodeProvider == null || !(nodeProvider.Tag is ApplEntity))
                                OutputLog.LOG_NOTIFY("Internal error in FormAdd.ProcessInput ", OutputLog.LOG_TYPE.INFO);
                            else
                            { 
                                SoaEntity newVersion = SoaBrowser.AddServiceVersion(srvEntity, nodeProvider.Tag as ApplEntity, this.textVersion.Text);
                                if (newVersion != null)
                                {
                                    OutputLog.LOG("Added API Version: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                                }
                            }
                        }
                    }
                    break;
                // The new version is provided by the application version checked in the tree and
                // is attached to the base service.
                case ACTION.AddSrvVersion:
                    ServiceEntity srvService = m_baseEntity as ServiceEntity; ;
                    TreeNode nodeProv = m_checkableNodes.Find(n => n.Checked);
                    if (nodeProv == null || !(nodeProv.Tag is ApplEntity))
                        OutputLog.LOG_NOTIFY("Internal error in FormAdd.ProcessInput ", OutputLog.LOG_TYPE.INFO);
                    else
                    { 
                        m_newEntity = SoaBrowser.AddServiceVersion(srvService, nodeProv.Tag as ApplEntity, this.textVersion.Text);
                        if (m_newEntity != null)
                        {
                            OutputLog.LOG("Added API Version: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                            m_hasChanges = true;
                        }
                    }
                    break;

                // The GENERIC check box state is copied onto the new business unit.
                case ACTION.AddBusinessUnit:
                    OrgEntity org = m_baseEntity as OrgEntity;
                    m_newEntity = SoaBrowser.AddBusinessUnit(org, this.textName.Text, false, false);
                    if (m_newEntity != null)
                    {
                        m_hasChanges = true;
                        OutputLog.LOG("Added Business Unit: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                        (m_newEntity as BusinessUnitEntity).Generic = this.checkGeneric.Checked;
                    }
                    break;
                // The composite is placed in the business unit of the application it was started
                // from, and that application is passed along as whereUsed.
                case ACTION.AddCompositeApp:
                    ApplEntity whereUsed = m_baseEntity as ApplEntity;
                    BusinessUnitEntity bus = whereUsed.BusinessUnit;
                    m_newEntity = SoaBrowser.AddCompositeAppl(this.textName.Text, this.textDescription.Text, bus, whereUsed);
                    if (m_newEntity != null)
                    {
                        m_hasChanges = true;
                        OutputLog.LOG("Added Composite Application: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                    }
                    break;
                // An organization has no parent, so only the typed name is used.
                case ACTION.AddOrganization:
                    m_newEntity = SoaBrowser.AddOrganization(this.textName.Text);
                    if (m_newEntity != null)
                    {
                        OutputLog.LOG("Added Organization: " + m_newEntity.VerboseName, OutputLog.LOG_TYPE.INFO);
                        m_hasChanges = true;
                    }
                    break;
            }
            if (m_newEntity == null)
                return false;

            m_newEntity.InfoURL = this.textUrl.Text;
            m_newEntity.Description = this.textDescription.Text;
            return true;
        }

        /// <summary>
        /// Walks the three parallel lists together. For each checked box, the domain comes from
        /// that box's Tag and the alias from the text box at the same index. Returns the first
        /// deployment created, or null. Example: with the home domain A in row 0 and domain B in
        /// row 1, both checked, two deployments are made and A's deployment is returned, because
        /// row 0 is always the first or home domain.
        /// </summary>
        private ApplEntity addDeployments(ApplEntity applVersion, bool propagateChange)
        {
            ServiceDomainEntity domain = null;
            ApplEntity deployment = null;
            ApplEntity topDeployment = null;
            int countAdded = 0;
            for (int i = 0; i < m_domainCheckBoxes.Count; i++)
            {
                if (m_domainCheckBoxes[i].Checked)
                {
                    domain = m_domainCheckBoxes[i].Tag as ServiceDomainEntity;
                    deployment = SoaBrowser.AddDeployedApplication(applVersion, domain, m_domainTextBoxes[i].Text, false);
                    if (deployment != null)
                    {
                        // Only the home domain's deployment is attached to the host, and only
                        // while associating with a host set.
                        if (m_associating && domain == m_homeDomain && m_host != null)  // associating
                            m_host.AddDeployedApplication(deployment);

                        if (topDeployment == null)
                            topDeployment = deployment;
                        countAdded++;
                        m_hasChanges = true;
                        // The address suffix is added only when an address is being associated.
                        string addrinfo = m_address == null ? "" : " address:  " + m_address.Address;
                        OutputLog.LOG("Added deployment: " + deployment.AsString() + addrinfo, OutputLog.LOG_TYPE.INFO);
                    }
                }
            }
            return topDeployment;
        }

        /// <summary>
        /// Checks the input for m_action. On the first problem it shows a message box and returns
        /// false; otherwise it returns true. For AddApplication it can also replace m_baseEntity,
        /// and that replacement stays even when a later check fails.
        /// </summary>
        private bool verifyInput()
        {
            switch (m_action)
            {
                default:
                    break;
                // An alias is checked only for domains that already hold deployments of this
                // version. There it must be a valid name and must differ, case-sensitively, from
                // the existing aliases in that domain; in an empty domain it may stay blank. At
                // least one domain must be checked.
                case ACTION.AddApplDeployment:
                    ApplEntity applVersion = m_baseEntity as ApplEntity;
                    bool hasChecked = false;
                    for (int i = 0; i < m_domainCheckBoxes.Count; i++)
                    {
                        if (m_domainCheckBoxes[i].Checked)
                        {
                            hasChecked = true;
                            ServiceDomainEntity domain = m_domainCheckBoxes[i].Tag as ServiceDomainEntity;
                            List<ApplEntity> deployedInDomain = applVersion.DeployedInDomain(domain);
                            if (deployedInDomain.Count > 0)
                            {
                                if (!SoaScapeLib.UtilString.IsValidName(this.m_domainTextBoxes[i].Text) ||
                                    deployedInDomain.Find(a => a.Alias.Equals(this.m_domainTextBoxes[i].Text)) != null)
                                {
                                    FsB.INFORM("You have an APPLICATION VERSION currently selected and would be\r\n" +
                                        "adding a deployment, while you alredy have " + deployedInDomain.Count + " deployment.\r\n" +
                                        "You need to enter an alias name that is different from the aliases of other deployments in the domain " +
                                        domain.Name + "\r\nor select (double click!) an DEPLOYED APPLICATION and associate the host with it.",
                                        "Additional deployments require proper alias", null);
                                    return false;
                                }
                            }
                        }
                    }
                    if (!hasChecked)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to check at least one Service Domain", "No deployments chosen",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
                case ACTION.AddApplVersion:
                    // Originated is taken as the list of versions already registered under the
                    // application.
                    List<ApplEntity> versions = (m_baseEntity as ApplEntity).Originated;
                    // Equals is ordinal and case-sensitive, so "1.0" and "1.0 " count as different
                    // versions.
                    if (!SoaScapeLib.UtilString.IsValidName(this.textVersion.Text) ||
                        versions.Find(a => a.Version.Equals(this.textVersion.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to enter a correct version text, also different from the already registered versions.",
                            "(Correct) Version required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
                case ACTION.AddApplication:
                    // Exact type comparison: when the parent is an organization, the business unit
                    // must come from the combo box and becomes the new parent.
                    if (m_baseEntity.GetType() == typeof(OrgEntity))
                    { // adding application but the par pane is a Org and not a BU
                        if (this.comboBu.SelectedItem == null)
                        {
                            System.Windows.Forms.MessageBox.Show("You need to select a Business Unit", "Business Unit Required",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        m_baseEntity = this.comboBu.SelectedItem as BusinessUnitEntity;
                    }

                    BusinessUnitEntity bu = m_baseEntity as BusinessUnitEntity;
                    // The as-cast yields null for any parent that is not a business unit,
                    // including the case where the combo selection was cleared.
                    if (bu == null)
                    { // has the comboBox index been cleared?
                        System.Windows.Forms.MessageBox.Show("You need to select a Business Unit", "Business Unit Required",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    List<ApplEntity> apps = bu.Applications;
                    // The name must be valid and, case-sensitively, unique among this business
                    // unit's applications.
                    if (!SoaScapeLib.UtilString.IsValidName(this.textName.Text) ||
                        apps.Find(a => a.Name.Equals(this.textName.Text)) != null)
                    {
                        FsB.INFORM_WARNING("You need to enter a correct name that is unique for the owning Business Unit.",
                            "(Correct) Name required", this);
                        return false;
                    }

                    // An invalid version text passes only when the version toggle is off and no
                    // domain box is checked; then only the application is created. If the toggle
                    // is on or any domain is checked, a version text is required.
                    if (!SoaScapeLib.UtilString.IsValidName(this.textVersion.Text))
                    {
                        if(!isButtonToggleOn(this.toggle1))
                            if (m_domainCheckBoxes.Find(chk => chk.Checked) == null)
                            break;

                        System.Windows.Forms.MessageBox.Show("You need to enter a version identifier (text).",
                            "(Correct) Version required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;

                    }
                    break;
                case ACTION.AddService:
                    // API names must be unique within the providing application; the version and
                    // provider checks apply only when the version toggle is on.
                    List<ServiceEntity> services = ((m_baseEntity as ApplEntity).Services);
                    if (!SoaScapeLib.UtilString.IsValidName(this.textName.Text) ||
                        services.Find(s => s.Name.Equals(this.textName.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("API name must be unique for the providing application.",
                            "(Correct) Name required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    if(isButtonToggleOn(this.toggle1))  // The Service has Versions=true. Verify version text and currently selected provider in the tree view
                    { 
                        if (!SoaScapeLib.UtilString.IsValidName(this.textVersion.Text))
                        {
                            System.Windows.Forms.MessageBox.Show("You need to enter a version identifier (text).",
                                "(Correct) Version required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        // A single checked provider version is required before the version can be
                        // added.
                        return verifyProvidingAppTree();
                    }
                    break;

                case ACTION.AddSrvVersion:
                    // The service's Originated list is cast element by element to ServiceEntity to
                    // compare the existing version texts.
                    List<ServiceEntity> srvVersions = ((m_baseEntity as ServiceEntity).Originated).Cast<ServiceEntity>().ToList();
                    if (!SoaScapeLib.UtilString.IsValidName(this.textVersion.Text) ||
                        srvVersions.Find(s => s.Version.Equals(this.textVersion.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to enter version that is different from already registered versions.",
                            "(Correct) Version required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    return verifyProvidingAppTree();

                case ACTION.AddBusinessUnit:
                    // Business unit names are compared only within the parent organization.
                    List<BusinessUnitEntity> bus = ((m_baseEntity as OrgEntity).BusinessUnits);
                    if (!SoaScapeLib.UtilString.IsValidName(this.textName.Text) ||
                        bus.Find(b => b.Name.Equals(this.textName.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to enter a name that is different from other business unit names.",
                            "(Correct) Name required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
                case ACTION.AddCompositeApp:
                    // The name may not clash with any application of the base application's
                    // business unit, nor with any composite in the whole model.
                    BusinessUnitEntity whichBu = ((m_baseEntity as ApplEntity).BusinessUnit);
                    List<ApplEntity> whichApps = whichBu.Applications;
                    List<CompositeApplEntity> composites = SoaBrowser.AllComposites;

                    if (!SoaScapeLib.UtilString.IsValidName(this.textName.Text) ||
                        whichApps.Find(a => a.Name.Equals(this.textName.Text)) != null ||
                        composites.Find(c => c.Name.Equals(this.textName.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to enter a name not used for other composite applications and applications of \""
                            + whichBu.Name + "\"", "(Correct) Name required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
                case ACTION.AddOrganization:
                    // Organization names must be unique across the whole model.
                    List<OrgEntity> orgs = SoaBrowser.AllOrganizations;
                    if (!SoaScapeLib.UtilString.IsValidName(this.textName.Text) ||
                        orgs.Find(o => o.Name.Equals(this.textName.Text)) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("You need to enter a name that is different from the already used organization names.",
                            "(Correct) Name required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
                // Undefined is set, for example, when setAddControls meets a Discovery-realm
                // application; ADD then cannot proceed until something else is selected.
                case ACTION.Undefined:
                    System.Windows.Forms.MessageBox.Show("Try selecting again", "Incomplete input!",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Passes only when exactly one version node is checked; zero or two or more checked nodes
        /// show the same message.
        /// </summary>
        private bool verifyProvidingAppTree()
        {
            List<TreeNode> checked1 = m_checkableNodes.FindAll(n => n.Checked);
            if (checked1.Count == 1)
                return true;

            System.Windows.Forms.MessageBox.Show("Select one (and only one) Application version that will implement new API version (check in the tree view)",
                            "Incomplete input!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }
        #endregion construction

        #region arrange

        /// <summary>
        /// Both right-hand panes start collapsed. Tree check boxes are turned on here, and
        /// tree_DrawNode later hides them on every node except the version nodes. Toggle1 starts
        /// off and toggle2 on, and the arrangeFor methods then set their final states.
        /// </summary>
        private void arrangeConstructor()
        {
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer2.Panel2Collapsed = true;
            this.treeViewRight.CheckBoxes = true;
            setButtonEnabled(this.toggle1, true);
            setButtonEnabled(this.toggle2, true);
            setButtonToggle(this.toggle1, false);
            setButtonToggle(this.toggle2, true);
            this.toolStop.Visible = false;

            arrangeConstructor2();
        }
        /// <summary>
        /// Combo events are detached first, so that adding and selecting the fixed entries below
        /// does not run the handlers. Those handlers would otherwise clear comboBu and overwrite
        /// m_baseEntity and m_action.
        /// </summary>
        private void arrangeConstructor2()
        {
            disableComboEvents();

            // A null parent means the dialog creates an organization.
            if (m_baseEntity == null)
            { // add organization
                arrangeForOrganization();
                return;
            }

            // GetType() is compared exactly, so an instance of a subclass does not enter this
            // branch.
            if (m_baseEntity.GetType() == typeof(ApplEntity))
            {
                ApplEntity applCast = m_baseEntity as ApplEntity;
                this.comboOrg.Enabled = false;
                // Organization and business unit are each shown as a single, disabled entry.
                this.comboOrg.Items.Add(applCast.BusinessUnit.Organization);
                this.comboOrg.SelectedIndex = 0;
                this.comboBu.Enabled = false;
                this.comboBu.Items.Add(applCast.BusinessUnit);
                this.comboBu.SelectedIndex = 0;
                versionVisibility(false);

                // Only the action passed in tells a new composite or API apart. Otherwise the
                // realm decides: an Outline application gets a new version, and any other realm is
                // treated as a version that gets deployments.
                if (m_action == ACTION.AddCompositeApp)
                {
                    arrangeForComposite();
                    return;
                }
                else
                { 
                    if (m_action == ACTION.AddService)
                    {
                        arrangeForService();
                        return;
                    }
                }
              
                if (m_baseEntity.EntityRealm == Realm.Outline)
                {
                    arrangeForApplVersion();
                    return;
                }
                arrangeForDeployment();
                return;
            }

            // A business unit parent means a new application.
            if ((m_baseEntity.GetType()) == typeof(BusinessUnitEntity))
            {
                BusinessUnitEntity bu = m_baseEntity as BusinessUnitEntity;
                this.comboOrg.Enabled = false;
                this.comboOrg.Items.Add(bu.Organization);
                this.comboOrg.SelectedIndex = 0;
                this.comboBu.Enabled = false;
                this.comboBu.Items.Add(bu);
                this.comboBu.SelectedIndex = 0;
                arrangeForApplication();
                return;
            }

            // A service parent means a new API version of that service.
            if (m_baseEntity.GetType() == typeof(ServiceEntity))
            {
                ServiceEntity service = m_baseEntity as ServiceEntity;
                this.comboOrg.Enabled = false;
                this.comboOrg.Items.Add(service.Application.Organization);
                this.comboOrg.SelectedIndex = 0;
                this.comboBu.Enabled = false;
                this.comboBu.Items.Add(service.Application.BusinessUnit);
                this.comboBu.SelectedIndex = 0;
                arrangeForServiceVersion();
                return;
            }

            // Any other parent type is taken as an organization, and a business unit is added
            // under it.
            this.comboOrg.Enabled = false;
            this.comboOrg.Items.Add(m_baseEntity);
            this.comboOrg.SelectedIndex = 0;
            arrangeForBu();
        }
        /// <summary>
        /// With both combos hidden, the name box is moved into the organization combo's row so it
        /// sits at the top of the form.
        /// </summary>
        private void arrangeForOrganization()
        {
            this.checkGeneric.Visible = false;
            this.toggle1.Visible = false;
            this.toggle2.Visible = false;
            baseDomainVisibility(false);
            versionVisibility(false);

            this.textName.Location = this.comboOrg.Location;
            this.labelApp.Visible = false;
            this.labelBu.Visible = false;
            this.comboBu.Visible = false;
            this.comboOrg.Visible = false;

            setAction(ACTION.AddOrganization);
        }
        /// <summary>
        /// The name box takes the business unit combo's place, and the GENERIC check box moves up
        /// to that row.
        /// </summary>
        private void arrangeForBu()
        {
            setAction(ACTION.AddBusinessUnit);

            this.checkGeneric.Visible = true;
            this.checkGeneric.Top = this.comboBu.Top;
            this.comboBu.Visible = false;
            this.textName.Location = this.comboBu.Location;
            this.labelApp.Visible = false;

            this.toggle1.Visible = false;
            this.toggle2.Visible = false;
            baseDomainVisibility(false);
            versionVisibility(false);
        }
        /// <summary>
        /// The domain rows are built here but hidden, and both toggles start off. The user turns on
        /// the version or deploy toggle to reveal them.
        /// </summary>
        private void arrangeForApplication()
        {
            setAction(ACTION.AddApplication);

            showDomains(false, false);
            setButtonToggle(this.toggle2, false);
            setButtonToggle(this.toggle1, false);

            versionVisibility(false);
            domainVisibility(false);
        }
        /// <summary>
        /// The application label is reused with the text "Composite" for the new name.
        /// </summary>
        private void arrangeForComposite()
        {
            setAction(ACTION.AddCompositeApp);
            this.checkGeneric.Visible = false;
            this.labelApp.Visible = true;
            this.labelApp.Text = "Composite";

            this.toggle1.Visible = false;
            this.toggle2.Visible = false;
            baseDomainVisibility(false);
            versionVisibility(false);
        }
        /// <summary>
        /// The providing application's name is shown read-only in textApplication. Toggle1 starts
        /// off but enabled, so the user may choose to add a first version, which opens the provider
        /// tree.
        /// </summary>
        private void arrangeForService()
        {
            this.textName.Text = "";           
            this.textApplication.Text = (m_baseEntity as ApplEntity).Name;
            setAction(ACTION.AddService);
            setButtonToggle(toggle1, false);
            setButtonEnabled(this.toggle1, true);
            versionVisibility(false);
            commonArrange4Service();
        }

        /// <summary>
        /// The service name is fixed, and toggle1 is on but greyed so its click handler ignores it.
        /// The provider tree opens right away because a provider version is required.
        /// </summary>
        private void arrangeForServiceVersion()
        {
            setAction(ACTION.AddSrvVersion);
            this.textName.Text = m_baseEntity.Name;
            this.textName.ReadOnly = true;
            this.textApplication.Text = (m_baseEntity as ServiceEntity).Application.Name;
            setButtonToggle(toggle1,true);
            setButtonEnabled(toggle1,false);
            versionVisibility(true);
            treeProviderVisibility(true);
            commonArrange4Service();
        }

        /// <summary>
        /// Owner-draw text mode lets tree_DrawNode hide the check boxes on non-version nodes. The
        /// four location moves must run in this order, because the API label and name box take the
        /// version row's old place before the version row moves down to the alias row. Example:
        /// textName moves from y 148 to y 210, and textVersion from y 210 to y 283, while
        /// textApplication remains at y 148.
        /// </summary>
        private void commonArrange4Service()
        {
            showDomains(false, false);
            domainVisibility(false);
            this.checkGeneric.Visible = false;
            this.toggle2.Visible = false;
            setButtonToggle(this.toggle2, false);

            this.treeViewRight.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeViewRight.DrawNode += new DrawTreeNodeEventHandler(tree_DrawNode);

            this.labelService.Visible = true;
            this.textApplication.Visible = true;
            this.labelService.Location = this.labelVersion.Location;
            this.textName.Location = this.textVersion.Location;
            this.labelVersion.Location = new Point(this.labelVersion.Location.X, this.labelAlias.Location.Y);
            this.textVersion.Location = new Point(this.textVersion.Location.X, this.textAlias.Location.Y);
        }
        /// <summary>
        /// The application name is fixed and toggle1 is locked on. The deploy toggle is shown but
        /// off, and the domain rows are built hidden until it is switched on.
        /// </summary>
        private void arrangeForApplVersion()
        {
            setAction(ACTION.AddApplVersion);
            this.checkGeneric.Visible = false;
            this.textName.Text = m_baseEntity.Name;
            this.textName.ReadOnly = true;
            setButtonToggle(this.toggle1, true);
            setButtonEnabled(this.toggle1, false);
            this.toggle2.Visible = true;

            versionVisibility(true);
            showDomains(false, false);
            setButtonToggle(this.toggle2, false);
            domainVisibility(false);
        }
        /// <summary>
        /// Name and version are shown read-only from the version entity, and the domain rows are
        /// visible at once because deployments are the only thing to add.
        /// </summary>
        private void arrangeForDeployment()
        {
            setAction(ACTION.AddApplDeployment);
            this.checkGeneric.Visible = false;
            this.toggle1.Visible = false;
            this.toggle2.Visible = false;
            versionVisibility(true);

            this.textName.Text = m_baseEntity.Name;
            this.textName.ReadOnly = true;
            this.textVersion.Text = (m_baseEntity as ApplEntity).Version;
            this.textVersion.ReadOnly = true;

            showDomains(false, false);
            domainVisibility(true);
        }
        #endregion arrange

        #region Load activate

        private void arrangeLoad()
        {
        }

        /// <summary>
        /// Runs on every activation. The output pane is collapsed unless the dialog is associating.
        /// </summary>
        private void arrangeActivate()
        {
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoSize = false;
            if (!m_associating)
                this.splitContainerCentral.Panel2Collapsed = true;


            this.Invalidate(true);
        }
        #endregion

        #region Visibility of lower pane

        /// <summary>
        /// Covers every row, including the designer-owned row at index 0.
        /// </summary>
        private void domainVisibility(bool visible)
        {

            foreach (CheckBox chk in m_domainCheckBoxes)
                chk.Visible = visible;
            foreach (TextBox txt in m_domainTextBoxes)
                txt.Visible = visible;
            foreach (Label lb in m_domainLabels)
                lb.Visible = visible;
        }
        private void versionVisibility(bool visible)
        {
            this.textVersion.Visible = visible;
            this.labelVersion.Visible = visible;
        }

        /// <summary>
        /// Hides or shows the designer's single domain row together with the deploy toggle, without
        /// touching the cloned rows.
        /// </summary>
        private void baseDomainVisibility(bool visible)
        {
            this.checkDomain.Visible = visible;
            this.labelAlias.Visible = visible;
            this.textAlias.Visible = visible;
            this.toggle2.Visible = visible;
        }

        /// <summary>
        /// Display all service domains, but set domain and alias of the first and probably only domain.
        /// </summary>
        /// <param name="lockFirst">Whether only domain is checked, others are disabled, </param>
        /// <param name="showFirstOnly">Shows only the domain of the fst deployment
        ///                             (no links or descriptions are shown at all)</param>
        private void showDomains(bool lockFirst = false, bool showFirstOnly = false)
        {
            int space = 10;
            // A row is as tall as the taller of the check box and the alias box.
            int heightDomain = Math.Max(this.checkDomain.Height, this.textAlias.Height);

            this.SuspendLayout();
            // The Bottom anchor is dropped while the form height is recomputed below, so the
            // description box keeps its height; FormAdd_Shown adds the anchor back.
            this.textDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

            // ToList makes a separate list, so removing the first domain does not change
            // AllServiceDomains. When m_homeDomain is null, at least one service domain must
            // exist.
            List<ServiceDomainEntity> domainEntities = SoaScapeLib.SoaBrowser.AllServiceDomains.ToList();
            m_domainCheckBoxes = new List<CheckBox>();

            ServiceDomainEntity first = m_homeDomain == null ? domainEntities[0] : m_homeDomain;
            domainEntities.Remove(first);
            this.checkDomain.Visible = true;
            this.checkDomain.Tag = first;
            this.checkDomain.Text = first.Name;

            this.textAlias.Visible = true;
            this.textAlias.Tag = first;
            this.textAlias.Text = "";
            m_domainCheckBoxes.Add(checkDomain);
            m_domainTextBoxes.Add(textAlias);
            m_domainLabels.Add(this.labelAlias);

            if (lockFirst)
            {
                this.checkDomain.Checked = true;
                this.checkDomain.Enabled = false;
            }
            if (showFirstOnly)
                return;

            // Cloned rows are stacked below the designer row. Example: with checkDomain.Top 283
            // and a row height of 31 (the text box), the first clone sits at 324 and the second at
            // 365, after which top is 406.
            int top = this.checkDomain.Top + heightDomain + space;
            foreach (ServiceDomainEntity de in domainEntities)
            {
                CheckBox chk = FsB.CloneControl(this.checkDomain) as CheckBox;
                m_domainCheckBoxes.Add(chk);
                chk.Text = de.Name;
                chk.Tag = de;

                TextBox txt = FsB.CloneControl(this.textAlias) as TextBox;
                m_domainTextBoxes.Add(txt);
                txt.Tag = de;
                txt.Text = "";

                Label lb = FsB.CloneControl(this.labelAlias) as Label;
                m_domainLabels.Add(lb);
                chk.Top = top;
                txt.Top = top;
                lb.Top = top;
                top += heightDomain + space;
            }

            // The URL and description controls are restacked below the last domain row. Continuing
            // the example, labelUrl goes to y 416, and each following control sits one control
            // height plus 10 lower.
            int YLocation = top + space;
            this.labelUrl.Location = new Point(this.labelUrl.Location.X, YLocation);
            YLocation += this.labelUrl.Height + space;
            this.textUrl.Location = new Point(this.textUrl.Location.X, YLocation);
            YLocation += this.textUrl.Height + space;
            this.labelDesc.Location = new Point(this.labelDesc.Location.X, YLocation);
            YLocation += this.labelDesc.Height + space;
            this.textDescription.Location = new Point(this.textDescription.Location.X, YLocation);

            // The form height is rebuilt from the caption, toolbar, description bottom, three gaps
            // and the status strip, so it grows with the number of domains.
            this.Height = SystemInformation.CaptionHeight +
                this.toolStrip1.Height +
                YLocation + this.textDescription.Height + space * 3 +
                this.statusStrip1.Height;
            this.ResumeLayout();

            // Only the first row stays usable: the other check boxes are cleared and disabled, and
            // the other alias boxes are emptied and disabled.
            if (lockFirst)
            {
                // if publishing, allow setting only the current service domain (m_items)
                ServiceDomainEntity lastDomainAdded = this.checkDomain.Tag as ServiceDomainEntity;
                foreach (CheckBox chk in m_domainCheckBoxes)
                {
                    if (chk == checkDomain)
                        continue;

                    chk.Checked = false;
                    chk.Enabled = false;
                }
                foreach (TextBox txt in m_domainTextBoxes)
                {
                    if (txt.Tag as ServiceDomainEntity == lastDomainAdded)
                        continue;
                    txt.Text = "";
                    txt.Enabled = false;
                }
            }

        }
        #endregion Visibility of lower pane
        #region Buttons

        /// <summary>
        /// The state is an int 0 or 1 stored in Tag. A missing or non-int Tag counts as 0, so the
        /// first toggle turns the button on.
        /// </summary>
        private void toggleButton(ToolStripButton button)
        {
            if (button.Tag == null || button.Tag.GetType() != typeof(int))
                button.Tag = 0;
            if ((int)button.Tag == 0)
            {
                button.Image = this.imgListAdd.Images["on"];

                button.Tag = 1;
            }
            else
            {
                button.Image = this.imgListAdd.Images["off"];
                button.Tag = 0;
            }
            button.ImageScaling = ToolStripItemImageScaling.None;
        }

        /// <summary>
        /// Only the text colour changes; isToolButtonEnabled reads that colour back, and the click
        /// handlers return early on grey buttons.
        /// </summary>
        private void setButtonEnabled(ToolStripButton button, bool enabled)
        {
            if (enabled)
                button.ForeColor = SystemColors.ControlText;
            else
                button.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Sets Tag and image directly, without toggling.
        /// </summary>
        private void setButtonToggle(ToolStripButton button, bool on)
        {
            if (on)
            {
                button.Tag = 1;
                button.Image = this.imgListAdd.Images["on"];
            }
            else
            {
                button.Tag = 0;
                button.Image = this.imgListAdd.Images["off"];
            }
        }

        /// <summary>
        /// A missing or non-int Tag is normalised to 0, which reads as off.
        /// </summary>
        private bool isButtonToggleOn(ToolStripButton button)
        {
            if (button.Tag == null || button.Tag.GetType() != typeof(int))
                button.Tag = 0;
            return (int)button.Tag == 1;
        }
        /// <summary>
        /// Black or ControlText counts as enabled; Gray, set by setButtonEnabled(false), does not.
        /// </summary>
        private bool isToolButtonEnabled(ToolStripButton button)
        {
            return button.ForeColor == Color.Black || button.ForeColor == SystemColors.ControlText;
        }
        #endregion Buttons

        #region clicking
        /// <summary>
        /// Deployments need a version, so turning deploy on also turns the version toggle on.
        /// Turning it off hides the rows and unchecks every domain, so addDeployments and
        /// verifyInput see no stale checks. The mutual calls with doVersionClick end after one
        /// step, because each only calls the other to move it into the consistent state.
        /// </summary>
        private void doDeployClick()
        {
            toggleButton(this.toggle2);
            if (isButtonToggleOn(this.toggle2))
            {
                domainVisibility(true);
                if (!isButtonToggleOn(this.toggle1))
                    doVersionClick();
            }
            else
            {
                domainVisibility(false);
                foreach (CheckBox cb in m_domainCheckBoxes)
                    cb.Checked = false;
            }

        }

        private void treeProviderVisibility(bool show)
        {
            // Returns at once when the pane is already in the requested state; for example,
            // show=true with Panel2Collapsed already false.
            if (this.splitContainer2.Panel2Collapsed != show)
                return;

            // Showing doubles the form width and puts the splitter at the old width, so the left
            // pane keeps its size. Example: 800 becomes 1600 with the splitter at 800. Hiding
            // halves the width again.
            int oldWidth = this.Width;
            if (show)
            {
                this.Width = oldWidth*2;
                this.splitContainer2.Panel2Collapsed = false;
                this.splitContainer2.SplitterDistance = oldWidth;
                redisplayTreeProvider();
            }
            else
            {
                this.Width = oldWidth / 2;
                this.splitContainer2.Panel2Collapsed = true;
            }
        }
        /// <summary>
        /// Toggle subcomponent button, and handle logic for hiding button
        /// </summary>
        private void doVersionClick()
        {
            // The provider tree matters only for API actions, so only they open or close it with
            // the version toggle. Turning the version off while deploy is on also turns deploy
            // off.
            toggleButton(this.toggle1);
            if (m_action == ACTION.AddService || m_action == ACTION.AddSrvVersion)
                treeProviderVisibility(isButtonToggleOn(this.toggle1));
            if (isButtonToggleOn(this.toggle1))
                versionVisibility(true);
            else
            {
                versionVisibility(false);
                if (isButtonToggleOn(this.toggle2))
                    doDeployClick();
            }
        }
        #endregion clicking
        #region right controls
        /// <summary>
        /// Refills the organization combo with every organization, empties the business unit combo,
        /// and resets the input texts unless the user has entered some.
        /// </summary>
        private void redisplayMiddle()
        {
            this.comboBu.Items.Clear();
            this.comboOrg.Items.Clear();
            foreach (OrgEntity e in SoaScapeLib.SoaBrowser.AllOrganizations)
                this.comboOrg.Items.Add(e);

            clearAddTexts();

        }
        private void redisplayRight()
        {
            redisplayTreeProvider();
        }

        /// <summary>
        /// The tree is hidden while it is rebuilt, and the finally block shows it again and
        /// restores the cursor even after an exception. For an API version, the provider is the
        /// service's application. Version nodes sit under the root and are the only checkable
        /// nodes, and their deployments sit beneath them.
        /// </summary>
        private void redisplayTreeProvider()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.treeViewRight.Visible = false;
                this.treeViewRight.Nodes.Clear();
                m_checkableNodes.Clear();
                ApplEntity baseAppl = m_action == ACTION.AddSrvVersion ?
                                                (m_baseEntity as ServiceEntity).Application :
                                                m_baseEntity as ApplEntity;
                TreeNode topNode = FsB.TreeNodeSoaAssetRoot(this.treeViewRight, baseAppl, false, true, "appl", "appl");
                foreach (ApplEntity versionAppl in baseAppl.Originated)
                {
                    TreeNode nodeVersion = FsB.TreeNodeSoaAsset2(topNode, versionAppl, false, false, "appl", "appl");
                    m_checkableNodes.Add(nodeVersion);
                    foreach (ApplEntity deployAppl in versionAppl.Originated)
                    { // deployments
                        FsB.TreeNodeSoaAsset2(nodeVersion, deployAppl, true, false, "appl", "appl");
                    }
                }
                // With no versions an API version cannot be added. A single version is checked
                // automatically, so verifyProvidingAppTree passes without a click.
                if (m_checkableNodes.Count == 0)
                    FsB.INFORM("Cannot add an API Version. The providing Application has no versions defined", null);
                else if (m_checkableNodes.Count == 1)
                    m_checkableNodes[0].Checked = true;

                this.treeViewRight.ExpandAll();
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal Error (re)displaying treeViewRight(APIs)", e);
            }
            finally
            {
                this.treeViewRight.Visible = true;
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Keeps the combos, m_baseEntity and m_action in step with a chosen asset. An organization
        /// or business unit leads to AddApplication. An application first brings the organization
        /// and business unit combos into line, then its realm picks the action: Outline adds a
        /// version, RunTime adds a deployment, and Discovery falls back to the organization with
        /// action Undefined.
        /// </summary>
        private void setAddControls(SoaEntity asset, bool propagate)
        {
            this.labelGeneric.Text = "";
            if (!propagate)
                disableComboEvents();

            if (asset.GetType() == typeof(OrgEntity))
            {
                m_baseEntity = asset;
                // Selecting an item that is already selected raises no change, so the selection is
                // cleared first to force a refresh.
                if (asset == this.comboOrg.SelectedItem as OrgEntity)  // already set? unset for refresh 
                    unselectComboBox(this.comboOrg);

                this.comboOrg.SelectedItem = asset;
                setAction(ACTION.AddApplication);
            }
            else if (asset.GetType() == typeof(BusinessUnitEntity))
            {
                if (asset as BusinessUnitEntity == this.comboBu.SelectedItem as BusinessUnitEntity)  // already set? unset for refresh 
                    unselectComboBox(this.comboBu);

                // Recursing with the organization first fills the business unit combo, so the
                // selection below can succeed.
                if (propagate && (asset as BusinessUnitEntity).Organization != this.comboOrg.SelectedItem)
                    setAddControls((asset as BusinessUnitEntity).Organization, true);

                m_baseEntity = asset;
                this.comboBu.SelectedItem = asset;
                setAction(ACTION.AddApplication);
            }
            else if (asset.GetType() == typeof(ApplEntity))
            {
                ApplEntity appl = asset as ApplEntity;
                BusinessUnitEntity bu = appl.BusinessUnit;
                OrgEntity org = bu.Organization;
                if (org != this.comboOrg.SelectedItem as OrgEntity)
                {
                    setAddControls(org, true);
                    this.comboBu.SelectedItem = bu;
                }
                else if (bu != this.comboBu.SelectedItem as BusinessUnitEntity)
                {
                    setAddControls(bu, false);
                }

                // While associating an Outline policy key, a version or deployment is replaced by
                // its outline application.
                appl = AssociatingOutlinePolicyKey ? appl.Application : appl;
                m_baseEntity = appl;

                switch (appl.EntityRealm)
                {
                    case Realm.Outline:
                        this.textName.Text = appl.Name;
                        this.textVersion.Text = "";
                        setAction(ACTION.AddApplVersion);
                        break;
                    case Realm.RunTime:
                        this.textName.Text = appl.Name;
                        this.textVersion.Text = appl.Version;
                        setAction(ACTION.AddApplDeployment);
                        break;
                    case Realm.Discovery:
                        m_baseEntity = (appl.BusinessUnit).Organization;
                        // Clearing the business unit selection shows that input now applies to the
                        // organization.
                        this.comboBu.SelectedIndex = -1;  // Reset will show that the editing modifies the parent entity
                        setAction(ACTION.Undefined);
                        break;
                }
                if (propagate && appl.BusinessUnit != this.comboBu.SelectedItem as BusinessUnitEntity)
                    setAddControls(appl.BusinessUnit, false);
            }
            
            enableComboEvents();
        }
        #endregion right controls

        #region event callbacks

        /// <summary>
        /// Puts focus on the first control the user is expected to fill in.
        /// </summary>
        private void FormAdd_Load(object sender, EventArgs e)
        {
            this.Icon = FsB.GetIcon();

            if (m_action == ACTION.AddApplVersion || m_action == ACTION.AddSrvVersion)
                this.textVersion.Select();
            else if (m_action == ACTION.AddApplDeployment)
                this.checkDomain.Select();
            arrangeLoad();
        }

        private void FormAdd_Activated(object sender, EventArgs e)
        {
            arrangeActivate();
        }

        #region toolbar
        /// <summary>
        /// A greyed toggle is ignored; toggle1 is greyed when a version is mandatory.
        /// </summary>
        private void toggle1_Click(object sender, EventArgs e)
        {
            if (!isToolButtonEnabled(this.toggle1))
                return;

            doVersionClick();
        }

        private void toggle2_Click(object sender, EventArgs e)
        {
            if (!isToolButtonEnabled(this.toggle2))
                return;
            doDeployClick();
        }
        #endregion
        #region left pane

        /// <summary>
        /// The warning is shown in the status bar only while GENERIC is checked.
        /// </summary>
        private void checkGeneric_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkGeneric.Checked)
                this.labelGeneric.Text = "Use 'Generic' with caution. Generic entities are created implicitly and by default not shown.";
            else
                this.labelGeneric.Text = "";
        }
        /// <summary>
        /// The selection is cleared without running the handlers, which are attached again
        /// afterwards.
        /// </summary>
        private void unselectComboBox(ComboBox combo)
        {
            disableComboEvents();
            combo.SelectedIndex = -1;
            enableComboEvents();
        }

        /// <summary>
        /// Each -= removes one matching subscription and each += in enableComboEvents adds one, so
        /// calls must stay paired or a handler runs twice or not at all.
        /// </summary>
        private void disableComboEvents()
        {
            this.comboOrg.SelectedIndexChanged -= new System.EventHandler(this.comboOrg_SelectedIndexChanged);
            this.comboBu.SelectedIndexChanged -= new System.EventHandler(this.comboBu_SelectedIndexChanged);
        }
        private void enableComboEvents()
        {
            this.comboOrg.SelectedIndexChanged += new System.EventHandler(this.comboOrg_SelectedIndexChanged);
            this.comboBu.SelectedIndexChanged += new System.EventHandler(this.comboBu_SelectedIndexChanged);
        }
        #endregion left pane
        #region right pane

        /// <summary>
        /// Selects the node under the pointer on any mouse button release, including the right
        /// button.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeView treeView = sender as TreeView;
            if (treeView == null)
                return;

            Point ptLocation = new Point(e.X, e.Y);
            TreeNode curNode = treeView.GetNodeAt(ptLocation);
            if (curNode != null)
                treeView.SelectedNode = curNode;
        }
        #endregion right pane
        #region center pane

        /// <summary>
        /// Refills the business unit list with the non-infrastructure units of the selected
        /// organization; with no organization selected the list stays empty.
        /// </summary>
        private void comboOrg_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBu.Items.Clear();
            if (this.comboOrg.SelectedItem != null)
            {

                foreach (BusinessUnitEntity bu in (this.comboOrg.SelectedItem as OrgEntity).BusinessUnits)
                {
                    if (!bu.Infrastructure)
                        this.comboBu.Items.Add(bu);
                }
            }
            clearAddTexts();
        }

        /// <summary>
        /// Does nothing once the user has entered texts (m_addTextsEntered), so a combo change does
        /// not wipe typed input.
        /// </summary>
        private void clearAddTexts()
        {
            if (m_addTextsEntered)
                return;

            this.textName.Text = "";
            this.textVersion.Text = "";
            this.textAlias.Text = "";
            this.labelGeneric.Text = "";
        }

        /// <summary>
        /// Picking a business unit makes it the parent of a new application; a cleared selection
        /// keeps the previous parent.
        /// </summary>
        private void comboBu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBu.SelectedItem != null)
            {
                m_baseEntity = this.comboBu.SelectedItem as BusinessUnitEntity;
                m_action = ACTION.AddApplication;
            }
            clearAddTexts();
        }
        #endregion center pane
        #region main tool strip

        /// <summary>
        /// On failure the dialog stays open so the input can be corrected.
        /// </summary>
        private void toolDone_Click(object sender, EventArgs e)
        {
            if (!processInput())
                return;

            goAway(DialogResult.OK);
        }

        private void toolCancel_Click(object sender, EventArgs e)
        {
            goAway(DialogResult.Cancel);
        }

        #endregion

        private void toolStop_Click(object sender, EventArgs e)
        {
            goAway(DialogResult.Cancel);
        }
        /// <summary>
        /// Setting DialogResult before Close is what the caller sees as OK or Cancel.
        /// </summary>
        private void goAway(DialogResult res)
        {
            this.DialogResult = res;
            this.Close();
        }

        /// <summary>
        /// Version nodes get their text drawn in navy at the node bounds and keep their check
        /// boxes. Every other node is passed to HideCheckBox and then drawn by the default
        /// renderer.
        /// </summary>
        private void tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeNode node = e.Node;
            if (m_checkableNodes.Contains(node))
            { 
                e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, Brushes.Navy, e.Node.Bounds.X, e.Node.Bounds.Y); 
            }
            else
            {
                HideCheckBox(e.Node);
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// The description box gets its Bottom anchor back only after showDomains has sized the
        /// form, and then the saved layout for the current pane state is applied.
        /// </summary>
        private void FormAdd_Shown(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.textDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            SoaGui.FsB.LoadFormLayoutFromSettings(this, formLayoutKey(), true);

            this.ResumeLayout(true);
        }

        /// <summary>
        /// The provider pane is collapsed first, which halves the width. formLayoutKey is read
        /// after that, so it reflects the collapsed state.
        /// </summary>
        private void FormAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.splitContainer2.Panel2Collapsed)
            {
                this.treeProviderVisibility(false);
                this.Refresh();  // multiple graphics issues from changing the width
            }
            SoaGui.FsB.SaveFormLayout(this, formLayoutKey());
        }

        /// <summary>
        /// Saved layouts are kept apart by key: "1" while the provider pane is collapsed, "2" while
        /// it is shown.
        /// </summary>
        private string formLayoutKey()
        {
            return this.splitContainer2.Panel2Collapsed ? "1" : "2";
        }

        #endregion

    }
}
