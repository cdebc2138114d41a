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

        public static EndpointEntity GetEndpointFromTuple(Tuple<string, string, string> p0, List<EndpointRegistry> p1, out string p2) { throw new NotImplementedException("gap"); }
    }
}
