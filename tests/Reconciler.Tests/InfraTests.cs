/*
 * Tests INFRASTRUCTURE behaviour: assigning deployed applications to hosts, joining hosts, special
 * endpoints of an intermediary, the list of hosts that are not needed, IP address checks and hints
 * for policy keys. The constructor builds a fresh "infra" database with a PROD domain, the
 * application version Orders 1.0 and a registry entry, and each test extends that model.
 * FormInfra's private methods and fields are reached through the call and field helpers. A timer
 * closes the one list window that a tool opens, so the test does not wait on it.
 */
using System;
using System.Collections.Generic;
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
    /// INFRASTRUCTURE (FormInfra): hosts, special endpoints and the tools, run through the form's
    /// own methods where they show no dialog.
    /// </summary>
    public class InfraTests
    {
        /// <summary>
        /// Public is left out, so call and field only reach non-public members.
        /// </summary>
        const BindingFlags c_inst = BindingFlags.Instance | BindingFlags.NonPublic;
        ServiceDomainEntity m_dom;
        ApplEntity m_version;

        public InfraTests()
        {
            OutputLog.Mute = true;
            DatabaseTests.NewDatabase("infra");
            m_dom = SoaBrowser.AddServiceDomain("PROD");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            m_version = SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, "Orders", false), "1.0", false);
            SoaBrowser.AddRegistryEntity("Registry", "SoaScape1", "http://127.0.0.1:1/", "", "", "");
            // The assertion makes the test fail early if the registry for that address cannot be
            // set up.
            Assert.True(RegistryAccessor.GetNewRegistry("http://127.0.0.1:1/", RegistryAccessType.Network));
        }

        static object call(FormInfra form, string method, params object[] args) =>
            typeof(FormInfra).GetMethods(c_inst).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args);

        static T field<T>(FormInfra form, string name) => (T)typeof(FormInfra).GetField(name, c_inst).GetValue(form);

        /// <summary>
        /// Returns the host in m_dom for the address, creating it if needed; the out value is
        /// discarded.
        /// </summary>
        HostEntity host(string address) => SoaBrowser.GetOrCreateHost(m_dom, address, "", out _);

        [Fact]
        public void AssigningAnApplicationToAHost_OnlyDeploymentsOfTheDomainAndNotTwice()
        {
            ApplEntity deployed = SoaBrowser.AddDeployedApplication(m_version, m_dom, "");
            HostEntity h1 = host("10.0.0.1");

            // This is the first assignment, so there is no previous host and no join.
            Assert.True(Unifier.AssignApplicationToHost(deployed, h1, null, out HostEntity previous, out string warning, out bool joined), warning);
            Assert.Same(h1, deployed.Host);
            Assert.Null(previous);
            Assert.False(joined);
            // Repeating the same assignment is refused with an "already assigned" warning.
            Assert.False(Unifier.AssignApplicationToHost(deployed, h1, null, out _, out warning, out _));
            Assert.Contains("already assigned", warning);
            // The version itself is refused, because only deployed applications can go on a host.
            Assert.False(Unifier.AssignApplicationToHost(m_version, h1, null, out _, out warning, out _));
            Assert.Contains("Only DEPLOYED", warning);

            // A host given by the address of the protected endpoint is only left when the user enforces it.
            HostEntity h2 = host("10.0.0.2");
            // After the move to h2, adding the application to h1 is refused and hasIp is set, so
            // it stays on h2. Then h2 cannot be deleted while it hosts the application, and the
            // now empty h1 can.
            deployed.SetHost(h2, false);
            Assert.False(h1.TryAddApplicationClean(deployed, out bool hasIp, out warning));
            Assert.True(hasIp);
            Assert.Same(h2, deployed.Host);
            Assert.False(h2.MayBeDeleted(out _));
            Assert.True(h1.MayBeDeleted(out _));
        }

        [Fact]
        public void DroppingAHostOnAHost_JoinsThemUnlessOneServesAGateway()
        {
            ApplEntity deployed = SoaBrowser.AddDeployedApplication(m_version, m_dom, "");
            HostEntity dest = host("10.0.0.1"), dropped = host("srv2.example.org");
            deployed.Host = dropped;
            using (FormInfra form = new FormInfra())
            {
                // The array is kept because reflection writes by-ref arguments back into it, so
                // the fourth argument, set by the call, can be read afterwards.
                object[] args = { dest, dropped, false, false };
                Assert.True((bool)call(form, "hostDroppedOnHost", args));
                Assert.True((bool)args[3]);
            }
            // The dropped host leaves the domain, its address moves to dest, and its application
            // is now hosted on dest.
            Assert.DoesNotContain(dropped, SoaBrowser.GetHostsFor(m_dom));
            // Sorting the addresses makes the check independent of the order the join stores them
            // in.
            Assert.Equal(new[] { "10.0.0.1", "srv2.example.org" }, dest.Addresses.ConvertAll(a => a.Address).OrderBy(a => a));
            Assert.Same(dest, deployed.Host);

            HostEntity gatewayHost = host("10.0.0.9");
            SoaBrowser.AddIntermediary("gw", m_dom, "WSGateway", "gateway1").SetHost(gatewayHost);
            // A host that carries an intermediary can neither be joined nor deleted, and the
            // delete error names the intermediary.
            Assert.False(dest.JoinHost(gatewayHost, out string error));
            Assert.Contains("infrastructure", error);
            Assert.False(gatewayHost.MayBeDeleted(out error));
            Assert.Contains("gw", error);
        }

        [Fact]
        public void DroppingAnEndpointOnSpecialEndpoints_AddsItToTheIntermediary()
        {
            IntermediaryEntity gw = SoaBrowser.AddIntermediary("gateway1", m_dom, "WSGateway", "gateway1");
            ServiceEntity api = (ServiceEntity)SoaBrowser.AddService(m_version, "OrderApi");
            SoaBrowser.AddServiceVersion(api, m_version, "1");
            ServiceEntity deployedApi = SoaBrowser.AddDeployedApplication(m_version, m_dom, "").Services.Single();
            EndpointDB ep = SoaBrowser.AddEndpoint(deployedApi, gw, "1001", "orders", "/orders");
            // A master form is set for the call, and the finally block clears it so later tests do
            // not see it.
            FsB.MasterForm = new FormMaster();
            try
            {
                using (FormInfra form = new FormInfra())
                {
                    // The test builds the intermediary node by hand, tagged with gw, with a child
                    // that reads NO SPECIAL ENDPOINTS. After the drop the child's text changes and
                    // it gets one node tagged with the endpoint id.
                    TreeNode imNode = field<TreeView>(form, "treeIntermediaries").Nodes.Add("intermediary", gw.Name);
                    imNode.Tag = gw;
                    TreeNode specials = imNode.Nodes.Add("ignoredEndpoints", "NO SPECIAL ENDPOINTS");
                    call(form, "addSpecialEndpoint", ep, specials);
                    Assert.Equal("SPECIAL ENDPOINTS", specials.Text);
                    Assert.Equal("1001", specials.Nodes.Cast<TreeNode>().Single().Tag);
                }
                // In each tuple, Item2 is the endpoint id and Item3 its path.
                Assert.Equal("/orders", gw.GetSpecialEndpointTuples().Single(t => t.Item2 == "1001").Item3);
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }

        [Fact]
        public void NotRequiredHostsTool_ListsOnlyHostsWithoutApplicationsOrGateway()
        {
            ApplEntity deployed = SoaBrowser.AddDeployedApplication(m_version, m_dom, "");
            deployed.Host = host("10.0.0.1");
            HostEntity idle = host("10.0.0.2");
            SoaBrowser.AddIntermediary("gw", m_dom, "WSGateway", "gateway1").SetHost(host("10.0.0.3"));
            List<object> listed = null;
            // removeObsoleteHosts opens a FormList. The timer checks every 200 ms until that list
            // is open, then records the tags of its grid rows and closes it, so the call can
            // return.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                FormList list = Application.OpenForms.OfType<FormList>().FirstOrDefault();
                if (list == null) return;
                closer.Stop();
                listed = list.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Tag).ToList();
                list.Close();
            };
            using (FormInfra form = new FormInfra())
            {
                closer.Start();
                call(form, "removeObsoleteHosts", m_dom, true);
            }
            // Only the idle host is listed: the host with an application and the host carrying the
            // gateway are left out. Listing the host does not remove it from the domain.
            Assert.Equal(new object[] { idle }, listed);
            Assert.Contains(idle, SoaBrowser.GetHostsFor(m_dom));
        }

        [Fact]
        public void ValidateAddresses_TellsIpAddressesWrittenOtherwise()
        {
            // "10.1" is neither a DNS name nor a valid IP. A leading zero also fails the check,
            // and ConvertToIP strips the surrounding spaces.
            AddressEntity a = new AddressEntity { Address = "10.1" };
            Assert.False(a.IsDnsName);
            Assert.False(a.VerifyCorrectIp());
            Assert.True(new AddressEntity { Address = "192.168.10.1" }.VerifyCorrectIp());
            Assert.False(new AddressEntity { Address = "010.0.0.1" }.VerifyCorrectIp());
            AddressEntity spaced = new AddressEntity { Address = " 10.0.0.7 " };
            spaced.ConvertToIP();
            Assert.Equal("10.0.0.7", spaced.Address);
        }

        [Fact]
        public void HintsForAKey_NameTheApplicationsItMayIdentify()
        {
            PolicyKey key = SoaBrowser.AddPolicyKey("CN=orders-client, OU=IT", RestrictionType.Certificate, m_dom, Realm.Outline);
            ApplEntity orders = m_version.Application;
            // Before the association the hints name Orders. After AddApplication,
            // GetPossibleAssocs returns nothing.
            Assert.Contains("Orders", Unifier.GetHintsPolicyKeys(key, m_dom));
            Assert.True(key.AddApplication(orders));
            Assert.Empty(key.GetPossibleAssocs(30, m_dom, ", "));
        }
    }
}
