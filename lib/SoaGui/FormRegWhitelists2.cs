/*
 * Lets the user tie unrecognised whitelist entries to applications. Each constructor fills
 * m_entries and then calls initialize, which lists the entries and selects the first. Selecting an
 * entry rebuilds the application check list from its domain, with the ticks taken from the entry's
 * Chosen list. Ticking or unticking edits Chosen. ASSOCIATE walks every entry's Chosen list
 * through the associate overloads, and each result is written both to LogLines and to the output
 * log.
 */
using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Associates unrecognised whitelist entries of access policies (an address, or a policy key
    /// such as a certificate) with the deployed applications they stand for. Each entry lists the
    /// registry endpoints whose policies name it; the user ticks its applications. ASSOCIATE adds
    /// an address to the application's host (an application without a host is placed on the
    /// address's host) and a key to the applications; HasChanges and LogLines tell the caller
    /// what was done.
    /// </summary>
    public partial class FormRegWhitelists2 : Form
    {
        /// <summary>
        /// An address or a policy key, the endpoints naming it and the applications chosen for it.
        /// </summary>
        private class WhitelistEntry
        {
            /// <summary>
            /// Either an AddressEntity or a PolicyKey; Text and the details cast anything that is
            /// not an address to PolicyKey.
            /// </summary>
            public Entity Item;
            public List<EndpointRegistry> Endpoints;
            /// <summary>
            /// The ticked applications in the order they were ticked; ItemCheck keeps it free of
            /// duplicates.
            /// </summary>
            public List<ApplEntity> Chosen = new List<ApplEntity>();

            /// <summary>
            /// Taken from the address or key itself, else from the first endpoint that has a
            /// domain; when null, the check list stays empty.
            /// </summary>
            public ServiceDomainEntity Domain => (Item as AddressEntity)?.ServiceDomain ?? (Item as PolicyKey)?.ServiceDomain
                                                 ?? Endpoints.Select(e => e.ServiceDomain).FirstOrDefault(d => d != null);

            /// <summary>
            /// With nothing chosen only the entry is shown; with choices, for example "Address: X
            /// &gt;&gt;  A, B".
            /// </summary>
            public string Text => (Item is AddressEntity address ? "Address: " + address.Address : ((PolicyKey)Item).VerboseName)
                                  + (Chosen.Count == 0 ? "" : "  >>  " + string.Join(", ", Chosen.ConvertAll(a => a.VerboseNameInDomain)));

            /// <summary>
            /// The list box shows each entry through this text.
            /// </summary>
            public override string ToString() => Text;
        }

        private readonly List<WhitelistEntry> m_entries = new List<WhitelistEntry>();
        /// <summary>
        /// Set while the check list is refilled, so ItemCheck events raised by adding pre-ticked
        /// items leave Chosen alone.
        /// </summary>
        private bool m_filling;

        public FormRegWhitelists2(AddressEntity p0, List<EndpointRegistry> p1)
        {
            m_entries.Add(new WhitelistEntry { Item = p0, Endpoints = p1 });
            initialize();
        }

        public FormRegWhitelists2(Dictionary<AddressEntity, List<EndpointRegistry>> p0, Dictionary<PolicyKey, List<EndpointRegistry>> p1)
        {
            // Address entries are listed before key entries, each group in its dictionary's order.
            foreach (var kv in p0)
                m_entries.Add(new WhitelistEntry { Item = kv.Key, Endpoints = kv.Value });
            foreach (var kv in p1)
                m_entries.Add(new WhitelistEntry { Item = kv.Key, Endpoints = kv.Value });
            initialize();
        }

        public FormRegWhitelists2(PolicyKey p0, List<EndpointRegistry> p1)
        {
            m_entries.Add(new WhitelistEntry { Item = p0, Endpoints = p1 });
            initialize();
        }

        public bool HasChanges { get; set; }
        public List<string> LogLines { get; set; } = new List<string>();

        private void initialize()
        {
            InitializeComponent();
            Icon = FsB.GetIcon();
            listEntries.Items.AddRange(m_entries.ToArray());
            // Selecting index 0 raises SelectedIndexChanged, which fills the applications and
            // details for the first entry.
            if (listEntries.Items.Count > 0)
                listEntries.SelectedIndex = 0;
        }

        private WhitelistEntry selectedEntry => listEntries.SelectedItem as WhitelistEntry;

        /// <summary>
        /// The applications of the entry's domain that may consume APIs, the chosen ones ticked;
        /// the details list the endpoints naming the entry with their policies.
        /// </summary>
        private void listEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            WhitelistEntry entry = selectedEntry;
            if (entry == null) return;
            m_filling = true;
            checkedListApps.Items.Clear();
            // Sorted by extended name ignoring case; an application already in Chosen is added
            // ticked, so ticks survive moving between entries.
            List<ApplEntity> apps = entry.Domain?.DeployedConsumers ?? new List<ApplEntity>();
            apps.Sort((a, b) => string.Compare(a.VerboseNameInDomainExtended, b.VerboseNameInDomainExtended, StringComparison.CurrentCultureIgnoreCase));
            foreach (ApplEntity app in apps)
                checkedListApps.Items.Add(new AppItem(app), entry.Chosen.Contains(app));
            m_filling = false;

            List<string> lines = new List<string> { entry.Item is AddressEntity address ? describe(address) : describe((PolicyKey)entry.Item), "", "Named by the access policies of:" };
            foreach (EndpointRegistry ep in entry.Endpoints)
                lines.Add("  " + ep.LongName + "   " + ((ep.Tag as EndpointPolicy)?.RuleText() ?? "(no policy)"));
            textDetails.Lines = lines.ToArray();
        }

        private static string describe(AddressEntity address)
        {
            return "Address " + address.Address + (address.Host == null ? " (no host)" : " of the host " + address.Host.VerboseNameInDomain);
        }

        private static string describe(PolicyKey key)
        {
            return key.VerboseName + (key.Applications.Count == 0 ? " (no application)" : " of " + string.Join(", ", key.Applications.ConvertAll(a => a.VerboseName)));
        }

        private void checkedListApps_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            WhitelistEntry entry = selectedEntry;
            if (m_filling || entry == null) return;
            // ItemCheck is raised before the box changes, so the new state comes from e.NewValue
            // rather than from the list.
            ApplEntity app = ((AppItem)checkedListApps.Items[e.Index]).App;
            if (e.NewValue == CheckState.Checked && !entry.Chosen.Contains(app)) entry.Chosen.Add(app);
            else if (e.NewValue != CheckState.Checked) entry.Chosen.Remove(app);
            listEntries.Invalidate();
        }

        private void buttonAssociate_Click(object sender, EventArgs e)
        {
            // Nothing is applied until at least one entry has a tick; the dialog then stays open.
            if (!m_entries.Exists(en => en.Chosen.Count > 0))
            {
                FsB.INFORM("Tick the application(s) of an entry first.", null, this);
                return;
            }
            associate();
            // OK is returned even when every association failed; HasChanges and LogLines tell the
            // caller the outcome.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Applies the chosen associations; each one, or why it failed, becomes a log line.
        /// </summary>
        private void associate()
        {
            foreach (WhitelistEntry entry in m_entries)
            {
                foreach (ApplEntity app in entry.Chosen)
                {
                    // One line per ticked application; an entry with no ticks adds nothing.
                    string line = entry.Item is AddressEntity address ? associate(address, app) : associate((PolicyKey)entry.Item, app);
                    LogLines.Add(line);
                    OutputLog.LOG(line, OutputLog.LOG_TYPE.INFO);
                }
            }
        }

        /// <summary>
        /// The cases are tested in order: an application without a host is placed on the address's
        /// host (or a host got or created for the address); the same host means nothing to do; an
        /// address on another host that holds applications is refused; otherwise the address is
        /// added to the application's host.
        /// </summary>
        private string associate(AddressEntity address, ApplEntity app)
        {
            string warning;
            if (app.Host == null)
            {
                // The host is looked up or created in the address's domain under the address; the
                // out value is ignored.
                HostEntity host = address.Host ?? SoaBrowser.GetOrCreateHost(address.ServiceDomain, address.Address, "", out _);
                if (!host.AddDeployedApplication(app))
                    return "NOT ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomain + ": " + host.LastError;
                HasChanges = true;
                return "ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomain + " placed on the host " + host.VerboseNameInDomain;
            }
            // Both hosts are non-null here, because a null application host returned above.
            if (address.Host == app.Host)
                return "ALREADY ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomainExtended;
            if (address.Host != null && address.Host.Applications.Count > 0)
                return "NOT ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomain + ": the address belongs to " + address.Host.VerboseNameInDomain
                       + " of " + string.Join(", ", address.Host.Applications.ConvertAll(a => a.VerboseNameInDomain));
            // A refusal by the host gives its warning text as the reason.
            if (!app.Host.AddAddress(address, out warning))
                return "NOT ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomain + ": " + warning;
            HasChanges = true;
            return "ASSOCIATED: " + address.Address + " >> " + app.VerboseNameInDomain + " added to the host " + app.Host.VerboseNameInDomain;
        }

        private string associate(PolicyKey key, ApplEntity app)
        {
            // A false result from AddApplication is reported as already associated and sets no
            // change.
            if (!key.AddApplication(app))
                return "ALREADY ASSOCIATED: " + key.VerboseName + " >> " + app.VerboseNameInDomain;
            HasChanges = true;
            return "ASSOCIATED: " + key.VerboseName + " >> " + app.VerboseNameInDomain;
        }

        /// <summary>
        /// Wraps an application so the check list shows its extended name, and ItemCheck gets the
        /// application back from the item.
        /// </summary>
        private class AppItem
        {
            public readonly ApplEntity App;
            public AppItem(ApplEntity app) { App = app; }
            public override string ToString() => App.VerboseNameInDomainExtended;
        }
    }
}
