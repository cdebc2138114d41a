/*
 * Drives one reconcile decision for a single registry endpoint: the user reviews the endpoint and
 * its access policy, chooses or corrects the API name and version, and picks where the endpoint
 * goes in an asset tree (a new API, a new API version, a deployed API, or a plain update). The
 * ReconcileCommand given to the constructor holds all shared state; the handlers either finalize
 * an add on it or only change its flags. Setup runs in two steps: doWhenStartingA on Load, then
 * doWhenStartingB on the first Activated, after the saved layout is restored. Closing without
 * Accept reverts the service-name edit and any finalized add, so the command stays pending.
 */
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    internal partial class FormCommand : FormRoot
    {
        /// <summary>
        /// Tree background while a preview is shown, so a previewed tree can be told apart from the
        /// live one (white).
        /// </summary>
        readonly Color c_colorPreview = Color.FromArgb(255, 245, 242);
        /// <summary>
        /// Last hints window opened by doHints. Its position is reused so a new hint opens where
        /// the user left the old one.
        /// </summary>
        FormHints m_hintsForm;
        /// <summary>
        /// Set on the first Activated event. Until then, combo selection changes made during setup
        /// are not treated as user edits.
        /// </summary>
        bool m_activated;

        /// <summary>
        /// Set only by "Hold and Cancel All". Read from outside the form after it closes.
        /// </summary>
        public bool CancelAll { get; private set; }
        /// <summary>
        /// True when a major update is to be processed as a move (add) instead of an update. It is
        /// toggled by the CHANGE TO ADD button and read by the double-click, context-menu and
        /// display logic.
        /// </summary>
        bool m_executeUpdateAsAdd;

        /// <summary>
        /// The command being decided. Every handler reads or changes it, so it must be non-null
        /// from construction on.
        /// </summary>
        ReconcileCommand m_command;
        /// <summary>
        /// Whether hint popups follow the tree selection. Flipped by the Hints toggle button.
        /// </summary>
        protected bool m_showHints = true;
        /// <summary>
        /// True while the tree shows the previewed result of a finalized add instead of the current
        /// model.
        /// </summary>
        bool m_preview;

        public FormCommand()
        {
            // Every handler and setup step reads m_command, so a form without a command cannot
            // work and is refused at once.
            throw new Exception("Constructor without parameters is not allowed.");
        }

        public FormCommand(ReconcileCommand command)
        {
            // The command is stored before InitializeComponent, so it is already set when any
            // designer-wired event fires.
            m_command = command;
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the asset tree for the command and marks the node the command targets.
        /// keepSearchResult keeps the search and hint state; keepSelection reselects the same
        /// entity after the rebuild. Any failure is logged, not thrown, so a broken tree never
        /// closes the form.
        /// </summary>
        void populateTreeView(bool keepSearchResult = false, bool keepSelection = false)
        {
            Entity entityForSelection = null;
            try
            {
                // Clearing the tree removes all nodes, and with them the old selection. That is
                // why the selected entity is captured below before the tree is repopulated.
                treeView1.Nodes.Clear();
                if (!keepSearchResult)
                {
                    // A new tree makes old hints and search state stale. They are dropped unless
                    // the caller asked to keep search results.
                    FsB.CloseHintsIfActive();
                    treeView1.Tag = null;
                }

                // Only the entity is kept, not the node: the node is destroyed by Clear and later
                // found again by entity.
                if (keepSelection && treeView1.SelectedNode != null && treeView1.SelectedNode.Tag != null &&
                     treeView1.SelectedNode.Tag is Entity)
                {
                    entityForSelection = treeView1.SelectedNode.Tag as Entity;
                }

                EndpointEntity ep = m_command.Endpoint;
                var commandType = m_command.CommandType;
                // The background colour switches between white and the preview tint. It is
                // assigned only when it differs, which avoids a needless repaint.
                Color color = (m_preview ? c_colorPreview : Color.White);
                if (treeView1.BackColor != color)
                {
                    treeView1.BackColor = color;
                }

                    var dom = ep.ServiceDomain;
                TreeNode mustShowNode = null;
                string host = ep.ProtectedEndpointHost;
                string protectedAddress = ep.ProtectedEndpointHost;
                string serviceName = ep.ServiceName;
                string ns = ep.TargetNamespace;

               
                // The display choice is computed once and passed both to the full tree build and,
                // for a preview, to the rebuilt branch, so the two parts look alike.
                AssetTreeDisplayChoice adc = GetDisplayChoice4Commands();

                DisplayAssetTree(treeView1, adc, true, true);

                // The target node depends on the command type (see getSingleNodeFromCommand). It
                // is null for commands without a specific target, or when the endpoint is not
                // attached yet.
                mustShowNode = getSingleNodeFromCommand();
                if(mustShowNode != null)
                {
                    // In preview, the target application's branch is swapped for a replica that
                    // has the command applied. The node to show is then the new EndpointDB created
                    // by the preview, not the old target.
                    if (m_preview)
                    {
                        EndpointDB epdb;
                        TreeNode parentNode = replaceNodeForPreview(mustShowNode, adc, out epdb);
                        if (parentNode != null)
                        {
                            // The replacement branch is expanded in full so the previewed endpoint
                            // and its siblings are visible together.
                            parentNode.ExpandAll();
                            mustShowNode = FsB.SelectNodeForEntity(treeView1, epdb);
                        }
                    }
                    if (mustShowNode.Parent != null)
                    {
                        mustShowNode.Parent.Expand();
                    }
                    FsB.HightlightNode(mustShowNode);
                    mustShowNode.EnsureVisible();
                }
                else
                {
                    // Reaching here in preview means no target node was found, so the preview
                    // could not be drawn. The user is told which command and parameters were
                    // involved.
                    if (m_preview)
                    {
                        FsB.INFORM("Something went wrong with preview of " + m_command.CommandName + " >> " + m_command.GetParametersDisplay());
                    }
                    // With no specific target, the tree shows the command's candidate providing
                    // applications instead. Hints are only possible when there are candidates.
                    if (m_command.AppCandidates.Length > 0)
                    {
                        FsB.SetButtonEnabled(toggleHints, true);
                        // A single candidate is simply selected. Several candidates are
                        // highlighted and handed to the find/browse tool so the user can step
                        // through them.
                        if (m_command.AppCandidates.Length == 1)
                        {
                            FsB.SelectNodeForEntity(treeView1, m_command.AppCandidates[0]);
                        }
                        else
                        {
                            FsB.HightlightEntities(m_command.AppCandidates.Cast<Entity>().ToList(), treeView1, true, doNotDoBrowsingHints: true);
                            FsB.DoMenuFindBrowse(treeView1, this);
                        }
                    }
                    else
                    {
                        FsB.SetButtonEnabled(toggleHints, false);
                    }
                }

                // Reselection runs last so it wins over the target highlighting done above.
                if (entityForSelection != null)
                {
                    FsB.SelectNodeForEntity(treeView1, entityForSelection);
                }

            }
            catch (Exception e1)
            {
                OutputLog.PROCESS_EXCEPTION("Tree View problem", e1);
            }
        }

        /// <summary>
        /// Builds the preview for the three add commands. It finds the branch of the application
        /// that would change, replaces that branch with a replica that has the command applied, and
        /// returns the new branch's root (null for other commands or when the branch is not found).
        /// epdb receives the endpoint created by the preview, so the caller can select it.
        /// </summary>
        TreeNode replaceNodeForPreview(TreeNode mustShowNode, AssetTreeDisplayChoice dc, out EndpointDB epdb)
        {
            epdb = null;
            TreeNode replacedNode = null;
            ApplEntity replacedApplication = null;
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE)
            {
                // For an add to a new service, the node to replace is the one two levels above the
                // target node.
                replacedNode = mustShowNode.Parent.Parent;
                replacedApplication = m_command.ArgApplication.Application;
            }
            else if (m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION)
            {
                replacedApplication = m_command.ArgApplication.Application;
                // For a new service version, the branch is found by walking up from the target
                // node to the node tagged with the argument's application.
                replacedNode = findUpwardsFrom(replacedApplication, mustShowNode);  
                if(replacedNode == null)
                {
                    return null;
                }
            }
            else if (m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                // For a deployed service, the application comes from the argument service's owning
                // application and not from ArgApplication.
                replacedApplication = m_command.ArgService.Application.Application;
                replacedNode = findUpwardsFrom(replacedApplication, mustShowNode);
                if (replacedNode == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // The replica and the temporary application and service come from the same spawn call.
            // The preview command runs against the temporaries, so the real model is untouched
            // while the user reviews.
            ApplEntity receplicaAppl = replacedApplication.SpawnReplica(m_command.ArgApplication, m_command.ArgService, out ApplEntity tempAppli, out ServiceEntity tempSvc);
            SoaBrowserProxy.ProcessCommandForPreview(m_command, tempAppli, tempSvc, out epdb);

            // The parent is read before the old node is removed; after removal the node has no
            // parent. The new branch is inserted under that same parent.
            TreeNode parentNode = replacedNode.Parent;
            parentNode.Nodes.Remove(replacedNode);
            // The last argument is true for non-external applications, matching how the replaced
            // application was classed.
            return ApplBranch(receplicaAppl, dc, parentNode, true, !replacedApplication.IsExternal);
        }
        /// <summary>
        /// Walks from startNode up through its ancestors, startNode included. It returns the first
        /// node whose Tag is the very same object as entityToFind (reference equality), or null at
        /// the root.
        /// </summary>
        TreeNode findUpwardsFrom(Entity entityToFind, TreeNode startNode)
        {
            for (TreeNode node = startNode; node != null; node = node.Parent)
            {
                if (node.Tag == entityToFind) { return node; }
            }
            return null;
        }

        /// <summary>
        /// Maps the command type to the entity it targets: the application for a new service, the
        /// endpoint for a known update, the service for a new version or a deployed add. It returns
        /// that entity's tree node, or null.
        /// </summary>
        TreeNode getSingleNodeFromCommand()
        {
            SoaEntity entity = null;
            switch (m_command.CommandType)
            {
                case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE:
                    entity = m_command.ArgApplication;
                    break;
                case ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN:
                    entity = m_command.Endpoint;
                    break;
                case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION:
                case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE:
                    entity = m_command.ArgService;
                    break;
                default:
                    return null;
            }
            if(entity == null) { return null; }
            // A registry endpoint is not in the tree itself. Its attached database endpoint is
            // used instead, and an unattached one yields no node.
            if(entity is EndpointRegistry)
            {
                var eer = entity as EndpointRegistry;
                if(eer.IsAttached)
                {
                    entity = eer.AttachedEndpointDB;
                }
                else
                {
                    return null;
                }
            }
            return FsB.GetSoaEntityNode(treeView1, entity);
        }

        void endpointsBranch(TreeNode parentNode, EndpointEntity ep, EndpointEntity mustShowEp, bool isInternal, out TreeNode mustShowNode, bool showConsumers = false, bool showDom = false)
        {
            mustShowNode = null;
            var imName = isInternal ? "endpoint" : "endpoint_external";
            var epNode = FsB.TreeNodeSoaAsset2(parentNode, ep, false, false, imName, imName);
            if(mustShowEp != null &&  ep is EndpointDB && mustShowEp is EndpointRegistry && (ep as EndpointDB).AttachedEndpointRegistry == mustShowEp)
            {
                mustShowNode = epNode;
            }
            if(showConsumers)
            {
                if (ep.Tag != null)
                {
                    FsB.ShowConsumersBranchFromPolicies(parentNode.TreeView, epNode, ep, new List<string>(), showDom);
                }
                else
                {
                    FsB.ShowConsumersBranch(ep, epNode, showDom);
                }
            }
            if (ep.CascadedFrom != null)
            {
                TreeNode mustShowNodeDown;
                foreach (var epc in ep.CascadedFrom)
                {
                    endpointsBranch(epNode, epc, mustShowEp, isInternal, out mustShowNodeDown, showConsumers, showDom);
                    if(mustShowNodeDown != null)
                    {
                        mustShowNode = mustShowNodeDown;
                    }
                }
            }
        }

        void findApsWithMatchingServices()
        {

        }

        /// <summary>
        /// Load runs before the form is shown. The tree gets the shared image list and the
        /// hierarchy sorter before any node is added, then the first setup stage runs.
        /// </summary>
        private void FormCommand_Load(object sender, EventArgs e)
        {
            treeView1.ImageList = FsB.MasterForm.TreeImageListOne();
            treeView1.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();

            Icon = FsB.GetIcon();

            FsB.InitializeToggle(toggleHints, m_showHints);
            // textService is placed over comboService at the same size, so either can be shown in
            // the same spot. setLayoutForServiceName picks which one is visible.
            textService.Location = comboService.Location;
            textService.Size = comboService.Size;

            txtDoc.Text = Help.MajorUpdate;

            doWhenStartingA();
        }

        /// <summary>
        /// Chooses how the API name is edited. A SOAP WSDL with several service names gets a
        /// dropdown of those names. A single name taken from the WSDL is shown read-only, with a
        /// checkbox to unlock it. Non-SOAP endpoints get an editable text box.
        /// </summary>
        void setLayoutForServiceName()
        {
            var command = this.m_command.Endpoint;
            chkIgnoreNameWSDL.Visible = false;
            if (command.IsSoap)
            {
                // Setup view for SOAP
                if (command.MultipleServiceNames.Count > 0)
                {
                    // WSDL generating multiple services, choose between them
                    comboService.Visible = true;
                    // The current name is put in the list when missing, so the SelectedItem
                    // assignment below can succeed.
                    textService.Visible = false;
                    // Make sure the name is in list of possibilities
                    if (!command.MultipleServiceNames.Contains(command.ServiceName))
                    {
                        comboService.Items.Add(command.ServiceName);
                    }

                    // The current name is added first, so when it is not one of the WSDL names it
                    // appears at the top of the list.
                    comboService.Items.AddRange(command.MultipleServiceNames.ToArray());
                    comboService.SelectedItem = command.ServiceName;
                }
                else
                {
                    // Only one service in WSDL file
                    comboService.Visible = false;
                    textService.Visible = true;
                    // A name from the WSDL is locked by default. chkIgnoreNameWSDL_CheckedChanged
                    // is what unlocks it.
                    if (command.IsServiceNameFromWSDL)
                    {
                        textService.ReadOnly = true;
                        chkIgnoreNameWSDL.Visible = true;
                    }
                }
            }
            else
            {
                // Setup view for non-SOAP
                comboService.Visible = false;
                textService.Visible = true;
                textService.ReadOnly = false;
            }
            // The text box always gets the current name, even when the combo is the visible
            // editor, because the two share one place on screen.
            textService.Text = command.ServiceName;
        }

        // DoubleClick over a potential replacement entity (node)
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking a deployed service is a shortcut for "Add to Deployed API". Updates
            // that are not being moved, and commands already bound to a deployed service, are
            // refused.
            var selectedNode = treeView1.SelectedNode;
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN && !m_executeUpdateAsAdd ||
                m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                MessageBox.Show("Not allowed for upadates and implicit adding to a deployed service");
                return;
            }
            // Tree nodes without a Tag are not entities, so nothing can be added there.
            if (selectedNode.Tag == null)
            {
                MessageBox.Show("Cannot add to this node");
                return;
            }
            // Exact type checks are used, so subclasses of ApplEntity or ServiceEntity fall
            // through and are ignored without a message.
            Type tagType = selectedNode.Tag.GetType();
            if (tagType == typeof(ApplEntity))
            {
                MessageBox.Show("Adding endpoint to an application is not supported.");
                return;
            }
            else if (tagType == typeof(ServiceEntity))
            {
                ServiceEntity selectedService = (ServiceEntity)selectedNode.Tag;
                Realm entityRealm = selectedService.EntityRealm;
                switch (entityRealm)
                {
                    case Realm.Obsolete:
                    case Realm.Implementation:
                        {
                            MessageBox.Show("Not supported. Add to a Deployed Application or to a Deployed API");
                            return;
                        }
                    case Realm.Deployed:
                        {
                            // Only a deployed service accepts a direct add. The command text is
                            // refreshed only after the add call, whether or not the add succeeded.
                            addToDeployedServiceSelected(selectedService);
                            showCommand();
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }
            }
        }

        // Select a node and check
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fills the lower-left grid with the selected entity's properties, then updates the
            // hint popup for the new selection.
            TreeNode selectedNode = treeView1.SelectedNode;
            // Any Tag that is not an Entity subclass counts as a missing link, and the user is
            // told.
            if (selectedNode.Tag == null || !selectedNode.Tag.GetType().IsSubclassOf(typeof(Entity)))
            {
                MessageBox.Show("Missing link to the displayed entity");
                return;
            }
            else
            {
                Entity selectedEntity = (Entity)selectedNode.Tag;
                if (selectedEntity.GetType() == typeof(EndpointPolicy))
                {
                    EndpointPolicy epolicy = (EndpointPolicy)selectedEntity;
                    // The grid has two columns in its property layout. Two columns therefore means
                    // it must be rebuilt into the policy layout before a policy is shown, and any
                    // other count means the reverse, as checked below.
                    if (gridSelectedEntity.Columns.Count == 2)
                    {
                        FsB.RebuildPropGridForPolicy(gridSelectedEntity);
                    }
                    // A null column name is passed on purpose to the whitelist filler.
                    string colname = null;
                    UtilGrid.PopulateWhitelistDataGrid(gridSelectedEntity, epolicy, colname);
                }
                else
                {
                    if (gridSelectedEntity.Columns.Count != 2)
                    {
                        FsB.RebuildPropGridForAsset(gridSelectedEntity);
                    }
                    UtilGrid.PopulatePropertyGrid(gridSelectedEntity, selectedEntity);
                }
                doHints();
            }
        }

        /// <summary>
        /// Accept. Info-only commands cannot be accepted, because no target was chosen yet. A known
        /// update first has its protected-endpoint host checked against the providing application,
        /// then the chosen name is checked. Clearing UserDecisionsRequired before Close tells
        /// FormCommand_FormClosing to keep the changes.
        /// </summary>
        private void toolDone_Click(object sender, EventArgs e)
        {
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_FOR_INFO)
            {
                FsB.INFORM("Either close the window with 'Do not Process' or select an API to add this Endpoint (and make the add command specific).");
                return;
            }
            List<string> errors;
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN)
            {
                if(!checkProtectedEndpoint(m_command.Endpoint.ProvidingApplication, out errors))
                {
                    this.SHOW_MULTIPLE_ERRORS(errors, "Cannot process", "Protected endpoint mismatch");
                    return;
                }
            }

            if (!checkServiceNameByUser())
            {
                return;
            }

            m_command.UserDecisionsRequired = false;
            Close();
        }

        /// <summary>
        /// Takes the name from whichever editor is visible and records it as ServiceNameByUser when
        /// it differs from the current name. It returns true when the endpoint's ServiceName equals
        /// the chosen name; otherwise the result of warnServiceNameChange decides.
        /// </summary>
        bool checkServiceNameByUser()
        {
            string serviceName = "";
            string previousServiceNameByUser = m_command.Endpoint.ServiceNameByUser;
            if (!comboService.Visible)
            {
                serviceName = textService.Text;
            }
            else
            {
                serviceName = (string)comboService.SelectedItem;
            }

            // When the user has chosen nothing before, a blank entry falls back to
            // CurrentServiceName. For example, an empty text box with CurrentServiceName "Orders"
            // gives serviceName "Orders", which is stored as the user name only when it differs
            // from ServiceName.
            if (string.IsNullOrWhiteSpace(previousServiceNameByUser))
            {
                if (string.IsNullOrWhiteSpace(serviceName))
                {
                    serviceName = m_command.Endpoint.CurrentServiceName;
                }
                if (!serviceName.Equals(m_command.Endpoint.ServiceName))
                {
                    m_command.Endpoint.ServiceNameByUser = serviceName;
                }
            }
            else
            {
                // When the user has chosen a name before, it is replaced only when the new entry
                // differs from that earlier choice.
                if (!serviceName.Equals(previousServiceNameByUser))
                {
                    m_command.Endpoint.ServiceNameByUser = serviceName;
                }
            }
            if (m_command.Endpoint.ServiceName.Equals(serviceName))
            {
                return true;
            }
            return warnServiceNameChange();
        }

        /// <summary>
        /// Runs when focus leaves the editable name box. Setting e.Cancel keeps focus in the box
        /// until the name is valid, and the error icon marks it.
        /// </summary>
        private void textService_Validating(object sender, CancelEventArgs e)
        {
            if (textService.ReadOnly) { return; }
            // If the endpoint already has a parent, its service decides whether the rename is
            // allowed (for example, unique within the provider). A free-standing endpoint only
            // needs a valid name.
            bool mayChange = m_command.Endpoint.Parent != null ?
                m_command.Endpoint.Parent.Service.MayChangeNameTo(textService.Text) :
                textService.Text.IsValidName();
            if (mayChange)
            {
                errorProvider1.SetError(textService, "");
                m_command.Endpoint.ServiceNameByUser = textService.Text;
            }
            else
            {
                errorProvider1.SetError(textService, "Incorrect service name");
                e.Cancel = true;
                Invalidate(); // trigger a repaint
            }
        }
        /// <summary>
        /// Writes the header and each error to the log, one line each, and shows them all in one
        /// message box. For example, errors ["a","b"] with header "Cannot add" show "Cannot
        /// add:\r\na\r\nb".
        /// </summary>
        void SHOW_MULTIPLE_ERRORS(List<string> errors, string header, string caption)
        {
            string mesg = header + ":";
            OutputLog.LOG(mesg);
            foreach (string errmesg in errors)
            {
                OutputLog.LOG("  >> " + errmesg);
                mesg += "\r\n" + errmesg;
            }
            MessageBox.Show(mesg, caption);
        }

        /// <summary>
        /// Hold: leaves UserDecisionsRequired set, so FormCommand_FormClosing reverts the name edit
        /// and any finalized add, and the command stays pending.
        /// </summary>
        private void toolCancel_Click(object sender, EventArgs e)
        {
            m_command.UserDecisionsRequired = true;
            Close();
        }
        /// <summary>
        /// Same as Hold, and also sets CancelAll for the code that opened this form.
        /// </summary>
        private void toolCancelAll_Click(object sender, EventArgs e)
        {
            m_command.UserDecisionsRequired = true;
            CancelAll = true;
            Close();
        }

        // Right-click menu
        //
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click would otherwise open the context menu for the previously selected
            // node. Selecting the clicked node first makes contextMenuTree_Opening judge the node
            // under the cursor.
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked node
                e.Node.TreeView.SelectedNode = e.Node;
            }
        }

        // Adjust context menu
        //
        private void contextMenuTree_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip strip = (ContextMenuStrip)sender;
            ToolStripItemCollection stripItems = strip.Items;
            // No menu at all for plain updates or for commands already bound to a deployed
            // service; their target cannot be changed here.
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN && !m_executeUpdateAsAdd)
            {
                e.Cancel = true; // no options in ths case
                return;
            }
            else if (m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                e.Cancel = true; //implicit add to deployed service
                return;
            }

            // Items 0 to 2 are the three add entries (new API, new API version, deployed API), in
            // the designer's order. They start disabled and are enabled below only for a suitable
            // node; "Add Deployed Application" is reset with them.
            for (int i = 0; i < 3; i++)
            {
                stripItems[i].Enabled = false;
            }
            menuAddDeployedApp.Enabled = false;

            TreeNode sn = treeView1.SelectedNode;
            if (sn == null)
            {
                e.Cancel = true;
                return;
            }
            // For endpoint nodes only "Show Policy" is offered; the add entries stay disabled.
            Type tagType = sn.Tag.GetType();
            if (tagType.IsAssignableTo(typeof(EndpointEntity)))
            {
                menuShowPolicy.Visible = true;
                return;
            }
            menuShowPolicy.Visible = false;
            if (tagType == typeof(ServiceEntity))
            {
                var selectedService = (ServiceEntity)sn.Tag;
                Realm entityRealm = selectedService.EntityRealm;
                switch (entityRealm)
                {
                    case Realm.Deployed:
                        {
                            // A deployed service accepts "Add to Deployed API" only when the
                            // command is not a major update being processed as an add. Services in
                            // any other realm cancel the menu.
                            if (!m_executeUpdateAsAdd)
                            {
                                stripItems[2].Enabled = true;
                            }
                            break;
                        }
                    default:
                        {
                            e.Cancel = true;
                            return;
                        }
                }
            }
            else if (tagType == typeof(ApplEntity))
            {
                ApplEntity selectedAppl = (ApplEntity)sn.Tag;
                Realm entityRealm = selectedAppl.EntityRealm;
                switch (entityRealm)
                {
                    case Realm.Deployed:
                        {
                            // A deployed application accepts a new API or a new API version.
                            stripItems[0].Enabled = true;
                            stripItems[1].Enabled = true;
                            break;
                        }
                    default:
                        {
                            // An implementation application cannot take the endpoint, but a
                            // deployment can be created for it from here. The menu opens with only
                            // that entry enabled.
                            if (selectedAppl.EntityRealm == Realm.Implementation)
                            {
                                menuAddDeployedApp.Enabled = true;
                            }
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Both "new API" paths need a version, so it is required before any check runs. The add
        /// goes through the common finalize path, and the command text is refreshed only on
        /// success.
        /// </summary>
        private void menuAddToNewService_Click(object sender, EventArgs e)
        {
            if (textVersion.Text.Length == 0)
            {
                MessageBox.Show("Enter the Version information first!");
                return;
            }
            var selectedNode = treeView1.SelectedNode;
            if (selectedNode.Tag.GetType() == typeof(ApplEntity))
            {
                var appl = (ApplEntity)selectedNode.Tag;
                if (addToNewServiceSelected(appl))
                {
                    showCommand();
                }
            }
        }

        /// <summary>
        /// Same flow as the new-API entry, but it targets a new version of an API the application
        /// already has.
        /// </summary>
        private void menuAddToNewErviceVersion_Click(object sender, EventArgs e)
        {
            if (textVersion.Text.Length == 0)
            {
                MessageBox.Show("Enter the Version information first!");
                return;
            }
            var selectedNode = treeView1.SelectedNode;
            if (selectedNode.Tag.GetType() == typeof(ApplEntity))
            {
                var appl = (ApplEntity)selectedNode.Tag;
                if (addToNewServiceVersionSelected(appl))
                {
                    showCommand();
                }
            }
        }

        /// <summary>
        /// No version is needed here, because the endpoint joins a service that already exists.
        /// </summary>
        private void menuAddToDeployedService_Click(object sender, EventArgs e)
        {
            var selectedNode = treeView1.SelectedNode;
            if (selectedNode.Tag.GetType() == typeof(ServiceEntity))
            {
                var svc = (ServiceEntity)selectedNode.Tag;
                if (addToDeployedServiceSelected(svc))
                {
                    showCommand();
                }
            }
        }

        /// <summary>
        /// Validates the add, syncs the name box with the name that will actually be used, and
        /// finalizes the command as an add to a new service on appl. On success, decisions are
        /// marked done and editing is locked.
        /// </summary>
        bool addToNewServiceSelected(ApplEntity appl)
        {
            List<string> errors = canAddEndpointToNewSvc(appl, m_command.Endpoint);
            if (errors.Count > 0)
            {
                SHOW_MULTIPLE_ERRORS(errors, "Cannot add", "Adding rejected");
                return false;
            }
            // textService could have been changed to de-capitalize because of duplicates
            // adjust it
            string svcNameNew = m_command.Endpoint.ChosenServiceName;
            if (!svcNameNew.Equals(textService.Text))
            {
                textService.Text = svcNameNew;
            }
            // The new service has no existing service object (null) and takes the chosen name and
            // the entered version.
            if (!m_command.FinalizeAddCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE, appl, null, m_command.Endpoint.ChosenServiceName, textVersion.Text))
            {
                return false;
            }
            m_command.UserDecisionsRequired = false;
            disableEdit();
            return true;
        }

        /// <summary>
        /// Validates, then finalizes as a new version of the application's service that has the
        /// chosen name. That service is passed as the argument and the name is left empty, because
        /// the service already carries it.
        /// </summary>
        bool addToNewServiceVersionSelected(ApplEntity appl)
        {
            List<string> errors = canAddEndpointToNewSvcVersion(appl, m_command.Endpoint, textVersion.Text);
            if (errors.Count > 0)
            {
                SHOW_MULTIPLE_ERRORS(errors, "Cannot add", "Adding rejected");
                return false;
            }
            // The lookup repeats the one in canAddEndpointToNewSvcVersion, which has already
            // confirmed the service exists.
            var newServiceVersion = ((AgentEntity)appl.Application).Services.Find(aSvc => aSvc.Name.Equals(m_command.Endpoint.ChosenServiceName));
            if (!m_command.FinalizeAddCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION, appl, newServiceVersion, "", textVersion.Text))
            {
                return false;
            }
            m_command.UserDecisionsRequired = false;
            disableEdit();
            return true;
        }

        bool addToDeployedServiceSelectedOLD(ServiceEntity svc)
        {
            List<string> errors;
            if(m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                if(svc != m_command.ArgService)
                {
                    string forCascadedAdditionalInfo = m_command.Endpoint.IsCascaded ? " The endpoint is cascaded!" : "";
                    MessageBox.Show("Cannot change the deployed service for this endpoint!" + forCascadedAdditionalInfo);
                    return false;
                }
            }
            if (!svc.CanAddEndpoint(m_command.Endpoint, m_command.IgnoreInconsistency, out errors))
            {
                SHOW_MULTIPLE_ERRORS(errors, "Cannot add", "Adding rejected");
                return false;
            }
            if (!m_command.FinalizeAddCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, null, svc, "", ""))
            {
                return false;
            }
            m_command.UserDecisionsRequired = false;
            disableEdit();
            return true;
        }

        /// <summary>
        /// Finalizes an add to an existing deployed service. When the command was already bound to
        /// a deployed service, only that same service is accepted; for a cascaded endpoint the
        /// message says so.
        /// </summary>
        bool addToDeployedServiceSelected(ServiceEntity svc)
        {
            List<string> errors;
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                if (svc != m_command.ArgService)
                {
                    string forCascadedAdditionalInfo = m_command.Endpoint.IsCascaded ? " The endpoint is cascaded!" : "";
                    MessageBox.Show("Cannot change the deployed service for this endpoint!" + forCascadedAdditionalInfo);
                    return false;
                }
            }
            errors = canAddEndpointToDeplSvc(svc, m_command.Endpoint);
            if (errors.Count != 0)
            {
                SHOW_MULTIPLE_ERRORS(errors, "Cannot add", "Adding rejected");
                return false;
            }
            // A deployed service needs neither an application, a name nor a version; it supplies
            // all three.
            if (!m_command.FinalizeAddCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, null, svc, "", ""))
            {
                return false;
            }
            m_command.UserDecisionsRequired = false;
            disableEdit();
            return true;
        }

        /// <summary>
        /// Returns the reasons the endpoint cannot join svc; an empty list allows the add. When
        /// CanAddEndpoint fails while IgnoreInconsistency is set, its errors alone are returned.
        /// Otherwise the protected-host check runs, and its errors come first, followed by those
        /// from CanAddEndpoint.
        /// </summary>
        List<string> canAddEndpointToDeplSvc(ServiceEntity svc, EndpointEntity endpoint)
        {
            List<string> errors;
            if (!svc.CanAddEndpoint(m_command.Endpoint, m_command.IgnoreInconsistency, out errors))
            {
                if (m_command.IgnoreInconsistency)
                {
                    return errors;
                }
            }
            List<string> errorsHost;
            checkProtectedEndpoint(svc.DeployedApplication, out errorsHost);
            errorsHost.AddRange(errors);
            return errorsHost;
        }

        /// <summary>
        /// Returns the reasons a new API named endpoint.ChosenServiceName cannot be created on
        /// appl. Host-check errors come first. An invalid name stops the checks there; otherwise a
        /// name clash with an existing outline service is added.
        /// </summary>
        List<string> canAddEndpointToNewSvc(ApplEntity appl, EndpointEntity endpoint)
        {
            List<string> errors;
            checkProtectedEndpoint(appl, out errors);

            string newServiceName = endpoint.ChosenServiceName;
            if (!newServiceName.IsValidName())
            {
                errors.Add("API name incorrect or empty: \"" + newServiceName.ToString() + "\"");
                return errors;
            }
            var existingSvc = appl.OutlineServiceWithName(newServiceName);
            if (existingSvc != null)
            {
                errors.Add("Application '" + appl.Application.Name + "' already has an API with the name: \"" + newServiceName + "\"");
            }
            return errors;
        }

        /// <summary>
        /// Returns the reasons the endpoint cannot start a version of an existing service. The
        /// application must already have a service with the chosen name, and that service must not
        /// already have the given version string.
        /// </summary>
        List<string> canAddEndpointToNewSvcVersion(ApplEntity appl, EndpointEntity endpoint, string version)
        {
            List<string> errors;
            checkProtectedEndpoint(appl, out errors);

            var existingSvc = ((AgentEntity)appl.Application).Services.Find(aSvc => aSvc.Name.Equals(endpoint.ChosenServiceName));
            if (existingSvc == null)
            {
                errors.Add("Application '" + appl.Application.Name + "' has no service with the name: '" + endpoint.ChosenServiceName + "'");
            }
            else
            {
                var existingSvcVersion = existingSvc.ServiceVersions.Find(aSvc => aSvc.Version.Equals(version));
                if (existingSvcVersion != null)
                {
                    errors.Add("Application '" + appl.Application.Name + "' already has a service: " + endpoint.ChosenServiceName + "(" + version + ")");
                }
            }
            return errors;
        }

        /// <summary>
        /// Checks that the endpoint's protected address belongs to the host of the providing
        /// application, and returns false with reasons in errs when it does not. errs is always a
        /// new list. Infrastructure endpoints, and applications that are missing or not deployed,
        /// pass at once.
        /// </summary>
        bool checkProtectedEndpoint(ApplEntity applEntity, out List<string> errs)
        {
            EndpointEntity epEntity = m_command.Endpoint;
            errs = new List<string>();
            if (epEntity.Infrastructure)
            {
                return true;
            }
            // The host for the protected address is looked up, or created, before the realm check.
            // The address entity is returned through the out parameter for the error message
            // below.
            HostEntity protectedEndpointHost = SoaBrowser.GetOrCreateHost(epEntity.ServiceDomain, epEntity.HostReference, "protected endpoint", out AddressEntity protectedAddress);

            if (applEntity == null || applEntity.EntityRealm != Realm.Deployed) { return true; }

            // A deployed application with no host simply takes the protected endpoint's host. This
            // is logged and counts as a pass.
            if (protectedEndpointHost != null && applEntity.Host == null)
            {
                applEntity.SetHost(protectedEndpointHost, applEntity.Infrastructure);     
                OutputLog.LOG("Host " + protectedEndpointHost.Name + " (address from Protected Endpoint) set for " + applEntity.VerboseName2InDomain);
                return true;
            }

            // Only endpoints not cascaded to another endpoint are checked for a host mismatch.
            // Without IgnoreInconsistency, a mismatch is reported as an error.
            if (epEntity.CascadedTo == null && protectedEndpointHost != applEntity.Host)
            {
                if (!m_command.IgnoreInconsistency)
                {
                    errs.Add("Address mismatch check: address " + protectedAddress.Address + " does not belong to the host of the providing application " + applEntity.Host.VerboseNameInDomain + ".\r\n" +
                        "You may enforce ignoring this check and subesquently add the address to the application's host.");
                    return false;
                }
                // With IgnoreInconsistency, the mismatch is resolved by merging the protected host
                // into the application's host, if MayAbsorbHost allows it.
                HostEntity host2 = applEntity.Host;
                if (host2.MayAbsorbHost(protectedEndpointHost, out string absErrors))
                {
                    // Both hosts' applications and addresses are listed for the confirmation. An
                    // empty application list shows " none", and the address lists are cut to 100
                    // characters each.
                    string oldApps = host2.Applications.Count == 0 ? " none" : string.Join(", ", host2.Applications.ConvertAll(a => a.Name));
                    string newApps = protectedEndpointHost.Applications.Count == 0 ? " none" : string.Join(", ", protectedEndpointHost.Applications.ConvertAll(a => a.Name));
                    string oldAddresses = string.Join(", ", host2.Addresses.ConvertAll(a => a.Address));
                    string newAddresses = string.Join(", ", protectedEndpointHost.Addresses.ConvertAll(a=>a.Address));
                    
                    if (FsB.PROMPT("Are you sure you want to join the host: '" + host2.Name + "'\r\n   Addresses: " + UtilString.UpTo(oldAddresses, 100) + "'\r\n   Applications: " + oldApps +
                             "\r\nwith the host: '" + protectedEndpointHost.Name + "'\r\n   Addresses: " + UtilString.UpTo(newAddresses, 100) + "'\r\n   Applications: " + newApps,
                             MessageBoxButtons.OKCancel, "Please Confirm"
                        ) == DialogResult.Cancel)
                    {
                        errs.Add("Cancelled, as requested.");
                        return false;
                    }
                    // Cancelling the prompt and a failed join both fail the check. A failed join
                    // also shows a warning with the join error.
                    string joiningError = "";
                    if (!host2.JoinHost(protectedEndpointHost, out joiningError))
                    {
                        FsB.INFORM_WARNING("Failed to join '" + host2.Name + "' and '" + protectedEndpointHost.Name + "'\n\r" + joiningError);
                        errs.Add("Host check for the protected endpoint failed.");
                        return false;
                    }
                }
                else
                {
                    // MayAbsorbHost refused the merge. The message reports which side is
                    // infrastructure, and the check fails with an entry in errs.
                    if (applEntity.Infrastructure)
                    {
                        OutputLog.LOG_NOTIFY("Cannot process. Change concerns an \"Infrastructure API\". " +
                        "Add the address: " + epEntity.HostReference + " to the host of the gateway:" + epEntity.Intermediary.Name);
                    }
                    else
                    {
                        OutputLog.LOG_NOTIFY("Cannot process. Protected endpoint address" + epEntity.HostReference +
                        " belongs to an \"Infrastructure API\" while the API is provided from the non-infra host: " + applEntity.Host.VerboseName2);
                    }
                    errs.Add("Host check for the protected endpoint failed.");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Locks the name, version and option inputs and the tree menu once an add is finalized, so
        /// the finalized command cannot drift from what is shown. enableEdit undoes this on
        /// restart.
        /// </summary>
        void disableEdit()
        {
            textService.Enabled = false;
            comboService.Enabled = false;
            contextMenuTree.Enabled = false;
            textVersion.Enabled = false;
            chkIgnoreAddress.Enabled = false;
            chkIgnoreNameWSDL.Enabled = false;
        }
        void enableEdit()
        {
            textService.Enabled = true;
            comboService.Enabled = true;
            contextMenuTree.Enabled = true;
            textVersion.Enabled = true;
            chkIgnoreAddress.Enabled = true;
            chkIgnoreNameWSDL.Enabled = true;
        }


        /// <summary>
        /// Shows the command in the toolbar and the status bar. Updates get a major-change marker;
        /// other commands show their parameters, for example "&lt;name&gt; &gt;&gt;&gt;
        /// &lt;parameters&gt;". It also shows the version inputs only for adds to a new API or API
        /// version, and toggles Review for specific adds.
        /// </summary>
        void showCommand()
        {
            string txt = m_command.CommandName;
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN)
            {
                if (m_command.MajorUpdate)
                {
                    txt += m_executeUpdateAsAdd ? " (Major Change - PROCESS AS MOVE)" : " (Major Change)";
                }
            }
            else
            {
                txt += " >>> " + m_command.GetParametersDisplay(true);
            }
            txtCommand.Text = txt;
            statusLabel.Text = txt;

            // The checkbox follows the command flag, so when it is set from code its
            // CheckedChanged handler writes the same value back.
            chkIgnoreAddress.Checked = m_command.IgnoreInconsistency;

            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN && !m_executeUpdateAsAdd ||
                m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW ||
                m_command.CommandType == ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE)
            {
                textVersion.Visible = false;
                labelVersion.Visible = false;
            }
            else
            {
                textVersion.Visible = true;
                labelVersion.Visible = true;
            }
            if(ReconcileCommand.IsSpecificAdd(m_command.CommandType))
            {
                toolReview.Visible = true;
                // Once a move of a major update has been finalized as a specific add, the switch
                // back to update is hidden; Restart is the way back.
                if(m_executeUpdateAsAdd)
                {
                    toolChangeToAdd.Visible = false;
                }
            }
            else
            {
                toolReview.Visible = false;
            }
        }

        // interactive conflation
        //
        private void toolText_TextChanged(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(ToolStripTextBox)) { return; }
            ToolStripTextBox tstb = (ToolStripTextBox)sender;
        }

        /// <summary>
        /// IgnoreInconsistency is read by every host and CanAddEndpoint check in this form.
        /// </summary>
        private void chkIgnoreAddress_CheckedChanged(object sender, EventArgs e)
        {
            m_command.IgnoreInconsistency = chkIgnoreAddress.Checked;
        }

        private void comboService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore selectionchange if combo isn't visible
            // Ignore selectionchancge if not activated
            if (!comboService.Visible || !m_activated)
            {
                return;
            }
            // Keep the user chosen service name unless in review mode
            // (definitive new entry)
            m_command.Endpoint.ServiceNameByUser = (string)comboService.SelectedItem;
            // The endpoint grid is refilled so it shows the name just chosen. For known updates,
            // the user is warned at once when the name is not acceptable.
            UtilGrid.PopulatePropertyGrid(gridEndpoint, m_command.Endpoint);
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN)
            {
                warnServiceNameChange();
            }
        }

        /// <summary>
        /// The box is read-only exactly when the checkbox is clear. Returning early when they
        /// already agree avoids reacting to changes made from code.
        /// </summary>
        private void chkIgnoreNameWSDL_CheckedChanged(object sender, EventArgs e)
        {
            bool ignoreFlag = chkIgnoreNameWSDL.Checked;
            if (textService.ReadOnly == !ignoreFlag)
            {
                return;
            }
            textService.ReadOnly = !ignoreFlag;
            // Unlocking needs nothing more. Relocking offers to drop a user name that differs from
            // the WSDL name.
            if (ignoreFlag)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(m_command.Endpoint.ServiceNameByUser)
                && !string.IsNullOrWhiteSpace(m_command.Endpoint.ServiceName)
                && !string.Equals(m_command.Endpoint.ServiceNameByUser, m_command.Endpoint.ServiceNameFromWSDL)
                )
            {
                if (MessageBox.Show("Revert the name back to: '" + m_command.Endpoint.ServiceName + "'?",
                    "API Name Change",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    // An empty ServiceNameByUser means no user choice, so ServiceName applies
                    // again and is shown.
                    m_command.Endpoint.ServiceNameByUser = "";
                    textService.Text = m_command.Endpoint.ServiceName;
                }
            }
        }

        /// <summary>
        /// Activated fires on every return to the form. The guard makes the layout restore and
        /// second-stage setup run only once.
        /// </summary>
        void FormCommand_Activated(object sender, EventArgs e)
        {
            if (m_activated) { return; }
            m_activated = true;
            FsB.LoadFormLayoutFromSettings(this);
            doWhenStartingB();
        }

        /// <summary>
        /// First setup stage, run from Load: name editor layout, endpoint header, start of the name
        /// edit, endpoint and policy grids, command display, major-update warning, rationale text
        /// and the tree.
        /// </summary>
        void doWhenStartingA()
        {
            setLayoutForServiceName();

            // The header tells updated endpoints from new ones and names the service domain.
            string txt1 = m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN ? "Endpoint updated in Registry" : "New Endpoint in Registry";
            labelEndpointReg.Text = txt1 + " (Service Domain: " + m_command.Endpoint.ServiceDomain.Name + ")";

            ((EndpointRegistry)m_command.Endpoint).BeginServiceNameEdit();

            // The endpoint grid is filled after BeginServiceNameEdit, so it shows the endpoint in
            // its editable state.
            UtilGrid.PopulatePropertyGrid(gridEndpoint, m_command.Endpoint);

            checkPolicyGrid();
            // Set before anything else can close the form, so an early close is treated as Hold
            // and reverted.
            m_command.UserDecisionsRequired = true;

            showCommand();

            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN && m_command.MajorUpdate)
            {
                toolChangeToAdd.Visible = true;
                labelWarningImg.Visible = true;
                labelWarningTxt.Visible = true;
                showUpdateOrAdd();
            }
            // The Findings tab shows the command's rationale for the proposed action.
            textConflateInfo.Text = m_command.Rationale();

            populateTreeView();
            // When candidate applications exist, their count is shown in the status bar; otherwise
            // the label is cleared.
            labelMatches.Text = m_command.AppCandidates.Length > 0 ? "(Possible Providing Apps cnt: " + m_command.AppCandidates.Length : "";
        }

        /// <summary>
        /// Shows the endpoint's access policy in the lower-right grid. An endpoint whose Tag is not
        /// a policy, or a policy with no access info, only gets the "No access policy" label.
        /// </summary>
        void checkPolicyGrid()
        {
            EndpointPolicy epol = m_command.Endpoint.Tag as EndpointPolicy;
            if(epol == null || epol.AccessInfo == null)
            {
                labelPolicy.Text = " No access policy";
                return;
            }
            if (gridPolicy.Columns.Count == 2)
            {
                FsB.RebuildPropGridForPolicy(gridPolicy);
            }
            labelPolicy.Text = " Policy: " + epol.RuleText();
            string colname = null;
            UtilGrid.PopulateWhitelistDataGrid(gridPolicy, epol, colname);
        }

        /// <summary>
        /// Second setup stage, run on the first Activated after the saved layout is loaded. It
        /// resets the decision flag and reapplies the command display and the major-update
        /// controls.
        /// </summary>
        void doWhenStartingB()
        {
            m_command.UserDecisionsRequired = true;
            showCommand();
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN && m_command.MajorUpdate)
            {
                toolChangeToAdd.Visible = true;
                labelWarningImg.Visible = true;
                labelWarningTxt.Visible = true;
                showUpdateOrAdd();
            }
        }


        /// <summary>
        /// The button uses CheckOnClick, so Checked already holds the new state. The labels and
        /// command text are refreshed to match.
        /// </summary>
        private void toolChangeToAdd_CheckStateChanged(object sender, EventArgs e)
        {
            m_executeUpdateAsAdd = toolChangeToAdd.Checked;
            showUpdateOrAdd();
        }

        /// <summary>
        /// Refreshes the command text, then sets the warning and the button caption for the current
        /// mode. The caption always names the mode that a click would switch to.
        /// </summary>
        void showUpdateOrAdd()
        {
            showCommand();
            if (m_executeUpdateAsAdd)
            {
                labelWarningTxt.Text = "Endpoint changes will be processed as a move to a new Service or a new Service Version!";
                toolChangeToAdd.Text = "CHANGE TO UPDATE";
            }
            else
            {
                labelWarningTxt.Text = "Endpoint has been updated but it contains major changes! Consider moving this Endpoint to a new API or a new API Version!";
                toolChangeToAdd.Text = "CHANGE TO MOVE";
            }
        }

        private void tabDocumentation_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On close, the layout and hints are handled first. If UserDecisionsRequired is clear, an
        /// accepted or finalized decision stays; otherwise the name edit is cancelled and, for
        /// add-type commands, the finalized add is undone.
        /// </summary>
        private void FormCommand_FormClosing(object sender, FormClosingEventArgs e)
        {
            FsB.SaveFormLayout(this);       // must be called before the FormRoot is disposed and the events write to the Settings
            FsB.CloseHintsIfActive(this);
            if (!m_command.UserDecisionsRequired)
            { return; }
            ReconcileCommand.Type ct = m_command.CommandType;
            m_command.UserDecisionsRequired = true;
            // otherwise undo changes!
            ((EndpointRegistry)m_command.Endpoint).CancelServiceNameEdit();

            // Update and info commands never finalize an add, so only the add types need
            // UndoFinalizeAdd.
            if (ct != ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN &&
                ct != ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW &&
                ct != ReconcileCommand.Type.COMMAND_FOR_INFO)
            {
                m_command.UndoFinalizeAdd();
            }
        }


        /// <summary>
        /// On leaving an editable name box, a valid name is stored as the user's choice. An invalid
        /// one clears it, so the endpoint's own name applies. For known updates, the user is warned
        /// when the name is not acceptable.
        /// </summary>
        private void textService_Leave(object sender, EventArgs e)
        {
            if(textService.ReadOnly) { return; }
            // Keep the user chosen service name unless in review mode
            // (definitive new entry)
            if (textService.Text.IsValidName())
            {
                m_command.Endpoint.ServiceNameByUser = textService.Text;
            }
            else
            {
                m_command.Endpoint.ServiceNameByUser = "";
            }
            UtilGrid.PopulatePropertyGrid(gridEndpoint, m_command.Endpoint);
            if (m_command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN)
            {
                warnServiceNameChange();
            }
        }

        /// <summary>
        /// Returns false and tells the user when the providing parent rejects ServiceNameByUser. An
        /// endpoint with no parent always passes.
        /// </summary>
        bool warnServiceNameChange()
        {
            if (m_command.Endpoint.Parent == null) { return true; }
            if (!m_command.Endpoint.Parent.MayChangeNameTo(m_command.Endpoint.ServiceNameByUser))
            {
                FsB.INFORM("The entered API name is either not correct or not unique for the providing application!", "Cannot process", this);
                return false;
            }
            return true;
        }

        // Menu search
        private void findMenuItem_Click(object sender, EventArgs e)
        {
            // Find and deselect are shared tree tools; they work on the menu's tree.
            FsB.DoMenuFind(sender, this);
        }

        // Deselect search result highlighting
        private void deselectMenuItem_Click(object sender, EventArgs e)
        {
            FsB.DoMenuDeselect(sender);
        }

        /// <summary>
        /// Shows the API-name help text from the resources in a popup 600 wide.
        /// </summary>
        private void bttnInfoService_Click(object sender, EventArgs e)
        {
            var message = (string)Properties.Resources.ResourceManager.GetObject("infoServiceName");
            FsB.ShowInfoPopup(this, message, FsB.DefaultPopupLocation(this), 600);
        }

        /// <summary>
        /// Once the form is visible, an info-only command whose protected address is an API gateway
        /// host asks whether to go on. Answering No closes the form, which then acts as Hold.
        /// </summary>
        private void FormCommand_Shown(object sender, EventArgs e)
        {
            if(m_command.CommandType == ReconcileCommand.Type.COMMAND_FOR_INFO &&
                IntermediaryEntity.IsIntermediaryHostAddress(m_command.Endpoint.ServiceDomain, m_command.Endpoint.HostReference)
                && FsB.PROMPT_WARNING("The protected endpoint points to an API Gateway (" + m_command.Endpoint.HostReference + ")\r\n" +
                "You should process the cascaded Endpoint first. Do you still want to proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                Close();
            }
        }


        /// <summary>
        /// Only implementation applications get a deployment from here, matching the menu entry
        /// enabled in contextMenuTree_Opening.
        /// </summary>
        private void menuAddDeployedApp_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeView1.SelectedNode;
            if (selectedNode == null) { return; }
            if (!(selectedNode.Tag is ApplEntity appEntity) || appEntity.EntityRealm != Realm.Implementation)
            {
                return;
            }
            addDeployedApp(appEntity);
        }

        /// <summary>
        /// Prompts for a new deployment of appVersion. If one is created, the model is marked for
        /// saving and the change is broadcast, then the tree is rebuilt with the new node selected.
        /// </summary>
        void addDeployedApp(ApplEntity appVersion)
        {
            SoaEntity entity = Unifier.PromptUserToAdd(appVersion, out bool ok, FormAdd.ACTION.AddApplDeployment);

            if (!ok || entity == null) { return; }
            Unifier.DatabaseSaveNeeded(true);
            Unifier.PropagateChange(this, ModelEvent.Applications);

            // The current browse highlights and caption are captured before the rebuild, because
            // the rebuild and the closed search would lose them.
            List<Entity> hlEntities = new List<Entity>();
            string caption = string.Empty;
            if (FsB.IsBrowsingActive(treeView1.FindForm(), treeView1))
            {
                hlEntities = FsB.BrowsedEntities();
                caption = FsB.BrowsingCaption;
            }
            FsB.CloseSearchIfActive(this);
            populateTreeView();
            FsB.RecoverHighlighted(treeView1);

            // If the new entity has no node after the rebuild, the saved highlights are not
            // restored and the selection stays as it is.
            TreeNode newNode = FsB.SelectNodeForEntity(treeView1, entity, false, true);
            if (newNode == null) { return; }

            FsB.RecoverHighlighted(treeView1, hlEntities, caption);

            treeView1.SelectedNode = newNode;
            newNode.EnsureVisible();
        }

        /// <summary>
        /// Review is only for specific add commands. It redraws the tree as a preview of the
        /// finalized add and swaps Review for Undo/Restart.
        /// </summary>
        private void toolReview_Click(object sender, EventArgs e)
        {
            bool doRestart = ReconcileCommand.IsSpecificAdd(m_command.CommandType);
            m_preview = doRestart;
            if(!m_preview) { return; }
            FsB.CloseHintsIfActive(this);
            populateTreeView();
            toolReview.Visible = false;
            toolRestart.Visible= true;
        }

        /// <summary>
        /// Leaves preview and undoes the finalized add, reruns both setup stages, and unlocks
        /// editing. Layout is suspended so the reset redraws once. Any failure is reported and
        /// closes the form, which then reverts as a Hold.
        /// </summary>
        void undoAndRestart()
        {
            m_preview = false;
            try
            {
                SuspendLayout();
                m_command.UserDecisionsRequired = true;
                m_command.UndoFinalizeAdd();
                doWhenStartingA();
                doWhenStartingB();
                enableEdit();
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal error!", x);
                Close();
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Both buttons are hidden first; showCommand inside the restart shows Review again when
        /// the command is still a specific add.
        /// </summary>
        private void toolRestart_Click(object sender, EventArgs e)
        {
            toolReview.Visible = false;
            toolRestart.Visible = false;
            FsB.CloseHintsIfActive(this);
            undoAndRestart();
        }

        /// <summary>
        /// A disabled Hints button ignores clicks. populateTreeView enables it only when candidate
        /// applications exist.
        /// </summary>
        private void toggleHints_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = sender as ToolStripButton;
            if (!FsB.IsButtonEnabled(tsb))
            {
                return;
            }

            FsB.ToggleButton(tsb);
            m_showHints = FsB.IsButtonToggleOn(tsb);
            if (!m_showHints)
            {
                FsB.CloseHintsIfActive(this);
            }
            else
            {
                doHints();
            }
        }
        /// <summary>
        /// Shows the command's hint for the selected application, or closes the hint popup when
        /// hints are off, the selection is not an application, or that application has no hint.
        /// </summary>
        void doHints()
        {
            if (m_showHints)
            {
                if(treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is ApplEntity)
                {
                    ApplEntity selApp = treeView1.SelectedNode.Tag as ApplEntity;
                    if(m_command.Hints.TryGetValue(selApp, out string hintText))
                    {
                        Screen screen = Screen.FromControl(this);
                        // Long hints get a wider popup: over 2000 characters gives the screen
                        // width minus 800, otherwise 1200. For example, a 2500-character hint on a
                        // 1920-wide screen gets 1120.
                        int h = hintText.Length > 2000 ? screen.Bounds.Width - 800 : 1200;
                        Point offset = m_hintsForm != null && !m_hintsForm.IsDisposed ? m_hintsForm.Location : HintsOffset;
                        m_hintsForm = FsB.DoHints(this, hintText, offset, h, false);
                    }
                    else
                    {
                        FsB.CloseHintsIfActive(this);
                        return;
                    }
                }
                else
                {
                    FsB.CloseHintsIfActive(this);
                }
            }
        }
        /// <summary>
        /// Blocks leaving the version box while its text is not a valid name, empty included. It
        /// marks the box with an error until the text is fixed.
        /// </summary>
        private void textVersion_Validating(object sender, CancelEventArgs e)
        {
            if (!textVersion.Text.IsValidName()) 
            {
                errorProvider1.SetError(textVersion, "Version is empty or contains illegal characters");
                e.Cancel = true;
                Invalidate(); // trigger a repaint
                return; 
            }
            errorProvider1.SetError(textVersion, "");
        }

        private void menuShowPolicy_Click(object sender, EventArgs e)
        {
            // Delegates to the FormRoot overload and discards its out value.
            base.menuShowPolicy_Click(sender, e, out _);
        }
    }
}
