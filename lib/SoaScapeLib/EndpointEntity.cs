using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// An endpoint of a deployed API: exposed by an intermediary (mediated, identified by the id
    /// and name the intermediary gives it) or the direct endpoint every deployed API has. The
    /// database keeps EndpointDB; the registry reader builds EndpointRegistry.
    /// </summary>
    public class EndpointEntity : SoaEntity
    {
        [Flags]
        public enum Markings
        {
            NO_HTTP_ROUTING = 1,
            NO_POLICY = 2,
            NO_PROTECTED_URL = 4,
            NON_STANDARD_HTTP_ROUTING = 8,
        }

        private ServiceDomainEntity m_serviceDomain;
        private EndpointEntity m_cascadedTo;
        private readonly List<EndpointEntity> m_cascadedFrom = new List<EndpointEntity>();

        public EndpointEntity()
        {
            EntityRealm = Realm.Deployed;
        }

        /// <summary>
        /// The deployed API.
        /// </summary>
        public ServiceEntity Parent { get; set; }
        public IntermediaryEntity Intermediary { get; set; }

        public ServiceDomainEntity ServiceDomain
        {
            get => m_serviceDomain ?? Parent?.ServiceDomain ?? Intermediary?.ServiceDomain;
            set => m_serviceDomain = value;
        }

        public ApplEntity ProvidingApplication => Parent?.DeployedApplication;
        public override ApplEntity Application => ProvidingApplication?.Application;

        public bool IsDirectEndpoint { get; set; }
        public string IntermediaryGivenId { get; set; } = "";
        public string IntermediaryGivenName { get; set; } = "";
        public string ResolutionPath { get; set; } = "";
        public string ProtectedEndpoint { get; set; } = "";
        public string ProtectedEndpointButHost { get; set; }
        public string ProtectedEndpointHost { get; set; }
        public string CleanProtectedEndpointButHost { get; set; }
        public string CleanResolutionPath { get; set; }
        public string HostReference { get; set; } = "";
        public string ServiceName { get; set; } = "";
        public string ServiceNameByUser { get; set; } = "";
        public string ServiceNameFromWSDL { get; set; } = "";
        public string ChosenServiceName { get; set; }
        public string CurrentServiceName { get; set; }
        public bool IsServiceNameFromWSDL { get; set; }
        public List<string> MultipleServiceNames { get; set; }
        public string TargetNamespace { get; set; } = "";
        public bool IsSoap { get; set; }
        public bool IsEnabled { get; set; } = true;
        public bool Infrastructure { get; set; }
        public EndpointPolicy Policy { get; set; }
        public EndpointAccessInfo PolicyAccessInfo { get; set; }
        public object Tag { get; set; }

        #region Cascades (gateway to gateway)

        public EndpointEntity CascadedTo
        {
            get => m_cascadedTo;
            set => SetCascadedTo(value);
        }

        /// <summary>
        /// The endpoints that route to this one.
        /// </summary>
        public List<EndpointEntity> CascadedFrom => new List<EndpointEntity>(m_cascadedFrom);
        public bool IsCascaded => m_cascadedTo != null;

        public void SetCascadedTo(EndpointEntity endpoint)
        {
            m_cascadedTo?.m_cascadedFrom.Remove(this);
            m_cascadedTo = endpoint;
            endpoint?.m_cascadedFrom.Add(this);
        }

        #endregion

        public override List<LinkEntity> ConsumedBy => SoaBrowser.c_links.FindAll(l => l.Consumed == this);

        public string DisplayName => IsDirectEndpoint ? "(direct) " + Parent?.NameAndVersion : string.IsNullOrEmpty(IntermediaryGivenName) ? Name : IntermediaryGivenName;
        public string DisplayName2 => DisplayName + (string.IsNullOrEmpty(ResolutionPath) ? "" : " [" + ResolutionPath + "]");
        public string LongName => (Intermediary == null ? "" : Intermediary.Name + ": ") + DisplayName2;
        public string InfrastructureDisplayName => "INFRA " + LongName;
        public override string VerboseName => IsDirectEndpoint ? DisplayName + " of " + ProvidingApplication?.VerboseName : LongName;
        public override string VerboseName2 => (Intermediary == null ? "" : Intermediary.Name + "/") + (IsDirectEndpoint ? DisplayName : IntermediaryGivenId);
        public override string EntityClassName => "Endpoint";

        public override string DisplayImageKey()
        {
            return ProvidingApplication != null && ProvidingApplication.IsExternal ? "endpoint_external" : "endpoint";
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("name", "Name", DisplayName),
                new GridEntry("intermediary", "Intermediary", Intermediary?.Name),
                new GridEntry("id", "Id", IntermediaryGivenId),
                new GridEntry("resolutionPath", "Resolution Path", ResolutionPath),
                new GridEntry("protectedEndpoint", "Protected Endpoint", ProtectedEndpoint),
                new GridEntry("api", "API", Parent?.VerboseName),
            };
            if (verbose)
            {
                fields.Add(new GridEntry("serviceName", "Service Name", ServiceName));
                fields.Add(new GridEntry("hostReference", "Host Reference", HostReference));
                fields.Add(new GridEntry("enabled", "Enabled", IsEnabled));
                fields.Add(new GridEntry("soap", "SOAP", IsSoap));
                fields.Add(new GridEntry("description", "Description", Description, true));
            }
            return fields;
        }

        /// <summary>
        /// The registry endpoint of a (gateway name, endpoint id, resolution path) tuple: the one
        /// of the gateway with the id and path, else the only one of the gateway with the path (its
        /// id changed). Null when there is none; p2 then tells why when it is known.
        /// </summary>
        public static EndpointEntity GetEndpointFromTuple(Tuple<string, string, string> p0, List<EndpointRegistry> p1, out string p2)
        {
            p2 = "";
            List<EndpointRegistry> onGateway = p1.FindAll(e => e.Intermediary != null && e.Intermediary.Name.Equals(p0.Item1, StringComparison.OrdinalIgnoreCase));
            EndpointRegistry byId = onGateway.Find(e => e.IntermediaryGivenId.Equals(p0.Item2, StringComparison.OrdinalIgnoreCase));
            if (byId != null && byId.ResolutionPath.Equals(p0.Item3))
                return byId;
            List<EndpointRegistry> byPath = onGateway.FindAll(e => e.ResolutionPath.Equals(p0.Item3));
            if (byPath.Count == 1)
                return byPath[0];
            if (byId != null)
                p2 = "resolution path changed to " + byId.ResolutionPath;
            else if (byPath.Count > 1)
                p2 = byPath.Count + " endpoints with the resolution path " + p0.Item3;
            else if (onGateway.Count == 0)
                p2 = "no endpoints of " + p0.Item1 + " in the registry";
            return null;
        }
    }
}
