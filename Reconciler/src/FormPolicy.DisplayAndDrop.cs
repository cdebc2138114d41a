/*
 * Builds the policy form's views for the selected service domain and reacts to form events, model
 * changes and drag-and-drop edits. redisplayTreeBase lays down the organization, business unit and
 * application levels. redisplayTree1 adds services, endpoints and consumers under them.
 * redisplayTree2 then re-reads treeView1 into a consumer-rooted view, so it must run after
 * treeView1 is rebuilt. ModelChanged collects event flags in m_onActivated, and processModelChange
 * acts on them and clears them, either at once or on the next activation. Drops end in either
 * assignApplicationToHost then processAssigned, or a reconcile command run by processNewUse.
 */
using SoaGui;
using SoaScapeLib;
using SoaScapeReg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Reconciler;
public partial class FormPolicy : FormRoot
{
	/// <summary>
	/// Hides the tree while it is rebuilt and remembers the selected node's entity, so the same
	/// entity can be reselected once the new nodes exist.
	/// </summary>
	private void redisplayTree1(ServiceDomainEntity srvDom)
	{
		treeView1.Visible = false;
		Entity selected = null;
		if (treeView1.SelectedNode != null)
		{
			selected = (Entity)treeView1.SelectedNode.Tag;
		}
		redisplayTreeBase(treeView1, srvDom, showingProviders: true);
		List<string> specConsumersIps = RegistryAccessor.CurrentRegistry.GetSpecialConsumerIpAddrs(srvDom);
		Dictionary<string, List<IntermediaryEntity>> specEpIds = RegistryAccessor.CurrentRegistry.GetSpecialEndpointIds(srvDom);
		// Read once before the loops so every endpoint in this rebuild uses the same setting.
		bool showSpecialEndpoints = FsB.ShowSpecialEndpoints;
		foreach (TreeNode orgNode in treeView1.Nodes)
		{
			OrgEntity commOrg = (OrgEntity)orgNode.Tag;
			bool isHomeOrganization = commOrg.IsHomeOrganization;
			orgNode.Tag = commOrg;
			foreach (TreeNode buTreeNode in orgNode.Nodes)
			{
				foreach (TreeNode app in buTreeNode.Nodes)
				{
					foreach (ServiceEntity service in ((ApplEntity)app.Tag).DeployedServices)
					{
						TreeNode serviceNode = FsB.TreeNodeSoaAsset(app.Nodes, service, service.NameAndVersion, isHomeOrganization ? "service" : "service_external");
						foreach (EndpointEntity endpoint in service.MediatedEndpts)
						{
							// Disabled endpoints are left out of the tree unless the unifier is
							// set to include them.
							if (!Unifier.IncludeDisabledEndpoints && !endpoint.IsEnabled)
							{
								continue;
							}
							string tagTreeImage;
							// An EndpointDB with no attached registry gets the "deleted" image.
							// Every other endpoint is marked by enabled state and whether its
							// organization is the home one.
							if (endpoint.GetType() == typeof(EndpointDB) && (endpoint as EndpointDB).AttachedEndpointRegistry == null)
							{
								tagTreeImage = "deleted";
							}
							else
							{
								tagTreeImage = (endpoint.IsEnabled ? (isHomeOrganization ? "endpoint" : "endpoint_external") : "disabled");
							}
							// An endpoint is special when its ResolutionPath maps to a list
							// holding its own intermediary. Special endpoints are hidden unless
							// the special-endpoints option is on. When shown and enabled they get
							// the "special" image, which also replaces "deleted".
							if (specEpIds.TryGetValue(endpoint.ResolutionPath, out List<IntermediaryEntity> intermediaries) && intermediaries.Contains(endpoint.Intermediary))
							{
								if (!showSpecialEndpoints)
								{
									continue;
								}
								if (endpoint.IsEnabled)
								{
									tagTreeImage = "special";
								}
							}
							string text = endpoint.Intermediary.Name + ": " + endpoint.IntermediaryGivenName + "(" + endpoint.IntermediaryGivenId + ")";
							TreeNode epNode = FsB.TreeNodeSoaAsset(serviceNode.Nodes, endpoint, text, tagTreeImage);
							// The node name is the same text as the label; redisplayTree2 finds
							// endpoint children by this name.
							epNode.Name = text;
							// Endpoints carrying a Tag get consumers derived from policies, taking
							// the special consumer IP list into account; all others use the plain
							// consumer display.
							if (endpoint.Tag != null)
							{
								FsB.ShowConsumersFromPolicies(treeView1, epNode, endpoint, specConsumersIps);
							}
							else
							{
								FsB.ShowConsumers(endpoint, epNode, false, false, false, "", "");
							}
						}
					}
				}
				orgNode.ExpandAll();
			}
		}
		// Sorting relies on the AssetsHierarchyTreeSorter installed on first activation.
		treeView1.Sort();
		treeView1.Visible = true;
		if (selected != null)
		{
			FsB.SelectNodeForEntity(treeView1, selected, true, false);
		}
	}
	/// <summary>
	/// Builds a consumer-first view by inverting treeView1, so treeView1 must already be current
	/// for the same domain.
	/// </summary>
	private void redisplayTree2(ServiceDomainEntity srvDom)
	{
		treeView2.Visible = false;
		Entity selected = null;
		if (treeView2.SelectedNode != null)
		{
			selected = treeView2.SelectedNode.Tag as Entity;
		}
		treeView2.Nodes.Clear();
		// Starts empty on each rebuild, so consumer nodes are merged only within this pass.
		m_allConsumerNodes = new List<TreeNode>();
		{
			foreach (TreeNode treeNode in treeView1.Nodes)
			{
				foreach (TreeNode node in treeNode.Nodes)
				{
					foreach (TreeNode buTreeNode in node.Nodes)
					{
						foreach (TreeNode appTreeNode in buTreeNode.Nodes)
						{
							// The nested loops walk organization, business unit, application,
							// service and endpoint levels, so serviceNode holds an endpoint node
							// (its Tag is cast to EndpointEntity) and its children are consumer
							// nodes.
							foreach (TreeNode serviceNode in appTreeNode.Nodes)
							{
								foreach (TreeNode aConsumerNode in serviceNode.Nodes)
								{
									object tagToBe = aConsumerNode.Tag;
									TreeNode consumerNode3 = null;
									// LinkEntity consumers count as the same when they share a
									// Consumer and an image key. Other tags must be the same
									// object. Example: one consumer linked to two endpoints with
									// the same image ends up as one root carrying two "ep-cons"
									// children.
									if (aConsumerNode.Tag.GetType() == typeof(LinkEntity))
									{
										consumerNode3 = m_allConsumerNodes.Find((TreeNode aNode) => aNode.Tag.GetType() == typeof(LinkEntity) && ((LinkEntity)aNode.Tag).Consumer == ((LinkEntity)tagToBe).Consumer && aNode.ImageKey == aConsumerNode.ImageKey);
									}
									else
									{
										consumerNode3 = m_allConsumerNodes.Find((TreeNode aNode) => aNode.Tag == aConsumerNode.Tag);
									}
									TreeNode ncInService = null;
									if (consumerNode3 == null)
									{
										// The first time a consumer is seen, a copy of its
										// treeView1 node becomes a new root in treeView2.
										consumerNode3 = (TreeNode)aConsumerNode.Clone();
										consumerNode3.Tag = tagToBe;
										m_allConsumerNodes.Add(consumerNode3);
										treeView2.Nodes.Add(consumerNode3);
									}
									else
									{
										// For a consumer already present, an existing child with
										// the endpoint's name is reused, so the same consumer
										// listed twice under one endpoint adds only one child.
										TreeNode[] nds = consumerNode3.Nodes.Find(serviceNode.Name, searchAllChildren: false);
										if (nds.Length != 0)
										{
											ncInService = nds[0];
										}
									}
									if (ncInService == null)
									{
										ncInService = new TreeNode(((EndpointEntity)serviceNode.Tag).LongName);
										ncInService.Name = serviceNode.Name;
										ncInService.ImageKey = "ep-cons";
										ncInService.SelectedImageKey = "ep-cons";
										ncInService.Tag = serviceNode.Tag;
										consumerNode3.Nodes.Add(ncInService);
									}
								}
							}
						}
					}
				}
			}
		}
		treeView2.Sort();
		treeView2.ExpandAll();
		treeView2.Visible = true;
		if (selected != null)
		{
			FsB.SelectNodeForEntity(treeView2, selected, true, false);
		}
	}
	/// <summary>
	/// Clears the tree and adds one node per organization, with the business units and applications
	/// under it. The showingProviders flag only changes the application image.
	/// </summary>
	private void redisplayTreeBase(TreeView tree, ServiceDomainEntity srvDom, bool showingProviders)
	{
		tree.Nodes.Clear();
		foreach (OrgEntity org in SoaBrowser.AllOrganizations)
		{
			TreeNode treeNode = new TreeNode(org.Name);
			treeNode.Tag = org;
			treeNode.ImageKey = (treeNode.SelectedImageKey = (org.IsHomeOrganization ? "office" : "office_external"));
			tree.Nodes.Add(treeNode);
			foreach (BusinessUnitEntity bunit in org.BusinessUnits)
			{
				// Infrastructure business units, and so their applications, never appear in the
				// tree.
				if (!bunit.Infrastructure)
				{
					TreeNode node = FsB.TreeNodeSoaAsset(treeNode.Nodes, bunit, bunit.Name, org.IsHomeOrganization ? "bu" : "bu_external");
					// Only applications deployed in the given domain for the Work realm are
					// listed.
					foreach (ApplEntity appl in bunit.DeployedAppsInDomain(srvDom, Realm.Work))
					{
						FsB.TreeNodeSoaAsset(node.Nodes, appl, appl.VerboseNameInDomainExtended, showingProviders ? "appl&serv" : "appl");
					}
				}
			}
		}
	}
	private void redisplayApplGrid(ServiceDomainEntity dom)
	{
		List<ApplEntity> apps = dom.DeployedApplications.ToList();
		// Infrastructure applications are removed before the grid is filled, in line with the
		// trees.
		apps.RemoveAll((ApplEntity a) => a.Infrastructure);
		UtilGrid.RedisplayGrid(dataGridDeplApplications, apps.Cast<Entity>().ToList(), false, true);
		ReApplyColumnsFiltering(dataGridDeplApplications);
	}
	private void redisplayHostGrid(ServiceDomainEntity srvDom)
	{
		List<Entity> hosts = srvDom.Hosts.Cast<Entity>().ToList();
		// The change handler is detached while the grid is refilled, so loading values does not
		// run the edit logic or mark the database as changed.
		dataGridHosts.CellValueChanged -= new DataGridViewCellEventHandler(dataGridHosts_CellValueChanged);
		UtilGrid.RedisplayGrid(dataGridHosts, hosts, true, true);
		ReApplyColumnsFiltering(dataGridHosts);
		ReApplyColumnsFiltering(dataGridHosts);
		dataGridHosts.CellValueChanged += new DataGridViewCellEventHandler(dataGridHosts_CellValueChanged);
	}
	/// <summary>
	/// Runs on every activation. Setup happens only once, and the menu toggles plus any deferred
	/// model changes are synchronized each time.
	/// </summary>
	private void FormPolicy_Activated(object sender, EventArgs e)
	{
		if (!SoaBrowser.IsLoaded())
		{
			MessageBox.Show("Load the Soabrowser database first!");
			Close();
		}
		if (!m_activated)
		{
			m_activated = true;
			if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{ESC}"); // under Mono (X11) a sent ESC may crash the runtime
			treeView1.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();
			treeView2.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();
			comboServiceDomains.Enabled = true;
			comboServiceDomains.Width = 200;
			toolSaveDB.Enabled = true;
			Refresh();
			// Forces a full collection, waits for finalizers, and collects again, so objects
			// released by those finalizers are reclaimed too.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
		if (FsB.MasterForm != null)
		{
			FsB.MasterForm.DoOnFormActivated(textOutput, toolSaveDB, labelMute, menuMute);
		}
		// Each toggle's handler is detached while Checked is set from the stored option, so
		// syncing the menu does not count as a user toggle.
		menuDisabledEndpoints.CheckStateChanged -= new EventHandler(menuDisabledEndpoints_CheckStateChanged);
		menuDisabledEndpoints.Checked = Unifier.IncludeDisabledEndpoints;
		menuDisabledEndpoints.CheckStateChanged += new EventHandler(menuDisabledEndpoints_CheckStateChanged);
		showStatus(labelDisabled, Unifier.IncludeDisabledEndpoints);
		menuSpecialConsumers.CheckStateChanged -= new EventHandler(menuSpecialConsumers_CheckStateChanged);
		menuSpecialConsumers.Checked = FsB.ShowSpecialConsumers;
		menuSpecialConsumers.CheckStateChanged += new EventHandler(menuSpecialConsumers_CheckStateChanged);
		showStatus(labelShowSpecConsumers, FsB.ShowSpecialConsumers);
		menuSpecialEndpoints.CheckStateChanged -= new EventHandler(menuSpecialEndpoints_CheckStateChanged);
		menuSpecialEndpoints.Checked = FsB.ShowSpecialEndpoints;
		menuSpecialEndpoints.CheckStateChanged += new EventHandler(menuSpecialEndpoints_CheckStateChanged);
		showStatus(labelShowSpecEndpoints, FsB.ShowSpecialEndpoints);
		// Model changes recorded while the form was inactive are processed now.
		if (m_onActivated != 0)
		{
			processModelChange();
		}
	}
	private void FormPolicy_Load(object sender, EventArgs e)
	{
		if (FsB.MasterForm == null || !SoaBrowser.IsRegistryLoaded || !SoaBrowser.IsLoaded())
		{
			FsB.INFORM("The database and the API Registry have to be loaded first!");
			Close();
			return;
		}
		// Loading stops early and closes the form unless the master form, database and registry
		// are all available.
		treeMultiple.ImageList = FsB.MasterForm.TreeImageListOne();
		m_fontBold = new Font(treeMultiple.Font, FontStyle.Bold);
		// The combo is filled with its selection handler detached, so filling it does not trigger
		// a redisplay.
		comboServiceDomains.SelectedIndexChanged -= new EventHandler(comboServiceDomains_SelectedIndexChanged);
		initializeServiceDomainsCombo(comboServiceDomains);
		comboServiceDomains.SelectedIndexChanged += new EventHandler(comboServiceDomains_SelectedIndexChanged);
		FsB.MasterForm.CopySoaScapeMenuItems(this, soascapeButton, menuSoaScape_Click, true);
		FsB.LoadFormLayoutFromSettings(this);
		labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
		// Display mode and filter are set without redisplaying, because FormPolicy_Shown performs
		// the first redisplay.
		changeIndDisplayMode(menuMode0.Text, redisplay: false);
		changeIndDisplayFilter(menuFilterWork.Text, redisplay: false);
	}
	private void FormPolicy_Shown(object sender, EventArgs e)
	{
		// The current tool mode decides whether white lists or the log are resolved before the
		// first display.
		if (toolModePolicy.Checked)
		{
			resolveWhiteLists();
		}
		else if (toolModeLog.Checked)
		{
			resolveLog();
		}
		redisplay(false);
	}
	/// <summary>
	/// Flags accumulate with OR until processed. Example: Applications and then DatabaseSaved
	/// arriving while another form is active are both handled in one processModelChange on the next
	/// activation.
	/// </summary>
	public void ModelChanged(ModelEvent key, bool forceProcessing, ServiceDomainEntity dom = null)
	{
		m_onActivated |= key;
		if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
		{
			showStatus(toolSaveDB, false);
		}
		// Processing is immediate only when forced or when this form is active; otherwise it waits
		// for FormPolicy_Activated.
		if (forceProcessing || Form.ActiveForm == this)
		{
			processModelChange();
		}
	}
	private void processModelChange()
	{
		// The executed-commands grid is cleared on save before CommExecuted refills it, so when
		// both flags are set the grid ends with the fresh commands.
		if ((m_onActivated & ModelEvent.DatabaseSaved) != 0)
		{
			clearExecutedCommandsGrid();
			showStatus(toolSaveDB, false);
		}
		if ((m_onActivated & ModelEvent.CommExecuted) != 0)
		{
			fillExecutedCommandsGrid();
		}
		if ((m_onActivated & ModelEvent.All) != 0 || (m_onActivated & ModelEvent.Applications) != 0)
		{
			redisplay(true);
		}
		// Flags are cleared only after all handling, so a later ModelChanged starts from no
		// pending events.
		m_onActivated = ModelEvent.None;
	}
	private void menuSoaScape_Click(object sender, EventArgs e)
	{
		MenuSoaScapeClick(sender, e);
	}
	private void comboServiceDomains_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The combo is enabled only on the first activation, so selection changes before that do
		// nothing here.
		if (comboServiceDomains.Enabled)
		{
			redisplay(false);
			// A set m_enforcedDomainChange stops this change from being passed to other forms. It
			// is reset after one selection change.
			if (!m_enforcedDomainChange)
			{
				FsB.PropagateSelectedDomainChange(this, getCurrentDomain());
			}
			m_enforcedDomainChange = false;
			if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{ESC}"); // under Mono (X11) a sent ESC may crash the runtime
		}
	}
	/// <summary>
	/// Layout is saved even when closing is then cancelled. The prompt appears only when the
	/// database or consumer data need saving.
	/// </summary>
	private void FormPolicy_FormClosing(object sender, FormClosingEventArgs e)
	{
		FsB.SaveFormLayout(this);
		if (!Unifier.DatabaseNeedsSave && !saveConsumersNeeded())
		{
			return;
		}
		DialogResult res = MessageBox.Show(this, "Some data have been changed. Do you want save the database before closing (auto-resolved, if any, will be processed)?. Cancel will prevent closing.", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		if (res == DialogResult.Cancel)
		{
			e.Cancel = true;
		}
		else if (res == DialogResult.Yes)
		{
			// Pending consumer changes are executed before the save, so their effects are included
			// in the saved database.
			if (saveConsumersNeeded())
			{
				execute();
			}
			if (Unifier.DatabaseNeedsSave)
			{
				saveDatabase();
				databaseSaveNeeded(isNeeded: false);
			}
		}
	}
	private void dataGridDeplApplications_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		// Ignores header rows, and edits made while the grid is hidden during processAssigned's
		// refresh.
		if (!dataGridDeplApplications.Visible || e.RowIndex < 0)
		{
			return;
		}
		DataGridViewRow row = dataGridDeplApplications.Rows[e.RowIndex];
		if (row == null || row.Tag == null)
		{
			return;
		}
		ApplEntity entity = (ApplEntity)row.Tag;
		if (entity == null)
		{
			string entityClass = (row.Tag.GetType().IsAssignableTo(typeof(Entity)) ? ((Entity)row.Tag).EntityClassName : row.Tag.GetType().Name);
			FsB.INFORM("Cannot edit a " + entityClass, "Internal Error! ", this);
		}
		else
		{
			DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[e.ColumnIndex];
			// Any edit marks the database as changed. A non-empty value for an application whose
			// host address comes from a service only adds a warning.
			databaseSaveNeeded(isNeeded: true);
			if (entity.HasHostAddressFromService && !string.IsNullOrEmpty(cell.Value?.ToString()))
			{
				MessageBox.Show("Cannot change the host ip address - it is derived from a protected endpoint!");
			}
		}
	}
	private void dataGridHosts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		// Works for any DataGridView sender. A non-grid sender is reported as an internal error.
		if (sender == null)
		{
			return;
		}
		DataGridView grid = sender as DataGridView;
		if (grid == null)
		{
			throw new Exception("Internal error in dataGrid_CellValueChanged! Grid event invoked from: " + sender.GetType());
		}
		if (e.RowIndex < 0)
		{
			return;
		}
		HostEntity entity = grid.Rows[e.RowIndex].Tag as HostEntity;
		if (entity == null)
		{
			FsB.INFORM_WARNING("Internal Error! Missing Host Tag");
			return;
		}
		try
		{
			// The database is marked as changed only when UpdateEntityFromGrid reports a change.
			// Exceptions are logged instead of reaching the grid event.
			if (Unifier.UpdateEntityFromGrid(entity, grid, e.RowIndex, e.ColumnIndex, false, out var _, out var _))
			{
				databaseSaveNeeded(isNeeded: true);
			}
		}
		catch (Exception ex)
		{
			OutputLog.PROCESS_EXCEPTION("Internal error", ex);
		}
	}
	private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
	{
		TreeNode node = (TreeNode)e.Item;
		// Only nodes whose ImageIndex is zero or negative start a drag, and the node's Tag entity
		// is the dragged data.
		if (node.ImageIndex <= 0)
		{
			DoDragDrop(node.Tag, DragDropEffects.Move);
		}
	}
	/// <summary>
	/// Handles three cases: an application dropped on a host assigns it, an application dropped on
	/// an endpoint adds a white-list use, and a host dropped on an application assigns that
	/// application to the host.
	/// </summary>
	private void treeView1_DragDrop(object sender, DragEventArgs e)
	{
		Point targetPoint = treeView1.PointToClient(new Point(e.X, e.Y));
		TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
		if (targetNode == null)
		{
			return;
		}
		ApplEntity srcAppl = null;
		HostEntity hostTarget = null;
		EndpointEntity useTarget = null;
		if (e.Data.GetDataPresent(typeof(ApplEntity)))
		{
			srcAppl = getDroppedApp(e);
			if (srcAppl == null)
			{
				return;
			}
			if (srcAppl.Infrastructure)
			{
				FsB.INFORM(srcAppl.Name + "is an Infrastructure Component and cannot be used.");
				return;
			}
			if (targetNode.Tag.GetType() == typeof(HostEntity))
			{
				hostTarget = (HostEntity)targetNode.Tag;
				if (assignApplicationToHost(srcAppl, hostTarget))
				{
					processAssigned(srcAppl, hostTarget);
				}
			}
			else
			{
				// Endpoint subclasses are accepted as targets as well as EndpointEntity itself.
				if (!(targetNode.Tag.GetType() == typeof(EndpointEntity)) && !targetNode.Tag.GetType().IsSubclassOf(typeof(EndpointEntity)))
				{
					FsB.INFORM("Dropping of " + srcAppl.VerboseName + " on " + targetNode.Text + " is meaningless");
					return;
				}
				ServiceDomainEntity dom = getCurrentDomain();
				useTarget = targetNode.Tag as EndpointEntity;
				// A null command means no use was added, so nothing is executed or redisplayed.
				ReconcileCommand command = dom.Reconciler.AddNewUse(useTarget, srcAppl, SourcePolicy.WhiteList);
				if (command != null)
				{
					processNewUse(command, dom);
				}
			}
		}
		else if (e.Data.GetDataPresent(typeof(HostEntity)))
		{
			hostTarget = (HostEntity)e.Data.GetData(typeof(HostEntity));
			if (targetNode.Tag.GetType() == typeof(ApplEntity))
			{
				srcAppl = (ApplEntity)targetNode.Tag;
			}
			if (srcAppl == null)
			{
				MessageBox.Show("Dropping of " + hostTarget.VerboseName + " on " + targetNode.Text + " is meaningless");
			}
			else if (assignApplicationToHost(srcAppl, hostTarget))
			{
				processAssigned(srcAppl, hostTarget);
			}
		}
		else
		{
			FsB.INFORM("Unrecognized object dropped on the node: " + targetNode.Name);
		}
	}
	private void standard_DragEnter(object sender, DragEventArgs e)
	{
		// File drops are accepted as a Move effect, as well as hosts and applications.
		if (e.Data.GetDataPresent(typeof(HostEntity)) || e.Data.GetDataPresent(typeof(ApplEntity)) || e.Data.GetDataPresent(DataFormats.FileDrop))
		{
			e.Effect = DragDropEffects.Move;
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}
	private void txtSearch_DragEnter(object sender, DragEventArgs e)
	{
		// This target also accepts services, but not file drops.
		if (e.Data.GetDataPresent(typeof(HostEntity)) || e.Data.GetDataPresent(typeof(ApplEntity)) || e.Data.GetDataPresent(typeof(ServiceEntity)))
		{
			e.Effect = DragDropEffects.Move;
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}
	/// <summary>
	/// Only applications dropped on a host row are acted on; other drops on the host grid are
	/// ignored.
	/// </summary>
	private void dataGridHosts_DragDrop(object sender, DragEventArgs e)
	{
		DataGridViewRow row = FsB.GetDestinationRow(dataGridHosts, e);
		if (row != null)
		{
			HostEntity entity = (HostEntity)row.Tag;
			if (entity != null)
			{
				ApplEntity abc = getDroppedApp(e);
				if (abc != null && assignApplicationToHost(abc, entity))
				{
					processAssigned(abc, entity);
				}
			}
		}
	}
	/// <summary>
	/// Returns null when the drag data holds no ApplEntity.
	/// </summary>
	private ApplEntity getDroppedApp(DragEventArgs e)
	{
		ApplEntity abc = null;
		if (e.Data.GetDataPresent(typeof(ApplEntity)))
		{
			abc = (ApplEntity)e.Data.GetData(typeof(ApplEntity));
		}
		return abc;
	}
	/// <summary>
	/// After an assignment, policies are merged for the domain, then both grids and both trees are
	/// rebuilt and the affected entities reselected. The grids are hidden during the work and
	/// always shown again in finally, even after an exception.
	/// </summary>
	private void processAssigned(ApplEntity appl, HostEntity host)
	{
		try
		{
			dataGridDeplApplications.Visible = false;
			dataGridHosts.Visible = false;
			ServiceDomainEntity dom = getCurrentDomain();
			RegistryAccessor.CurrentRegistry.MergePoliciesInDomain(dom);
			redisplayApplGrid(dom);
			redisplayHostGrid(dom);
			selectApplicationInGrid(dataGridDeplApplications, appl);
			selectHostInGrid(dataGridHosts, host);
			object entityNode = null;
			if (treeView1.SelectedNode != null)
			{
				entityNode = treeView1.SelectedNode.Tag;
				// When a host node is selected, its parent node's entity is the one highlighted.
				if (entityNode.GetType() == typeof(HostEntity))
				{
					entityNode = treeView1.SelectedNode.Parent.Tag;
				}
			}
			redisplayTrees(dom);
			if (entityNode != null)
			{
				// Highlighting runs after redisplayTrees, because the rebuild replaces every node.
				markAllMatchingNodes(entityNode);
			}
		}
		catch (Exception ex)
		{
			OutputLog.PROCESS_EXCEPTION("Internal error while re-displaying assignment: ", ex);
		}
		finally
		{
			dataGridDeplApplications.Visible = true;
			dataGridHosts.Visible = true;
		}
	}
	private void processNewUse(ReconcileCommand command, ServiceDomainEntity dom)
	{
		try
		{
			EndpointEntity endTarget = command.Endpoint;
			// Trees are rebuilt only if the command actually executed, with treeView1 first
			// because redisplayTree2 reads it.
			dom.Reconciler.ExecuteSingleCommand(command);
			if (command.Executed)
			{
				databaseSaveNeeded(isNeeded: true);
				redisplayTree1(dom);
				redisplayTree2(dom);
				FsB.SelectNodeForEntity(treeView1, endTarget, false, true);
			}
		}
		catch (Exception ex)
		{
			OutputLog.PROCESS_EXCEPTION("Internal error while re-displaying assignment: ", ex);
		}
		finally
		{
			dataGridDeplApplications.Visible = true;
			dataGridHosts.Visible = true;
		}
	}
	private void markAllMatchingNodes(object anEntiity)
	{
		markAllMatchingNodes2(treeView1.Nodes, anEntiity);
	}
	/// <summary>
	/// Depth-first over the whole tree, matching Tag by reference. EnsureVisible expands ancestors
	/// and scrolls, so every match is shown in Tomato.
	/// </summary>
	private void markAllMatchingNodes2(TreeNodeCollection nodes, object anEntiity)
	{
		foreach (TreeNode node in nodes)
		{
			if (node.Nodes != null)
			{
				markAllMatchingNodes2(node.Nodes, anEntiity);
			}
			if (node.Tag == anEntiity)
			{
				node.ForeColor = Color.Tomato;
				node.EnsureVisible();
			}
		}
	}
	private bool assignApplicationToHost(ApplEntity appl, HostEntity destinationHost)
	{
		// The failure message from the unifier is shown as a warning, and the save-needed state is
		// set to the assignment result.
		bool result = Unifier.AssignApplicationToHost(appl, destinationHost, this, out var _, out var out_message, out var _);
		if (!result)
		{
			FsB.INFORM_WARNING(out_message, "Cannot assign", this);
		}
		databaseSaveNeeded(result);
		return result;
	}
	private bool assignApplicationToHostOLD(ApplEntity abc, HostEntity host)
	{
		// When TryAddApplicationClean fails without block, the assignment is refused. With block,
		// the user is asked to reassign, and AddDeployedApplication is tried only after a Yes.
		bool res = host.TryAddApplicationClean(abc, out var block, out var message);
		if (!res)
		{
			if (!block)
			{
				FsB.INFORM_WARNING(message, "Cannot assign", this);
				return false;
			}
			if (MessageBox.Show(message + " Do you want to reassign it to: " + host.VerboseNameInDomain, "Changing assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return false;
			}
			res = host.AddDeployedApplication(abc);
			if (!res)
			{
				FsB.INFORM(host.LastError, "Cannot assign", this);
			}
		}
		databaseSaveNeeded(res);
		return res;
	}
}
