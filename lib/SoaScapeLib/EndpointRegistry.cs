using System.Net;
using System.Xml;
using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// An endpoint as the API registry publishes it: the folder &lt;epFolder&gt;/ of its gateway
    /// holding index.xml (the endpoint data) and policybase64.xml (its access policy). index.xml:
    /// &lt;endpoint&gt;&lt;id/&gt;&lt;name/&gt;&lt;serviceName/&gt;&lt;resolutionPath/&gt;&lt;protectedEndpoint/&gt;&lt;enabled/&gt;
    /// &lt;soap/&gt;&lt;version/&gt;&lt;policyVersion/&gt;&lt;policyMgrPath/&gt;&lt;wsdlServiceName/&gt;&lt;lastUpdate/&gt;&lt;/endpoint&gt;;
    /// the id is the folder name.
    /// </summary>
    public class EndpointRegistry : EndpointEntity
    {
        public const string IndexFile = "index.xml";
        public const string PolicyFile = "policybase64.xml";

        private string m_serviceNameBeforeEdit;

        /// <summary>
        /// A skeletal endpoint of the folder (as listed, possibly URL-encoded, e.g. "1001/");
        /// surrogate marks a stand-in for an endpoint on another gateway.
        /// </summary>
        public EndpointRegistry(string folderUrl, IntermediaryEntity intermediary, bool surrogate)
        {
            UrlRegistryFolder = folderUrl;
            Intermediary = intermediary;
            ServiceDomain = intermediary?.ServiceDomain;
            IsSurrogateEndpoint = surrogate;
            IntermediaryGivenId = WebUtility.UrlDecode(folderUrl).TrimEnd('/', '\\');
            Name = IntermediaryGivenId;
            Enabled = "";
            LastUpdate = "";
            LastError = "";
        }

        public string UrlRegistryFolder { get; set; }
        public string Enabled { get; set; }
        public string LastUpdate { get; set; }
        public string Version { get; set; }
        public string PolicyVersion { get; set; }
        public string PolicyManagerPath { get; set; }
        public Markings Flags { get; set; }
        public bool InfrastructureService { get; set; }
        public bool IsGatewayEndpoint { get; set; }
        public bool IsSurrogateEndpoint { get; set; }
        public EndpointDB AttachedEndpointDB { get; set; }
        public bool IsAttached { get; set; }

        /// <summary>
        /// Reads index.xml. Unreadable or malformed files give ConnectionError / FormatError; an
        /// endpoint without an HTTP(S) routing or resolution path is read but reported with a
        /// content error.
        /// </summary>
        public bool LoadFromRegistry(IRegistryReader reader, out EndpointError error, bool logErrors)
        {
            error = EndpointError.None;
            LastError = "";
            if (!reader.GetUrl(Intermediary, UrlRegistryFolder, IndexFile, out string url) || !reader.ReadFile(url, out string text) || string.IsNullOrWhiteSpace(text))
            {
                return fail(EndpointError.ConnectionError, "Cannot read " + UrlRegistryFolder + IndexFile, logErrors, out error);
            }
            XmlElement e;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(text);
                e = xml.DocumentElement;
            }
            catch (XmlException ex)
            {
                return fail(EndpointError.FormatError, "Malformed " + UrlRegistryFolder + IndexFile + ": " + ex.Message, logErrors, out error);
            }

            IntermediaryGivenName = field(e, "name");
            ServiceName = field(e, "serviceName");
            ServiceNameFromWSDL = field(e, "wsdlServiceName");
            IsServiceNameFromWSDL = ServiceNameFromWSDL.Length > 0;
            ResolutionPath = field(e, "resolutionPath");
            CleanResolutionPath = ResolutionPath.TrimEnd('*');
            Enabled = field(e, "enabled");
            IsEnabled = Enabled.Equals("true", StringComparison.OrdinalIgnoreCase);
            IsSoap = field(e, "soap").Equals("true", StringComparison.OrdinalIgnoreCase);
            Version = field(e, "version");
            PolicyVersion = field(e, "policyVersion");
            PolicyManagerPath = field(e, "policyMgrPath");
            LastUpdate = field(e, "lastUpdate");
            Flags = 0;
            SetProtectedEndpoint(field(e, "protectedEndpoint"));

            if (!isHttp(ProtectedEndpoint))
            {
                Flags |= ProtectedEndpoint.Length == 0 ? Markings.NO_HTTP_ROUTING : Markings.NON_STANDARD_HTTP_ROUTING;
                return fail(EndpointError.NoHttpRouting, "No HTTP routing: '" + ProtectedEndpoint + "'", logErrors, out error);
            }
            if (ResolutionPath.Length == 0)
                return fail(EndpointError.NoResolutionPath, "No resolution path", logErrors, out error);
            return true;
        }

        private bool fail(EndpointError kind, string message, bool log, out EndpointError error)
        {
            error = kind;
            LastError = message;
            if (log)
                OutputLog.LOG(Intermediary?.Name + " " + UrlRegistryFolder + ": " + message, OutputLog.LOG_TYPE.VERBOSE);
            return false;
        }

        private static string field(XmlElement e, string name)
        {
            return e[name]?.InnerText.Trim() ?? "";
        }

        private static bool isHttp(string url)
        {
            return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads policybase64.xml; null when it is missing or malformed. The trace, when given,
        /// records the endpoint.
        /// </summary>
        public EndpointAccessInfo LoadRestrictionsFromPolicy(IRegistryReader reader, Layer7TraceRecorder traceRecorder)
        {
            EndpointAccessInfo info = null;
            if (reader.GetUrl(Intermediary, UrlRegistryFolder, PolicyFile, out string url) && reader.ReadFile(url, out string text) && !string.IsNullOrWhiteSpace(text))
            {
                try
                {
                    info = EndpointAccessInfo.FromPolicy(text);
                }
                catch (XmlException ex)
                {
                    OutputLog.LOG("Malformed " + url + ": " + ex.Message, OutputLog.LOG_TYPE.ERROR);
                }
            }
            if (info == null)
            {
                Flags |= Markings.NO_POLICY;
                LastError = "Cannot read " + UrlRegistryFolder + PolicyFile;
                return null;
            }
            PolicyAccessInfo = info;
            traceRecorder?.Record(this, info);
            return info;
        }

        /// <summary>
        /// Sets the protected endpoint (the routing target url) and its parts: host (the host
        /// reference), the rest after the host, and that rest up to any "${" variable.
        /// </summary>
        public void SetProtectedEndpoint(string url)
        {
            ProtectedEndpoint = url ?? "";
            string rest = ProtectedEndpoint;
            int scheme = rest.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
                rest = rest.Substring(scheme + 3);
            int slash = rest.IndexOf('/');
            string hostPort = slash < 0 ? rest : rest.Substring(0, slash);
            int colon = hostPort.LastIndexOf(':');
            ProtectedEndpointHost = (colon < 0 ? hostPort : hostPort.Substring(0, colon)).ToLowerInvariant();
            HostReference = ProtectedEndpointHost;
            ProtectedEndpointButHost = slash < 0 ? "" : rest.Substring(slash);
            int variable = ProtectedEndpointButHost.IndexOf("${", StringComparison.Ordinal);
            CleanProtectedEndpointButHost = variable < 0 ? ProtectedEndpointButHost : ProtectedEndpointButHost.Substring(0, variable);
            if (ProtectedEndpoint.Length == 0)
                Flags |= Markings.NO_PROTECTED_URL;
        }

        /// <summary>
        /// A policy without an HTTP route marks the endpoint as routed otherwise.
        /// </summary>
        public void AddAltRoutingFromPolicy(EndpointAccessInfo accessInfo)
        {
            if (accessInfo.Routes.Count == 0)
                Flags |= accessInfo.OtherRoutes.Count > 0 ? Markings.NON_STANDARD_HTTP_ROUTING : Markings.NO_HTTP_ROUTING;
        }

        /// <summary>
        /// The database endpoint also carries this endpoint's access policy (Tag, Policy,
        /// PolicyAccessInfo) while attached; the policy window and the command dialogs read it
        /// there.
        /// </summary>
        public void AttachToEndpointDB(EndpointDB endpointDB)
        {
            AttachedEndpointDB = endpointDB;
            IsAttached = true;
            endpointDB.AttachedEndpointRegistry = this;
            endpointDB.IsAttached = true;
            endpointDB.Tag = Tag;
            endpointDB.Policy = Policy;
            endpointDB.PolicyAccessInfo = PolicyAccessInfo;
        }

        /// <summary>
        /// Undoes the attachment on both sides.
        /// </summary>
        public void RelinkToDbAndDettach()
        {
            if (AttachedEndpointDB != null)
            {
                AttachedEndpointDB.AttachedEndpointRegistry = null;
                AttachedEndpointDB.IsAttached = false;
                AttachedEndpointDB.Tag = null;
                AttachedEndpointDB.Policy = null;
                AttachedEndpointDB.PolicyAccessInfo = null;
            }
            AttachedEndpointDB = null;
            IsAttached = false;
        }

        public void BeginServiceNameEdit()
        {
            m_serviceNameBeforeEdit = ServiceNameByUser;
        }

        public void CancelServiceNameEdit()
        {
            ServiceNameByUser = m_serviceNameBeforeEdit;
        }
    }
}
