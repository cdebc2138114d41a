/*
 * Manages the infrastructure form's trees of applications, policy keys, IP ranges and addresses,
 * together with the property grid and menus that act on them. Tree selection goes through
 * checkTreeEvent and checkAndSetPropGrid, then into updatePropertyGridCommon, which fills the grid
 * in either a policy layout or an asset layout, and it can also show hints for policy keys. The
 * review handlers filter SoaBrowser.AllPolicyKeys and hand the result to reviewCertificates or
 * reviewRanges, which show a FormList, ask for confirmation, delete the selection, flag the
 * database as needing a save and redisplay the trees. The toolbar toggles keep their on/off state
 * as an int 0 or 1 in their Tag, and the lock flag and the hints menu item read it from there.
 */
using ApiUseInfo;
using SoaGui;
using SoaScapeLib;
using SoaScapeReg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Reconciler
{
  public partial class FormInfra : FormRoot
  {
    #region Toggle Buttons
    /// <summary>
    /// Removes application and policy key associations for the node picked in one of the trees. It
    /// returns the result of removePolicyAssociations, or false when the user cancels or the node
    /// does not fit the tree. In the applications tree, an application node drops all its keys,
    /// while a key node drops only its pairing with its parent application. In the keys and ranges
    /// trees, a key node drops all its applications, while an application node drops only its
    /// pairing with the nearest key above it.
    /// </summary>
    bool removeAssociated(TreeView tree, TreeNode node)
    {
      // 1. Removing an Application as an endpoint source/destination
      ApplEntity appTreated = null;
      PolicyKey keyTreated = null;
      ServiceDomainEntity dom = getCurrentDomain();
      if (tree == this.treeApps)
      {
        if (node.Tag is ApplEntity)
        {
          // Only an application node removes every association in one step, so it is the case that
          // asks for confirmation.
          if (FsB.PROMPT("Are you sure you want ro remove all policy associations?", MessageBoxButtons.YesNo) == DialogResult.No)
            return false;
          bool b = removePolicyAssociations(node.Tag as ApplEntity, null);
          redisplayTreeKeys(dom);
          redisplayTreeRanges(dom);
          // update the App node parent and check parent sibling
          // update the PolicyParent parent and check parent sibling
          // the path "source/destination" should not exits - it has been removed
          this.RedisplayDrillInAppNode(node, appTreated, dom, m_hostingEnvFilter);
          return b;
        }
        else if (!(node.Tag is PolicyKey))
        {
          showWarning("Select a policy key to remove first");
          return false;
        }
        keyTreated = node.Tag as PolicyKey;
        Realm r = keyTreated.EntityRealm;
        // detecting the policy key parent as loaded
        TreeNode pnode = node.Parent;

        // A key node in the applications tree must sit directly under an application of the same
        // realm, or the tree is treated as out of date.
        if (pnode == null || !(pnode.Tag is ApplEntity) || (pnode.Tag as ApplEntity).EntityRealm != r)
        {
          showWarning("Internal error. Refresh the tree, please.");
          return false;
        }

        appTreated = pnode.Tag as ApplEntity;
        // Only the single pair (key, parent application) is passed, so the key's other
        // applications keep their association.
        bool bRemoved = removePolicyAssociations(keyTreated, new List<ApplEntity>() { appTreated });

        // The key's own node is looked up in the tree matching its kind: IpRange keys live in
        // treeRanges, all other kinds in treeKeys.
        TreeNode nodeTreated = FsB.GetSoaEntityNode(keyTreated.Kind == RestrictionType.IpRange ? this.treeRanges : this.treeKeys, keyTreated);
        this.redisplayAfterKeyAssociation(pnode, appTreated, nodeTreated, keyTreated, dom, tree);
        return bRemoved;
      }
      // 4. Removing a Policy Key as an endpoint source/destination
      else if (tree == this.treeKeys || tree == this.treeRanges)
      {
        if (node.Tag is PolicyKey)
        {
          if (FsB.PROMPT("Are you sure you want ro remove all policy associations?", MessageBoxButtons.YesNo) == DialogResult.No)
            return false;
          return removePolicyAssociations(node.Tag as PolicyKey, null);
        }
        else if (!(node.Tag is ApplEntity))
        {
          showWarning("Select a policy key to remove first");
          return false;
        }
        appTreated = node.Tag as ApplEntity;
        Realm r = appTreated.EntityRealm;

        // detecting the policy key parent as loaded
        TreeNode pnode = node.Parent;
        while (pnode != null && !(pnode.Tag is PolicyKey)) pnode = pnode.Parent;
        if (pnode == null || !(pnode.Tag is PolicyKey) || (pnode.Tag as PolicyKey).EntityRealm != r)
        {
          showWarning("Internal error. Refresh the tree, please.");
          return false;
        }
        keyTreated = pnode.Tag as PolicyKey;
        bool bRemoved = removePolicyAssociations(keyTreated, new List<ApplEntity>() { appTreated });
        // The application node comes from treeApps so that both the application side and the key
        // side can be redisplayed.
        TreeNode nodeTreated = FsB.GetSoaEntityNode(this.treeApps, appTreated);
        this.redisplayAfterKeyAssociation(nodeTreated, appTreated, pnode, keyTreated, dom, tree);
        return bRemoved;
      }
      else
      {
        showWarning("Internal error. Refresh the tree, please.");
        return false;
      }
    }


    /// <summary>
    /// remove the assocaition between a endpoint source/destination and policies
    /// </summary>
    /// <param name="key">Policy Key or IP Range</param>
    /// <param name="apps">List of applications; null = all apps known in the policy key</param>
    /// <returns></returns>
    bool removePolicyAssociations(PolicyKey key, List<ApplEntity> apps)
    {
      bool r = true;
      // A null apps list means every application currently listed on the key.
      foreach (ApplEntity a in (apps == null ? key.Applications : apps))
      {
        // &= does not short-circuit and the loop continues after a failure, so the result is true
        // only when every removal succeeded; an empty list gives true.
        r &= key.RemoveApplication(a);
      }
      return r;
    }
    /// <summary>
    /// remove the assocaition between a endpoint source/destination and Policy Keys
    /// </summary>
    /// <param name="app">Application</param>
    /// <param name="keys">List of Policy Keys; null = all keys known in the application</param>
    /// <returns></returns>
    bool removePolicyAssociations(ApplEntity app, List<PolicyKey> keys)
    {
      bool r = true;
      foreach (PolicyKey k in (keys == null ? app.PolicyKeys : keys))
      {
        // The removal always goes through PolicyKey.RemoveApplication, from each key's side, even
        // when the caller starts from the application.
        r &= k.RemoveApplication(app);
      }
      return r;
    }
    #endregion

    #region Toggle Buttons
    private void toggleButton(ToolStripButton button)
    {
      if (button.Tag == null || button.Tag.GetType() != typeof(int))
        button.Tag = (int)0;
      if ((int)button.Tag == 0)
      {
        button.Image = this.imgListToggle.Images["on"];
        button.Tag = (int)1;
        return;
      }
      button.Image = this.imgListToggle.Images["off"];
      button.Tag = (int)0;
    }
    private void setButton(ToolStripButton button, bool val)
    {
      button.Tag = (val ? (int)0 : (int)1);
      toggleButton(button);
    }
    private void toggleLock_Click(object sender, EventArgs e)
    {
      toggleButton(this.toggleLock);
      this.m_propGridLocked = ((int)this.toggleLock.Tag == 1);
    }

    private void toggleHints_Click(object sender, EventArgs e)
    {
      toggleButton(this.toggleHints);
      this.menuShowHints.Checked = ((int)this.toggleHints.Tag == 1);
    }
    #endregion

    #region Review Unification
    /// <param name="listToQuery">Essential that the list contains policy keys of type Certicate</param>
    void reviewCertificates(List<Entity> listToQuery, bool includesAssociated, bool includesKnown, ServiceDomainEntity domain = null)
    {
      // A null or empty list ends the review with a message and shows no dialog.
      if (listToQuery == null || listToQuery.Count == 0)
      {
        FsB.INFORM("No certificate matches the criteria");
        return;
      }
      // Sorting uses the default comparer of the list elements, so the dialog lists the
      // certificates in that order.
      listToQuery.Sort();
      List<PolicyKey> toDelete = null;
      // origin is empty unless a domain is given, for example " originating from Endpoints in the
      // domain X" when the domain is named X.
      string origin = domain == null ? "" : " originating from Endpoints in the domain " + domain.Name;
      using (FormList select = new FormList(null, listToQuery, "Reviewing " + listToQuery.Count.ToString() + " Certificates" + origin + " (select to delete)", true, true, null, true))
      {
        select.Icon = base.Icon.Clone() as Icon;
        string sKnwonExcluded = includesKnown ? null : "Certificate known in the API Registry are excluded.";
        string sAssoctaed = "Certificates associated with Application(s) are " + (includesAssociated ? " also included" : " excluded");
        // For includesKnown false and includesAssociated true, the text is the known-excluded
        // note, then " / ", then the associated-included note.
        select.InfoText = (sKnwonExcluded == null ? sAssoctaed : sKnwonExcluded + " / " + sAssoctaed);
        select.ShowDialog();
        // The selection is read inside the using block, before the dialog is disposed.
        toDelete = select.SelectedEntities.Cast<PolicyKey>().ToList();
      }
      if (toDelete == null || toDelete.Count == 0)
        return;
      if (FsB.PROMPT("Are you sure you want to delete " + toDelete.Count.ToString() + " Certificates?", MessageBoxButtons.YesNo, "Registered Client Certificates") == DialogResult.No) return;

      // The trees are redisplayed for the current domain, not for the domain parameter.
      ServiceDomainEntity dom = getCurrentDomain();
      foreach (PolicyKey x in toDelete)
        x.Delete();
      this.databaseSaveNeeded(true);
      redisplayTreeKeys(dom);
      // treeApps is refreshed only when associated certificates may have been deleted, because
      // only those can appear under applications.
      if (includesAssociated)
        redisplayTreeApps(dom);
    }
    void reviewRanges(ServiceDomainEntity dom, List<Entity> listToQuery, bool includeAssociated)
    {
      // Unlike reviewCertificates, there is no null check here, so listToQuery must not be null.
      listToQuery.Sort();
      List<PolicyKey> toDelete = null;
      if (listToQuery.Count == 0)
      {
        FsB.INFORM("No such ranges!");
        return;
      }

      using (FormList select = new FormList(null, listToQuery, "Reviewing IP Ranges (select to delete)", true, true, null, true))
      {
        select.Icon = base.Icon.Clone() as Icon;
        string infoHeading = "SERVICE DOMAIN: " + dom.Name + "\r\n";
        // The info text states whether ranges that still have associations are in the list,
        // because deleting them also affects applications.
        select.InfoText = infoHeading + (includeAssociated ? "Beware; IP Ranges with association(s) are also included!" : "IP Ranges with association(s) are NOT included in this list.");
        select.ShowDialog();
        toDelete = select.SelectedEntities.Cast<PolicyKey>().ToList();
      }
      if (toDelete == null || toDelete.Count == 0)
        return;
      if (FsB.PROMPT("Are you sure you want to delete " + toDelete.Count.ToString() + " IP Ranges?", MessageBoxButtons.YesNo, "Registered IP Ranges") == DialogResult.No) return;

      foreach (PolicyKey x in toDelete)
        x.Delete();
      redisplayTreeRanges(dom);
      if (includeAssociated)
        redisplayTreeApps(dom);
      this.databaseSaveNeeded(true);
    }
    private void menuReviewCertAll_Click(object sender, EventArgs e)
    {
      // Every certificate key is included, whether associated or known in the registry.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate)).Cast<Entity>().ToList();
      this.reviewCertificates(x, true, true);
    }

    private void menuReviewCertExA_Click(object sender, EventArgs e)
    {
      // Only certificates with no associated application are kept.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate && k.Applications.Count == 0)).Cast<Entity>().ToList();
      this.reviewCertificates(x, false, true);
    }

    private void menuReviewCertExKA_Click(object sender, EventArgs e)
    {
      // The Sources filter below depends on registry data, so the registry must be loaded first.
      if (!SoaBrowser.IsRegistryLoaded)
      {
        FsB.INFORM(cc_regFIrst);
        return;
      }
      // Keeps certificates with no registry sources and no applications.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate && k.Sources.Count == 0 && k.Applications.Count == 0)).Cast<Entity>().ToList();
      this.reviewCertificates(x, false, false);
    }

    private void menuReviewCertExK_Click(object sender, EventArgs e)
    {
      if (!SoaBrowser.IsRegistryLoaded)
      {
        FsB.INFORM(cc_regFIrst);
        return;
      }
      // Keeps certificates with no registry sources, whether or not they have applications.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate && k.Sources.Count == 0)).Cast<Entity>().ToList();
      this.reviewCertificates(x, true, false);
    }
    private void menuReviewCertExAD_Click(object sender, EventArgs e)
    {
      ServiceDomainEntity dom = this.getCurrentDomain();
      // The second FindAll keeps only certificates with at least one source endpoint whose
      // ServiceDomain is the current domain.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate && k.Applications.Count == 0)).
        FindAll(new Predicate<PolicyKey>(k => k.Sources.ToList().Find(new Predicate<EndpointRegistry>(a => a.ServiceDomain == dom)) != null)).Cast<Entity>().ToList();
      this.reviewCertificates(x, false, true, dom);
    }

    private void menuReviewCertAllD_Click(object sender, EventArgs e)
    {
      ServiceDomainEntity dom = this.getCurrentDomain();
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.Certificate)).
      FindAll(new Predicate<PolicyKey>(k => k.Sources.ToList().Find(new Predicate<EndpointRegistry>(a => a.ServiceDomain == dom)) != null)).Cast<Entity>().ToList();
      this.reviewCertificates(x, true, true, dom);
    }

    private void menuReviewRangesI_Click(object sender, EventArgs e)
    {
      ServiceDomainEntity dom = this.getCurrentDomain();
      // Keeps all IP ranges in the current domain, whether or not they are associated.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.IpRange && k.ServiceDomain == dom)).Cast<Entity>().ToList();
      this.reviewRanges(dom, x, true);
    }

    private void menuReviewRangesE_Click(object sender, EventArgs e)
    {
      ServiceDomainEntity dom = this.getCurrentDomain();
      // Keeps IP ranges with no sources, which may still have applications, so includeAssociated
      // is true.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.IpRange && k.Sources.Count == 0 && k.ServiceDomain == dom)).Cast<Entity>().ToList();
      this.reviewRanges(dom, x, true);
    }

    private void menuReviewRangesE0_Click(object sender, EventArgs e)
    {
      ServiceDomainEntity dom = this.getCurrentDomain();
      // Keeps IP ranges with neither applications nor sources, so the dialog reports associated
      // ranges as not included.
      List<Entity> x = SoaBrowser.AllPolicyKeys.FindAll(new Predicate<PolicyKey>(k => k.Kind == RestrictionType.IpRange && k.Applications.Count == 0 && k.Sources.Count == 0 && k.ServiceDomain == dom)).Cast<Entity>().ToList();
      this.reviewRanges(dom, x, false);
    }
    #endregion

    #region Validate addresses
    private void menuValidateAddresses_Click(object sender, EventArgs e)
    {
      // Validation needs at least two root groups in the address tree.
      if (this.treeAddresses.Nodes.Count < 2) return;
      List<AddressEntity> toConvert = new List<AddressEntity>();
      List<AddressEntity> toConvert2 = new List<AddressEntity>();
      foreach (TreeNode tn in this.treeAddresses.Nodes)
      {
        // wrong type: dns name, should be converted to ip; and vice versa
        if (tn.Text[0] == 'D') // data from dns
        {
          foreach (object o in tn.Nodes)
          {
            AddressEntity a = (o as TreeNode).Tag as AddressEntity;
            // to ip
            if (a != null && a.VerifyCorrectIp())
              toConvert2.Add(a);
          }
        }
        else // IP
        {
          foreach (object o in tn.Nodes)
          {
            AddressEntity a = (o as TreeNode).Tag as AddressEntity;
            // to dns
            if (a != null && !a.VerifyCorrectIp())
              toConvert.Add(a);
          }
        }
      }
      // The two lists are kept apart because correctAddressType takes the conversion direction
      // from the first entry, so each call must hold one direction only.
      if (toConvert.Count > 0)
        correctAddressType(toConvert);
      if (toConvert2.Count > 0)
        correctAddressType(toConvert2);
    }

    void correctAddressType(List<AddressEntity> wrongType)
    {
      if (wrongType.Count == 0)
      {
        FsB.INFORM("No such addresses!");
        return;
      }
      // The direction comes from wrongType[0]: an entry flagged as a DNS name is converted to IP,
      // otherwise to DNS.
      bool isDns = wrongType[0].IsDnsName;
      string targetType = isDns ? "IP address" : "DNS Name";

      List<AddressEntity> select;
      using (FormList list = new FormList(null, wrongType.Cast<Entity>().ToList(), "Addresses to correct", true, true, null, true))
      {
        list.Icon = base.Icon.Clone() as Icon;
        list.InfoText = "Select addresses to convert to " + targetType;
        list.ShowDialog();
        select = list.SelectedEntities.Cast<AddressEntity>().ToList();
      }
      if (select.Count == 0) return;
      // Conversion happens only after both a non-empty selection and a Yes answer.
      if (FsB.PROMPT("Are you sure you want to convert " + select.Count.ToString() + " address(es)?", MessageBoxButtons.YesNo) == DialogResult.No) return;
      foreach (AddressEntity a in select)
      {
        if (isDns) a.ConvertToIP(); else a.ConvertToDNS();
      }
      // The save flag is raised once for the whole batch.
      this.databaseSaveNeeded(true);
    }
    #endregion

    #region Tree Context Menu
    /// <summary>
    /// Common menu handler for context menus attached to policy and entity trees
    /// </summary>
    private void menuShowHints_Click(object sender, EventArgs e)
    {
      // retrieve the context menu that is beneath the ToolStripItem sender
      var menuItem = sender as ToolStripMenuItem;
      if (menuItem is null) return;
      // The tree is found through the context menu that owns the clicked item, not through the
      // form's focus.
      var menu = menuItem.Owner as ContextMenuStrip;
      if (menu is null) return;
      var tree = (TreeView)menu.SourceControl;
      if (tree == null) return;

      // prevent from an empty node selection: empty tree, no node selected
      TreeNode node = tree.SelectedNode;
      // A right-click may leave no node selected or select a group node, so hints need a node
      // tagged with an Entity.
      if (node == null || node.Tag == null || !(node.Tag is Entity))
      {
        showWarning("Please, select a node again ...");
        return;
      }
      showHints(tree, node);
    }

    private void showHints(TreeView tree, TreeNode node)
    {
      if (node.Tag is PolicyKey)
      {
        PolicyKey k = node.Tag as PolicyKey;
        // The hints form is recreated only when it does not exist or has been disposed.
        if (this.m_hintsForm == null || m_hintsForm.IsDisposed || m_hintsForm.Disposing)
          this.m_hintsForm = new FormSelectBag();
        string hints = Unifier.GetHintsPolicyKeys(k, getCurrentDomain(), this.treeApps);
        System.Drawing.Point location = new System.Drawing.Point(400, 100);
        // Hints shorter than 600 characters pass width -1 to DoHints, and longer ones pass 700.
        // For example, 450 characters gives -1 and 1200 gives 700.
        int width = hints.Length < 600 ? -1 : 700;
        FsB.DoHints(this, hints, location, width);
      }
      else showWarning("Select a policy key first");
    }
    #endregion

    #region node selection handlers

    private void treeAny_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      TreeView tree = sender as TreeView;
      // This applies only to trees that show checkboxes.
      if (tree == null || !tree.CheckBoxes)
        return;
      // A node whose Tag is missing or is not an Entity must not stay checked.
      if (e.Node.Tag == null || !e.Node.Tag.GetType().IsAssignableTo(typeof(Entity)))
      {
        // no checking a node without entity
        if (e.Node.Checked)
        {
          // prevent an event to be fired
          tree.AfterCheck -= treeAny_AfterCheck;
          e.Node.Checked = false; // empty check
          tree.AfterCheck += treeAny_AfterCheck;
        }
      }
    }
    private void treeAny_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Null trees and nodes that are untagged or tagged with a string, such as group headers, are
      // ignored.
      if (!checkTreeEvent(sender as TreeView, e.Node))
        return;
      TreeView tree = sender as TreeView;
      string sname = getTreeName(tree);
      Entity asset = e.Node.Tag as Entity;
      if (asset == null) return;
      // checkAndSetPropGrid can stop the update, in which case the grid and hints stay unchanged.
      if (!checkAndSetPropGrid(asset, "Asset selected in " + sname)) return;

      updatePropertyGrid(e.Node);
      // Hints follow the menu setting only for policy key nodes, and otherwise any open hints
      // window is closed.
      if (e.Node.Tag is PolicyKey)
      {
        //If the menu option is on, display hints about the policy key selected if the registry is loaded (no hints if no registry of course)
        if (this.menuShowHints.Checked)
          this.showHints(tree , e.Node); // the method is responsible of the missing registry
        else
          FsB.CloseHintsIfActive();
      }
    }
    private void updatePropertyGrid(TreeNode node)
    {
      Entity asset = node.Tag as Entity;
      if (asset == null) return;
      updatePropertyGridCommon(asset, node);
    }

    private void updatePropertyGridCommon(Entity asset, TreeNode node = null)
    {
      if (asset == null)
        return;
      try
      {
        // CellValueChanged is detached while the grid is filled so that populating it is not
        // handled as a user edit. The finally block attaches it again on every exit, including
        // after an exception.
        this.propertyGridAny.CellValueChanged -= this.propertyGridAny_CellValueChanged;
        // The exact-type test means only EndpointPolicy itself uses the policy layout, while
        // derived types fall through to the asset layout.
        if (asset.GetType() == typeof(EndpointPolicy))
        {
          EndpointPolicy pol = asset as EndpointPolicy;
          // A two-column grid is in the asset layout, so it is rebuilt for a policy, and the
          // reverse check at the else branch rebuilds it for assets.
          if (propertyGridAny.Columns.Count == 2)
            FsB.RebuildPropGridForPolicy(propertyGridAny);
          // add the associated address identification for the list of common endpoints
          String asset_ref = null;
          // The reference comes from the node three levels up: a PolicyKey gives its
          // Identification and an AddressEntity gives its Address. Otherwise it stays null.
          if (node != null && node.Parent != null && node.Parent.Parent != null && node.Parent.Parent.Parent != null && node.Parent.Parent.Parent.Tag != null)
          {
            var parent_of_selected_endpoint = node.Parent.Parent.Parent.Tag;
            if (parent_of_selected_endpoint.GetType() == typeof(PolicyKey))
              asset_ref = (parent_of_selected_endpoint as PolicyKey).Identification;
            else if (parent_of_selected_endpoint.GetType() == typeof(AddressEntity))
              asset_ref = (parent_of_selected_endpoint as AddressEntity).Address;
          }
          UtilGrid.PopulateWhitelistDataGrid(this.propertyGridAny, pol, asset_ref);
        }
        else
        {
          if (this.propertyGridAny.Columns.Count != 2)
            FsB.RebuildPropGridForAsset(propertyGridAny);
          UtilGrid.PopulatePropertyGrid(propertyGridAny, asset);
        }
        return;
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so a failed grid update leaves the selection in
        // place.
        OutputLog.PROCESS_EXCEPTION("updatePropertyGrid internal error", ex);
        return;
      }
      finally 
      {
        propertyGridAny.CellValueChanged += propertyGridAny_CellValueChanged;
      }
    }

    private void updatePropertyGridOLD(TreeView tree, TreeNode node)
    {
      try
      {
        this.propertyGridAny.CellValueChanged -= this.propertyGridAny_CellValueChanged;

        // users/actors has no policies attached; non associated resorces not handled
        if (node.Tag.GetType() == typeof(EndpointPolicy))
        {
          EndpointPolicy pol = (EndpointPolicy)node.Tag;
          if (this.propertyGridAny.Columns.Count == 2)
            FsB.RebuildPropGridForPolicy(propertyGridAny);

          // add the associated address identification for the list of common endpoints
          String asset_ref = null;
          if (node.Parent != null && node.Parent.Parent != null && node.Parent.Parent.Parent != null && node.Parent.Parent.Parent.Tag != null)
          {
            var parent_of_selected_endpoint = node.Parent.Parent.Parent.Tag;
            if (parent_of_selected_endpoint.GetType() == typeof(PolicyKey))
              asset_ref = (parent_of_selected_endpoint as PolicyKey).Identification;
            else if (parent_of_selected_endpoint.GetType() == typeof(AddressEntity))
              asset_ref = (parent_of_selected_endpoint as AddressEntity).Address;
          }
          UtilGrid.PopulateWhitelistDataGrid(this.propertyGridAny, pol, asset_ref);
        }
        else
        {
          Entity ent = node.Tag as Entity;
          if (this.propertyGridAny.Columns.Count != 2)
            FsB.RebuildPropGridForAsset(propertyGridAny);
          UtilGrid.PopulatePropertyGrid(propertyGridAny, ent);
        }
        return;
      }
      catch (Exception ex)
      {
        OutputLog.PROCESS_EXCEPTION("updatePropertyGrid internal error", ex);
        return;
      }
      finally
      {
        propertyGridAny.CellValueChanged += propertyGridAny_CellValueChanged;
      }
    }

    private bool checkTreeEvent(TreeView tree, TreeNode node)
    {
      if (tree == null)
        return false;
      // String tags mark nodes that carry no entity.
      if (node == null || node.Tag == null || node.Tag is string)
        return false;
      return true;
    }

    string getTreeName(TreeView tree)
    {
      // The name shown is the text of the nearest TabPage ancestor in quotes, for example "Keys",
      // or tree.Name when no tab page contains the tree.
      Control control = tree.Parent;
      while (control != null && !(control is TabPage))
        control = control.Parent;
      if (control == null)
        return tree.Name;
      return "\"" + (control as TabPage).Text + "\"";
    }



    #endregion

    #region Menu handlers
    private void menuShowHints_CheckedChanged(object sender, EventArgs e)
    {
      // Keeps the toolbar toggle in step with the menu. Because setButton never changes
      // menuShowHints.Checked, the pairing with toggleHints_Click cannot loop.
      this.setButton(this.toggleHints, this.menuShowHints.Checked);
    }
    #endregion
    #region Event handlers
    private void buttonEraseOutput_Click(object sender, EventArgs e)
    {
      textOutput.Clear();
    }
    #endregion
    #region Event handlers
    private void labelRegLoaded_Click(object sender, EventArgs e)
    {
      // The last updates come from the registry, so it must be loaded.
      if (!SoaBrowser.IsRegistryLoaded)
      {
        FsB.INFORM(cc_regFIrst);
        return;
      }
      Unifier.ShowRegistryLastUpdates(this);
    }
    #endregion

    private void checkExcludeCerts_CheckedChanged(object sender, EventArgs e)
    {
      // Changing this checkbox redisplays the keys tree for the current domain.
      redisplayTreeKeys(getCurrentDomain());
    }
  }
}
