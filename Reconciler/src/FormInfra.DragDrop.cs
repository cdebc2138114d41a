/*
 * Handles drag-and-drop and right-click actions for the intermediary tree and the hosts grid of
 * the infrastructure form. Tree drops are routed by the destination node's Name. Endpoints,
 * addresses or hosts become special entries of the intermediary held in the parent node's Tag, and
 * a host dropped on an intermediary node becomes its host. Host-grid drops are extracted by
 * getDroppedObjectNew, narrowed to one element type by checkPruneDropped and confirmed through
 * checkAddingOk; they then move addresses, join hosts or assign an application. Special-list
 * additions and host-grid changes flag the database as needing a save before the view is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoaGui;
using Util;
using SoaScapeLib;
using SoaScapeReg;
using System.Reflection;

namespace Reconciler
{
	public partial class FormInfra : SoaGui.FormRoot
	{
		/// <summary>
		/// Routes a tree drop by the Name of the node under the cursor. Drops outside any node, or
		/// on a node with another name, are ignored without a message. The event gives screen
		/// coordinates, so they are converted to client coordinates before hit-testing.
		/// </summary>
		private void treeIntermediaries_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point p = this.treeIntermediaries.PointToClient(new Point(e.X, e.Y));
			TreeNode destNode = treeIntermediaries.GetNodeAt(p);
			if (destNode == null)
			{
				return;
			}

			// The ignoredEndpoints and ignoredConsumers list nodes sit under an intermediary node,
			// and the helpers read the intermediary from the parent's Tag. A payload that
			// getDroppedObject does not yield as an Entity ends the drop here.
			if (destNode.Name.Equals("ignoredEndpoints"))
			{
				if (getDroppedObject(e, new Type[] { typeof(EndpointRegistry), typeof(EndpointDB) }) is not Entity droppedEntity) return;
				addSpecialEndpoint(droppedEntity, destNode);
				return;
			}
			else if (destNode.Name.Equals("ignoredConsumers"))
			{
				if (getDroppedObject(e, new Type[] { typeof(AddressEntity), typeof(HostEntity) }) is not Entity droppedEntity) return;
				addSpecialConsumer(droppedEntity, destNode);
				return;
			}
			else if (destNode.Name.Equals("intermediary"))
			{
				HostEntity droppedHost;
				if (e.Data.GetDataPresent(typeof(HostEntity)))
				{
					droppedHost = (HostEntity)e.Data.GetData(typeof(HostEntity));
				}
				else
				{
					FsB.INFORM("You may drop only a host! Addresses should be assigned to a host first!");
					return;
				}
				// Unlike the list nodes, the intermediary node carries the IntermediaryEntity in
				// its own Tag.
				IntermediaryEntity droppedIntermediary = (IntermediaryEntity)destNode.Tag;
				if (droppedIntermediary == null)
				{
					FsB.INFORM("Internal error in 'Intermediary Tree': intermediary node has no Tag");
					return;
				}
				droppedIntermediary.SetHost(droppedHost);
				// The tree update after SetHost is left to processIntermediaryTreeChange rather
				// than done in place here.
				processIntermediaryTreeChange();
				return;
			}

		}
		/// <summary>
		/// Records an endpoint as special for the intermediary that owns the ignoredEndpoints node.
		/// A registry endpoint is replaced by its attached database endpoint when one exists. A
		/// database endpoint is taken directly, after a warning. Endpoints belonging to another
		/// intermediary are refused before the registry is touched.
		/// </summary>
		private void addSpecialEndpoint(Entity droppedEntity, TreeNode destinationNode)
		{
			EndpointEntity addedEndpoint;
			// processInfo stamps the entry with the name of the current Windows account.
			string processInfo = "Added by: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			if (droppedEntity is EndpointDB)
			{
				showWarning("You are advised to process the API Registry before declaring special endpoints!");
				addedEndpoint = (EndpointDB)droppedEntity;
			}
			else
			{
				addedEndpoint = ((EndpointRegistry)droppedEntity).AttachedEndpointDB;
				if (addedEndpoint == null)
				{
					addedEndpoint = (EndpointRegistry)droppedEntity;
				}
			}
			// destinationNode is the ignoredEndpoints list node, so the intermediary comes from
			// its parent. The ownership test compares references.
			IntermediaryEntity destIntermediary = (IntermediaryEntity)destinationNode.Parent.Tag;
			if (destIntermediary != addedEndpoint.Intermediary)
			{
				FsB.INFORM("Endpoint " + addedEndpoint.IntermediaryGivenName + " (" + addedEndpoint.ResolutionPath +
					") does not belong to the Intermediary " + destIntermediary.Name);
				return;
			}
			// A false result from the registry ends the drop silently: no node is added and no
			// save is flagged. The last argument false is also passed to addIgnoredEndpointNode
			// below.
			if (!RegistryAccessor.CurrentRegistry.AddSpecialEndpoint(destIntermediary, addedEndpoint, processInfo, false))
			{
				return;
			}
			databaseSaveNeeded(true);
			// The new node is keyed by IntermediaryGivenId, then selected and scrolled into view.
			TreeNode endpointNode = addIgnoredEndpointNode(destinationNode, destIntermediary.Name,
				addedEndpoint.IntermediaryGivenId, addedEndpoint.ResolutionPath, processInfo, false);
			treeIntermediaries.SelectedNode = endpointNode;
			endpointNode.EnsureVisible();
		}
		/// <summary>
		/// Adds an address or a host as a special consumer, with the comment "-- description
		/// comment Added by: account". The IP later used to find the new node is the address
		/// itself, or the first address of a dropped host.
		/// </summary>
		private void addSpecialConsumer(Entity droppedEntity, TreeNode destinationNode)
		{
			IntermediaryEntity destIntermediary = (IntermediaryEntity)destinationNode.Parent.Tag;
			string processInfo = "Added by: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			string addedIP = "";
			bool added;
			if (droppedEntity is AddressEntity) {
				AddressEntity adr = (AddressEntity)droppedEntity;
				addedIP = adr.Address;
				added = RegistryAccessor.CurrentRegistry.AddSpecialConsumer((IntermediaryEntity)destIntermediary, (AddressEntity)adr,
					"-- " + adr.Description + " " +
						adr.CommentString + " " + processInfo);
			}
			else
			{
				// Anything that is not an AddressEntity is cast to HostEntity, since the caller
				// asks only for these two types.
				HostEntity h = (HostEntity)droppedEntity;
				addedIP = h.Addresses.First().Address;
				added = RegistryAccessor.CurrentRegistry.AddSpecialConsumer((IntermediaryEntity)destIntermediary, (HostEntity)h, "-- " + h.Description + " " + h.CommentString + " " + processInfo);
			}
			// On success the child list is cleared and rebuilt from GetSpecialConsumerIpAddrs, so
			// the tree mirrors the intermediary's dictionary instead of gaining one appended node.
			// Each node's Tag is compared with addedIP to pick the node to select. If none
			// matches, the selection is left unchanged.
			if (added) {
				databaseSaveNeeded(true);
				Dictionary<String, String> spec = destIntermediary.GetSpecialConsumerIpAddrs();
				TreeNode freshInserted = null;
				destinationNode.Nodes.Clear();
				foreach (KeyValuePair<string, string> cons in spec)
				{
					TreeNode consumerNode = addIgnoredConsumerNode(destinationNode, cons);
					if (addedIP.Equals((string)consumerNode.Tag)) freshInserted = consumerNode;
				}
				if (freshInserted != null) {
					treeIntermediaries.SelectedNode = freshInserted;
					treeIntermediaries.SelectedNode.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Handles a tree drop by checking the payload type first and the node name afterwards, the
		/// reverse of treeIntermediaries_DragDrop. Endpoint formats are tested before host formats,
		/// so a host reaches the intermediary branch only when no endpoint format is present.
		/// </summary>
		private void treeIntermediaries_DragDropOLD(System.Object sender,
			System.Windows.Forms.DragEventArgs e)
		{
			Point p = this.treeIntermediaries.PointToClient(new Point(e.X, e.Y));
			TreeNode tn = treeIntermediaries.GetNodeAt(p);
			if (tn == null)
			{
				return;
			}

			bool ok = false;
			AddressEntity adr = null;
			HostEntity host = null;
			IntermediaryEntity interm = null;
			string processInfo = "Added by: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			EndpointRegistry addedEndpointRegistry = null;
			EndpointEntity addedEndpoint = null;

			// A dragged TreeNode without a Tag ends the drop. A tagged TreeNode is not unpacked
			// and falls through to the format checks below.
			if (e.Data.GetDataPresent(typeof(TreeNode)) &&
				((TreeNode)e.Data.GetData(typeof(TreeNode))).Tag == null)
			{
				return;
			}
			else if (e.Data.GetDataPresent(typeof(EndpointRegistry)))
			{
				// A registry endpoint is swapped for its attached database endpoint when there is
				// one, the same rule addSpecialEndpoint applies.
				addedEndpointRegistry = (EndpointRegistry)e.Data.GetData(typeof(EndpointRegistry));
				addedEndpoint = addedEndpointRegistry.AttachedEndpointDB;
				if (addedEndpoint == null) addedEndpoint = addedEndpointRegistry;
			}
			else if (e.Data.GetDataPresent(typeof(EndpointDB)))
			{
				// For a database endpoint, the attached registry entry is looked up only to decide
				// whether to show the warning.
				addedEndpoint = (EndpointDB)e.Data.GetData(typeof (EndpointDB));
				EndpointDB somedb = (EndpointDB)addedEndpoint;
				addedEndpointRegistry = somedb.AttachedEndpointRegistry;
				if (addedEndpointRegistry == null) showWarning("You are advised to process the API Registry before declaring special endpoints!");
			}

			if (addedEndpoint != null)
			{
				if (!tn.Name.Equals("ignoredEndpoints"))
				{
					FsB.INFORM("Cannot drop an Endpoint on a list of '" + tn.Name + "'");
					return;
				}
				interm = (IntermediaryEntity)tn.Parent.Tag;
				if (interm != addedEndpoint.Intermediary)
				{
					FsB.INFORM("Endpoint " + addedEndpoint.IntermediaryGivenName + " (" + addedEndpoint.ResolutionPath +
						") does not belong to the Intermediary " + interm.Name);
					return;
				}
				// The same ignoreSynchro value goes to the registry call and to the new tree node.
				bool ignoreSynchro = false;
				ok = RegistryAccessor.CurrentRegistry.AddSpecialEndpoint(interm, addedEndpoint,
					processInfo, ignoreSynchro);
				if (!ok)
				{
					return;
				}
				databaseSaveNeeded(true);
				TreeNode endpNode = addIgnoredEndpointNode(tn, interm.Name,
					addedEndpoint.IntermediaryGivenId, addedEndpoint.ResolutionPath, processInfo, ignoreSynchro);
				treeIntermediaries.SelectedNode = endpNode;
				endpNode.EnsureVisible();
				return;
			}
			else if (tn.Name.Equals("intermediary"))
			{
				if (e.Data.GetDataPresent(typeof(HostEntity)))
				{
					host = (HostEntity)e.Data.GetData(typeof(HostEntity));
				}
				else
				{
					FsB.INFORM("You may drop only a host! Addresses should be assigned to a host first!");
					return;
				}
				interm = (IntermediaryEntity)tn.Tag;
				if (interm == null)
				{
					FsB.INFORM("Internal error in 'Intermediary Tree': intermediary node has no Tag");
					return;
				}
				interm.SetHost(host);
				processIntermediaryTreeChange();
				return;
			}

			// Address and host payloads are accepted only on an ignoredConsumers node. Only the
			// address branch sets ipAddress, which is later matched against node Tags to choose
			// the selection.
			if (e.Data.GetDataPresent(typeof(AddressEntity)) || e.Data.GetDataPresent(typeof(HostEntity)))
			{
				if (!tn.Name.Equals("ignoredConsumers"))
				{
					FsB.INFORM("Cannot drop an Address on a list of '" + tn.Name + "'");
					return;
				}
				interm = (IntermediaryEntity)tn.Parent.Tag;
				String ipAddress = "";
				if (e.Data.GetDataPresent(typeof(AddressEntity)))
				{
					adr = (AddressEntity)e.Data.GetData(typeof(AddressEntity));
					if (adr == null)
					{
						return;
					}
					ipAddress = adr.Address;
					ok =
						RegistryAccessor.CurrentRegistry.AddSpecialConsumer((IntermediaryEntity)interm, (AddressEntity)adr,
						"-- " + adr.Description + " " +
						adr.CommentString + " " + processInfo);
				}
				else if (e.Data.GetDataPresent(typeof(HostEntity)))
				{
					host = (HostEntity)e.Data.GetData(typeof(HostEntity));
					if (host == null)
					{
						return;
					}
					ok =
						RegistryAccessor.CurrentRegistry.AddSpecialConsumer((IntermediaryEntity)interm, (HostEntity)host, "-- " + host.Description + " " + host.CommentString + " " + processInfo);
				}
				else
				{
					FsB.INFORM("Unrecognized object dropped on the node: " + tn.Name);
				} if (ok)
				{
					databaseSaveNeeded(true);
					// Rebuilds the consumer list from the intermediary's dictionary, the same way
					// addSpecialConsumer does.
					Dictionary<String, String> spec = interm.GetSpecialConsumerIpAddrs();
					TreeNode freshInserted = null;
					tn.Nodes.Clear();
					foreach (KeyValuePair<string, string> cons in spec)
					{
						TreeNode consumerNode= addIgnoredConsumerNode(tn, cons);
						if (ipAddress.Equals((string)consumerNode.Tag))  freshInserted = consumerNode;
					}
					if (freshInserted != null) {
						treeIntermediaries.SelectedNode = freshInserted;
						treeIntermediaries.SelectedNode.EnsureVisible();
					}
				}
			}
			else
			{
				FsB.INFORM("Cannot drop: unrecognized object dragged.");
				return;
			}

		}

		/// <summary>
		/// Lets the master form handle the closing first, then saves this form's layout.
		/// </summary>
		private void FormInfra_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			FsB.MasterForm.DoOnFormClosing(this, e);
			SoaGui.FsB.SaveFormLayout(this, null);
		}

		/// <summary>
		/// Removes the selected special consumer or endpoint. Entries sit two levels below the
		/// intermediary node (intermediary, list node, entry), so the intermediary is read from the
		/// grandparent's Tag. The entry's own Tag holds the string key passed to the registry.
		/// Nodes with other names do nothing. The menu is opened by treeIntermediaries_MouseUp,
		/// which selects the right-clicked node first.
		/// </summary>
		private void removeSpecialMenuItem_Click(System.Object sender, EventArgs e)
		{
			IntermediaryEntity interm = null;
			bool ok = false;
			string targetName = "";
			string typeName = "";
			if (treeIntermediaries.SelectedNode.Name.Equals("consumer"))
			{
				interm = (IntermediaryEntity)treeIntermediaries.SelectedNode.Parent.Parent.Tag;
				ok = RegistryAccessor.CurrentRegistry.RemoveSpecialConsumer((IntermediaryEntity)interm, (string)treeIntermediaries.SelectedNode.Tag);
				typeName = "CONSUMERS";
				targetName = "listC";
			}
			else if (treeIntermediaries.SelectedNode.Name.Equals("endpoint"))
			{
				interm = (IntermediaryEntity)treeIntermediaries.SelectedNode.Parent.Parent.Tag;
				ok = RegistryAccessor.CurrentRegistry.RemoveSpecialEndpoint((IntermediaryEntity)interm, (string)treeIntermediaries.SelectedNode.Tag);
				typeName = "ENDPOINTS";
				targetName = "endpoint";
			}
			else return;
			// Selection moves to the parent list node before the entry is removed, so it lands
			// there rather than being left to the TreeView. adjustSpecialNode then receives the
			// type and target names chosen above.
			if (ok)
			{
				TreeNode targetNode = treeIntermediaries.SelectedNode;
				TreeNode parentNode = targetNode.Parent;
				treeIntermediaries.SelectedNode = parentNode;
				parentNode.Nodes.Remove(targetNode);
				adjustSpecialNode(parentNode, false, typeName, targetName);
				parentNode.EnsureVisible();
			}

		}


		/// <summary>
		/// Any mouse-up clears the warning, but only the right button opens a menu. MouseEventArgs
		/// coordinates are already relative to the tree, and p is used as is for hit-testing and
		/// menu placement. The clicked node is selected before the menu appears, because the menu
		/// actions read SelectedNode.
		/// </summary>
		private void treeIntermediaries_MouseUp(object sender, MouseEventArgs e)
		{
			clearWarning();
			if(e.Button != MouseButtons.Right) return;
			Point p = new Point(e.X, e.Y);
			this.treeIntermediaries.PointToClient(p);
			TreeNode nd = treeIntermediaries.GetNodeAt(p);
			if (nd == null)
			{
				contextMenuFindOnly.Show(treeIntermediaries, p);
			}
			else
			{
				treeIntermediaries.SelectedNode = nd;
				// The GetType() comparison matches IntermediaryEntity exactly, not its subclasses.
				// Nodes named consumer or endpoint get the specials menu. Everything else,
				// including empty space, gets the find-only menu.
				if (nd.Tag != null && nd.Tag.GetType() == typeof(IntermediaryEntity))
				{
					contextMenuIntermediary.Show(treeIntermediaries, p);
				}
				else if (nd.Name.Equals("consumer") || nd.Name.Equals("endpoint"))
				{
					treeContextMenuSpecials.Show(treeIntermediaries, p);
				}
				else
				{
					contextMenuFindOnly.Show(treeIntermediaries, p);
				}
			}
		}


		/// <summary>
		/// Asks the user to confirm a drop and returns true only on Yes. A generic enumerable of
		/// entities (List&lt;AddressEntity&gt; also qualifies, through covariance) is shown as a
		/// comma-separated name list headed by the first item's class name. An empty collection
		/// returns false without a prompt. Any other object is treated as a single Entity. Example:
		/// addresses a and b dropped on host h give "Confirm dropping entities of the type
		/// &lt;class&gt;:\r\na, b\r\n\r\n on: h".
		/// </summary>
		private bool checkAddingOk(Entity destination, object dropped)
		{
			string addNames;
			string scope;
			string className;
			Type itemType = dropped.GetType();
			if (itemType.IsGenericType &&
				typeof(IEnumerable<Entity>).IsAssignableFrom(itemType))
			{
				List<Entity> items = (dropped as IEnumerable<Entity>).ToList();
				if (items == null || items.Count == 0) return false;
				className = items[0].EntityClassName;
				scope = "entities of the type " + className +":\r\n";;
				addNames = String.Join(", ", items.ConvertAll(e => e.Name));
			}
			else
			{
				Entity d = (dropped as Entity);
				className = d.EntityClassName;
				scope = "entity of the type " + className + ": ";
				addNames = d.Name;
			}

			return FsB.PROMPT("Confirm dropping "+ scope + addNames + "\r\n\r\n on: " + destination.Name,
					MessageBoxButtons.YesNo, null, this) == DialogResult.Yes;
		}


		/// <summary>
		/// Handles drops on a host row, whose Tag must be a HostEntity. The payload is dispatched
		/// by its exact type to the single address, host or application handler, or, for a list, to
		/// the multi handlers.
		/// </summary>
		private void dataGridHosts_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point pp;

			DataGridViewRow p = FsB.GetDestinationRow(dataGridHosts, e, out pp);
			if (p == null)
			{
				return;
			}
			HostEntity hd = (HostEntity)p.Tag;
			if (hd == null)
			{
				return;
			}
			object obj;
			Type t;
			// t is the exact runtime type of the payload. A multi-row drag yields List<Object>,
			// which is converted to List<Entity> so that it reaches the list branch below.
			obj = getDroppedObjectNew(e, c_mayDropOnHost, out t);
			if (obj == null) return;
			if (obj is List<Object> droppedList)
			{
				obj = droppedList.Cast<Entity>().ToList();
				t = typeof(List<Entity>);
			}
			// These comparisons use the exact Type, so a subclass of an allowed entity reaches
			// none of the branches.
			if (t == typeof(AddressEntity)) {
				processAddressDroppedOnHost(hd, (obj as AddressEntity)); return;
			}
			if (t == typeof(HostEntity)) {
				processHostDroppedOnHost(hd, (HostEntity)obj); return;
			}
			if (t == typeof(ApplEntity)) {
				processApplHostAssign(hd, (obj as ApplEntity)); return;
			}
			if (t == typeof(List<Entity>)) {
				Type eltDataType;
				// checkPruneDropped keeps only elements of the first allowed type. If that type is
				// neither address nor host, or nothing survives, the drop does nothing.
				List<Entity> pruned = checkPruneDropped((List<Entity>)obj, c_mayDropOnHost, out eltDataType);
				if (eltDataType == typeof(AddressEntity))
				{
					processMultiAddressDroppedOnHost(hd, pruned.Cast<AddressEntity>());
				}
				else if (eltDataType == typeof(HostEntity))
				{
					processMultiHostDroppedOnHost(hd, pruned.Cast<HostEntity>());
				}
			}
		}

		/// <summary>
		/// Confirms the drop, then delegates to Unifier.AssignApplicationToHost, which reports the
		/// host the application left, a warning, and whether that host was deleted. The warning is
		/// shown whether or not the call succeeded. On success the application is redisplayed in
		/// the current domain. The host display is then refreshed: only the relinquished host if it
		/// was deleted, otherwise the destination together with the relinquished host.
		/// </summary>
		private void processApplHostAssign(HostEntity destinationHost, ApplEntity appl)
		{
			if (!checkAddingOk(destinationHost, appl)) return;

			HostEntity relinqishedHost;
			string warning;
			bool hostHadBeenDeleted;
			bool ok = Unifier.AssignApplicationToHost(appl, destinationHost, this, out relinqishedHost, out warning, out hostHadBeenDeleted);
			showWarning(warning);
			if (ok)
			{
				databaseSaveNeeded(true);
				redisplayDeployedApp(appl, getCurrentDomain());

				if (hostHadBeenDeleted)
				{
					displayHostChange(relinqishedHost, null, true);
				}
				else
				{
					displayHostChange(destinationHost, relinqishedHost, false);
				}
			}
		}
		/// <summary>
		/// Dropping a host on itself is refused before any confirmation prompt. After a successful
		/// join, both hosts are passed to displayHostChange.
		/// </summary>
		private void processHostDroppedOnHost(HostEntity destinationHost, HostEntity droppedHost)
		{
			if (destinationHost == droppedHost)
			{
				FsB.INFORM("Dropping host on itself is meaningless", null, this);
				return;
			}
			if (!checkAddingOk(destinationHost, droppedHost)) return;
			bool redisplay;
			if (hostDroppedOnHost(destinationHost, droppedHost, false, out redisplay))
			{
				databaseSaveNeeded(true);
				displayHostChange(destinationHost, droppedHost, redisplay);
			}
		}
		/// <summary>
		/// adr.Host is read after addressDroppedOnHost, so displayHostChange receives the address's
		/// host as it stands after the change.
		/// </summary>
		private void processAddressDroppedOnHost(HostEntity destinationHost, AddressEntity adr)
		{
			if (!checkAddingOk(destinationHost, adr)) return;
			bool redisplay;
			if (addressDroppedOnHost(destinationHost, adr, false, out redisplay))
			{
				databaseSaveNeeded(true);
				displayHostChange(destinationHost, adr.Host, redisplay);
			}
		}
		/// <summary>
		/// Splits the dropped addresses into those already on the destination and the rest. If
		/// every address is already there, the drop ends with a notice. If only some are, OK
		/// removes those from the list and Cancel stops the drop. The remaining addresses are
		/// confirmed as a group and then processed one by one. Example: a, b and c are dropped and
		/// b already belongs to the host; after OK, retained holds a and c, and the prompt lists
		/// those two.
		/// </summary>
		private void processMultiAddressDroppedOnHost(HostEntity destinationHost,
			IEnumerable<AddressEntity> addresses)
		{

			List<AddressEntity> repeated = new List<AddressEntity>();
			List<AddressEntity> retained = addresses.ToList();
			foreach (AddressEntity a in addresses)
			{
				if (a.Host == destinationHost)
				{
					repeated.Add(a);
				}
			}
			if (repeated.Count > 0)
			{
				if (repeated.Count == addresses.Count())
				{
					FsB.INFORM("All dropped addresses already belong to the destination host", null, this);
					return;
				}
				else
				{
					DialogResult sel = FsB.PROMPT("The destination host already owns some of the dropped addresses. \r\n" +
						"Select OK to remove those otherwise Cancel", MessageBoxButtons.OKCancel);
					if (sel == DialogResult.Cancel)
					{
						return;
					}
					foreach (AddressEntity ra in repeated)
					{
						retained.Remove(ra);
					}
				}
			}
			if (!checkAddingOk(destinationHost, retained)) return;
			bool redisplay = false;
			bool changed = false;
			// The non-short-circuit | makes addressDroppedOnHost run for every address, even after
			// an earlier one reported a change. changed and redisplay end up as the OR of all
			// results.
			foreach (AddressEntity adr in retained)
			{
				bool lredisplay;
				changed = changed | addressDroppedOnHost(destinationHost, adr, false, out lredisplay);
				redisplay = redisplay | lredisplay;
			}
			if (changed)
			{
				databaseSaveNeeded(true);
				displayHostChange(destinationHost, null, redisplay);
			}
		}
		/// <summary>
		/// Refuses the whole drop if the destination is among the dropped hosts. Otherwise it
		/// confirms once and joins each host in turn, accumulating results with the same
		/// non-short-circuit OR as the address case.
		/// </summary>
		private void processMultiHostDroppedOnHost(HostEntity destinationHost, IEnumerable<HostEntity> hosts)
		{
			if (hosts.Contains(destinationHost))
			{
				FsB.INFORM("The destination host is on the list of dropped entities. Operation is cancelled.", null, this);
				return;
			}
			if (!checkAddingOk(destinationHost, hosts)) return;
			bool redisplay = false;
			bool changed = false;
			foreach (HostEntity dh in hosts)
			{
				bool lredisplay;
				changed = changed |	hostDroppedOnHost(destinationHost, dh, false, out lredisplay);
				redisplay = redisplay | lredisplay;
			}
			if (changed)
			{
				databaseSaveNeeded(true);
				displayHostChange(destinationHost, null, redisplay);
			}

		}

		/// <summary>
		/// Joins droppedHost into destinationHost only when both have the same IsInfrastructureHost
		/// value; a mismatch is reported as one host serving a gateway. Returns true only when
		/// JoinHost succeeds, which also sets redisplay.
		/// </summary>
		private bool hostDroppedOnHost(HostEntity destinationHost, HostEntity droppedHost, bool mute, out bool redisplay)
		{
			redisplay = false;
			// A host that is being deleted is logged with the Fatal type, but execution continues
			// to the join check below.
			if (destinationHost.Deleting || droppedHost.Deleting)
			{
				OutputLog.LOG_NOTIFY("Internal error, please restart Reconciler! \r\n" +
					"One of the hosts is being deleted: \r\n" +
					destinationHost.Name + " / " + droppedHost.Name,
					OutputLog.LOG_TYPE.Fatal);
			}
			if (destinationHost.IsInfrastructureHost == droppedHost.IsInfrastructureHost)
			{
				string errorMsg;
				if (destinationHost.JoinHost(droppedHost, out errorMsg))
				{
					redisplay = true;
					return true;
				}
				else
				{
					FsB.INFORM_WARNING("Failed to join '" + destinationHost.Name + "' and '" + droppedHost.Name +
						"'\n\r" + errorMsg + "\r\nYou may need to restart Reconciler!", "Internal Error");
					return false;
				}
			}
			else
			{
				FsB.INFORM("Cannot join hosts " + destinationHost.Name + " and " + droppedHost.Name +
					". One of the two is hosting a gateway.");
				return false;
			}
		}


		/// <summary>
		/// Moves an address to destinationHost. If the address is its current host's only one and
		/// that host may be deleted, redisplay is set and the address is assigned. If the host may
		/// not be deleted, the two hosts are joined instead, but only when their
		/// IsInfrastructureHost values match, and after a Yes/No prompt unless mute is true. A
		/// successful join returns true without calling assignAddressToHost. An address with no
		/// host, or whose host has other addresses, goes straight to assignAddressToHost, whose
		/// result is returned.
		/// </summary>
		private bool addressDroppedOnHost(HostEntity destinationHost, AddressEntity adr, bool mute,
			out bool redisplay)
		{
			HostEntity currentHost = adr.Host;
			redisplay = false;
			if (currentHost != null && currentHost.Addresses.Count == 1) {
				string undeletableInfo;
				if (!currentHost.MayBeDeleted(out undeletableInfo)) {
					string errmsg = "Cannot assign address as it would leave the host '" + 
						currentHost.Name + "' without any address. \r\n" +
						"That host may not be deleted: " + undeletableInfo;
					if (destinationHost.IsInfrastructureHost == currentHost.IsInfrastructureHost) {
						if(!mute && FsB.PROMPT(errmsg + "\r\nDo you want to join hosts '" + destinationHost.Name + "' and '" + currentHost.Name + "' instead?",
						MessageBoxButtons.YesNo, "Cannot assign") == DialogResult.No)	{
							return false;
						}
						string errorMsg="";
						if (!destinationHost.JoinHost(currentHost, out errorMsg)) {
							FsB.INFORM_WARNING("Failed to join '" + destinationHost.Name + "' and '" + currentHost.Name +
								"'\n\r" + errorMsg + "\r\nYou may need to restart Reconciler!", "Internal Error");
							return false;
						};
					} else {
						FsB.INFORM(errmsg);
						return false;
					};
					redisplay = true;
					return true;
				}
				redisplay = true;
			}
			return assignAddressToHost(adr, destinationHost);
		}


		/// <summary>
		/// Extracts a drop payload and reports its runtime type in dataType, which starts as
		/// object. Formats are tried in a fixed order: a TreeNode's Tag, a single DataGridViewRow's
		/// Tag, a collection of rows, and finally each allowed type as a direct format, in array
		/// order. Type matching is exact, through Contains on the Type array. Any exception yields
		/// null.
		/// </summary>
		private object getDroppedObjectNew(DragEventArgs e, Type[] types, out Type dataType)
		{
			dataType = typeof(object);
			try
			{
				if (e.Data.GetDataPresent(typeof(TreeNode)))
				{
					TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
					if (tn.Tag == null)
					{
						return null;
					}
					dataType = tn.Tag.GetType();
					return types.Contains(dataType) ? tn.Tag : null;
				}
				else if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
				{
					DataGridViewRow dgvr = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
					dataType = dgvr.Tag.GetType();
					return types.Contains(dgvr.Tag.GetType()) ? dgvr.Tag : null;
				}
				else if (e.Data.GetDataPresent(typeof(DataGridViewRowCollection)))
				{
					// The first row whose Tag type is allowed fixes dataType, and later rows are
					// kept only if their Tag has that same type. Example: rows tagged Address,
					// Host, Address, with both types allowed, give a two-item list and dataType
					// AddressEntity.
					DataGridViewRowCollection selRows = (DataGridViewRowCollection)e.Data.GetData(typeof(DataGridViewRowCollection));
					if (selRows.Count == 0) return null;
					List<Object> res = new(selRows.Count);
					foreach (DataGridViewRow r in selRows)
					{
						Object o = r.Tag;
						if (dataType == typeof(object))
						{
							if (types.Contains(o.GetType()))
							{
								dataType = o.GetType();
								res.Add(o);
							}
						}
						else if (o.GetType() == dataType) res.Add(o);
					}
					// An empty result is returned as null rather than an empty list, so callers
					// only need a null test.
					return res.Count > 0 ? res : null;
				}
				foreach (var t in types)
				{
					if (e.Data.GetDataPresent(t))
					{
						dataType = t;
						return e.Data.GetData(t);
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Applies the same first-allowed-type rule to an entity list. Elements whose type is not
		/// in types are skipped, the first allowed element fixes eltDataType, and later elements
		/// must match it exactly. With no allowed element, the result is empty and eltDataType
		/// stays object.
		/// </summary>
		private List<Entity> checkPruneDropped(List<Entity> dropped, Type[] types, out Type eltDataType)
		{
			eltDataType = typeof(object);
			List<Entity> pruned = new List<Entity>();
			foreach (Entity o in (dropped as List<Entity>))
			{
				Type ot = o.GetType();
				if (types.Contains(o.GetType()))
				{
					if (eltDataType == typeof(object))
					{
						eltDataType = ot;
						pruned.Add(o);
					}
					else if (ot == eltDataType) pruned.Add(o);
				}
			}
			return pruned;
		}

		/// <summary>
		/// Tries each allowed type in order and returns the first match. For each type it checks a
		/// direct data format of that type first, otherwise a dragged TreeNode's Tag, otherwise a
		/// single row's Tag. A direct-format match is cast to SoaEntity.
		/// </summary>
		private object getDroppedEntityOLD(DragEventArgs e, List<Type> allowedTypes)
		{
			Object o = null;
			foreach (Type c in allowedTypes)
			{
				if (e.Data.GetDataPresent(c))
				{
					o = (SoaEntity)e.Data.GetData(c);
				}
				else if (e.Data.GetDataPresent(typeof(TreeNode)))
				{
					TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
					if (treeNode.Tag.GetType() == c)
					{
						o = treeNode.Tag;
					}
				}
				else if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
				{
					DataGridViewRow ro = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
					if (ro.Tag.GetType() == c)
					{
						o = ro.Tag;
					}
				}
				else if (e.Data.GetDataPresent(typeof(DataGridViewRowCollection)))
				{
					DataGridViewRowCollection ro = (DataGridViewRowCollection)e.Data.GetData(typeof(DataGridViewRowCollection));
					o = new List<object>();
				}
				if (o != null) return o;
			}
			return null;
		}
	}
}
