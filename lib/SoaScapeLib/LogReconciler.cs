using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace SoaScapeLib
{
    /// <summary>
    /// Gateway-log findings: the Summary rows of every import in the log database (opened by
    /// LogDbAccess.VerifyDB), summed per endpoint and invoker address and kept per service domain.
    /// An invoker address on a host that runs deployed applications makes these applications
    /// candidate consumers of the endpoint in the domain's reconciler.
    /// </summary>
    public static class LogReconciler
    {
        private static Dictionary<ServiceDomainEntity, List<ServiceConsumeRecord>> c_findings = new Dictionary<ServiceDomainEntity, List<ServiceConsumeRecord>>();

        public static List<ServiceConsumeRecord> InvocationsInDomain(ServiceDomainEntity p0)
        {
            List<ServiceConsumeRecord> records;
            return c_findings.TryGetValue(p0, out records) ? records.ToList() : new List<ServiceConsumeRecord>();
        }

        /// <summary>
        /// Identifies the invokers again, since applications may have been assigned to hosts since
        /// the summaries were read; invokers that are no deployed application are logged.
        /// </summary>
        public static void MergeLogFindingsInDomain(ServiceDomainEntity p0)
        {
            OutputLog.LOG_TIME("MERGE LOG FINDINGS: Processing Service Domain: " + p0.Name, OutputLog.LOG_TYPE.VERBOSE);
            identifyConsumers(p0);
            foreach (ServiceConsumeRecord rec in InvocationsInDomain(p0).FindAll(r => r.PossibleConsumers.Count == 0))
            {
                OutputLog.LOG("   Unrecognized invoker " + rec.InvokerAddress + " of " + rec.Endpoint.LongName, OutputLog.LOG_TYPE.INFO);
            }
        }

        /// <summary>
        /// Reads the summaries of all import records and sums them per endpoint and invoker.
        /// </summary>
        public static bool RebuildSummaries()
        {
            c_findings = new Dictionary<ServiceDomainEntity, List<ServiceConsumeRecord>>();
            if (!ServiceUseLog.LogDbAccess.ReadAllSummaries())
            {
                return false;
            }
            foreach (ServiceUseLog.ImportFile importRec in ServiceUseLog.LogDbAccess.AllImportRecords)
            {
                foreach (ServiceConsumeRecord summ in importRec.Summary.Values.SelectMany(l => l))
                {
                    addFinding(summ);
                }
            }
            foreach (ServiceDomainEntity dom in c_findings.Keys)
            {
                identifyConsumers(dom);
            }
            OutputLog.LOG_TIME("Log summaries: " + c_findings.Values.Sum(l => l.Count) + " endpoint invocations by address from " + ServiceUseLog.LogDbAccess.AllImportRecords.Count + " import(s)", OutputLog.LOG_TYPE.INFO);
            return true;
        }

        /// <summary>
        /// Like the white-list resolution: earlier candidates are purged, then every possible
        /// consumer that neither consumes nor ignores the endpoint becomes a new use.
        /// </summary>
        public static void ResolveLogFindings(ServiceDomainEntity p0)
        {
            OutputLog.LOG_TIME("* SERVICE DOMAIN " + p0.Name, OutputLog.LOG_TYPE.INFO);
            p0.Reconciler.PurgePolicyCommands();
            foreach (ServiceConsumeRecord rec in InvocationsInDomain(p0))
            {
                foreach (ApplEntity app in rec.PossibleConsumers)
                {
                    if (!app.CheckIsIgnoringConsume(rec.Endpoint))
                    {
                        p0.Reconciler.AddNewUse(rec.Endpoint, app, SourcePolicy.ApiGateway_AssertAccessOK);
                    }
                }
            }
        }

        private static void addFinding(ServiceConsumeRecord summ)
        {
            ServiceDomainEntity dom = summ.Endpoint.ServiceDomain;
            List<ServiceConsumeRecord> records;
            if (!c_findings.TryGetValue(dom, out records))
            {
                records = new List<ServiceConsumeRecord>();
                c_findings.Add(dom, records);
            }
            ServiceConsumeRecord finding = records.Find(r => r.Endpoint == summ.Endpoint && r.InvokerAddress.Equals(summ.InvokerAddress, StringComparison.OrdinalIgnoreCase));
            if (finding == null)
            {
                finding = new ServiceConsumeRecord
                {
                    Endpoint = summ.Endpoint, EndpointId = summ.EndpointId, EndpointName = summ.EndpointName, ResolutionPath = summ.ResolutionPath,
                    InvokerAddress = summ.InvokerAddress, FirstInvoked = summ.FirstInvoked, LastInvoked = summ.LastInvoked,
                };
                records.Add(finding);
            }
            finding.Invocations += summ.Invocations;
            if (summ.FirstInvoked < finding.FirstInvoked) finding.FirstInvoked = summ.FirstInvoked;
            if (summ.LastInvoked > finding.LastInvoked) finding.LastInvoked = summ.LastInvoked;
        }

        private static void identifyConsumers(ServiceDomainEntity dom)
        {
            List<ApplEntity> possibleConsumers = dom.DeployedConsumers;
            foreach (ServiceConsumeRecord rec in InvocationsInDomain(dom))
            {
                rec.IdentifyPossibleConsumers(possibleConsumers);
            }
        }
    }
}
