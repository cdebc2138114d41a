/*
 * Maintains hosts, addresses, endpoints and special-consumer declarations for the infrastructure
 * form. The work covers moving an address between hosts, refreshing the host grid after a change,
 * and several review dialogs. Each review lists suspect entities in a FormList and deletes or
 * unregisters the ones the user selects after a Yes/No prompt. Every path that changes data calls
 * databaseSaveNeeded(true) and then redraws only the affected views. The grid handlers find
 * entities through each row's Tag, so rows must carry their HostEntity for editing, deletion and
 * the context menu to work.
 */
using SoaGui;
using SoaScapeLib;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Drawing;
using System.Web;
using SoaScapeReg;
using SoaScapeLib.Reporter;
using ArchiMateExchange;
using System.Runtime.Versioning;

namespace Reconciler;

public partial class FormInfra : FormRoot
{
    /// <summary>
    /// Moves adr onto host and reports success. The target's AddAddress runs first, so a refusal
    /// leaves adr where it was. Only after success is the old host detached, and if that leaves it
    /// with zero addresses it is deleted. A host that is the hosting default is refused before
    /// anything is tried.
    /// </summary>
    private bool assignAddressToHost(AddressEntity adr, HostEntity host)
    {
        String help;
        // Read before AddAddress is called, so the host that held adr before the move is the one
        // cleaned up below.
        HostEntity currentHost = adr.Host;

        if (host.IsHostingDefault)
        {
            FsB.INFORM_WARNING("warning", "Cannot assign");
            return false;
        }
        if (!host.AddAddress(adr, out help))
        {
            FsB.INFORM_WARNING(help, "Cannot assign");
            return false;
        }
        // The change is flagged as soon as the add has succeeded, before the old host is touched.
        databaseSaveNeeded(true);
        if (currentHost != null) { 
            currentHost.RemoveAddress(adr, out help); 
            // Example: the old host had one address; after RemoveAddress its count is 0, so the
            // whole host is deleted.
            if (currentHost.Addresses.Count == 0) currentHost.Delete();
        }
        return true;
    }

    
    /// <summary>
    /// Updates the grid rows of currentHost and previousHost in place when their rows are found. It
    /// rebuilds the whole grid when either row is missing or forceRedisply is set. The grid is
    /// hidden during the update and shown again in finally, even after an exception. The
    /// intermediaries tree is redrawn only when either host is an infrastructure host.
    /// </summary>
    private void displayHostChange(HostEntity currentHost, HostEntity? previousHost, bool forceRedisply = false)
    {
        try
        {
            dataGridHosts.Visible = false;
            // The domain comes from the combo selection and is used only for the full redraws
            // below.
            ServiceDomainEntity dom = SoaBrowser.GetServiceDomain((String)comboServiceDomains.SelectedItem);

            // update the host tab
            DataGridViewRow? oldRow = null;
            bool toRedisplay = forceRedisply;
            
            // Both lookups are run and compared; on a mismatch a message box appears, but the
            // result of getRowOfObject is the one used.
            oldRow = getRowOfObject(dataGridHosts,currentHost);
            DataGridViewRow? testRow = FsB.GetRowOfEntity(dataGridHosts,currentHost);
            if (oldRow != testRow)
            {
                MessageBox.Show("getRowOfObject != FsB.GetRowOfEntity - laat Norranix dit weten");
            }
            if (oldRow != null)
            {
                populateHostRow(currentHost, oldRow!);
            }
            else
            {
                // A host without a row cannot be updated in place, so the whole grid is rebuilt
                // instead.
                toRedisplay = true;
            }
            if (previousHost != null)
            {
                oldRow = getRowOfObject(dataGridHosts, previousHost);
                if (oldRow != null)
                {
                    populateHostRow(previousHost, oldRow!);
                }
                else
                {
                    toRedisplay = true;
                }
            }
            if (toRedisplay)
            {
                redisplayHostGrid(dom, currentHost);
            }

            if (currentHost.IsInfrastructureHost || (previousHost != null && previousHost.IsInfrastructureHost))
            {
                redisplayTreeIntermediaries(dom);
            }
            // Returning inside try still runs the finally block, so the grid becomes visible
            // again.
            return;
        }
        catch (Exception ex)
        {
            OutputLog.PROCESS_EXCEPTION(@"Internal error in redisplaying: ", ex);
        }
        finally { 
            dataGridHosts.Visible = true;
        }
    }

    /// <summary>
    /// Informational only: lists non-infrastructure hosts with more than one DNS-name address, and
    /// nothing is deleted. Example: a host with two DNS names and one IP address has a DNS count of
    /// 2 and is listed.
    /// </summary>
    private void reviewHostsMultiDns(ServiceDomainEntity dom)
    {
        List<Entity> suspectHosts = SoaBrowser.GetHostsFor(dom).FindAll(h => !h.Infrastructure && h.Addresses.FindAll(a => a.IsDnsName).Count > 1).Cast<Entity>().ToList();
        if (suspectHosts.Count == 0)
        {
            FsB.INFORM(@"No such Hosts in the Service Domain " + dom.Name);
            return;
        }
        using (FormList f = new FormList(null, suspectHosts, @"Please verify multiple DNS names", true, true, null))
        {
            // Each dialog gets a clone of this form's icon rather than sharing the instance.
            f.Icon = (Icon)Icon.Clone();
            String text = @"SERVICE DOMAIN: " + dom.Name + "\r\n";
            f.InfoText = text + "These hosts have more than one DNS name - is that correct?";
            f.ShowDialog();
        }

    }

    /// <summary>
    /// Shared flow for a caller-supplied list of suspect endpoints. It shows the list, deletes the
    /// entries the user selects after a confirmation, flags the save, and redraws the applications
    /// tree and the endpoints grid. The user is then told to reload the API Registry.
    /// </summary>
    private void reviewCascaded(ServiceDomainEntity dom, List<EndpointDB> suspects, String title, String info)
    {
        List<Entity> gridSuspects = suspects.Cast<Entity>().ToList();
        List<EndpointDB> selected = new List<EndpointDB>();

        if (gridSuspects.Count == 0)
        {
            FsB.INFORM(@"No such Endpoints in the Service Domain " + dom.Name);
            return;
        }
        using (FormList f = new FormList(null, gridSuspects, title, true, true, null,true))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"SERVICE DOMAIN: " + dom.Name + "\r\n";
            f.InfoText = text + info;
            f.SetButtons(@"Done (delete selected)", "", "");
            f.ShowDialog();
            // The selection is copied out before the using block disposes the dialog.
            selected = f.SelectedEntities.Cast<EndpointDB>().ToList();
        }
        // Closing with no selection, or answering No, ends without any change or save flag.
        if (selected == null || selected.Count == 0) return;
        if (FsB.PROMPT(@"Are you sure you want to delete " + selected.Count.ToString() + @" Endpoints?", MessageBoxButtons.YesNo, @"Cascaded Endpoints") == DialogResult.No) return;
        foreach (var ent in selected) ent.Delete();
        databaseSaveNeeded(true);
        redisplayTreeApps(dom);
        redisplayEndpointsGrid(dom);
        FsB.INFORM("You need to reload the API Registry!");
    }

    /// <summary>
    /// Suspects are mediated endpoints whose CascadedTo target has a different Parent from the
    /// endpoint itself. Example: an endpoint under P that cascades to one under Q is listed, while
    /// one cascading to a sibling under P is not. The rest follows reviewCascaded, except that the
    /// dialog keeps its default buttons.
    /// </summary>
    private void reviewCascaded4WrongService(ServiceDomainEntity dom)
    {
        // An endpoint with no CascadedTo is never a suspect.
        List<Entity> gridSuspects = dom.AllMediatedEndpoints.FindAll(e => ((EndpointEntity)e).CascadedTo != null && !(((EndpointEntity)e).CascadedTo!.Parent == ((EndpointEntity)e).Parent)).Cast<Entity>().ToList();
        List<EndpointDB> selected = new List<EndpointDB>();

        if (gridSuspects.Count == 0)
        {
            FsB.INFORM(@"No such Endpoints in the Service Domain " + dom.Name);
            return;
        }
        using (FormList f = new FormList(null, gridSuspects, "Endpoints cascading to a wrong deployed service", true, true, null, true))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"SERVICE DOMAIN: " + dom.Name + "\r\n";
            f.InfoText = text + "These need to be removed";
            f.ShowDialog();
            selected = f.SelectedEntities.Cast<EndpointDB>().ToList();
        }
        if (selected == null || selected.Count == 0) return;
        if (FsB.PROMPT(@"Are you sure you want to delete " + selected.Count.ToString() + @" Endpoints?", MessageBoxButtons.YesNo, @"Cascaded Endpoints") == DialogResult.No) return;
        foreach (var ent in selected) ent.Delete();
        databaseSaveNeeded(true);
        redisplayTreeApps(dom);
        redisplayEndpointsGrid(dom);
        FsB.INFORM("You need to reload the API Registry!");
    }

    /// <summary>
    /// checkDns selects which kind of address is counted: DNS names, or non-DNS (IP) addresses. A
    /// host is listed when it has more than one of that kind. Example: a host with one DNS name and
    /// two IPs is listed only when checkDns is false. Infrastructure hosts are excluded in both
    /// cases.
    /// </summary>
    private void reviewHostsMultiAddresses(ServiceDomainEntity dom, bool checkDns)
    {
        List<HostEntity>? hosts = null;
        String type;
        String unit;
        if (checkDns) {
            hosts = SoaBrowser.GetHostsFor(dom).FindAll(h => !h.Infrastructure && h.Addresses.FindAll(a => a.IsDnsName).Count > 1);
            type= "DNS names";
            unit = "DNS name";
        }
        else
        {
            hosts = SoaBrowser.GetHostsFor(dom).FindAll(h => !h.Infrastructure && h.Addresses.FindAll(a => !a.IsDnsName).Count > 1);
            type = "IP addresses";
            unit = "IP address";
        }
        // Both branches assign hosts, so it is never null here.
        List<Entity> suspectHosts = hosts!.Cast<Entity>().ToList();
        if (suspectHosts.Count == 0)
        {
            FsB.INFORM(@"No such Hosts in the Service Domain " + dom.Name);
            return;
        }
        using (FormList f = new FormList(null, suspectHosts, String.Format(@"Please verify multiple {0}", type), true, true, null))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"SERVICE DOMAIN: " + dom.Name + "\r\n";
            f.InfoText = text + String.Format("These hosts have more than one {0} - is that correct?",unit);
            f.ShowDialog();
        }

    }


    /// <summary>
    /// Offers hosts that are not required for deletion. Without includeSpecials, a host is offered
    /// only when none of its addresses is declared as a special consumer.
    /// </summary>
    private void removeObsoleteHosts(ServiceDomainEntity dom, bool includeSpecials)
    {
        // Item1 of each tuple is compared against the host address strings below.
        List<Tuple<String, String>> specialConsum = SoaScapeReg.RegistryAccessor.CurrentRegistry.GetSpecialConsumerTuples(dom);
        // Only hosts whose IsRequired is false are candidates.
        List<HostEntity> Obsolete = SoaBrowser.GetHostsFor(dom).FindAll(h => !h.IsRequired);
        List<Entity> hList = new List<Entity>();
        // With includeSpecials, every candidate is offered, including hosts that have no
        // addresses.
        if (includeSpecials) hList = Obsolete.Cast<Entity>().ToList();
        else
        {
            foreach(HostEntity hne in Obsolete)
            {
                // A host without addresses is not listed either.
                if (hne.Addresses.Count > 0 && hne.Addresses.Find(a => specialConsum.Find(t=>t.Item1.Equals(a.Address)) != null) == null) hList.Add(hne);
            }
        }

        if (hList.Count == 0)
        {
            FsB.INFORM(@"No such Hosts in the Service Domain " + dom.Name);
            return;
        }
        
        List<HostEntity> selected;
        using (FormList f = new FormList(null, hList, "Select Not-required Hosts to be deleted",true,true,null,true))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"SERVICE DOMAIN: " + dom.Name + "\r\n";
            f.InfoText = text + (includeSpecials ? 
                "Beware; not-required hosts that are declared as hosting 'Special Consumers' are also included!" :
                "Hosts that are declared as hosting 'Special Consumers' are NOT included in this list."); 
            f.ShowDialog();
            selected = f.SelectedEntities.Cast<HostEntity>().ToList();
        }
        // Nothing is deleted when the user selects none or answers No.
        if (selected.Count == 0) return;
        if (FsB.PROMPT(@"Are you sure you want to delete " + selected.Count.ToString() + @" hosts?", MessageBoxButtons.YesNo, @"Obsolete hosts") == DialogResult.No) return;
        foreach (var host in selected) host.Delete();
        databaseSaveNeeded(true);
    }

    /// <summary>
    /// For each declared special consumer (Item1 is an address), the tuple is a suspect when no
    /// host in the intermediary's domain holds that address. With includeNotRequired, it is also a
    /// suspect when the matching host is not required. Example: an unknown address is always
    /// listed, while an address on a not-required host is listed only with includeNotRequired.
    /// Selected tuples are removed from the registry by their Item1.
    /// </summary>
    private void verifySpecialConsumers(IntermediaryEntity intermediary, bool includeNotRequired)
    {
        List<Tuple<string, string>> allSpecia = intermediary.GetSpecialConsumerTuples();
        List<Tuple<string, string>> suspects = new List<Tuple<string, string>>();
        List<Tuple<string, string>> selected;
        List<HostEntity> dmnHosts = SoaBrowser.GetHostsFor(intermediary.ServiceDomain);

        foreach( var  tuple  in allSpecia) {
            // Find stops at the first host holding the address, so only that host's IsRequired is
            // checked.
            var found = dmnHosts.Find(h=>h.Addresses.Find(a=>a.Address.Equals(tuple.Item1))!=null);
            if (found == null) suspects.Add(tuple);
            else if (includeNotRequired && !found.IsRequired) suspects.Add(tuple);
        }

        if (suspects.Count == 0)
        {
            FsB.INFORM(@"No such 'Special Consumers' for Intermediary " + intermediary.Name);
            return;
        }

        // This FormList works on plain objects, so the selection is read from SelectedObjects
        // rather than SelectedEntities.
        using (FormList f = new FormList("Select addresses to be removed from the list of Special Consumers", suspects.Cast<object>().ToList()))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"INTERMEDIARY: " + intermediary.Name + "\r\n";
            f.InfoText = text +
                (includeNotRequired ? "Beware; the list includes registered hosts (that do not host any applications)" : "The list does not include any registered host");
            f.ShowDialog();
            selected = f.SelectedObjects.Cast<Tuple<string, string>>().ToList();
        }
        if (selected.Count == 0) return;

        if (FsB.PROMPT(@"Are you sure you want to delete " + selected.Count.ToString() + @" declarations?",
            MessageBoxButtons.YesNo, @"Special Consumers") == DialogResult.No) return;
        foreach (var t in selected) {
            RegistryAccessor.CurrentRegistry.RemoveSpecialConsumer(intermediary, t.Item1);
        }
        databaseSaveNeeded(true);
    }

    /// <summary>
    /// Registry endpoints of the domain are passed only when the registry is loaded; otherwise null
    /// is passed. The suspects are read from GetSpecialEndpointsErr after GetSpecialEndpoints has
    /// run. Selected entries are removed by the second item of their five-item tuple. Afterwards
    /// the intermediaries tree of the current combo domain is redrawn and a save is flagged.
    /// </summary>
    private void verifySpecialEndpoints(IntermediaryEntity intermediary)
    {
        List<EndpointRegistry>? regEndpointsInDom = (SoaBrowser.IsRegistryLoaded)
            ? RegistryAccessor.CurrentRegistry.EndpointsInDomain(intermediary.ServiceDomain)
            : null;

        var currentSpecEndpoints = intermediary.GetSpecialEndpoints(regEndpointsInDom);
        var suspects = intermediary.GetSpecialEndpointsErr();
        if (suspects.Count == 0)
        {
            FsB.INFORM(@"No such Endpoints for Intermediary " + intermediary.Name);
            return;
        }

        List<Tuple<String,String,String,String,bool>> selected;
        using (FormList f = new FormList("Select endpoints to be removed from the list of Special Endpoints", suspects.Cast<object>().ToList()))
        {
            f.Icon = (Icon)Icon.Clone();
            String text = @"INTERMEDIARY: " + intermediary.Name + "\r\n";
            f.InfoText = text + "The endpoints listed are either not known in the API Registry or have no Protected Endpoint. If removed, the endpoints with no 'Protected Endpoint' will be automatically added when accessing the API Registry next time."; 
            f.ShowDialog();
            selected = f.SelectedObjects.Cast<Tuple<String,String, String, String, bool>>().ToList();
        }
        if (selected.Count == 0) return;

        if (FsB.PROMPT(@"Are you sure you want to delete " + selected.Count.ToString() + @" declarations?",
            MessageBoxButtons.YesNo, @"Special Endpoints") == DialogResult.No) return;
        foreach (var t in selected)
        {
            RegistryAccessor.CurrentRegistry.RemoveSpecialEndpoint(intermediary, t.Item2);
        }
        // The domain comes from the combo selection, not from intermediary.ServiceDomain.
        ServiceDomainEntity dom = getCurrentDomain();

            redisplayTreeIntermediaries(dom);
        databaseSaveNeeded(true);
    }

        /// <summary>
        /// Prefers the row of a single selected cell when its Tag is obj; otherwise searches all
        /// rows by reference equality on Tag. If no row matches, null is returned.
        /// </summary>
        private DataGridViewRow? getRowOfObject(DataGridView grid, Object? obj) {
            DataGridViewRow? selR = null;
            // A single selected cell is tried first; if its row's Tag is not obj, the loop below
            // scans every row in order.
            if (grid.SelectedCells.Count == 1)
            {
                selR = grid.Rows[grid.SelectedCells[0].RowIndex];
            }
            else if (grid.SelectedRows.Count == 1)
            {
                selR = grid.Rows[grid.SelectedCells[0].RowIndex];
            }
            if (selR == null || selR.Tag != obj) { 
            selR = null;
            foreach (DataGridViewRow row in grid.Rows) if (row.Tag == obj) { selR = row; break; }
            }
            return selR;
        }

        /// <summary>
        /// Collects hosts from the selected rows, or from the row of the first selected cell when
        /// no whole row is selected. Each host is checked with MayBeDeleted, and all refusals are
        /// reported in one warning. A single deletable host is confirmed by a prompt, while several
        /// go to a FormList where the user picks which ones to delete. Afterwards a save is flagged
        /// and the grid is rebuilt with no current host.
        /// </summary>
        private void menuItemDeleteHost_Click(object sender, EventArgs e)
        {
            List<HostEntity> selHosts = new List<HostEntity>();
            if (dataGridHosts.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow r in dataGridHosts.SelectedRows)
                {
                    selHosts.Add((HostEntity)r.Tag!);
                }
            }
            else {
                if (dataGridHosts.SelectedCells.Count == 0) return;
                int rowIndex = dataGridHosts.SelectedCells[0].RowIndex;
                selHosts.Add((HostEntity)dataGridHosts.Rows[rowIndex].Tag!);
            }

            String help;
            List<Entity> mayDel = new List<Entity>();
            string sayDel = "";
            foreach (HostEntity h in selHosts)
            {
                if (h.MayBeDeleted(out help)) mayDel.Add(h);
                else sayDel += h.ToString() + " " + help + ",\r\n";
            }
            // Each refusal ends with ",\r\n", so cutting 3 characters drops only the last
            // separator. Example: "h1 reason,\r\n" becomes "h1 reason".
            if (sayDel.Length > 0) FsB.INFORM_WARNING(sayDel.Substring(0, sayDel.Length - 3), "Host(s) cannot be deleted");
            if (mayDel.Count == 0) return;

            // The registry advice is prepended only when the registry is not loaded; the restart
            // note is always added.
            help = (SoaBrowser.IsRegistryLoaded)? "" :
                "You are advised to load APIs and Consumers information from the Registry before deleting hosts.\r\n\r\n";
            help += "After delete, restart Reconciler first if you intend to process APIs and Consumers!";
            if (mayDel.Count == 1)
            {
                HostEntity hh = (mayDel[0] as HostEntity)!;
                if (FsB.PROMPT_WARNING(help+ "\r\n\r\nDo you still want to delete \r\n " + 
                    hh.VerboseNameInDomain, MessageBoxButtons.YesNo, "Deleting a Host") == DialogResult.No) return;
                hh.Delete();
            }
            else
            {
                // The sort uses the entities' default comparison, so the dialog lists the hosts in
                // that order.
                mayDel.Sort();
                FormList f = new FormList(null,mayDel,"HOSTS TO DELETE",true,true,null,true);
                f.InfoText = help;
                f.ShowDialog(this);
                List<HostEntity> toBeDeleted = f.SelectedEntities.Cast<HostEntity>().ToList();
                // An empty selection returns before anything is deleted or flagged for saving.
                if (toBeDeleted.Count == 0) return;
                foreach (var v in toBeDeleted) v.Delete();
            }
            databaseSaveNeeded(true);
            ServiceDomainEntity dom = getCurrentDomain();
            redisplayHostGrid(dom, null);
        }

        /// <summary>
        /// Applies an edited cell to the HostEntity in the row's Tag through
        /// Unifier.UpdateEntityFromGrid. It redraws only when the update succeeds and reports that
        /// a redisplay is needed. Exceptions from the update are logged, not rethrown. A sender
        /// that is not a DataGridView throws.
        /// </summary>
        private void dataGridHosts_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            if (sender == null) return;
            DataGridView? grid = (sender as DataGridView);
            if (grid == null)
            {
                throw new Exception("Internal error in dataGrid_CellValueChanged! Grid event invoked from: " + sender.GetType().ToString());
            }
            // A negative row index belongs to the header row, which carries no host.
            if (e.RowIndex < 0) return;

            HostEntity? hne = grid.Rows[e.RowIndex].Tag as HostEntity;
            if (hne == null)
            {
                FsB.INFORM_WARNING("Internal Error! Missing Host Tag");
                return;
            }
            try
            {
                string help;
                bool reDisplay;
                if (Unifier.UpdateEntityFromGrid(hne, grid, e.RowIndex, e.ColumnIndex, false, out help, out reDisplay)
                    && reDisplay) redisplayForChange(hne!);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Internal error", ex);
            }
        }
        /// <summary>
        /// Each of the three mouse handlers forwards unchanged to the base class's handler of the
        /// same name.
        /// </summary>
        protected void dataGridViewAny_MouseMove(Object? sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseMove(sender, e);
        }
        protected void dataGridViewAny_MouseDown(Object? sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseDown(sender, e);
        }
        protected void dataGridViewAny_MouseUp(Object? sender, MouseEventArgs e)
        {
            base.dataGridViewAny_MouseUp(sender, e);
        }

        /// <summary>
        /// After a sort, scrolls the grid so the current cell is the first one displayed and stays
        /// in view.
        /// </summary>
        private void dataGridAny_Sorted(Object? sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender!;
            if (grid.CurrentCell != null) grid.FirstDisplayedCell = grid.CurrentCell;
        }

        /// <summary>
        /// The null-forgiving operators assume the combo has a selection and that the named domain
        /// exists.
        /// </summary>
        private ServiceDomainEntity getCurrentDomain()
        {
            return SoaBrowser.GetServiceDomain((String)comboServiceDomains.SelectedItem!)!;
        }


        /// <summary>
        /// The menu item's Tag holds the AddressEntity set in contextMenuHostGrid_Opening. The host
        /// is read before the delete so it can be redrawn afterwards. A failed DeleteAddress is
        /// reported, and nothing is saved or redrawn. On success a save is flagged and both the
        /// host grid and the addresses tree are redrawn.
        /// </summary>
        private void anAddressMenuItem_Click(Object? sender, EventArgs e)
        {
            AddressEntity anAdd = (sender as ToolStripMenuItem)!.Tag as AddressEntity;
            HostEntity currentHost = anAdd.Host!;
            if (FsB.PROMPT("Are you sure you want to delete the address '" + anAdd.Address + "' of the Host: \r\n" + anAdd.Host.VerboseName,
                MessageBoxButtons.YesNo, "PLEASE CONFIRM") == DialogResult.No) return;
            String help = "";
            if (!currentHost.DeleteAddress(anAdd, out help))
            {
                FsB.INFORM_WARNING("Address '" + anAdd.Address + "' cannot be deleted:" + help, "INTERNAL ERROR");
                return;
            }
            databaseSaveNeeded(true);
            ServiceDomainEntity dom = getCurrentDomain();
            redisplayHostGrid(dom, currentHost);
            redisplayTreeAddresses(dom);
        }

        /// <summary>
        /// Rebuilds the delete-address submenu for the single selected host, clearing old items
        /// first so entries from an earlier opening do not pile up. With no single selected host,
        /// the menu is left as it was. The submenu is enabled only for hosts with more than one
        /// address. Example: a host with one address gets its item listed but disabled, so its last
        /// address cannot be removed here.
        /// </summary>
        private void contextMenuHostGrid_Opening(Object? sender, System.ComponentModel.CancelEventArgs e)
        {
            HostEntity? hne = FsB.GetSingleSelectedEntity(dataGridHosts) as HostEntity;
            if (hne == null) return;
            menuItemDeleteAddress.DropDownItems.Clear();
            menuItemDeleteAddress.Enabled = hne.Addresses.Count > 1;
            foreach (AddressEntity anAdd in hne.Addresses)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(anAdd.Address, null, new EventHandler(anAddressMenuItem_Click));
                tsmi.Tag = anAdd;
                menuItemDeleteAddress.DropDownItems.Add(tsmi);
            }
            menuItemDeleteAddress.Tag = hne;
        }

        /// <summary>
        /// true selects provider contacts; the consumers handler below passes false.
        /// </summary>
        private void intermediaryMenuProvidersContacts_Click(object sender, EventArgs e)
        {
            popupContacts(true);
        }
        private void intermediaryMenuConsumersContacts_Click(object sender, EventArgs e)
        {
            popupContacts(false);
        }

        /// <summary>
        /// own=true lists the providers of the selected intermediary, and false lists its
        /// consumers. The tree node's image is reused as the dialog image. A null or empty list
        /// only shows an informational message.
        /// </summary>
        private void popupApplications(bool own)
        {
            if (treeIntermediaries.SelectedNode == null) return;
            IntermediaryEntity? currentInter = treeIntermediaries.SelectedNode.Tag as IntermediaryEntity;
            if (currentInter == null) return;
            List<ApplEntity> consu;
            String headingString;
            Image? image = treeIntermediaries.ImageList!.Images[treeIntermediaries.SelectedNode.ImageKey];
            if (own) 
            {
                consu = currentInter.GetAllProviders();
                headingString = @"applications that provide services via the intermediary " + currentInter.Name;
            } 
            else
            {
                consu = currentInter.GetAllConsumers();
                headingString = @"applications that consume services via the intermediary " + currentInter.Name;
            }

            if (consu == null || consu.Count == 0)
            {
                FsB.INFORM(@"No " + headingString);
                return;
            }

            // The intermediary is passed as the dialog's context entity along with the application
            // list.
            FormList fl = new FormList(currentInter, consu.Cast<Entity>().ToList(), @"APPLICATIONS", @"Showing " + headingString, image);
            fl.ShowDialog();
        }
    }
