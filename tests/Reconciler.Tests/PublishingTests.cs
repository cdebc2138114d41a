using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using SoaGui;
using SoaScapeLib;
using SoaScapeRep;
using Xunit;

namespace Reconciler.Tests
{
    public class PublishingTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so OutputLog.Mute is set again before every
        /// test.
        /// </summary>
        public PublishingTests() {
            OutputLog.Mute = true;
        }

        /// <summary>CRM (API Customers v1 deployed in PROD behind gw1) consumed by Shop at runtime; saved.</summary>
        static string smallDatabase(string name) {
            // The entities added below go into the model that NewDatabase has just opened. The
            // returned path lets a caller upload the file.
            string path = DatabaseTests.NewDatabase(name);
            // Single() throws unless the fresh database has exactly one business unit.
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ServiceDomainEntity dom = SoaBrowser.AddServiceDomain("PROD");
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false);
            crm.Description = "the customer system";
            ApplEntity crm1 = SoaBrowser.AddApplicationVersion(crm, "1.0", false);
            var api = (ServiceEntity)SoaBrowser.AddService(crm, "Customers");
            SoaBrowser.AddServiceVersion(api, crm1, "v1");
            ApplEntity crmProd = SoaBrowser.AddDeployedApplication(crm1, dom, "");
            IntermediaryEntity gw = SoaBrowser.AddIntermediary("gw1", dom, "WSGateway", "gateway1");
            // The deployed CRM has one service, Customers v1. It is exposed on gw1 with the
            // gateway-given id 1001, the name customers and the path /customers.
            EndpointDB ep = SoaBrowser.AddEndpoint(crmProd.Services.Single(), gw, "1001", "customers", "/customers");
            ApplEntity shop = SoaBrowser.AddApplication(bu, "Shop", false);
            ApplEntity shopProd = SoaBrowser.AddDeployedApplication(SoaBrowser.AddApplicationVersion(shop, "2", false), dom, "");
            // Shop's PROD deployment uses that endpoint, which is the one dependency the report
            // checks expect.
            SoaBrowser.AddRuntimeUse(shopProd, ep, SourcePolicy.USER_DEFINED);
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
                Assert.True(SoaBrowserProxy.SaveEntireDB(db, out string result), result);
            return path;
        }

        [Fact]
        public void CreateLocal_WritesHtmlReportsAndDataFiles() {
            smallDatabase("local");
            string dir = TestDirs.Fresh("local-reports");
            // The translations file does not exist in the fresh directory yet, so the first
            // WriteReports call must fail.
            var report = new ReportUtil(dir, Path.Combine(dir, "Translations.xml"));
            Assert.False(report.WriteReports(null, "", null, false, true, false, true));
            Assert.Contains("Translations file not found", report.LastError);

            // Once the file is copied from the test binaries directory, the same call succeeds.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Translations.xml"), Path.Combine(dir, "Translations.xml"));
            // The endpoint link is built as RegistryURL + "data/" + gateway dir name + "/web/" +
            // given id + "/index.html". With the gateway dir name gateway1 and the id 1001 it is
            // the URL checked below. The gateway's display name gw1 is not used.
            report.RegistryURL = "http://registry/";
            Assert.True(report.WriteReports(null, "", null, false, true, false, true), report.LastError);
            string apis = File.ReadAllText(Path.Combine(dir, "reports", "apis.html"));
            Assert.Contains("<td>Customers</td><td>v1</td><td>PROD</td>", apis);
            Assert.Contains("http://registry/data/gateway1/web/1001/index.html", apis);
            Assert.Contains("<td>Shop</td>", apis);
            Assert.Contains("Consumed by", apis);
            Assert.Contains("applications.html", File.ReadAllText(Path.Combine(dir, "reports", "index.html")));
            // Shop's version "2" appears as "PROD (v2)" in the deployments column.
            Assert.Contains("<td>2</td><td>PROD (v2)</td>", File.ReadAllText(Path.Combine(dir, "reports", "applications.html")));
            Assert.Contains("Shop v2", File.ReadAllText(Path.Combine(dir, "reports", "consumers.html")));

            var data = new ReportDataStruct(dir);
            // Because of &&, a failed write skips the writes after it.
            Assert.True(data.WriteDependencies() && data.WriteProperties() && data.WriteDescriptions(null, false, false));
            // Single() checks that exactly one dependency, Shop on CRM, was written.
            JsonElement dep = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "dependencies.json"))).RootElement.GetProperty("dependencies").EnumerateArray().Single();
            Assert.Equal(new[] { "Shop", "CRM", "Customers", "v1", "runtime", "PROD" },
                         new[] { "consumer", "provider", "api", "apiVersion", "kind", "domain" }.Select(k => dep.GetProperty(k).GetString()));
            Assert.Contains("\"name\": \"CRM\"", File.ReadAllText(Path.Combine(dir, "properties.json")));
            // Only CRM has a description, so the file has exactly this one line.
            Assert.Equal(new[] { "CRM: the customer system" }, File.ReadAllLines(Path.Combine(dir, "descriptions.txt")));

            // CREATE LOCAL in the publishing window, with no registry connected and so no sign-in
            SoaScapeReg.RegistryAccessor.Reinitialize();
            // The original LocalReportsDir is kept so the finally block can restore it.
            string formDir = TestDirs.Fresh("local-reports-form"), setting = Properties.Settings.Default.LocalReportsDir;
            Properties.Settings.Default.LocalReportsDir = formDir;
            // A Form1 is set as FsB.MasterForm while the publishing window runs, then disposed and
            // cleared in finally.
            FsB.MasterForm = new Form1();
            // A Windows Forms timer fires every 200 ms and closes any open message box. A dialog
            // raised by the click handler therefore cannot block the test.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) => PortfolioTests.openMessageBox()?.Close();
            try {
                closer.Start();
                using (var form = new FormReporting())
                    typeof(FormReporting).GetMethod("toolMakeLocalReports_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally {
                closer.Dispose();
                FsB.MasterForm.Dispose();
                FsB.MasterForm = null;
                Properties.Settings.Default.LocalReportsDir = setting;
            }
            // The report written by the window lands in formDir, which shows that the handler used
            // the LocalReportsDir setting.
            Assert.Equal(new[] { "CRM: the customer system" }, File.ReadAllLines(Path.Combine(formDir, "descriptions.txt")));
        }

        [Fact]
        public void ExportEndpoints_WritesMediatedEndpointsPerDomain() {
            smallDatabase("export");
            string work = TestDirs.Fresh("export-work");
            // The export handler writes under WorkDirectory/SpecialReports.
            Properties.Settings.Default.WorkDirectory = work;
            using (var form = new FormReporting())
                typeof(FormReporting).GetMethod("menuAllMediatedEndpoints_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // One file is written per service domain and named after it, here PROD.txt.
            string[] lines = File.ReadAllLines(Path.Combine(work, "SpecialReports", "PROD.txt"));
            // The first line is not checked. Each later line reads business
            // unit:application:version:gateway:id:name [path], for example "Business
            // Unit:CRM:1.0:gw1:1001:customers [/customers]".
            Assert.Equal(new[] { "Business Unit:CRM:1.0:gw1:1001:customers [/customers]" }, lines.Skip(1));
        }

        [Fact]
        public void PublishDatabase_ThenVerifyReadsNameAndSaveDateBack() {
            string path = smallDatabase("publish");
            using (var server = new RegistryTests.StandIn())
            {
                var comparator = new DbComparator();
                // PublishingName is static and is the name the server stores the database under.
                // It is cleared again at the end.
                DbComparator.PublishingName = "architecture";
                Assert.True(comparator.UploadDatabase(path, server.Url, false, null));
                // GetPublishedDbInfo reads the server's copy back into the static ServerDbName and
                // ServerDbDate.
                Assert.True(comparator.GetPublishedDbInfo(server.Url, null));
                Assert.Equal("architecture", DbComparator.ServerDbName);
                // The server date must equal the LastSaved value written when smallDatabase saved.
                Assert.Equal(SoaBrowser.HousekeepingValues["LastSaved"], DbComparator.ServerDbDate);
                // The trailing slash is trimmed first, and "databases/" is added to give the
                // default directory URL.
                Assert.Equal(server.Url + "databases/", DbComparator.GetDefaultDbDirectoryUrl(server.Url.TrimEnd('/')));

                // The publishing URL must start with http; nothing is sent otherwise.
                Assert.False(comparator.UploadDatabase(path, "127.0.0.1:8377/", false, null));
                // An empty URL fails and resets ServerDbName to "".
                Assert.False(comparator.GetPublishedDbInfo("", null));
                Assert.Equal("", DbComparator.ServerDbName);
                DbComparator.PublishingName = "";
            }
        }
    }
}
