/*
 * Exercises policy resolution against a sample registry read from the file system. Each test first
 * calls sampleRegistryAndDatabase to build a fresh database with gateways, endpoints and
 * applications. It then merges and resolves the whitelist policies, or drives the windows that
 * show them: the use commands the reconciler proposes, surplus exclusions, the whitelist
 * association dialog, the deployed-applications grid and the infrastructure key trees. Private
 * form methods are reached by reflection through call. FsB.MasterForm is set before a window opens
 * and reset to null in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ApiUseInfo;
using SoaGui;
using SoaScapeLib;
using SoaScapeReg;
using Xunit;

namespace Reconciler.Tests
{
    /// <summary>
    /// The rules of API/WS - AUTOMATED (FormPolicy) in Policy mode, on the sample registry
    /// (stubs/RegistryServer/sample): 1001 /orders admits 10.1.1.10 or the certificate
    /// CN=shop-client, 1002 /customers* the range 10.1.2.0/24, 1003 /payments 10.1.1.10, 2002
    /// the certificate CN=warehouse. INFRASTRUCTURE's policy keys are taken from the same sample.
    /// </summary>
    public class PolicyTests
    {
        /// <summary>
        /// Filled by sampleRegistryAndDatabase; m_eps maps each intermediary-given id such as
        /// "1001" to the database endpoint created for it.
        /// </summary>
        ServiceDomainEntity m_dom;
        ApiRegistry m_registry;
        ApplEntity m_shop, m_stock, m_billing, m_crm;
        Dictionary<string, EndpointDB> m_eps = new Dictionary<string, EndpointDB>();

        public PolicyTests()
        {
            // xUnit creates a new instance for every test, so the log is muted again before each
            // one.
            OutputLog.Mute = true;
        }

        /// <summary>
        /// Shop and Stock share the host 10.1.1.10, Billing holds the key CN=shop-client and
        /// consumes 1001; CRM (providing the endpoints) got 1003 from a policy that no longer
        /// admits it.
        /// </summary>
        void sampleRegistryAndDatabase(string name)
        {
            DatabaseTests.NewDatabase(name);
            string sample = Path.GetFullPath(Path.Combine(typeof(PolicyTests).Assembly.Location, "../../../../../../stubs/RegistryServer/sample"));
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            m_dom = SoaBrowser.AddServiceDomain("SD");
            // Each gateway's name and id are the same string; gateway1 gets the folders 1001 to
            // 1003 and gateway2 gets 2001 and 2002 below.
            var gws = new[] { "gateway1", "gateway2" }.Select(g => SoaBrowser.AddIntermediary(g, m_dom, "WSGateway", g)).ToArray();
            SoaBrowser.AddRegistryEntity("Registry", "SoaScape1", sample, "", "", "");
            // Setup stops here if the sample folder cannot be opened as a registry, before any
            // endpoint is read.
            Assert.True(RegistryAccessor.GetNewRegistry(sample, RegistryAccessType.FileSystem));
            m_registry = RegistryAccessor.CurrentRegistry;
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
            {
                // The discovery messages are joined into the assertion message so a failing open
                // shows why.
                Assert.True(reader.OpenForDiscovering(out List<string> messages, false), string.Join(", ", messages));
                foreach (var (gw, folders) in new[] { (gws[0], new[] { "1001/", "1002/", "1003/" }), (gws[1], new[] { "2001/", "2002/" }) })
                {
                    Assert.True(reader.OpenForReading(gw, out messages));
                    foreach (string folder in folders)
                        m_registry.AddSkeletalEndpoint(gw, folder);
                    foreach (EndpointRegistry ep in m_registry.EndpointsInDomain(m_dom).FindAll(e => e.Intermediary == gw))
                        Assert.True(ep.LoadFromRegistry(reader, out EndpointError error, false), ep.LastError);
                }
            }
            // The callback answers true for each call, so loading goes on without asking.
            m_registry.LoadPolicies(null, false, (n, s) => true);

            ApplEntity deployed(string appName) => SoaBrowser.AddDeployedApplication(
                SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, appName, false), "1", false), m_dom, "");
            m_crm = deployed("CRM");
            var api = (ServiceEntity)SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(m_crm.Application, "Sales"), m_crm.OriginAppl, "v1");
            // The deployed API is taken from CRM's deployment, since every registry endpoint below
            // is attached to it as a provided endpoint.
            ServiceEntity deployedApi = m_crm.Services.Single();
            foreach (EndpointRegistry ep in m_registry.EndpointsInDomain(m_dom))
                m_eps[ep.IntermediaryGivenId] = SoaBrowser.AddEndpoint(deployedApi, ep.Intermediary, ep.IntermediaryGivenId, ep.IntermediaryGivenName, ep.ResolutionPath);
            // Linking makes each database endpoint carry its registry endpoint's policy, which the
            // first test checks through AttachedEndpointRegistry.Tag.
            m_registry.LinkEndpointsRegistryAndDB(false);

            m_shop = deployed("Shop");
            m_stock = deployed("Stock");
            m_billing = deployed("Billing");
            HostEntity host = SoaBrowser.GetOrCreateHost(m_dom, "10.1.1.10", "", out _);
            Assert.True(host.AddDeployedApplication(m_shop) && host.AddDeployedApplication(m_stock));
            // Linking the certificate key to Billing makes Billing admitted by 1001's
            // CN=shop-client rule.
            SoaBrowser.AddPolicyKey("CN=shop-client", RestrictionType.Certificate, m_dom, Realm.Deployed).AddApplication(m_billing);
            // Billing's existing use keeps it out of the proposals for 1001, while CRM's use of
            // 1003 is not admitted by 1003's policy and becomes a deletion.
            SoaBrowser.AddRuntimeUse(m_billing, m_eps["1001"], SourcePolicy.ApiGateway_AssertAccessOK);
            SoaBrowser.AddRuntimeUse(m_crm, m_eps["1003"], SourcePolicy.ApiGateway_AssertAccessOK);
        }

        /// <summary>What FormPolicy's Policy mode runs for a domain.</summary>
        List<string> resolve(out Dictionary<ApplEntity, List<Tuple<string, string, string>>> surplus)
        {
            // The steps run in this order: merge policies, resolve whitelists, verify exclusions.
            // Each proposed use is then written as application name, ">", endpoint id and a "?"
            // when a decision is required, for example "Shop>1001?".
            m_registry.MergePoliciesInDomain(m_dom);
            m_registry.ResolveWhitelistPolicies(m_dom);
            surplus = m_registry.VerifyMultipleDeployments(m_dom, out string errors);
            return m_dom.Reconciler.NewUseCommands.ConvertAll(c => c.ArgApplication.Name + ">" + c.Endpoint.IntermediaryGivenId + (c.UserDecisionsRequired ? "?" : ""));
        }

        [Fact]
        public void PolicyMode_ResolvesWhitelistsIntoCandidates_AndAnExclusionRemovesOne()
        {
            sampleRegistryAndDatabase("policymode");
            Assert.Same(m_eps["1001"].Policy, m_eps["1001"].AttachedEndpointRegistry.Tag);   // the database endpoint carries the policy

            List<string> uses = resolve(out var surplus);
            // co-hosted applications need a decision; Billing already consumes 1001
            Assert.Equal(new[] { "Shop>1001?", "Shop>1003?", "Stock>1001?", "Stock>1003?" }, uses.OrderBy(u => u));
            // The only deletion proposed is CRM's use of 1003, the one use no policy supports.
            ReconcileCommand deleted = m_dom.Reconciler.DeletedUseCommands.Single();
            Assert.Equal((m_crm, m_eps["1003"]), (deleted.ArgApplication, deleted.Endpoint));
            Assert.Empty(surplus);

            // FormCommand2's EXCLUDE (co-hosting): Stock does not use 1003; an exclusion the
            // policy does not support (1002 does not admit Stock) is surplus
            m_stock.AddIgnoreConsume(m_eps["1003"]);
            m_stock.AddIgnoreConsume(m_eps["1002"]);
            uses = resolve(out surplus);
            Assert.Equal(new[] { "Shop>1001?", "Shop>1003?", "Stock>1001?" }, uses.OrderBy(u => u));
            Assert.Equal(new[] { Tuple.Create("gateway1", "1002", "/customers*") }, surplus[m_stock]);
            Assert.False(surplus.ContainsKey(m_shop));
            TreeNode node1003 = new TreeNode();                                              // the services tree
            // Current consumers come back as nodes tagged with their LinkEntity, shown here by
            // consumer name, and candidates come back tagged with the application itself. Stock is
            // missing because of its exclusion.
            FsB.ShowConsumersFromPolicies(null, node1003, m_eps["1003"], new List<string>());
            Assert.Equal(new object[] { m_crm.Name, m_shop }, node1003.Nodes.Cast<TreeNode>().Select(n => (n.Tag as LinkEntity)?.Consumer.Name ?? n.Tag));

            // an exclusion whose endpoint changed its resolution path no longer names it
            Assert.Null(EndpointEntity.GetEndpointFromTuple(Tuple.Create("gateway1", "1003", "/pay"), m_registry.EndpointsInDomain(m_dom), out string reason));
            Assert.Contains("/payments", reason);
        }

        [Fact]
        public void RegWhitelists2_AssociatesAnAddressWithTheApplicationsHostAndAKeyWithTheApplication()
        {
            sampleRegistryAndDatabase("whitelists");
            HostEntity unknown = SoaBrowser.GetOrCreateHost(m_dom, "10.1.2.7", "", out AddressEntity address);
            // The warehouse key matches 2002's certificate rule but has no application, so 2002
            // lists the bare key.
            PolicyKey warehouse = SoaBrowser.AddPolicyKey("CN=warehouse", RestrictionType.Certificate, m_dom, Realm.Deployed);
            m_registry.MergePoliciesInDomain(m_dom);
            TreeNode node2002 = new TreeNode();
            FsB.ShowConsumersFromPolicies(null, node2002, m_eps["2002"], new List<string>());
            Assert.Same(warehouse, node2002.Nodes.Cast<TreeNode>().Single().Tag);            // an unassociated key

            EndpointRegistry reg1002 = m_eps["1002"].AttachedEndpointRegistry, reg2002 = m_eps["2002"].AttachedEndpointRegistry;
            // The dialog lists the address entry first and the key entry second, as the selections
            // at index 0 and 1 below rely on.
            using (FormRegWhitelists2 form = new FormRegWhitelists2(
                new Dictionary<AddressEntity, List<EndpointRegistry>> { { address, new List<EndpointRegistry> { reg1002 } } },
                new Dictionary<PolicyKey, List<EndpointRegistry>> { { warehouse, new List<EndpointRegistry> { reg2002 } } }))
            {
                ListBox entries = (ListBox)form.Controls.Find("listEntries", true).Single();
                CheckedListBox apps = (CheckedListBox)form.Controls.Find("checkedListApps", true).Single();
                // Items are located by VerboseNameInDomainExtended because that is the text each
                // list item shows.
                int index(ApplEntity a) => apps.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == a.VerboseNameInDomainExtended);
                entries.SelectedIndex = 0;
                apps.SetItemChecked(index(m_billing), true);        // Billing has no host: it goes on the address's host
                entries.SelectedIndex = 1;
                apps.SetItemChecked(index(m_stock), true);
                // The form is shown first because Button.PerformClick acts only on a control that
                // can be selected, which needs it visible.
                form.Show();
                ((Button)form.Controls.Find("buttonAssociate", true).Single()).PerformClick();
                Assert.True(form.HasChanges);
                // One ASSOCIATED log line is written per association: the address to Billing and
                // the key to Stock.
                Assert.Equal(2, form.LogLines.Count(l => l.StartsWith("ASSOCIATED")));
            }
            // Billing had no host, so associating the address moved Billing onto the address's
            // host rather than creating another.
            Assert.Same(unknown, m_billing.Host);
            Assert.Equal(new[] { m_stock }, warehouse.Applications);

            // after the next resolution Stock is a candidate of 2002, and 1002's range admits Billing
            m_registry.MergePoliciesInDomain(m_dom);
            node2002.Nodes.Clear();
            FsB.ShowConsumersFromPolicies(null, node2002, m_eps["2002"], new List<string>());
            Assert.Equal(new object[] { m_stock }, node2002.Nodes.Cast<TreeNode>().Select(n => n.Tag));
            Assert.Contains(m_billing, m_eps["1002"].Policy.AllowedRuntimeApps);

            // an address on the host of another application is not taken away
            using (FormRegWhitelists2 form = new FormRegWhitelists2(address, new List<EndpointRegistry> { reg1002 }))
            {
                CheckedListBox apps = (CheckedListBox)form.Controls.Find("checkedListApps", true).Single();
                apps.SetItemChecked(apps.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == m_shop.VerboseNameInDomainExtended), true);
                form.Show();
                ((Button)form.Controls.Find("buttonAssociate", true).Single()).PerformClick();
                // Taking the address for Shop would remove it from Billing's host, so nothing
                // changes and the single log line reports the refusal.
                Assert.False(form.HasChanges);
                Assert.StartsWith("NOT ASSOCIATED", form.LogLines.Single());
            }
            Assert.Same(unknown, address.Host);
        }
        /// <summary>
        /// Only non-public instance methods are searched, so a public or static name gives null and
        /// Invoke then fails.
        /// </summary>
        static object call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        /// <summary>
        /// Find searches all descendant controls, and Single requires exactly one control with that
        /// name.
        /// </summary>
        static T control<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The page's parent is assumed to be a TabControl; selecting the tab makes its controls
        /// visible before the redisplay methods fill them.
        /// </summary>
        static void select(Control page) => ((TabControl)page.Parent).SelectedTab = (TabPage)page;

        [Fact]
        public void DeployedApplicationsGrid_FillingIsNoEdit()
        {
            sampleRegistryAndDatabase("policy-grid");
            // Clearing the save flag first lets the final assertion show that filling the grid
            // alone did not mark the database as changed.
            Unifier.DatabaseSaveNeeded(false);
            // The forms read their tree images from the master form, so an empty image list is
            // enough here.
            FsB.MasterForm = new FormMaster { ImageListTree = new ImageList() };
            try
            {
                using (FormPolicy form = new FormPolicy())
                {
                    form.Show();
                    DataGridView grid = control<DataGridView>(form, "dataGridDeplApplications");
                    select(grid.Parent);
                    // The four rows are CRM, Shop, Stock and Billing, the deployments made in the
                    // domain.
                    call(form, "redisplayApplGrid", m_dom);
                    Assert.Equal(4, grid.Rows.Count);
                    Assert.Contains(m_shop, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
                }
                Assert.False(Unifier.DatabaseNeedsSave);
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }

        /// <summary>FormInfra on the Apps and Keys tabs, its trees filled for the domain.</summary>
        FormInfra infraWindow()
        {
            // The caller owns the returned form and must dispose it and reset FsB.MasterForm.
            FsB.MasterForm = new FormMaster { ImageListTree = new ImageList() };
            FormInfra form = new FormInfra();
            form.Show();
            select(control<TreeView>(form, "treeApps").Parent);
            // The keys tab is selected last, so it is the one showing when the trees are filled.
            select(control<TreeView>(form, "treeKeys").Parent);
            call(form, "redisplayTreeApps", m_dom);
            call(form, "redisplayTreeKeys", m_dom);
            return form;
        }

        /// <summary>
        /// Searches every node depth first and returns the first match; First throws when nothing
        /// matches.
        /// </summary>
        static TreeNode node(TreeView tree, Func<TreeNode, bool> match) => PortfolioTests.allNodes(tree.Nodes).First(match);

        [Fact]
        public void InfraKeysTree_ListsTheCertificatesOfThePolicies()
        {
            sampleRegistryAndDatabase("infra-certs");
            // Merging first makes the keys named by the sample policies exist in the domain before
            // the tree is filled.
            m_registry.MergePoliciesInDomain(m_dom);
            try
            {
                using (FormInfra form = infraWindow())
                {
                    TreeNode certs = control<TreeView>(form, "treeKeys").Nodes["certs"];
                    Assert.Equal("CERTIFICATES", certs.Text);
                    // CN=shop-client was added by the setup and CN=warehouse comes from 2002's
                    // policy.
                    Assert.Equal(new[] { "CN=shop-client", "CN=warehouse" }, certs.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                }
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }

        [Fact]
        public void InfraKeyDroppedOnAnApplication_IsLinkedAndRedisplayed()
        {
            sampleRegistryAndDatabase("infra-keylink");
            m_registry.MergePoliciesInDomain(m_dom);
            try
            {
                using (FormInfra form = infraWindow())
                {
                    TreeView apps = control<TreeView>(form, "treeApps"), keys = control<TreeView>(form, "treeKeys");
                    // orders.read is dropped on Stock's application and CN=warehouse on Shop's, so
                    // each key ends up with one application.
                    foreach (var (keyText, target) in new[] { ("orders.read", m_stock.Application), ("CN=warehouse", m_shop.Application) })
                    {
                        TreeNode keyNode = node(keys, n => n.Text == keyText), appNode = node(apps, n => n.Tag == target);
                        // A point two pixels inside the application node is converted to screen
                        // coordinates, the coordinates DragEventArgs carries.
                        Point at = apps.PointToScreen(new Point(appNode.Bounds.X + 2, appNode.Bounds.Y + 2));
                        // The data object wraps the key's TreeNode itself, and the handler is
                        // invoked directly rather than through a real drag.
                        call(form, "treeApps_DragDrop", apps, new DragEventArgs(new System.Windows.Forms.DataObject(keyNode), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                        Assert.Equal(new[] { target }, ((PolicyKey)keyNode.Tag).Applications);
                        Assert.Same(keyNode, keys.SelectedNode);        // the redisplay got to its end
                    }
                }
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }
    }
}
