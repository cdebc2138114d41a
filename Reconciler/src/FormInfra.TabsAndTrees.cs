/*
 * Handles the infrastructure form's tab pages, trees, property grids, buttons and context menus.
 * Tab drag and mouse events go to FormRoot's handlers, except that the Hosting Environments and
 * Intermediaries pages cannot be dragged elsewhere; the arrange-tabs menu moves pages between the
 * left and upper-right tab controls to fit a chosen layout. Hosts, addresses or applications
 * dropped on the hosting environments tree move hosts into that environment, then flag a database
 * save and rebuild the tree. Review menus pick endpoints by cascading rules and pass them to
 * reviewCascaded. Grid edits go through Unifier.UpdateEntityFromGrid, and a hosting filter chosen
 * in a dialog rebuilds the address and application trees.
 */
using SoaScapeLib;
using System;
using System.Text.Json;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using SoaGui;
using System.Data;
using System.Runtime.Versioning;
using SDEF;

namespace Reconciler
{
    using static Debug;

    using static Reconciler.Unifier;
    using SoaGui;
    using SoaScapeReg;
    using ApiUseInfo;

    public partial class FormInfra : FormRoot
    {
      #region Infra window and tabs handlers
      /// <summary>
      /// A dragged TabPage that is the Hosting Environments or Intermediaries page is refused with
      /// a status message, and the base drop handler never runs, so that page stays where it is.
      /// Any other drop clears every arrange-tabs check mark first, so no preset layout still shows
      /// as active after a manual move.
      /// </summary>
      protected void tabControlAny_DragDrop(object sender, DragEventArgs e)
      {
        if(e.Data.GetDataPresent(typeof(TabPage))){
          TabPage tp = (TabPage)e.Data.GetData(typeof(TabPage));
          if(tp == this.tabHostingEnvs || tp == this.tabIntermediaries){  // Do not permit re-parenting
            this.statusLabel.Visible = true;
            this.statusLabel.Text = "Cannot move TAB pages: Hosting Environments and Intermediaries";
            return;
          }
        }

        foreach(ToolStripMenuItem item in this.toolArrangeTabs.DropDownItems){
          item.Checked = false;
        }

        base.tabControl_DragDrop(sender, e);
      }
      /// <summary>
      /// These handlers only forward tab drag and mouse events to FormRoot's shared
      /// implementations.
      /// </summary>
      protected void tabControlAny_DragEnter(object sender, DragEventArgs e)
      {
        base.tabControl_DragEnter(sender, e);
      }
      private void tabControlAny_MouseDown(object sender, MouseEventArgs e)
      {
        base.tabControl_MouseDown(sender, e);
      }
      protected void tabControlAny_MouseMove(object sender, MouseEventArgs e)
      {
        base.tabControl_MouseMove(sender, e);
      }
      protected void tabControlAny_MouseUp(object sender, MouseEventArgs e)
      {
        base.tabControl_MouseUp(sender, e);
      }
      #endregion // Infra window and tabs handlers

      #region Addresses tree handlers/utilities
      /// <summary>
      /// The two review menus differ only in the flag they pass to reviewHostsMultiAddresses for
      /// the current domain.
      /// </summary>
      private void menuReviewMultiDns_Click(object sender, EventArgs e)
      {
        this.reviewHostsMultiAddresses(getCurrentDomain(), true);
      }
      private void menuReviewMultiIPs_Click(object sender, EventArgs e)
      {
        this.reviewHostsMultiAddresses(getCurrentDomain(), false);
      }

      /// <summary>
      /// Picks mediated endpoints whose cascade target has a different Parent than the endpoint
      /// itself. Endpoints with no cascade target are skipped.
      /// </summary>
      private void menuCascadedWrongSvc_Click(object sender, EventArgs e)
      {
        ServiceDomainEntity domain = getCurrentDomain();
        List<EndpointDB> epList = domain.AllMediatedEndpoints.FindAll(
              (EndpointDB ep) => (ep.CascadedTo != null && ep.CascadedTo.Parent != ep.Parent));
        this.reviewCascaded(domain, epList, "Endpoints cascading to a wrong deployed service", "These need to be removed");
      }
      /// <summary>
      /// Collects the lower-cased, distinct host addresses of every intermediary that uses the
      /// registry. An intermediary with no Host adds nothing, through the ?? [] fallback. It then
      /// picks endpoints that are not cascaded but whose HostReference is one of those addresses.
      /// </summary>
      private void menuCascadedDirectAssoc_Click(object sender, EventArgs e)
      {
        ServiceDomainEntity domain = getCurrentDomain();
        List<IntermediaryEntity> intermediaries = domain.Intermediaries.FindAll((IntermediaryEntity i) => i.IsUsingRegistry());
        List<string> imAddresses = new List<string>();
        foreach (IntermediaryEntity im in intermediaries)
        {
          List<string> addresses = im.Host?.Addresses.ConvertAll((AddressEntity a) => a.Address.ToLower()).Distinct().ToList() ?? [];
          imAddresses.AddRange(addresses);
        }
        List<EndpointDB> epList = domain.AllMediatedEndpoints.FindAll((EndpointDB ep) => (ep.CascadedTo == null && imAddresses.Contains(ep.HostReference)));
        this.reviewCascaded(domain, epList, "Protected endpoint routes to a gateway, but the endpoint is not cascaded", "These need to be removed");
      }
      /// <summary>
      /// Starts from the registry's endpoints in the domain and keeps those cascaded to a surrogate
      /// EndpointRegistry. The is-test guards the cast. Those with no attached database endpoint
      /// are dropped, and the rest are mapped to their attached EndpointDB for review.
      /// </summary>
      private void menuCascadeNoRouting_Click(object sender, EventArgs e)
      {
        ServiceDomainEntity domain = getCurrentDomain();
        List<EndpointDB> epList = RegistryAccessor.CurrentRegistry.EndpointsInDomain(domain)
          .FindAll((EndpointRegistry ep) => (ep.CascadedTo is EndpointRegistry) && ((EndpointRegistry)ep.CascadedTo).IsSurrogateEndpoint)
          .FindAll((EndpointRegistry ep) => ep.AttachedEndpointDB != null)
          .ConvertAll((EndpointRegistry er) => er.AttachedEndpointDB);
        this.reviewCascaded(domain, epList, "Protected endpoint routes to a gateway, but the required resolution path is not found", "Likely incorrectly configured in the gateway");
      }
      #endregion // Addresses tree handlers/utilities

      #region Hosting window/tree/etc handlers/utilities
      /// <summary>
      /// Acts only when the clicked item is left checked. It unchecks every other item so one
      /// layout stays marked, then applies it. Clicking an item so that it ends up unchecked
      /// changes nothing.
      /// </summary>
      private void toolTabPositions_Click(object sender, EventArgs e)
      {
        ToolStripMenuItem checkedMenu = sender as ToolStripMenuItem;
        if(checkedMenu == null)
          return;
        if(!checkedMenu.Checked){
          return;
        }
        foreach(ToolStripMenuItem item in this.toolArrangeTabs.DropDownItems){
          if(item != checkedMenu && item.Checked)
            item.Checked = false;
        }

        this.reArangeTabs(checkedMenu);
      }

      /// <summary>
      /// Each page moves only when it is not already in its target control, so pages already in
      /// place are left alone. The order of the calls sets the order in which moved pages are
      /// appended to the target. A menu item that matches no branch does nothing. Any exception is
      /// logged and swallowed.
      /// </summary>
      private void reArangeTabs(ToolStripMenuItem checkedMenu)
      {
        try
        {
          // Default layout: Intermediaries, Hosting Environments, Hosts and Applications go on the
          // left; Addresses, Ranges, Keys and Endpoints go on the upper right.
          if (checkedMenu == this.toolTabDef)
          { // Tab positions the same as default
            if (!this.tabControlLeft.Controls.Contains(this.tabIntermediaries))  // Move out
              moveToLeft(this.tabIntermediaries);
            if (!this.tabControlLeft.Controls.Contains(this.tabHostingEnvs))  // Move out
              moveToLeft(this.tabHostingEnvs);
            if (!this.tabControlLeft.Controls.Contains(this.tabHosts))  // Move out
              moveToLeft(this.tabHosts);
            if (!this.tabControlLeft.Controls.Contains(this.tabAppls))  // Move out
              moveToLeft(this.tabAppls);
            if (!this.tabControlRightUp.Controls.Contains(this.tabAddresses))  // Move in
              moveToRight(this.tabAddresses);
            if (!this.tabControlRightUp.Controls.Contains(this.tabRanges))  // Move in
              moveToRight(this.tabRanges);
            if (!this.tabControlRightUp.Controls.Contains(this.tabKeys))  // Move in
              moveToRight(this.tabKeys);
            if (!this.tabControlRightUp.Controls.Contains(this.tabEndpoints))  // Move in
              moveToRight(this.tabEndpoints);
          }
          else if (checkedMenu == this.toolTabHosting)
          { // Tab positions adjusted for Hostings view
            if (!this.tabControlLeft.Controls.Contains(this.tabHostingEnvs))  // Move out
              moveToLeft(this.tabHostingEnvs);
            if (!this.tabControlRightUp.Controls.Contains(this.tabAppls))  // Move in
              moveToRight(this.tabAppls);
            if (!this.tabControlRightUp.Controls.Contains(this.tabHosts))  // Move in
              moveToRight(this.tabHosts);
            if (!this.tabControlRightUp.Controls.Contains(this.tabRanges))  // Move in
              moveToRight(this.tabRanges);
            if (!this.tabControlRightUp.Controls.Contains(this.tabAddresses))  // Move in
              moveToRight(this.tabAddresses);
            if (!this.tabControlRightUp.Controls.Contains(this.tabKeys))  // Move in
              moveToRight(this.tabKeys);
            this.tabControlLeft.SelectedTab = this.tabHostingEnvs;
          }
          else if (checkedMenu == this.toolTabHost2Inter)
          { // Tab order for Host -> Intermediaries visibility
            if (!this.tabControlLeft.Controls.Contains(this.tabIntermediaries))  // Move out
              moveToLeft(this.tabIntermediaries);
            if (!this.tabControlRightUp.Controls.Contains(this.tabHosts))  // Move In
              moveToRight(this.tabHosts);
            this.tabControlLeft.SelectedTab = this.tabIntermediaries;
            this.tabControlRightUp.SelectedTab = this.tabHosts;
          }
        }
        catch (Exception eX)
        {
          OutputLog.PROCESS_EXCEPTION("Internal error", eX);
          return;
        }
      }
      /// <summary>
      /// A TabPage belongs to only one parent, so each move removes it from the other control
      /// before adding it to the target.
      /// </summary>
      private void moveToLeft(TabPage tPage)
      { this.tabControlRightUp.TabPages.Remove(tPage); this.tabControlLeft.TabPages.Add(tPage); }
      private void moveToRight(TabPage tPage)
      { this.tabControlLeft.TabPages.Remove(tPage); this.tabControlRightUp.TabPages.Add(tPage); }

      /// <summary>
      /// Shares the drag-enter test with other trees, using the set of types that can be dropped on
      /// hosting environments.
      /// </summary>
      private void treeHostingEnvs_DragEnter(object sender, DragEventArgs e)
      {
        this.dragEnterCommon(e, c_hostingEnvDroppable);
      }
      /// <summary>
      /// Drag coordinates come in screen space, so they are converted to tree client space before
      /// the hit test. A drop on empty space or on a node that is not a HostingEntity is ignored.
      /// Warnings are shown even when nothing was assigned.
      /// </summary>
      private void treeHostingEnvs_DragDrop(object sender, DragEventArgs e)
      {
        // Before tryToDropFromData:
        // 1. Get the entity under the drop point
        TreeView view = this.treeHostingEnvs;
        Point    p    = view.PointToClient(new Point(e.X, e.Y));
        TreeNode node = view.GetNodeAt(p);
        if (node == null || !(node.Tag is HostingEntity)){  // assign to hosting
          return;  
        }

        // 2. Collect the dragged entities into a list
        Type dataType; List<Entity> dropped;
        if (!getDroppedEntity(e, c_hostingEnvDroppable, out dataType, out dropped))
          return;

        // 3. Try to assign to hosting
        List<string> warnings;
        // The save flag, selection and redisplay happen only when at least one host actually
        // moved.
        if (tryAssignToHosting(node.Tag as HostingEntity, dataType, dropped, out warnings))
        {
          Unifier.DatabaseSaveNeeded();
          view.SelectedNode = node;
          this.redisplayTreeHostings(getCurrentDomain());
        }
        if(warnings.Count > 0)
          FsB.INFORM(string.Join(Environment.NewLine, warnings));
      }
      // return true if hosting was assigned to at least one host
      private bool tryAssignToHosting(HostingEntity hostingEntity, Type dataType, List<Entity> dropped, out List<string> warnings)
      {
        // Hosts are moved directly, while dropped addresses and applications are first resolved to
        // their hosts. Any other dropped type falls through with an empty host list and returns
        // false with no warnings.
        bool assigned = false;
        warnings = new List<string>();      
        
        // For direct host drops, a host already in the target environment only adds a warning.
        // Other-domain hosts are not counted on this path.
        if (dataType == typeof(HostEntity)) // assign directly to hosts
        {
          foreach (HostEntity dropHost in dropped)
          {
            if (dropHost.HostingEnv == hostingEntity)
            {
              warnings.Add(string.Format("Host \"{0}\" already belongs to \"{1}\"", dropHost.Name, hostingEntity.Name));
              continue;
            }
            dropHost.MoveTo(hostingEntity);
            assigned = true;
          }
          // Nothing assigned or already assigned ...
          return assigned;
        }
  
        // Find hosts leading to different deployments (address, applications)
        List<HostEntity> hostsfound = new List<HostEntity>();
        // Counts, per service domain, the moved hosts that belong to a domain other than the
        // current one. These counts are reported as extra warnings.
        Dictionary<ServiceDomainEntity, int> movedFromDiffDomain = new Dictionary<ServiceDomainEntity, int>();
        ServiceDomainEntity currentDomain = getCurrentDomain();
        if (dataType == typeof(AddressEntity))  // move hosts that have the addresses
        {
          // An address with no host, or whose host is already in the target, gives a warning. The
          // host list is not de-duplicated, so a host reached through two dropped addresses is
          // moved and counted once per address.
          foreach (AddressEntity dropAddr in dropped)
          {
            HostEntity host = dropAddr.Host;
            if (host == null) {
              warnings.Add(string.Format("Address \"{0}\" has no host reference", dropAddr.Address));
              continue;
            }
            if (host.HostingEnv == hostingEntity){
              warnings.Add(string.Format("Address \"{0}\" already belongs to \"{1}\"", dropAddr.Address, hostingEntity.Name));
              continue;
            }
            hostsfound.Add(host);
          }
        }
        else if(dataType == typeof(ApplEntity))// move hosts of dragged appl(s)
        {
          foreach (ApplEntity dropAppl in dropped)
          {
            // Infrastructure applications are refused. Any other application is expanded through
            // GetAllDeployed, and the host of each deployed instance is collected unless it is
            // missing or already in the target.
            if (dropAppl.Infrastructure)
            {
              warnings.Add(String.Format("Cannot move \"Infrastructure\" applications! ({0})", dropAppl.VerboseName));
              continue;
            }
            List<ApplEntity> deployedAppls = dropAppl.GetAllDeployed();
            foreach (ApplEntity deployed in deployedAppls)
            {
              HostEntity host = deployed.Host;
              if (host == null) {
                warnings.Add(String.Format("{0} has no host reference", deployed.VerboseName2));
                continue;
              }
              if (host.HostingEnv == hostingEntity) {
                warnings.Add(String.Format("{0} already belongs to \"{1}\"", deployed.VerboseName2, hostingEntity.Name));
                continue;
              }
              hostsfound.Add(host);
            }
          }
        }

        // Warnings collected above can still be shown even though false is returned.
        if (!hostsfound.Any())
          return false; // no changes

        foreach (HostEntity host in hostsfound) // adjust and re-assign
        {
          host.MoveTo(hostingEntity);
          // Example: with current domain A, moving two hosts from domain B adds the warning "Also
          // moved 2 host(s) in the domain "B"".
          if (host.ServiceDomain != currentDomain)
          {
            ServiceDomainEntity domain = host.ServiceDomain;
            int domainCount;
            if (!movedFromDiffDomain.TryGetValue(domain, out domainCount))
              movedFromDiffDomain.Add(domain, 1);
            else
              movedFromDiffDomain[domain] = domainCount + 1;
          }
        }
        
        // report if there was some domain from the outside
        if (movedFromDiffDomain.Any())
        {
          foreach (KeyValuePair<ServiceDomainEntity, int> pair in movedFromDiffDomain)
            warnings.Add("Also moved " + pair.Value.ToString() + " host(s) in the domain \"" + pair.Key.Name + "\"");
        }
        // Reaching this point means the host list was non-empty and every host in it was moved.
        return true;
      }

      /// <summary>
      /// Accepts a move when the drag starts from the host grid itself or carries an address, host,
      /// application or tree node; anything else gets no drop effect.
      /// </summary>
      private void dataGridHosts_DragEnter(object sender, DragEventArgs e)
      { // self - move?
        if (sender == this.dataGridHosts || e.Data.GetDataPresent(typeof(AddressEntity)) || e.Data.GetDataPresent(typeof(HostEntity)) || e.Data.GetDataPresent(typeof(ApplEntity)) || e.Data.GetDataPresent(typeof(TreeNode)) )
        {
          e.Effect = DragDropEffects.Move;
          this.clearWarning();
        }
        else
          e.Effect = DragDropEffects.None;
      }
      #endregion

      #region Address tree mult-select handlers/utilities
      private void checkMultiAddr_CheckedChanged(object sender, EventArgs e)
      {
        // The tree is rebuilt only when its CheckBoxes state differs from the box.
        // m_shiftTreeSelect then records per tree whether shift selection is on.
        if (this.treeAddresses.CheckBoxes != this.checkMultiAddr.Checked)
          this.redisplayTreeAddresses(getCurrentDomain());
        this.m_shiftTreeSelect[this.treeAddresses] = this.checkMultiAddr.Checked;
      }

      #endregion // Address tree mult-select handlers/utilities

      #region Generic tree events and utilities
      private void treeAny_BeforeCheck(object sender, TreeViewCancelEventArgs e)
      {
        base.treeAny_BeforeCheck(sender, e);
      }
      private void treeAny_AfterCheck(object sender, TreeViewEventArgs e)
      {
        TreeView tree = sender as TreeView;
        if (tree == null)
          return;
        // The handler detaches itself while the base handler runs. Check changes the base handler
        // makes then do not fire this event again and recurse, and it is reattached afterwards.
        tree.AfterCheck -= this.treeAny_AfterCheck;
        base.treeAny_AfterCheck(sender, e);
        tree.AfterCheck += this.treeAny_AfterCheck;
      }
      private void treeAny_MouseUp(object sender, MouseEventArgs e)
      {
        Entity hit;
        bool result = base.treeAnyMenuMouseUp(sender, e, out hit);
        if (sender == this.treeHostingEnvs)
        {
          // Delete is enabled only when the base reports a hit whose exact type is HostingEntity.
          // When result is false, short-circuiting keeps hit from being read.
          this.menuEnvDelete.Enabled = result && hit.GetType() == typeof(HostingEntity);
        }
      }
      private void treeAny_BeforeSelect(object sender, TreeViewCancelEventArgs e)
      {
        TreeView tree = sender as TreeView;
        if (tree == null)
          return;
        // Stores the outgoing selection before it changes. With Shift alone held on a checkbox
        // tree that has a selection, checkAllSpan gets the new node and the old selection's check
        // state.
        this.m_prevTreeSelection = tree.SelectedNode;
        bool shiftHit = (Control.ModifierKeys == Keys.Shift);
        if (!shiftHit || !tree.CheckBoxes || tree.SelectedNode == null)
          return;
        checkAllSpan(tree, e.Node, tree.SelectedNode.Checked);
      }
      #endregion // Generic tree events and utilities

      #region Hosting envs tree events and utilities
      private void treeHostingEnvs_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
      {
        // Only hosting environment nodes may be renamed. Trimming removes the padding spaces that
        // AfterLabelEdit appends to the node text.
        if (e.Node.Tag == null || !(e.Node.Tag is HostingEntity))
        {
          e.CancelEdit = true;
          return;
        }
        e.Node.Text = e.Node.Text.Trim();
      }
      private void treeHostingEnvs_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
      {
        if(!(e.Node.Tag is HostingEntity))
        {
          e.CancelEdit = true;
          return;
        }
        // e.Label is null when the edit ends without a new label, so the node text is used
        // instead. The node text is then reset to the stored name plus padding spaces.
        HostingEntity h = e.Node.Tag as HostingEntity;
        h.Rename((e.Label ?? e.Node.Text).Trim());
        Unifier.DatabaseSaveNeeded();
        e.Node.Text = h.Name + "         ";
      }
      private void radioHostings_CheckedChanged(object sender, EventArgs e)
      {
        RadioButton rButton = sender as RadioButton;
        // CheckedChanged fires for the radio button being cleared as well as the one being set.
        // Only the set one redisplays, so each switch rebuilds the tree once.
        if (rButton == null || !rButton.Checked)
          return;
        redisplayTreeHostings(this.getCurrentDomain());
      }
      #endregion // Hosting envs tree events and utilities

      #region Property grid handlers/utilities
      private void propertyGridAny_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
        // A null sender is ignored, while a sender that is not a grid throws. The header row
        // (index -1) is skipped, and the grid's Tag must hold the edited SoaEntity.
        if (sender == null) 
          return;
        DataGridView view = sender as DataGridView;
        if (view == null)
          throw new Exception("Internal error in dataGrid_CellValueChanged! Grid event invoked from: " + sender.GetType().ToString());

        if (e.RowIndex < 0)     // Header row
          return;
        SoaEntity entity = view.Tag as SoaEntity;
        if(entity == null)  // Superfluous?
          return;
        try
        {
          string s; bool requestRedisplay;
          // The view is redisplayed only when the update succeeded and also asked for a redisplay.
          // Exceptions are logged and not rethrown.
          if (Unifier.UpdateEntityFromGrid(entity, view, e.RowIndex, e.ColumnIndex, true, out s, out requestRedisplay)   // Safe writing
              && requestRedisplay)
            this.redisplayForChange(entity);
        }
        catch (Exception eX)
        {
          OutputLog.PROCESS_EXCEPTION("Internal error", eX);
        }
      }

      private void propertyGridAny_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
        // Uses the same update path as CellValueChanged, so a committed edit can pass through
        // UpdateEntityFromGrid from both events.
        DataGridView view = sender as DataGridView; 
        if (e.RowIndex < 0)
        {
          return;
        }
        SoaEntity entity = view.Tag as SoaEntity;
        if (view == null || entity == null)
          return;
        try
        {
          string s; bool requestRedisplay;
          if (Unifier.UpdateEntityFromGrid(entity, view, e.RowIndex, e.ColumnIndex, true, out s, out requestRedisplay)  // Safe writing
              && requestRedisplay)
            this.redisplayForChange(entity);
        }
        catch (Exception eX)
        {
          OutputLog.PROCESS_EXCEPTION("Internal error", eX);
        }
      }
      private void redisplayForChange(Entity entity)
      {
        // Exact type comparison, so subclasses of these entity types get no redisplay. A host
        // change matters only while the hosting tab shows hosts.
        Type t = entity.GetType();
        if (t == typeof(HostingEntity))
        { // renamed environment
          this.redisplayTreeHostings(this.getCurrentDomain());
        }
        else if (t == typeof(HostEntity) && this.tabControlLeft.SelectedTab == this.tabHostingEnvs && this.radioShowHosts.Checked)
        { // hosting changed
          this.redisplayTreeHostings(this.getCurrentDomain());
        }
      }
      #endregion // Property grid handlers/utilities

      #region Button handlers
      private void buttonRefreshHostingEnvs_Click(object sender, EventArgs e)
      {
        redisplayTreeHostings(this.getCurrentDomain());
      }
      private void buttonAddHosting_Click(object sender, EventArgs e)
      {
        this.statusLabel.Text = "Use the property grid to change the newly created environment";
        // Creates an environment with a placeholder name, rebuilds and selects it, brings up the
        // properties tab and focuses the grid for editing.
        HostingEntity h = SoaScapeLib.SoaBrowser.AddHostingEnv("<edit>", HostingEntity.Env.Stage);
        this.redisplayTreeHostings(this.getCurrentDomain());
        FsB.SelectNodeForEntity(this.treeHostingEnvs, h);
        if (tabControlRightDown.SelectedTab != tabProperties)
          tabControlRightDown.SelectedTab = tabProperties;  // Trigger change events
        setButton(this.toggleLock, true);
        propertyGridAny.Focus();
      }

      private void menuEnvDelete_Click(object sender, EventArgs e)
      {
        TreeView view; 
        // Only a HostingEntity from the tree's context menu can be deleted, and never the default
        // environment. The prompt tells how many hosts will go to the default environment.
        SoaEntity entity = GetTreeContextMenuEntity(sender, out view);
        if (entity == null)
          return;
        if (entity.GetType() != typeof(HostingEntity))
          return;
        HostingEntity hosting = (HostingEntity)entity;
        if (hosting == SoaBrowser.DefaultHostingEnv)
        {
          FsB.INFORM("Cannot delete the DEFAULT hosting environment (" + hosting.Name + ")");
          return;
        }
        if (FsB.PROMPT(string.Format("Are you sure you want to delete the hosting environment \"{0}\" and move {1} hosts to default hosting ({2})?",
            hosting.Name, hosting.HostCount, SoaBrowser.DefaultHostingEnv.Name), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          hosting.Delete();
          // The selection is cleared before the rebuild, so the deleted node is not kept as the
          // selected node.
          this.treeHostingEnvs.SelectedNode = null;
          this.redisplayTreeHostings(this.getCurrentDomain());
          Unifier.DatabaseSaveNeeded();
        }
      }

      private void buttonFilter_Click(object sender, EventArgs e)
      {
        // Every hosting environment is offered, with the current filter preselected. Cancel keeps
        // the old filter; any other result adopts the dialog's Selection, which may be null.
        List<object> selectables = SoaBrowser.AllHostingEnvs.Cast<object>().ToList();

        using(FormFilter ff = new FormFilter(selectables, m_hostingEnvFilter))
        {
          if (ff.ShowDialog(this) == DialogResult.Cancel)
            return;
          m_hostingEnvFilter = ff.Selection;
          processFilteringChange();
        }
      }
      private void processFilteringChange()
      {
        // notify all listeners, adjust buttons
        this.redisplayTreeAddresses(this.getCurrentDomain());
        this.redisplayTreeApps(this.getCurrentDomain());

        // A null filter shows gray "(no Hosting filter)" labels. Otherwise the filter text is
        // shown in red, truncated to the toolstrip width left after its buttons and a 50-pixel
        // margin.
        if(m_hostingEnvFilter == null)
        {
          this.labelAddrFilter.Text = "(no Hosting filter)";
          this.labelAddrFilter.ForeColor = Color.LightGray;
          this.labelApplFilter.Text = "(no Hosting filter)";
          this.labelApplFilter.ForeColor = Color.LightGray;
        }
        else
        {
          // Example: a 400-pixel toolstrip with 30-pixel filter and refresh buttons leaves
          // 400-30-30-50 = 290 pixels for the label.
          int working = this.toolStripAddr.Width - this.toolFilterAddr.Bounds.Width - this.toolRefreshAddresses.Bounds.Width - 50;
          string text = FsB.TruncateForLabel(m_hostingEnvFilter.ToString(), working, this.labelAddrFilter.Height, this.labelAddrFilter.Font);
          this.labelAddrFilter.Text = text;
          this.labelAddrFilter.ForeColor = Color.Red;
          working = this.toolStripApps.Width - this.buttonAddApp.Bounds.Width - this.buttonFilterApps.Bounds.Width - this.buttonRefreshApps.Bounds.Width - 50;
          text = FsB.TruncateForLabel(m_hostingEnvFilter.ToString(), working, this.labelApplFilter.Height, this.labelApplFilter.Font);
          this.labelApplFilter.Text = text;
          this.labelApplFilter.ForeColor = Color.Red;
        }
      }
      #endregion // Button handlers

      #region Context menu (M3U/inforual) analysis handlers/utilities
      private void menuHostAnalyze_Click(object sender, EventArgs e)
      {
        ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
        if (menuItem == null)
          return;
        ContextMenuStrip ctxMenu = menuItem.Owner as ContextMenuStrip;
        if (ctxMenu == null)
          return;
        // The tree comes from the control that opened the context menu. Its selected node must
        // carry a deployed ApplEntity with a host, or a warning is shown.
        TreeView view = (TreeView)ctxMenu.SourceControl;
        if (view == null)
          return;
        TreeNode node = view.SelectedNode;
        if (node == null || node.Tag == null || !(node.Tag is ApplEntity)
            || (node.Tag as ApplEntity).EntityRealm != Realm.Deployed)
        {
          this.showWarning("Please, select a deployed application ...");
          return;
        }
        ApplEntity appl = (ApplEntity)node.Tag;
        if (appl.Host == null)
        {
          this.showWarning("Deployed application " + appl.VerboseName + " has no host assigned.");
          return;
        }
        this.analyzeHost(appl.Host, appl);
      }
      private void menuItemAnalyzeHost_Click(object sender, EventArgs e)
      {
        HostEntity host = null;
        // More than one selected row is refused. A single selected row gives its host; otherwise
        // the first selected cell's row is used, and a row without a HostEntity tag ends silently.
        if (dataGridHosts.SelectedRows.Count > 1)
          FsB.INFORM("Select a single host (row or cell)");
        else if (dataGridHosts.SelectedRows.Count == 1)
          host = dataGridHosts.SelectedRows[0].Tag as HostEntity;
        else if (dataGridHosts.SelectedCells.Count > 0)
        { // any cell OK
          int row = dataGridHosts.SelectedCells[0].RowIndex;
          host = dataGridHosts.Rows[row].Tag as HostEntity;
        }
        if (host == null)
          return;
        this.analyzeHost(host);
      }
      private void analyzeHost(HostEntity host, ApplEntity appl = null)
      {
        // Infrastructure hosts are refused. Any other host is analyzed, together with the
        // application when one was given.
        if (host.Infrastructure)
        {
          showWarning("Cannot analyze/change a host assigned to a gateway (\"infrastructure host\")");
          return;
        }
        new DeploymentAnalyzer(host, appl).Analyze();
      }
      #endregion // Context menu (M3U/inforual) analysis handlers/utilities

    }
}
