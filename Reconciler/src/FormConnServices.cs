/*
 * Edits API-consuming relationships between applications, as a FormConnector specialisation with a
 * left tree of providers, their services, endpoints and links, and a right tree of applications.
 * The load handler sets up the toolbar and labels, and redisplay rebuilds both trees for whichever
 * realm showingRealization() reports. Dropping an application on the left tree passes through
 * verifyConsume and then adds either a design-time link to the service or a runtime link to an
 * endpoint. The link is then reselected and a database save is flagged. Context menu handlers
 * delete links or strip their USER_DEFINED source, and findRelevant collects user-defined consumer
 * links from the right tree and highlights them for Find browsing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoaScapeLib;
using SoaGui;

namespace Reconciler {
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	/// <summary>
	/// Form encapsulating service consumption for services.
	/// </summary>
	
	public partial class FormConnServices : FormConnector {
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public FormConnServices() {
			InitializeComponent();
		}
		
		/// <summary>
		/// The designer gives treeRight the find-only menu, and this handler puts contextMenuLeft
		/// on treeLeft, so Delete and Remove 'Defined by User' appear only on the left tree.
		/// </summary>
		void FormConnServices_Load(object sender, EventArgs e) {
			formLoad();
			treeLeft.ContextMenuStrip = contextMenuLeft;
			toolRealm.Image = Properties.Resources.service_coupling;
			menuTools.Visible = false; menuDataConnCheck.Visible = false;
			toolAltRoutings.Visible = false;
			Text = "API Connections";
			toolFindRelevant.Text = "All user-added";
			toolFindRelevant.ToolTipText = "Find and highlight all user-declared API-consuming relationships and allow browsing via the \"Find\" widget";
			labelTitleLeft.Text = "Applications (as service providers)";
			labelTitleRight.Text = "Applications  (as service consumers)";
		}
		
		protected override void redisplay() {
			redisplayTreeLeft(null, false);
			redisplayTreeRight();
		}
		
		/// <summary>
		/// Expects destinationNode and its Tag to be non-null. In the realization realm only a
		/// ServiceEntity node is accepted. In a runtime realm an endpoint node is also accepted and
		/// maps to its parent service. Any other node only gets an informational message and
		/// changes nothing.
		/// </summary>
		protected override void procesDropOnLeftTree(ApplEntity appl, TreeNode destinationNode) {
			ServiceEntity srv = null;
			EndpointEntity ep = null;
			LinkEntity lnk = null;
			if(destinationNode.Tag.GetType() == typeof(ServiceEntity)) {
				srv = destinationNode.Tag as ServiceEntity;
			}
			if(srv == null && !showingRealization()) {
				// The exact-type test plus IsSubclassOf lets derived endpoint types, such as
				// EndpointDB, qualify.
				if( (destinationNode.Tag.GetType() == typeof(EndpointEntity)) ||
				    (destinationNode.Tag.GetType().IsSubclassOf(typeof(EndpointEntity))) ) {
					ep = destinationNode.Tag as EndpointEntity;
					srv = ep.Parent;
				}
			}
			if(srv == null) {
				string entyInfo = showingRealization() ? "an API when in the REALIZATION realm" : "an Endpoint or an API when in a RUNTIME realm";
				FsB.INFORM("You may drop Application only on " + entyInfo);
				return;
			}
			if(!verifyConsume(srv, appl)) return;
			
			// Proceed with adding a consumer:
			if(showingRealization()) {  // for design time we do not focus down on endpoints, for never bothers about them.
				// A design-time use links the application straight to the service, so the endpoint
				// is not needed.
				lnk = SoaBrowser.AddDesignTimeUse(appl, srv);
			}
			else {
				// Determine direct endpoint
				if(ep == null) {  // user possibly dropped service - determine direct endpoint
					// A dropped service is resolved to its first endpoint flagged
					// IsDirectEndpoint. If there is none, the drop is logged as an error and
					// abandoned.
					ep = srv.Endpoints.Find( (EndpointEntity e) => { return e.IsDirectEndpoint; } );
				}
				if(ep == null) {
					OutputLog.LOG_NOTIFY("INTERNAL ERROR>> Missing direct endpoint for the API: " + srv.VerboseName, OutputLog.LOG_TYPE.ERR);
					return;
				}
				EndpointDB epdb = ep as EndpointDB;
				if(epdb == null) {
					OutputLog.LOG_NOTIFY("INTERNAL ERROR>> Endpoint is not EndpointDB" + ep.VerboseName, OutputLog.LOG_TYPE.ERR);
					return;
				}
				
				// For an application that already consumes this endpoint, no second link is made.
				// A link that is already user-defined only produces a message. Otherwise the user
				// may add USER_DEFINED to the existing link, which is then reselected and saved.
				if(epdb.ConsumedByApplications.Contains(appl)) {
					lnk = epdb.ConsumedBy.Find( (LinkEntity l) => {return l.Consumer == appl; } );
					string msg = appl.VerboseNameInDomain + " is already a consumer of the Endpoint: " + epdb.VerboseName;
					if(lnk.RelationSourcePolicy.HasFlag(SourcePolicy.USER_DEFINED)) {
						FsB.INFORM(msg);
						return;
					}
					else {
						DialogResult res = FsB.PROMPT(msg + "\r\n\r\nDo you want to add the 'User Defined' flag?", MessageBoxButtons.YesNo);
						if(res == DialogResult.No) return;
						else {
							lnk.AddSource(SourcePolicy.USER_DEFINED);
							redisplayTreeLeft(lnk);
							databaseSaveNeeded(true);
							return;
						}
					}
				}
				// If this returns null, the redisplay, save flag and log below are skipped.
				lnk = SoaBrowser.AddRuntimeUse(appl, epdb, SourcePolicy.USER_DEFINED);
			}
			
			// Complete, maybe display:
			if(lnk != null) {
                redisplayTreeLeft(lnk);
				databaseSaveNeeded(true);
				OutputLog.LOG_TIME("Added consuming relationship; SERVICE: " + srv.VerboseName + "; APPLICATION: " + appl.VerboseNameInDomain, OutputLog.LOG_TYPE.INFO);
			}
		}
		
		/// <summary>
		/// In realization the duplicate check is made here against the service. Runtime duplicates
		/// are checked per endpoint by the caller. An application providing the service is rejected
		/// in both realms.
		/// </summary>
		bool verifyConsume(ServiceEntity srv, ApplEntity appl) {
			if(showingRealization() && srv.ConsumedByApplications.Contains(appl)) {
				FsB.INFORM(appl.VerboseNameInDomain + " is already a consumer of " + srv.VerboseNameInDomain);
				return false;
			}
			if(srv.Parent == appl) {
				FsB.INFORM(appl.VerboseNameInDomain + " provides the service " + srv.Name + " and therefore cannot be registerd as it's consumer");
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The node to reselect is toSelect when given, otherwise the entity currently selected.
		/// For example, passing a new link selects it after the rebuild. Runtime views are limited
		/// to the current domain, while realization passes an empty domain list. The realization
		/// realm shows applications, services and links, and runtime adds endpoints between
		/// services and links.
		/// </summary>
		protected override void redisplayTreeLeft(SoaEntity toSelect=null, bool expandAll=false) {
			AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("serviceTreeLeft");
			List<Tuple<Realm, Type>> elts = new List<Tuple<Realm, Type>>();
			choice.ShowCompositeConsumers = false; choice.ShowCompositeOrApps = false;
			choice.HideGenericElts = true; choice.UndefinedUseAsHost = true; // for left tree we want a "clean look"
			choice.HideExtBusinessUnits = false; choice.HideExtApps = false;
			SoaEntity selected = treeLeft.SelectedNode == null || treeLeft.SelectedNode.Tag == null ? null : (treeLeft.SelectedNode.Tag as SoaEntity);
			SoaEntity ensureVisible = toSelect == null ? selected : toSelect;
			List<ServiceDomainEntity> doms = new List<ServiceDomainEntity>();
			if(showingRealization()) {
				elts.Add(Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)));
				elts.Add(Tuple.Create(Realm.REALIZATION, typeof(ServiceEntity)));
				elts.Add(Tuple.Create(Realm.REALIZATION, typeof(LinkEntity)));
				choice.PathSwitch = Realm.REALIZATION;
			}
			else {
				elts.Add(Tuple.Create(Realm.RUNTIME, typeof(ApplEntity)));
				elts.Add(Tuple.Create(Realm.RUNTIME, typeof(ServiceEntity)));
				elts.Add(Tuple.Create(Realm.RUNTIME, typeof(EndpointEntity)));
				elts.Add(Tuple.Create(Realm.RUNTIME, typeof(LinkEntity)));
				doms.Add(getCurrentDomain());
				choice.PathSwitch = Realm.RUNTIME;
			}
			choice.EntitiesToShow = elts;
			choice.DomainsChoice = doms;
			DisplayAssetTree(treeLeft, choice, false, true);
			if(ensureVisible != null) FsB.SelectNodeForEntity(treeLeft, ensureVisible);
		}
		
		/// <summary>
		/// Only applications are shown, and the selection is not restored after the rebuild.
		/// </summary>
		protected override void redisplayTreeRight() {
			AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("serviceTreeRight");
			List<Tuple<Realm, Type>> elts = new List<Tuple<Realm, Type>>();
			choice.ShowCompositeConsumers = false; choice.ShowCompositeOrApps = false;
			choice.HideGenericElts = true; choice.UndefinedUseAsHost = true;
			choice.HideExtBusinessUnits = false; choice.HideExtApps = false;
			List<ServiceDomainEntity> doms = new List<ServiceDomainEntity>();
			if(showingRealization()) {
				elts.Add(Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)));
				choice.PathSwitch = Realm.REALIZATION;
			}
			else {
				elts.Add(Tuple.Create(Realm.RUNTIME, typeof(ApplEntity)));
				doms.Add(getCurrentDomain());
				choice.PathSwitch = Realm.RUNTIME;
			}
			choice.EntitiesToShow = elts;
			choice.DomainsChoice = doms;
			DisplayAssetTree(treeRight, choice, false, false);
		}
		
		/// <summary>
		/// Only an exact LinkEntity is handled, and anything else returns silently. In runtime the
		/// prompt also lists the link's sources. Consumed is read before Delete so the tree can
		/// reselect it once the link is gone.
		/// </summary>
		protected override void doDelete(object toDelete, TreeView tree) {
			if(toDelete.GetType() != typeof(LinkEntity)) return;
			LinkEntity lnk = toDelete as LinkEntity;
			string q = "Are you sure you want to delete this service consuming relationship?";
			if(!showingRealization()) q += "\r\nSource(s): " + lnk.SourcesString ;
			DialogResult ans = FsB.PROMPT(q, MessageBoxButtons.YesNo);
			if(ans == DialogResult.No) return;
			SoaEntity cons = lnk.Consumed;  // save for reselect
			lnk.Delete();
			redisplayTreeLeft(cons);
			databaseSaveNeeded(true);
		}
		
		/// <summary>
		/// Does nothing unless the link carries USER_DEFINED, so only that flag is cleared and any
		/// other sources stay.
		/// </summary>
		protected override void doRemoveUserDef(object toDelete, TreeView tree) {
			if(toDelete.GetType() != typeof(LinkEntity)) return;
			LinkEntity lnk = toDelete as LinkEntity;
			if(!lnk.RelationSourcePolicy.HasFlag(SourcePolicy.USER_DEFINED)) return;
			lnk.RemoveSource(SourcePolicy.USER_DEFINED);
			redisplayTreeLeft(lnk);
			databaseSaveNeeded(true);
		}
		
		/// <summary>
		/// Nodes that are not links disable both items. In realization, links keep Delete disabled.
		/// In runtime, Remove is enabled only when USER_DEFINED is present alongside another
		/// source. For example, USER_DEFINED alone disables it, and USER_DEFINED with another flag
		/// enables it.
		/// </summary>
		protected override void doTreeLeftMouseUp(TreeNode node, TreeNode oldSelectNode) {
			if(node.Tag.GetType() != typeof(LinkEntity)) {
				menuRemoveUserDef.Enabled = false;
				menuDelete.Enabled = false;
				return;
			}
			menuDelete.Enabled = true;
			if(showingRealization()) {
				menuDelete.Enabled = false;
				return;
			}
			LinkEntity lnk = node.Tag as LinkEntity;
			// Update remove item status:
			menuRemoveUserDef.Enabled =
				lnk.RelationSourcePolicy.HasFlag(SourcePolicy.USER_DEFINED) &&
					lnk.RelationSourcePolicy != SourcePolicy.USER_DEFINED; // no-source-left would be a case where this is not possible
		}
		
		/// <summary>
		/// Both menu handlers resolve the clicked node and pass its Tag to the overridable do*
		/// methods.
		/// </summary>
		void menuDelete_Click(object sender, EventArgs e) {
			TreeNode node = FsB.GetNodeOnMenuClick(sender, e, true, null);
			doDelete(node.Tag, node.TreeView);
		}
		
		void menuRemoveUserDef_Click(object sender, EventArgs e) {
			TreeNode node = FsB.GetNodeOnMenuClick(sender, e, true, null);
			doRemoveUserDef(node.Tag, node.TreeView);
		}
		
		void menuFind_Click(object sender, EventArgs e) {
			FsB.DoMenuFind(sender, this);
		}
		
		void menuDeselectAll_Click(object sender, EventArgs e) {
			FsB.DoMenuDeselect(sender);
		}
		
		/// <summary>
		/// Only subclasses of SoaEntity fill the property grid. Any other tag clears the grid rows
		/// and resets the column headers, and the grid is chosen by which tree raised the event.
		/// </summary>
		void treeRight_AfterSelect(object sender, TreeViewEventArgs e) {
			TreeView t = sender as TreeView;
			TreeNode node = t.SelectedNode;
			if(node == null || node.Tag == null) return;
			// populate properties:
			if(node.Tag.GetType().IsSubclassOf(typeof(SoaEntity))) {
				SoaEntity ent = node.Tag as SoaEntity;
				populateProperties(ent, t);
				return;
			}
			// Otherwise clear
			DataGridView dg = t == treeLeft ? gridSelectedLeft : gridSelectedRight;
			dg.Columns[1].HeaderText = "Property"; dg.Columns[0].HeaderText = "Value";
			dg.Rows.Clear();
		}
		
		/// <summary>
		/// The domain is passed only in the runtime realm. If nothing is found the user is told so
		/// and the existing highlighting is left alone. Otherwise old highlights are cleared before
		/// the new set is highlighted and handed to the Find browser.
		/// </summary>
		protected override void findRelevant(object sender, EventArgs e) {
			List<Entity> bucket = new List<Entity>();
			Realm realm = showingRealization() ? Realm.REALIZATION : Realm.RUNTIME;
			ServiceDomainEntity dom = realm == Realm.RUNTIME ? getCurrentDomain() : null;
			foreach(TreeNode n in treeRight.Nodes) {
				traverseAndHighlight(n, bucket, realm, dom);
			}
			if(bucket.Count == 0) {
				FsB.INFORM("No user declared API-consuming relationships!");
				return;
			}

			// Highlight and add "FIND" for browsing:
			FsB.ClearHighlight(treeRight);
			FsB.HightlightEntities(bucket, treeRight);
			FsB.DoMenuFindBrowse(treeRight, this, "All user declared API-consuming relationships");
		}
		
		/// <summary>
		/// Recursion stops at application nodes, whose children are cleared. Consumer links are
		/// kept when RelationSourcePolicy masked with USER_DEFINED gives the integer 1. An
		/// application with any kept link gets its consumer branch rebuilt by ConsumersBranch, and
		/// those links go into bucket. Other nodes recurse into their children.
		/// </summary>
		void traverseAndHighlight(TreeNode node, List<Entity> bucket, Realm realm, ServiceDomainEntity dom) {
			if(node == null || node.Tag == null) return;
			if(node.Tag is ApplEntity) {
				if(node.Nodes.Count > 0) node.Nodes.Clear();
				ApplEntity appl = node.Tag as ApplEntity;
				List<LinkEntity> rights = appl.LinksAsConsumer().FindAll( (LinkEntity l) => { return ( ((int)(l.RelationSourcePolicy & SourcePolicy.USER_DEFINED) ) == 1); } );
				if(rights.Count > 0) {
					ConsumersBranch(node, appl, realm, true, dom);
					bucket.AddRange(rights);
				}
				return;
			}
			
			// Otherwise recurse:
			foreach(TreeNode n in node.Nodes) {
				traverseAndHighlight(n, bucket, realm, dom);
			}
		}
		
		/// <summary>
		/// Double-clicking on the right tree selects the node and maps a link to the entity it
		/// consumes, then selects that entity in the left tree. Tags that are not entities are
		/// ignored.
		/// </summary>
		protected override void processDoubleClickRight(object sender, TreeNodeMouseClickEventArgs e) {
			TreeView t = sender as TreeView;
			if(t == null) return;
			if(t.SelectedNode != e.Node) t.SelectedNode = e.Node;
			if(t.SelectedNode == null || t.SelectedNode.Tag == null || !typeof(Entity).IsAssignableFrom(t.SelectedNode.Tag.GetType())) return;
			Entity ent = (Entity)t.SelectedNode.Tag;
			if(t.SelectedNode.Tag.GetType() == typeof(LinkEntity)) ent = ( (LinkEntity)ent).Consumed;
			FsB.SelectNodeForEntity(treeLeft, ent, false, true);
		}
	} // class
}
