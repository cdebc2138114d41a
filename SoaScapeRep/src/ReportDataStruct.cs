using System.Text;
using System.Text.Json;
using SoaScapeLib;

namespace SoaScapeRep
{
    /// <summary>
    /// Writes the model as data files into the data root, beside the reports: dependencies.json
    /// (who consumes which API, at design time and at runtime), properties.json (the properties of
    /// each application) and descriptions.txt. Errors go to LastError and to
    /// &lt;dataRoot&gt;\log\data.log.
    /// </summary>
    public class ReportDataStruct
    {
        readonly string m_dataRoot;
        static readonly JsonSerializerOptions c_jsonOptions = new JsonSerializerOptions { WriteIndented = true };

        public ReportDataStruct(string dataRoot)
        {
            m_dataRoot = dataRoot;
        }

        public string LastError { get; set; } = "";

        /// <summary>
        /// One entry per consume: consumer and provider applications with versions, the API and
        /// its version, the kind ("design-time" or "runtime") and, at runtime, the domain and the
        /// endpoint.
        /// </summary>
        public bool WriteDependencies()
        {
            return write("dependencies.json", () =>
            {
                var dependencies = new List<Dictionary<string, string>>();
                foreach (LinkEntity l in SoaBrowser.AllDesignTimeLinks.Concat(SoaBrowser.AllRuntimeLinks))
                {
                    ServiceEntity api = l.ConsumedService ?? l.ConsumedEndpoint?.Parent;
                    if (l.Consumer == null || api == null)
                        continue;
                    ApplEntity provider = api.Parent;
                    dependencies.Add(new Dictionary<string, string>
                    {
                        ["kind"] = l.IsDeployed ? "runtime" : "design-time",
                        ["consumer"] = l.Consumer.Name,
                        ["consumerVersion"] = l.Consumer.Version,
                        ["consumerBusinessUnit"] = l.Consumer.BusinessUnit?.VerboseName,
                        ["provider"] = provider?.Name,
                        ["providerVersion"] = provider?.Version,
                        ["providerBusinessUnit"] = provider?.BusinessUnit?.VerboseName,
                        ["api"] = api.Name,
                        ["apiVersion"] = api.Version,
                        ["domain"] = l.IsDeployed ? l.ConsumedEndpoint.ServiceDomain?.Name : null,
                        ["endpoint"] = l.IsDeployed ? l.ConsumedEndpoint.LongName : null,
                    });
                }
                return JsonSerializer.Serialize(new { created = now(), dependencies }, c_jsonOptions);
            });
        }

        /// <summary>
        /// One entry per application: organisation, business unit, owner, composite, flags,
        /// contacts, versions with their deployments and the APIs it provides.
        /// </summary>
        public bool WriteProperties()
        {
            return write("properties.json", () =>
            {
                var applications = SoaBrowser.AllApplications.OrderBy(a => a.Name).Select(a => new
                {
                    name = a.Name,
                    organization = a.Organization?.Name,
                    businessUnit = a.BusinessUnit?.Name,
                    businessOwner = a.BusinessUnit?.BusinessOwner,
                    composite = a.Composite?.Name,
                    external = a.IsExternal,
                    infrastructure = a.Infrastructure,
                    infoURL = a.InfoURL,
                    contacts = a.GetOwnContacts().ConvertAll(c => c.Name),
                    versions = a.Originated.Select(v => new
                    {
                        version = v.Version,
                        deployments = v.Originated.Select(d => new { domain = d.ServiceDomain?.Name, alias = d.Alias, host = d.Host?.Name }),
                    }),
                    apis = a.Services.Select(s => new { name = s.Name, versions = s.ServiceVersions.ConvertAll(v => v.Version), infoURL = s.InfoURL }),
                });
                return JsonSerializer.Serialize(new { created = now(), applications }, c_jsonOptions);
            });
        }

        /// <summary>
        /// "Application: description" and "Application/API: description" lines for the given
        /// applications (null: all). Versions add their own lines with includeVersions;
        /// entities without a description are written only with includeEmpty.
        /// </summary>
        public bool WriteDescriptions(List<ApplEntity> applications, bool includeVersions, bool includeEmpty)
        {
            return write("descriptions.txt", () =>
            {
                StringBuilder sb = new StringBuilder();
                Action<string, string> line = (name, description) =>
                {
                    if (includeEmpty || !string.IsNullOrWhiteSpace(description))
                        sb.AppendLine(name + ": " + (description ?? "").Replace("\r", " ").Replace("\n", " "));
                };
                foreach (ApplEntity a in (applications ?? SoaBrowser.AllApplications).OrderBy(a => a.Name))
                {
                    line(a.Name, a.Description);
                    if (includeVersions)
                        a.Originated.ForEach(v => line(a.Name + " v" + v.Version, v.Description));
                    foreach (ServiceEntity s in a.Services)
                    {
                        line(a.Name + "/" + s.Name, s.Description);
                        if (includeVersions)
                            s.ServiceVersions.ForEach(v => line(a.Name + "/" + s.Name + " v" + v.Version, v.Description));
                    }
                }
                return sb.ToString();
            });
        }

        //-----------------------------------------------------------------------------

        static string now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        bool write(string fileName, Func<string> content)
        {
            string path = Path.Combine(m_dataRoot, fileName);
            try
            {
                File.WriteAllText(path, content(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                LastError = "Could not write " + path + ": " + ex.Message;
                OutputLog.PROCESS_EXCEPTION(LastError, ex);
                Directory.CreateDirectory(Path.Combine(m_dataRoot, "log"));
                File.AppendAllText(Path.Combine(m_dataRoot, "log", "data.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + LastError + Environment.NewLine);
                return false;
            }
        }
    }
}
