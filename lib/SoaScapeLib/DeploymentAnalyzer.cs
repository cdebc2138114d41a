/*
 * Builds a text report for one host by comparing where endpoints say they route with the host that
 * owns each address in the host's domain. The constructor fixes the host and an optional single
 * application. Analyze then rebuilds Findings and Report from scratch, logs the count and shows
 * the report in a popup on the active form. Each mismatch goes through finding, which records it
 * in Findings and also marks it in the report with " ! ".
 */
using System.Collections.Specialized;
using System.Text;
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
    /// How the deployments on a host agree with the addresses their endpoints route to: for the
    /// host's applications (or the one application given) the host reference of each mediated
    /// endpoint is looked up among the addresses of the domain, and the endpoints of other
    /// applications that route to the host's addresses are listed. The report is logged and shown.
    /// </summary>
    public class DeploymentAnalyzer
    {
        private readonly HostEntity m_host;
        /// <summary>
        /// When null, Analyze checks every application on the host; otherwise it checks only this
        /// one, though the section on foreign endpoints still covers the whole host.
        /// </summary>
        private readonly ApplEntity m_appl;

        public DeploymentAnalyzer(HostEntity host, ApplEntity appl)
        {
            m_host = host;
            m_appl = appl;
        }

        /// <summary>
        /// Mismatch texts from the last Analyze run; cleared when the run starts.
        /// </summary>
        public List<string> Findings { get; } = new List<string>();

        public string Report { get; private set; } = "";

        public void Analyze()
        {
            ServiceDomainEntity dom = m_host.ServiceDomain;
            Findings.Clear();
            StringBuilder report = new StringBuilder();
            // Uses SoaBrowser.DefaultHostingEnv when the host names no hosting environment; a
            // missing domain prints as empty.
            report.AppendLine("HOST: " + m_host.VerboseNameInDomain + " in " + dom?.Name + ", hosting: " + (m_host.HostingEnv ?? SoaBrowser.DefaultHostingEnv)?.Name);
            report.AppendLine("Applications: " + (m_host.Applications.Count == 0 ? "none" : string.Join(", ", m_host.Applications.ConvertAll(a => a.VerboseNameInDomain))));
            foreach (IntermediaryEntity im in SoaBrowser.c_intermediaries.FindAll(i => i.Host == m_host))
                report.AppendLine("Hosts the intermediary " + im.Name);

            List<ApplEntity> appls = m_appl == null ? m_host.Applications : new List<ApplEntity> { m_appl };
            foreach (ApplEntity appl in appls)
            {
                report.AppendLine();
                report.AppendLine(appl.VerboseNameInDomainExtended + (appl.HasHostAddressFromService ? " (host from a protected endpoint)" : ""));
                // Only non-direct endpoints of the application's services are checked.
                foreach (EndpointEntity ep in appl.Services.SelectMany(s => s.Endpoints).Where(e => !e.IsDirectEndpoint))
                {
                    string reference = hostReference(ep);
                    // An endpoint with neither reference is noted in the report but not counted as
                    // a finding.
                    if (reference.Length == 0)
                    {
                        report.AppendLine("   " + ep.LongName + ": no protected endpoint address");
                        continue;
                    }
                    // The address must lie in the host's own domain and match ignoring case; e.g.
                    // reference "GW01" matches an address "gw01" there, and it is OK only if that
                    // address belongs to this host.
                    AddressEntity address = SoaBrowser.c_addresses.Find(a => a.ServiceDomain == dom && reference.Equals(a.Address, StringComparison.OrdinalIgnoreCase));
                    if (address?.Host == m_host)
                        report.AppendLine("   " + ep.LongName + " -> " + reference + ": OK");
                    else
                        finding(report, ep.LongName + " -> " + reference + (address == null ? " is not a known address"
                                     : address.Host == null ? " belongs to no host" : " belongs to the host " + address.Host.VerboseNameInDomain));
                }
            }

            // Lower-cased so the Contains test below ignores case, like the address lookup above.
            List<string> own = m_host.Addresses.ConvertAll(a => a.Address.ToLowerInvariant());
            // Endpoints with no providing application also count here, since their null host
            // differs from this host.
            List<EndpointDB> foreign = SoaBrowser.c_endpoints.FindAll(e => !e.IsDirectEndpoint && e.ServiceDomain == dom
                                                                       && own.Contains(hostReference(e).ToLowerInvariant())
                                                                       && e.ProvidingApplication?.Host != m_host);
            if (foreign.Count > 0)
            {
                report.AppendLine();
                report.AppendLine("Endpoints of applications on other hosts routing to this host:");
                foreach (EndpointDB ep in foreign)
                    finding(report, ep.LongName + " of " + (ep.ProvidingApplication?.VerboseNameInDomainExtended ?? "(no application)") + " -> " + hostReference(ep));
            }
            report.AppendLine();
            report.AppendLine(Findings.Count == 0 ? "No discrepancies found." : Findings.Count + " discrepancies found.");
            Report = report.ToString();
            OutputLog.LOG("Analyzing host " + m_host.VerboseName + ": " + Findings.Count + " discrepancies");
            // The popup is 700 wide; the same text stays available in Report.
            FsB.ShowInfoPopup(Form.ActiveForm, Report, FsB.DefaultPopupLocation(Form.ActiveForm), 700);
        }

        private void finding(StringBuilder report, string text)
        {
            Findings.Add(text);
            report.AppendLine(" ! " + text);
        }

        private static string hostReference(EndpointEntity ep)
        {
            // A non-blank HostReference wins; otherwise the protected endpoint host is used. Null
            // becomes empty, so callers can test Length and lower-case the result without a null
            // check.
            return (string.IsNullOrWhiteSpace(ep.HostReference) ? ep.ProtectedEndpointHost : ep.HostReference) ?? "";
        }
    }
}
