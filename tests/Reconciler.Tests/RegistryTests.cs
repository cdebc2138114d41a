using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using SoaScapeLib;
using SoaScapeReg;
using Xunit;

namespace Reconciler.Tests
{
    public class RegistryTests
    {
        /// <summary>
        /// This runs once, at type initialization. If no ancestor holds test.sh, dir eventually
        /// becomes null, Path.Combine throws and every test in the class fails.
        /// </summary>
        static readonly string c_repo = findRepo();
        static readonly string c_sample = Path.Combine(c_repo, "stubs", "RegistryServer", "sample");

        static string findRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "test.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        /// <summary>The registry stand-in on a free loopback port, stopped on Dispose.</summary>
        internal sealed class StandIn : IDisposable
        {
            readonly Process m_process;
            public string Url { get; }

            public StandIn(string user = null, string password = null)
            {
                // Binding port 0 makes the OS pick a free port. The listener is stopped right away
                // so the server process can bind that port.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                // The URL ends in "/" because callers append paths such as "data/" or
                // "control/Registry" directly.
                Url = "http://127.0.0.1:" + port + "/";
                string exe = Path.Combine(c_repo, "stubs", "RegistryServer", "bin", "Debug", "net48", "RegistryServer.exe");
                // The server runs under mono with the port, the sample folder and optional
                // credentials. A null user or password interpolates as an empty string, so without
                // credentials only the port and sample are passed.
                m_process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{c_sample}\" {user} {password}")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                ManualResetEventSlim listening = new ManualResetEventSlim();
                // The constructor waits until the server prints a line starting with "Listening".
                m_process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("Listening")) listening.Set(); };
                // Standard error is read and discarded, so the redirected pipe is drained.
                m_process.ErrorDataReceived += (s, e) => { };
                m_process.BeginOutputReadLine();
                m_process.BeginErrorReadLine();
                // If no "Listening" line arrives within 20 s, the process is killed and the
                // constructor throws.
                if (!listening.Wait(20000))
                {
                    Dispose();
                    throw new TimeoutException("The registry stand-in did not start");
                }
            }

            public void Dispose()
            {
                // WaitForExit after Kill makes sure the port is released before the next test.
                m_process.Kill();
                m_process.WaitForExit();
            }
        }

        /// <summary>A registry with the two sample gateways, opened for discovery.</summary>
        static (IntermediaryEntity, IntermediaryEntity) openRegistry(string location, RegistryAccessType type, RegistryReader reader)
        {
            DatabaseTests.NewDatabase("registry");
            ServiceDomainEntity dom = SoaBrowser.AddServiceDomain("SD");
            // The fourth argument, gateway1 or gateway2, must match the sample's data directory
            // names. It appears in URLs such as data/gateway2/web/.
            IntermediaryEntity gw1 = SoaBrowser.AddIntermediary("gateway1", dom, "WSGateway", "gateway1");
            IntermediaryEntity gw2 = SoaBrowser.AddIntermediary("gateway2", dom, "WSGateway", "gateway2");
            SoaBrowser.AddRegistryEntity("Registry", "SoaScape1", location, "", "", "");
            // The tests later use RegistryAccessor.CurrentRegistry and the gateways'
            // RegistryTreeUrl, which depend on this call and on the access type.
            Assert.True(RegistryAccessor.GetNewRegistry(location, type));
            // The reader's messages become the assertion message when opening fails.
            Assert.True(reader.OpenForDiscovering(out List<string> messages, false), string.Join(", ", messages));
            return (gw1, gw2);
        }

        static EndpointRegistry load(RegistryReader reader, IntermediaryEntity im, string folder, out EndpointError error)
        {
            Assert.True(reader.OpenForReading(im, out List<string> messages), string.Join(", ", messages));
            // folder is relative to the gateway tree, for example "1001/". On failure load returns
            // null and leaves the reason in error.
            EndpointRegistry ep = new EndpointRegistry(folder, im, false);
            return ep.LoadFromRegistry(reader, out error, true) ? ep : null;
        }

        /// <summary>
        /// A database with the sample's gateways, the deployed application Shop on 10.1.1.10 and
        /// the endpoint 1001 of gateway1 (an API of Orders); the registry opened at location.
        /// </summary>
        static (EndpointDB, ApplEntity) pipelineDatabase(string location, RegistryAccessType type)
        {
            DatabaseTests.NewDatabase("pipeline");
            ServiceDomainEntity dom = SoaBrowser.AddServiceDomain("SD");
            IntermediaryEntity gw1 = SoaBrowser.AddIntermediary("gateway1", dom, "WSGateway", "gateway1");
            SoaBrowser.AddIntermediary("gateway2", dom, "WSGateway", "gateway2");
            SoaBrowser.AddRegistryEntity("Registry", "SoaScape1", location, "", "", "");
            // Index 0 is the new database's home business unit.
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits[0];
            ApplEntity orders = SoaBrowser.AddApplication(bu, "Orders", false);
            ApplEntity ordersV1 = SoaBrowser.AddApplicationVersion(orders, "1", false);
            SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(orders, "OrderService"), ordersV1, "1");
            // The deployed Orders has one service, the API that endpoint 1001 fronts.
            ServiceEntity api = SoaBrowser.AddDeployedApplication(ordersV1, dom, "").Services[0];
            ApplEntity shop = SoaBrowser.AddDeployedApplication(SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, "Shop", false), "1", false), dom, "");
            Assert.True(SoaBrowser.GetOrCreateHost(dom, "10.1.1.10", "", out _).AddDeployedApplication(shop));
            Assert.True(RegistryAccessor.GetNewRegistry(location, type));
            return (SoaBrowser.AddEndpoint(api, gw1, "1001", "Orders", "/orders"), shop);
        }

        /// <summary>
        /// The load steps of RegistryPipeline.ExecuteAll after the access-specific ones, without
        /// its dialogs; MergeEndpoints without RegistryReconciler.Merge (the API REGISTRY window's).
        /// </summary>
        static ApiRegistry loadThroughPipeline(SoaScapeAuth auth, bool shallow, out List<EndpointRegistry> unresolved)
        {
            // shallow is passed to EnumerateRegistry. The network pipeline test uses true, the
            // other two use false.
            Assert.NotNull(Reconciler.RegistryPipeline.EnumerateRegistry(auth, shallow, false));
            ApiRegistry registry = RegistryAccessor.CurrentRegistry;
            Assert.True(registry.IsEnumerated);
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
                dom.Reconciler.InitializeConflate();
            foreach (AddressEntity a in SoaBrowser.AllAddresses)
                a.ClearTouched();
            // The progress callback always returns true, so loading runs to the end. In the sample
            // only 1004 fails.
            registry.LoadEndpoints(auth, (n, s) => true, out List<Entity> suspects, out List<Entity> failed, out bool save, null);
            Assert.Equal(new[] { "1004" }, failed.ConvertAll(e => ((EndpointRegistry)e).IntermediaryGivenId));
            registry.LoadPolicies(auth, false, (n, s) => true);
            Assert.True(registry.PoliciesLoaded);
            // An endpoint whose policy gives more than one HTTP routing (1003) ends up in
            // unresolved.
            registry.ProcessRoutingFromPolicies(out unresolved, out List<Entity> suspects2, out bool imprecise);
            registry.LinkEndpointsRegistryAndDB(false);
            SoaBrowser.ProcessHostAddresses();
            foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
            {
                dom.Reconciler.RetrieveAllDbEndpoints();
                // Endpoints found more than once in a domain are queued for deletion.
                dom.Reconciler.AddEndpointsToDelete(dom.DuplicatedEndpoints);
            }
            registry.MergeWhitelistPolicies();
            foreach (EndpointDB epDB in SoaBrowser.AllMediatedEndpointsDB.FindAll(e => e.Parent != null && !e.IsGatewayEndpoint))
                epDB.Parent.UpdateFromEndpoint(epDB);
            return registry;
        }

        /// <summary>What every load of the sample gives, whatever the access.</summary>
        static void assertSampleLoaded(ApiRegistry registry, List<EndpointRegistry> unresolved, EndpointDB ep1001, ApplEntity shop)
        {
            ServiceDomainEntity dom = ep1001.ServiceDomain;
            // gateway1 has 1001 to 1004 and gateway2 has 2001 and 2002. The OLD folder is not an
            // endpoint.
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "2001", "2002" }, registry.EndpointsInDomain(dom).ConvertAll(e => e.IntermediaryGivenId).OrderBy(i => i));
            // 1003 has two HTTP routings, pay-a and pay-b, so it stays unresolved.
            Assert.Equal(new[] { "1003" }, unresolved.ConvertAll(e => e.IntermediaryGivenId));
            Assert.True(ep1001.IsAttached);
            // 1001 is the only endpoint the database defines, so the reconciler holds only it.
            Assert.Equal(new[] { ep1001 }, dom.Reconciler.DbEndpoints);
            EndpointPolicy policy = ep1001.AttachedEndpointRegistry.Policy;
            Assert.Equal(new[] { shop }, policy.UnregisteredUse.ConvertAll(l => l.Consumer));   // admitted by ipaddr(10.1.1.10), not yet a consumer
            Assert.Equal(new[] { "Certificate:CN=shop-client:", "Certificate:CN=warehouse:", "IpRange:10.1.2.0/24:SD", "oauthv2:orders.read:" },   // only ranges belong to a domain
                SoaBrowser.AllPolicyKeys.ConvertAll(k => k.Kind + ":" + k.Identification + ":" + k.ServiceDomain?.Name).OrderBy(k => k));
            AddressEntity consumer = SoaBrowser.AllAddresses.Find(a => a.Address == "192.168.10.5");   // a host made for the address gateway2's policy admits
            Assert.True(consumer.Touched && consumer.Host != null && consumer.PolicySources[0].IntermediaryGivenId == "2001");
            // orders.backend.local is 1001's host reference, so the registry endpoint is recorded
            // as a source of that address.
            Assert.Contains(ep1001.AttachedEndpointRegistry, SoaBrowser.AllAddresses.Find(a => a.Address == "orders.backend.local").ApiSources);
        }

        [Fact]
        public void FileSystem_DiscoversGatewaysAndReadsEndpointFiles()
        {
            // The reader is disposed after each test.
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
            {
                var (gw1, gw2) = openRegistry(c_sample, RegistryAccessType.FileSystem, reader);
                // With file-system access, the gateway's tree URL is a real directory.
                Assert.True(Directory.Exists(gw2.RegistryTreeUrl));
                EndpointRegistry ep = load(reader, gw1, "1001/", out EndpointError error);
                Assert.Equal(("1001", "/orders", "orders.backend.local", "/orders"), (ep.IntermediaryGivenId, ep.ResolutionPath, ep.HostReference, ep.CleanProtectedEndpointButHost));
                ApiUseInfo.EndpointAccessInfo policy = ep.LoadRestrictionsFromPolicy(reader, null);
                Assert.Equal("ipaddr(10.1.1.10) OR Certificate(CN=shop-client)", policy.RuleDef());
                // With a single routing, the inferred protected endpoint equals the endpoint's
                // own.
                Assert.Equal(ep.ProtectedEndpoint, policy.InferredProtectedEndpoint);
                Assert.Null(load(reader, gw1, "1004/", out error));
                // 1004 has no readable content, and load reports ConnectionError.
                Assert.Equal(EndpointError.ConnectionError, error);
            }
        }

        [Fact]
        public void Network_ListsAndReadsThroughTheStandIn()
        {
            using (StandIn server = new StandIn())
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
            {
                var (gw1, gw2) = openRegistry(server.Url, RegistryAccessType.Network, reader);
                // The network tree URL is server URL + "data/" + gateway dir name + "/web/".
                Assert.Equal(server.Url + "data/gateway2/web/", gw2.RegistryTreeUrl);
                XmlDocument listing = NetUtil.GetDirectoryContents(gw1.RegistryTreeUrl, RegistryReader.HttpClientWebDAV);
                Assert.Equal(6, listing.DocumentElement.ChildNodes.Count);   // web/ itself, 1001..1004, OLD
                EndpointRegistry ep = load(reader, gw1, "1003/", out EndpointError error);
                ApiUseInfo.EndpointAccessInfo policy = ep.LoadRestrictionsFromPolicy(reader, null);
                // 1003's two routings are both kept, and no single protected endpoint is inferred.
                Assert.Equal(new[] { "https://pay-a.backend.local/payments", "https://pay-b.backend.local/payments" }, policy.MultipleHttpRoutings);
                Assert.Null(policy.InferredProtectedEndpoint);
                Assert.Null(load(reader, gw1, "1004/", out error));
            }
        }

        [Fact]
        public void DownloadedFiles_ReadsTheGatewayZipFromTheStandIn()
        {
            using (StandIn server = new StandIn())
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
            {
                // The registry is selected first so the zip path below is built from
                // RegistryAccessor.CompressedRegistryPath.
                RegistryAccessor.GetNewRegistry(server.Url, RegistryAccessType.DownloadedFiles);
                string zip = Path.Combine(RegistryAccessor.CompressedRegistryPath, "gateway1.zip");
                AsyncStatus status = new AsyncStatus();
                // The control/Registry request with gatewayDirName=gateway1 returns that gateway's
                // zip. The response text is the failure message.
                Assert.True(NetUtil.DownloadFile(server.Url + "control/Registry?gatewayDirName=gateway1",
                    NetUtil.GetHttpClient(server.Url, new SoaScapeAuth("web"), true), zip, status), status.Response);

                var (gw1, gw2) = openRegistry(server.Url, RegistryAccessType.DownloadedFiles, reader);
                // With downloaded access, a gateway's tree URL is its local zip file.
                Assert.Equal(zip, gw1.RegistryTreeUrl);
                RegistryEntry root = new RegistryEntry(true) { Link = zip };
                UtilZip.GetAllEntries(zip, root, RegistryAccessor.Password4Zips);
                // The zip's top-level folders are the four endpoints plus OLD/.
                Assert.Equal(new[] { "1001/", "1002/", "1003/", "1004/", "OLD/" }, root.DirChildren.ConvertAll(e => e.Link));
                EndpointRegistry ep = load(reader, gw1, "1002/", out EndpointError error);
                Assert.Equal(("/customers", "/customers"), (ep.CleanResolutionPath, ep.CleanProtectedEndpointButHost));
                Assert.Equal(ApiUseInfo.RestrictionType.iprange, ep.LoadRestrictionsFromPolicy(reader, null).Restrictions[0].Kind);
                // A link inside the zip resolves to a local file that exists.
                Assert.True(File.Exists(RegistryAccessor.GetUriFromLink("1002/index.html", zip).LocalPath));
            }
        }

        [Fact]
        public void FileSystem_LoadsTheSampleThroughThePipeline()
        {
            var (ep1001, shop) = pipelineDatabase(c_sample, RegistryAccessType.FileSystem);
            ApiRegistry registry = loadThroughPipeline(new SoaScapeAuth("url"), false, out List<EndpointRegistry> unresolved);
            assertSampleLoaded(registry, unresolved, ep1001, shop);
            // File-system access gives no info URL.
            Assert.Equal("", ep1001.Parent.OwnInfoURL);
        }

        [Fact]
        public void Network_LoadsTheSampleFromTheStandInThroughThePipeline()
        {
            using (StandIn server = new StandIn())
            {
                var (ep1001, shop) = pipelineDatabase(server.Url, RegistryAccessType.Network);
                ApiRegistry registry = loadThroughPipeline(new SoaScapeAuth("url"), true, out List<EndpointRegistry> unresolved);
                assertSampleLoaded(registry, unresolved, ep1001, shop);
                Assert.Equal(server.Url + "data/gateway1/web/1001/index.html", ep1001.Parent.OwnInfoURL);
            }
        }

        [Fact]
        public void DownloadedFiles_CompressDownloadAndLoadThroughThePipeline()
        {
            using (StandIn server = new StandIn())
            {
                var (ep1001, shop) = pipelineDatabase(server.Url, RegistryAccessType.DownloadedFiles);
                SoaScapeAuth auth = new SoaScapeAuth("web");
                Assert.True(RegistryAccessor.GetPassword(server.Url, auth));
                Assert.True(RegistryAccessor.GetInfo(server.Url, auth, out ApiRegistryInfo info));
                Assert.Equal(new[] { "gateway1", "gateway2" }, info.PresentDataDirectories.OrderBy(d => d));
                foreach (IntermediaryEntity im in RegistryAccessor.CurrentRegistry.ManagedIntermediaries)
                {
                    // The existing zip is deleted so each gateway's file is made on the server and
                    // downloaded again.
                    File.Delete(Path.Combine(RegistryAccessor.CompressedRegistryPath, im.GetMonitorDirectoryName() + ".zip"));
                    Assert.True(RegistryAccessor.MakeRegistryFile(im, server.Url, auth, out List<string> warnings));
                    Assert.True(RegistryAccessor.DownloadRegistryFile(im, server.Url, auth));
                }
                ApiRegistry registry = loadThroughPipeline(auth, false, out List<EndpointRegistry> unresolved);
                assertSampleLoaded(registry, unresolved, ep1001, shop);
            }
        }

        [Fact]
        public void AlternativeRouting_BecomesAnInfrastructureServiceOfTheGateway()
        {
            var (ep1001, shop) = pipelineDatabase(c_sample, RegistryAccessType.FileSystem);
            IntermediaryEntity gw1 = ep1001.Intermediary;
            // 1009 is an infrastructure endpoint with a non-HTTP protected endpoint. 1010 has only
            // a service name.
            EndpointRegistry mq = new EndpointRegistry("1009/", gw1, false) { ServiceName = "Monitoring", ResolutionPath = "/mon" };
            mq.SetProtectedEndpoint("jms://monitor");
            Assert.True(gw1.AddInfraServiceFromRegistry(mq, out string error), error);
            Assert.True(gw1.AddInfraServiceFromRegistry(new EndpointRegistry("1010/", gw1, false) { ServiceName = "Health" }, out error), error);
            // Both endpoints become services of one infrastructure component named after the
            // gateway, in an infrastructure business unit.
            ApplEntity infra = gw1.InfraComponent;
            Assert.Equal(("gateway1", true, true), (infra.Name, infra.Infrastructure, infra.BusinessUnit.Infrastructure));
            Assert.Equal(new[] { "Health", "Monitoring" }, infra.Services.ConvertAll(s => s.Name).OrderBy(n => n));
            EndpointDB epDB = mq.AttachedEndpointDB;
            // The database endpoint made from "1009/" carries the id without the slash, its path
            // and protected endpoint, and the infrastructure flag.
            Assert.Equal(("1009", "/mon", "jms://monitor", true), (epDB.IntermediaryGivenId, epDB.ResolutionPath, epDB.ProtectedEndpoint, epDB.InfrastructureService));
            // An endpoint built for AllIntermediaries[1] is refused by gateway1.
            Assert.False(ep1001.Intermediary.AddInfraServiceFromRegistry(new EndpointRegistry("9/", SoaBrowser.AllIntermediaries[1], false), out error));
        }

        [Fact]
        public void WrongPasswordAndUnknownGateway_AreRefused()
        {
            using (StandIn server = new StandIn("reg", "secret"))
            {
                SoaScapeAuth auth = new SoaScapeAuth("web") { UserId = "reg" };
                auth.SetPassword("wrong");
                AsyncStatus status = new AsyncStatus();
                Assert.False(NetUtil.Get(server.Url + "data/", NetUtil.GetHttpClient(server.Url, auth, true), status));
                // With the wrong password, the response status starts with 401.
                Assert.StartsWith("401", status.Response);

                auth.SetPassword("secret");
                // With valid credentials, an unknown gateway directory gives 404. The same status
                // object is reused.
                Assert.False(NetUtil.DownloadFile(server.Url + "control/Registry?gatewayDirName=nosuch",
                    NetUtil.GetHttpClient(server.Url, auth, true), Path.GetTempFileName(), status));
                Assert.StartsWith("404", status.Response);
            }
        }

        [Fact]
        public void LoadPolicies_CountsUnreadablePoliciesAndAUserRoutingResolvesTwoRoutings()
        {
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
            {
                var (gw1, gw2) = openRegistry(c_sample, RegistryAccessType.FileSystem, reader);
                ApiRegistry registry = RegistryAccessor.CurrentRegistry;
                foreach (string folder in new[] { "1001/", "1003/", "1004/", "OLD/" })
                    registry.AddSkeletalEndpoint(gw1, folder);
                registry.LoadPolicies(null, false, (n, s) => true);
                Assert.Equal((1, true), (registry.PolicyReadFailures, registry.PoliciesLoaded));   // 1004 has none; OLD/ is skipped

                EndpointRegistry ep = registry.EndpointsInDomain(gw1.ServiceDomain).Find(e => e.IntermediaryGivenId == "1003");
                // After LoadPolicies, each endpoint's Tag holds its EndpointPolicy.
                List<string> routings = ((EndpointPolicy)ep.Tag).AccessInfo.MultipleHttpRoutings;
                gw1.SetExceptions(registry.EndpointsInDomain(gw1.ServiceDomain));
                // No routing has been chosen by a user yet, so verification fails.
                Assert.False(gw1.Exceptions.VerifyMultipleRoutings(ep, routings, out bool save));
                ep.SetProtectedEndpoint(routings[1]);
                // pay-b (routings[1]) is recorded as the user-defined routing.
                gw1.ReplaceUserDefinedRouting(new List<EndpointRegistry> { ep }, "test");
                // The endpoint is set back to pay-a. Verification must then succeed and switch the
                // endpoint to the recorded pay-b.
                ep.SetProtectedEndpoint(routings[0]);
                Assert.True(gw1.Exceptions.VerifyMultipleRoutings(ep, routings, out save));
                Assert.Equal("https://pay-b.backend.local/payments", ep.ProtectedEndpoint);
            }
        }
    }
}
