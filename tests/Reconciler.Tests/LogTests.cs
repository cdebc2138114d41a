/*
 * Runs the external log importer on a sample gateway log against a main database built here, then
 * checks how LogDbAccess reads the resulting log database and how LogReconciler turns its
 * invocation summaries into candidate runtime uses. mainDatabase builds and saves the model, one
 * gateway with three endpoints of a CRM API and three consumer applications on two hosts, and
 * keeps the pieces in fields for the asserts. import runs the importer as a separate process and
 * returns its exit code followed by its output. The main database is saved before every import,
 * because the importer opens it by path.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using ServiceUseLog;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class LogTests
    {
        // The stand-in importer built by test.sh (stubs/LogImporter) and its sample log.
        static readonly string c_stubs = Path.GetFullPath(Path.Combine(typeof(LogTests).Assembly.Location, "../../../../../../stubs/LogImporter"));

        /// <summary>
        /// Set by mainDatabase; xUnit gives each test its own instance, so they never carry over
        /// between tests.
        /// </summary>
        ServiceDomainEntity m_dom;
        EndpointDB m_customers, m_orders, m_invoices;
        ApplEntity m_shop, m_billing, m_stock;

        public LogTests() {
            OutputLog.Mute = true;
        }

        /// <summary>
        /// A main database whose gateway gw1 has the sample's endpoints: Shop runs on 10.1.1.21,
        /// Billing and Stock share 10.1.1.22; 10.2.0.7 is no host.
        /// </summary>
        string mainDatabase(string name) {
            string path = DatabaseTests.NewDatabase(name);
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            m_dom = SoaBrowser.AddServiceDomain("PROD");
            // Local helper: a new application with version 1, deployed into PROD without an alias.
            ApplEntity deployed(string appName) {
                ApplEntity version = SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, appName, false), "1", false);
                return SoaBrowser.AddDeployedApplication(version, m_dom, "");
            }
            ApplEntity crm = deployed("CRM");
            // The service version is added to CRM's non-deployed application; the deployed CRM
            // then shows the deployed service taken as api below.
            SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(crm.Application, "Sales"), crm.OriginAppl, "v1");
            IntermediaryEntity gw = SoaBrowser.AddIntermediary("gw1", m_dom, "WSGateway", "gw1");
            ServiceEntity api = crm.Services.Single();
            m_customers = SoaBrowser.AddEndpoint(api, gw, "ep-cust-01", "customers", "/customers");
            m_orders = SoaBrowser.AddEndpoint(api, gw, "ep-ord-02", "orders", "/orders");
            m_invoices = SoaBrowser.AddEndpoint(api, gw, "ep-inv-03", "invoices", "/invoices");
            m_shop = deployed("Shop");
            m_billing = deployed("Billing");
            m_stock = deployed("Stock");
            SoaBrowser.GetOrCreateHost(m_dom, "10.1.1.21", "", out _).AddDeployedApplication(m_shop);
            // Billing and Stock on one host make that invoker address ambiguous, which is why
            // their candidate uses need a user decision.
            HostEntity shared = SoaBrowser.GetOrCreateHost(m_dom, "10.1.1.22", "", out _);
            shared.AddDeployedApplication(m_billing);
            shared.AddDeployedApplication(m_stock);
            // Saved because the importer is a separate process that reads the database file.
            DatabaseTests.save();
            return path;
        }

        static string import(string mainDb, string logDb, string intermediary = "gw1", string culture = "C") {
            // Every argument is quoted so paths with spaces stay one argument.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { c_stubs + "/bin/Debug/net48/LogImporter.exe", mainDb, logDb, c_stubs + "/sample/gateway.log", intermediary }.Select(a => "\"" + a + "\""))) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            // LC_ALL sets the locale the importer runs under.
            start.EnvironmentVariables["LC_ALL"] = culture;
            using (Process p = Process.Start(start)) {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                // Tests check for a leading "0 ", and a failed check shows the importer's output.
                return p.ExitCode + " " + output;
            }
        }

        [Fact]
        public void ImportSampleLog_VerifyDBReadsTheImportLinkedToItsProcessRecord() {
            string mainDb = mainDatabase("logimport");
            string logDb = Path.Combine(Path.GetDirectoryName(mainDb), "log.db");
            Assert.StartsWith("0 ", import(mainDb, logDb));

            // LastError is the message, so a failed verify explains itself.
            Assert.True(LogDbAccess.VerifyDB(logDb), LogDbAccess.LastError);
            Assert.False(LogDbAccess.IntermediariesChanged);
            ImportFile rec = LogDbAccess.AllImportRecords.Single();
            Assert.Same(m_customers.Intermediary, rec.IntermediaryReference.Intermediary);
            Assert.Same(rec, LogDbAccess.AllProcessRecords.Single().ImportRec);
            Assert.Same(LogDbAccess.AllProcessRecords.Single(), rec.ProcessRec);
            Assert.Equal(60, rec.AggregationInterval);

            Assert.True(LogDbAccess.ReadSummariesFor(rec));
            // The totals sum every address's rows: customers' 14 is 9 from Shop's host plus 5 from
            // the shared host, and orders' 9 is 6 plus 3 from the address with no host, matching
            // the per-address list in the next test.
            Assert.Equal(new[] { 14L, 9L, 6L }, new[] { m_customers, m_orders, m_invoices }.Select(e => rec.Summary[e].Sum(s => s.Invocations)));
            // An address with one deployed application names that application as the possible
            // consumer; an address of no known host names none.
            Assert.Same(m_shop, rec.Summary[m_orders].Single(s => s.InvokerAddress == "10.1.1.21").PossibleConsumers.Single());
            Assert.Empty(rec.Summary[m_orders].Single(s => s.InvokerAddress == "10.2.0.7").PossibleConsumers);

            // A second import of the same log adds a second import record, also when made where
            // the time separator is a dot.
            Assert.StartsWith("0 ", import(mainDb, logDb, culture: "fi_FI.UTF-8"));
            Assert.True(LogDbAccess.VerifyDB(logDb));
            // Two distinct import records among the process records show the second run was stored
            // on its own, not merged into the first.
            Assert.Equal(2, LogDbAccess.AllProcessRecords.Select(p => p.ImportRec).Distinct().Count());
        }

        [Fact]
        public void LogFindings_BecomeCandidateUsesOfTheInvokersApplications() {
            string mainDb = mainDatabase("logfindings");
            string logDb = Path.Combine(Path.GetDirectoryName(mainDb), "log.db");
            Assert.StartsWith("0 ", import(mainDb, logDb));
            SoaBrowser.AddRuntimeUse(m_shop, m_customers, SourcePolicy.WhiteList);
            m_stock.AddIgnoreConsume(m_customers);

            Assert.True(LogDbAccess.VerifyDB(logDb));
            // Summaries are rebuilt from the log database, merged per domain and then resolved
            // into the reconciler's NewUseCommands, in that sequence.
            Assert.True(LogReconciler.RebuildSummaries());
            LogReconciler.MergeLogFindingsInDomain(m_dom);
            LogReconciler.ResolveLogFindings(m_dom);

            // Sorting makes the comparison independent of the order the rows come in.
            Assert.Equal(new[] { "10.1.1.21 customers 9", "10.1.1.21 orders 6", "10.1.1.22 customers 5", "10.1.1.22 invoices 6", "10.2.0.7 orders 3" },
                LogReconciler.InvocationsInDomain(m_dom).Select(r => r.InvokerAddress + " " + r.EndpointName + " " + r.Invocations).OrderBy(s => s));
            // Shop already consumes customers, Stock ignores it, 10.2.0.7 runs no application;
            // Billing and Stock share a host, so their uses need a decision.
            var candidates = m_dom.Reconciler.NewUseCommands.Select(c => c.ArgApplication.Name + " " + c.Endpoint.IntermediaryGivenName + " " + c.UserDecisionsRequired);
            // Shop orders needs no decision, since Shop alone runs on its host.
            Assert.Equal(new[] { "Billing customers True", "Billing invoices True", "Shop orders False", "Stock invoices True" }, candidates.OrderBy(s => s));
            Assert.All(m_dom.Reconciler.NewUseCommands, c => Assert.Equal(SourcePolicy.ApiGateway_AssertAccessOK, c.PolicySource));

            // Resolving again starts afresh: a use made meanwhile is no candidate any more.
            SoaBrowser.AddRuntimeUse(m_shop, m_orders, SourcePolicy.ApiGateway_AssertAccessOK);
            LogReconciler.ResolveLogFindings(m_dom);
            // Down from four to three: only the Shop orders candidate is gone.
            Assert.Equal(3, m_dom.Reconciler.NewUseCommands.Count);
        }

        [Fact]
        public void VerifyDB_FailsOnAMissingFile_FlagsIntermediariesNoLongerInTheMainDatabase_SavingKeepsTheirIds() {
            string mainDb = mainDatabase("logverify");
            string logDb = Path.Combine(Path.GetDirectoryName(mainDb), "log.db");
            // Verifying a log database that does not exist fails and says so.
            Assert.False(LogDbAccess.VerifyDB(logDb));
            Assert.Contains("does not exist", LogDbAccess.LastError);

            Assert.True(LogDbAccess.CreateNewDB(logDb));
            Assert.True(LogDbAccess.VerifyDB(logDb));
            // A new log database has no saved intermediaries, so they count as changed until
            // SaveIntermediairies writes them.
            Assert.True(LogDbAccess.IntermediariesChanged);
            Assert.True(LogDbAccess.SaveIntermediairies());
            Assert.True(LogDbAccess.VerifyDB(logDb));
            Assert.False(LogDbAccess.IntermediariesChanged);

            // A log of gateway gw3, imported after gw1 is in the log database; then gw1 is renamed.
            // The saved intermediaries keep their ids, so the import still belongs to gw3.
            IntermediaryEntity gw3 = SoaBrowser.AddIntermediary("gw3", m_dom, "WSGateway", "gw3");
            foreach (EndpointDB e in new[] { m_customers, m_orders, m_invoices })
                SoaBrowser.AddEndpoint(e.Parent, gw3, e.IntermediaryGivenId, e.IntermediaryGivenName, e.ResolutionPath);
            DatabaseTests.save();
            Assert.StartsWith("0 ", import(mainDb, logDb, "gw3"));
            // The rename makes the saved intermediaries differ from the main database again.
            m_customers.Intermediary.Rename("gw2");
            Assert.True(LogDbAccess.VerifyDB(logDb));
            Assert.True(LogDbAccess.IntermediariesChanged);
            Assert.True(LogDbAccess.SaveIntermediairies());
            Assert.True(LogDbAccess.VerifyDB(logDb));
            Assert.Same(gw3, LogDbAccess.AllImportRecords.Single().IntermediaryReference.Intermediary);
        }
    }
}
