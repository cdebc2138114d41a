/*
 * Builds plain HTML report pages from the loaded model. WriteReports opens a log for the run,
 * loads the caption dictionary, and resolves the output folder and the business-unit groups. It
 * then has writePage wrap each table page, and the index page when asked, in a shared header and
 * footer. Each table page goes through forEachUnit, which walks those groups and hands each shown
 * application to a row writer, together with the two filters WriteReports builds. tr and enc
 * HTML-encode captions and model text, while row concatenates cells as given, so the writers
 * encode each cell themselves.
 */
using System.Net;
using System.Text;
using System.Xml;
using SoaScapeLib;

namespace SoaScapeRep
{
    /// <summary>
    /// Writes the SoaScape reports of the loaded model as plain HTML into &lt;dataRoot&gt;\reports:
    /// index.html, applications.html, apis.html and consumers.html. Captions come from the
    /// translations file (&lt;Translations&gt;&lt;Text key="..."&gt;caption&lt;/Text&gt;...); a key
    /// without an entry shows as itself. Each run is logged in &lt;dataRoot&gt;\log\reports.log.
    /// </summary>
    public class ReportUtil : ReportUtilCommon
    {
        /// <summary>
        /// Set only while WriteReports runs and cleared in its finally block, so a logLine call
        /// outside a run writes to no file.
        /// </summary>
        StreamWriter m_log;

        /// <summary>
        /// Only the paths are stored here. The translations file is read again at the start of
        /// every WriteReports, so an edit to it applies on the next run.
        /// </summary>
        public ReportUtil(string dataRoot, string translationsFile)
        {
            m_dataRoot = dataRoot;
            m_translationsFile = translationsFile;
        }

        /// <summary>
        /// Root of the API registry; the endpoints link to their registry pages below it.
        /// </summary>
        public string RegistryURL
        { get => m_rootURL; set { m_rootURL = value ?? ""; } }

        public void SetBasicAuthentication(string domain, string userid, string password)
        {
            // Null arguments become empty strings.
            m_domain = domain ?? "";
            m_userid = userid ?? "";
            m_password = password ?? "";
            m_windowsAuthentication = false;
            // Credentials exist only when the user id has non-whitespace text. With a blank user
            // id, m_credentials is null whatever the password is. Windows authentication is
            // switched off either way.
            hasCredentials = !string.IsNullOrWhiteSpace(m_userid);
            m_credentials = hasCredentials ? new NetworkCredential(m_userid, m_password, m_domain) : null;
        }

        /// <summary>
        /// Writes the reports of the business units (null: the internal units, then the external
        /// ones when includeExternal is set) into the reports folder (empty: "reports"). With a
        /// domain, only its deployments and runtime consumes are shown. Infrastructure
        /// applications are left out unless includeInfrastructure is set. An API version deployed
        /// in several domains is one row unless allowMultipleOfferings is set (then a row per
        /// deployment). False when a report could not be written (see LastError and the log).
        /// </summary>
        public bool WriteReports(BusinessUnitEntity[] businessUnits, string reportsFolder, ServiceDomainEntity domain,
                                 bool allowMultipleOfferings, bool includeExternal, bool includeInfrastructure, bool writeIndex)
        {
            // Without a logging directory, nothing is written and the method returns false before
            // any log is opened.
            DirectoryInfo logDir = GetLoggingDirectory();
            if (logDir == null)
                return false;
            // The log is overwritten on every run. The using statement keeps its own reference, so
            // the writer is still disposed after the finally block nulls the field.
            using (m_log = new StreamWriter(Path.Combine(logDir.FullName, "reports.log"), false, Encoding.UTF8))
            {
                try
                {
                    logLine("SoaScape reports " + c_version + ", database " + SoaBrowser.DatabaseName);
                    // A missing translations file stops the run before any page is written. The
                    // reason has already been logged and put in LastError.
                    if (!loadTranslations())
                        return false;
                    // A blank argument leaves m_reportsFolder as it is, so a folder set by an
                    // earlier call on the same object stays in use.
                    if (!string.IsNullOrWhiteSpace(reportsFolder))
                        m_reportsFolder = reportsFolder;
                    DirectoryInfo dir = GetOrCreateDirectory(Path.Combine(m_dataRoot, m_reportsFolder), "Could not get reports directory: ");
                    if (dir == null)
                    {
                        logLine(LastError);
                        return false;
                    }

                    // Both full lists stay in fields because forEachUnit compares a group by
                    // reference with m_allExternalBusinessUnits to pick its heading. Internal
                    // units sort by Name, external ones by VerboseName.
                    m_allInternalBusinessUnits = SoaBrowser.AllInternalBusinessUnits.Where(b => includeInfrastructure || !b.Infrastructure).OrderBy(b => b.Name).ToArray();
                    m_allExternalBusinessUnits = SoaBrowser.AllExternalBusinessUnits.Where(b => includeInfrastructure || !b.Infrastructure).OrderBy(b => b.VerboseName).ToArray();
                    m_BusinessUnits = new List<BusinessUnitEntity[]>();
                    // A caller's array is used as given: it is neither filtered for infrastructure
                    // nor sorted. Because it is never the freshly built external array, its units
                    // always get the internal heading.
                    if (businessUnits != null)
                        m_BusinessUnits.Add(businessUnits);
                    else
                    {
                        m_BusinessUnits.Add(m_allInternalBusinessUnits);
                        if (includeExternal)
                            m_BusinessUnits.Add(m_allExternalBusinessUnits);
                    }

                    Func<ApplEntity, bool> shown = a => includeInfrastructure || !a.Infrastructure;
                    // With no domain, inDomain passes everything; otherwise an entity passes only
                    // when its ServiceDomain is that domain. The writers apply it to deployed
                    // applications, to a deployment's parent and to a consumer.
                    Func<ApplEntity, bool> inDomain = d => domain == null || d.ServiceDomain == domain;

                    // The pages are written in this order. An exception in one of them skips the
                    // rest but leaves the earlier pages on disk.
                    writePage(dir, "applications.html", "Applications", sb => writeApplications(sb, shown, inDomain));
                    writePage(dir, "apis.html", "APIs", sb => writeApis(sb, shown, inDomain, allowMultipleOfferings));
                    writePage(dir, "consumers.html", "Consumers", sb => writeConsumers(sb, shown, inDomain));
                    if (writeIndex)
                        writePage(dir, "index.html", "Title", writeIndexBody);
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception, including one from loading malformed translations XML, ends
                    // the run with false and the message in LastError and in the log.
                    LastError = "Writing the reports failed: " + ex.Message;
                    logLine(LastError);
                    OutputLog.PROCESS_EXCEPTION(LastError, ex, DEBUG);
                    return false;
                }
                finally
                {
                    m_log = null;
                }
            }
        }

        //-----------------------------------------------------------------------------

        bool loadTranslations()
        {
            // The dictionary is rebuilt on every run, so keys from an earlier file do not linger.
            m_translations = new Dictionary<string, string>();
            if (!File.Exists(m_translationsFile))
            {
                LastError = "Translations file not found: " + m_translationsFile + " (copy Translations.xml from "
                          + AppDomain.CurrentDomain.BaseDirectory + " into the reports directory)";
                logLine(LastError);
                return false;
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(m_translationsFile);
            // Only direct Text children of the root are read. A repeated key keeps the text of its
            // last entry.
            foreach (XmlElement e in xml.DocumentElement.SelectNodes("Text"))
                m_translations[e.GetAttribute("key")] = e.InnerText;
            logLine("Translations: " + m_translations.Count + " from " + m_translationsFile);
            return true;
        }

        string tr(string key)
        {
            // A key missing from the file shows as the key itself, e.g. "ConsumedBy". The result
            // is already encoded, so it is not passed through enc again.
            return WebUtility.HtmlEncode(m_translations.TryGetValue(key, out string text) ? text : key);
        }

        static string enc(string text)
        {
            // Null becomes an empty cell instead of failing.
            return WebUtility.HtmlEncode(text ?? "");
        }

        void logLine(string text)
        {
            m_log?.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text);
            if (DEBUG)
                OutputLog.LOG(text);
        }

        void writePage(DirectoryInfo dir, string fileName, string titleKey, Action<StringBuilder> body)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + tr(titleKey) + "</title>");
            sb.AppendLine("<style>body{font-family:sans-serif} table{border-collapse:collapse} td,th{border:1px solid #999;padding:2px 6px;vertical-align:top}</style></head><body>");
            sb.AppendLine("<h1>" + tr(titleKey) + "</h1>");
            // Every page except the index links back to index.html, whether or not this run writes
            // the index.
            if (fileName != "index.html")
                sb.AppendLine("<p><a href=\"index.html\">" + tr("Title") + "</a></p>");
            body(sb);
            sb.AppendLine("</body></html>");
            // The whole page is built in memory first, so a failure inside body leaves no partial
            // file. Encoding.UTF8 writes a byte-order mark.
            File.WriteAllText(Path.Combine(dir.FullName, fileName), sb.ToString(), Encoding.UTF8);
            logLine("Written: " + fileName);
        }

        void writeIndexBody(StringBuilder sb)
        {
            sb.AppendLine("<p>" + tr("Database") + ": " + enc(Path.GetFileName(SoaBrowser.DatabaseName ?? "")) + "<br>"
                        + tr("Created") + ": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " (" + c_version + ")");
            // The registry line appears only when RegistryURL has been set.
            if (!string.IsNullOrWhiteSpace(m_rootURL))
                sb.Append("<br>" + tr("Registry") + ": <a href=\"" + enc(m_rootURL) + "\">" + enc(m_rootURL) + "</a>");
            sb.AppendLine("</p><ul>");
            sb.AppendLine("<li><a href=\"applications.html\">" + tr("Applications") + "</a></li>");
            sb.AppendLine("<li><a href=\"apis.html\">" + tr("APIs") + "</a></li>");
            sb.AppendLine("<li><a href=\"consumers.html\">" + tr("Consumers") + "</a></li>");
            sb.AppendLine("</ul>");
        }

        /// <summary>
        /// A heading per group of business units and per unit, then a table of the unit's
        /// applications the filter lets through.
        /// </summary>
        void forEachUnit(StringBuilder sb, Func<ApplEntity, bool> shown, string[] columns, Action<StringBuilder, ApplEntity> rows)
        {
            foreach (BusinessUnitEntity[] group in m_BusinessUnits)
            {
                // Empty groups get no heading. A unit with no shown applications still gets its
                // heading and a table holding only the header row.
                if (group.Length == 0)
                    continue;
                sb.AppendLine("<h2>" + tr(group == m_allExternalBusinessUnits ? "ExternalUnits" : "InternalUnits") + "</h2>");
                foreach (BusinessUnitEntity bu in group)
                {
                    sb.AppendLine("<h3>" + enc(bu.DisplayName) + "</h3>");
                    sb.AppendLine("<table><tr>" + string.Concat(columns.Select(c => "<th>" + tr(c) + "</th>")) + "</tr>");
                    foreach (ApplEntity appl in bu.Applications.Where(shown).OrderBy(a => a.Name))
                        rows(sb, appl);
                    sb.AppendLine("</table>");
                }
            }
        }

        /// <summary>
        /// Cells go in unencoded so that they can carry links and &lt;br&gt; tags.
        /// </summary>
        static void row(StringBuilder sb, params string[] cells)
        {
            sb.AppendLine("<tr>" + string.Concat(cells.Select(c => "<td>" + c + "</td>")) + "</tr>");
        }

        void writeApplications(StringBuilder sb, Func<ApplEntity, bool> shown, Func<ApplEntity, bool> inDomain)
        {
            // The first cell places an anchor named after the application, which the other pages
            // target as applications.html#name.
            forEachUnit(sb, shown, new[] { "Application", "Versions", "Deployments", "Contacts", "Description" }, (s, appl) =>
                row(s, "<a id=\"" + enc(appl.Name) + "\"></a>" + enc(appl.Name),
                       enc(string.Join(", ", appl.Originated.Select(v => v.Version))),
                       enc(string.Join(", ", appl.GetAllDeployed().Where(inDomain).Select(d => d.VerboseTreeName + " (v" + d.Version + ")"))),
                       enc(appl.GetAdminsList(", ")),
                       enc(appl.Description)));
        }

        void writeApis(StringBuilder sb, Func<ApplEntity, bool> shown, Func<ApplEntity, bool> inDomain, bool allowMultipleOfferings)
        {
            forEachUnit(sb, shown, new[] { "Application", "API", "Version", "Deployments", "Endpoints", "ConsumedBy" }, (s, appl) =>
            {
                foreach (ServiceEntity api in appl.Services.OrderBy(a => a.Name))
                {
                    foreach (ServiceEntity version in api.ServiceVersions)
                    {
                        // Only deployments whose parent passes the domain filter count.
                        List<ServiceEntity> deployed = version.Originated.Where(d => inDomain(d.Parent)).ToList();
                        // With allowMultipleOfferings on and three deployments, each deployment
                        // becomes its own offering, giving three rows. With the flag off or at
                        // most one deployment, one offering holds them all, so a version with no
                        // deployment in the domain still gets one row with empty Deployments and
                        // Endpoints.
                        IEnumerable<List<ServiceEntity>> offerings = allowMultipleOfferings && deployed.Count > 1
                                                                   ? deployed.Select(d => new List<ServiceEntity> { d })
                                                                   : new[] { deployed };
                        foreach (List<ServiceEntity> offering in offerings)
                        {
                            // Design-time consumers of the version are joined with the consumers
                            // of this offering's endpoints, so every offering row repeats the
                            // design-time ones. Null consumers drop out, and names are
                            // de-duplicated and sorted, so an application consuming through
                            // several endpoints is listed once.
                            var consumers = version.ConsumedBy.Where(l => !l.IsDeployed).Select(l => l.Consumer)
                                           .Concat(offering.SelectMany(d => d.Endpoints).SelectMany(e => e.ConsumedBy).Select(l => l.Consumer))
                                           .Where(c => c != null).Select(c => c.Application.Name).Distinct().OrderBy(n => n);
                            row(s, "<a href=\"applications.html#" + enc(appl.Name) + "\">" + enc(appl.Name) + "</a>",
                                   enc(api.Name), enc(version.Version),
                                   enc(string.Join(", ", offering.Select(d => d.Parent.VerboseTreeName))),
                                   string.Join("<br>", offering.SelectMany(d => d.Endpoints).Select(endpointLink)),
                                   enc(string.Join(", ", consumers)));
                        }
                    }
                }
            });
        }

        string endpointLink(EndpointEntity e)
        {
            // A direct endpoint, an endpoint without an intermediary, or a run without a registry
            // URL gives the encoded name without a link.
            if (e.IsDirectEndpoint || e.Intermediary == null || string.IsNullOrWhiteSpace(m_rootURL))
                return enc(e.LongName);
            // A root ending in '/' loses it first, so the joined path has a single slash before
            // data.
            string url = m_rootURL.TrimEnd('/') + "/data/" + e.Intermediary.GetMonitorDirectoryName() + "/web/" + e.IntermediaryGivenId + "/index.html";
            return "<a href=\"" + enc(url) + "\">" + enc(e.LongName) + "</a>";
        }

        void writeConsumers(StringBuilder sb, Func<ApplEntity, bool> shown, Func<ApplEntity, bool> inDomain)
        {
            forEachUnit(sb, shown, new[] { "Consumer", "API", "Version", "Provider", "Via" }, (s, appl) =>
            {
                foreach (LinkEntity l in appl.LinksAsConsumer())
                {
                    ServiceEntity api = l.ConsumedService ?? l.ConsumedEndpoint?.Parent;
                    // Links without a resolvable API are skipped. The domain filter applies only
                    // to links with an endpoint, so design-time consumes appear whatever domain
                    // was chosen.
                    if (api == null || (l.ConsumedEndpoint != null && !inDomain(l.Consumer)))
                        continue;
                    string via = l.ConsumedEndpoint == null ? tr("DesignTime") : endpointLink(l.ConsumedEndpoint);
                    // The provider cell links to the anchor of api.Application's name but shows
                    // api.Parent's display name.
                    row(s, enc(l.Consumer.DisplayName), enc(api.Name), enc(api.Version),
                           "<a href=\"applications.html#" + enc(api.Application?.Name) + "\">" + enc(api.Parent?.DisplayName) + "</a>", via);
                }
            });
        }
    }
}
