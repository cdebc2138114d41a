using System.Xml;

namespace SoaScapeLib
{
    /// <summary>
    /// The API registry side of an intermediary: where its registry tree is, its special
    /// endpoints and consumers, user-defined routings and routing exceptions. They are kept in
    /// the first child of XmlDefinition, next to directoryName:
    /// ignoredEndpoints/endpoint[@reason,@resolutionPath,@auto,@date]/id,
    /// ignoredConsumers/consumer[@reason]/id and
    /// userRoutings/routing[@url,@resolutionPath,@note,@date]/id.
    /// </summary>
    public partial class IntermediaryEntity : IComparable<IntermediaryEntity>
    {

        private List<Tuple<string, string, string, string, bool>> m_specialEndpoints;
        private List<Tuple<string, string, string, string, bool>> m_specialEndpointsErr = new List<Tuple<string, string, string, string, bool>>();
        private Dictionary<string, string> m_specialConsumers;

        public void SetRegistryTreeUrl(string url)
        {
            RegistryTreeUrl = url;
        }

        /// <summary>
        /// By name: the registry reader keeps gateways in sorted dictionaries.
        /// </summary>
        public int CompareTo(IntermediaryEntity other)
        {
            return string.CompareOrdinal(Name, other?.Name);
        }

        private List<XmlElement> registryNodes(string listName, string itemName)
        {
            XmlNode list = XmlDefinition?.DocumentElement?.FirstChild?.SelectSingleNode(listName);
            return list == null ? new List<XmlElement>() : list.SelectNodes(itemName).Cast<XmlElement>().ToList();
        }

        private static string id(XmlElement e)
        {
            return e.SelectSingleNode("id")?.InnerText ?? "";
        }

        // ---- special endpoints and consumers ----

        /// <summary>
        /// (gateway name, endpoint id, resolution path, reason, marked automatically).
        /// </summary>
        public List<Tuple<string, string, string, string, bool>> GetSpecialEndpointTuples()
        {
            if (m_specialEndpoints == null)
                m_specialEndpoints = registryNodes("ignoredEndpoints", "endpoint").ConvertAll(e => new Tuple<string, string, string, string, bool>(
                    Name, id(e), e.GetAttribute("resolutionPath"), e.GetAttribute("reason"), e.GetAttribute("auto").Equals("true", StringComparison.OrdinalIgnoreCase)));
            return m_specialEndpoints.ToList();
        }

        public void InvalidateSpecialEndpoints()
        {
            m_specialEndpoints = null;
        }

        /// <summary>
        /// The special endpoints that are fine; those not among the registry endpoints given (when
        /// given) or without a resolution path are kept for GetSpecialEndpointsErr.
        /// </summary>
        public List<Tuple<string, string, string, string, bool>> GetSpecialEndpoints(List<EndpointRegistry> registryEndpoints)
        {
            List<Tuple<string, string, string, string, bool>> all = GetSpecialEndpointTuples();
            m_specialEndpointsErr = all.FindAll(t => string.IsNullOrWhiteSpace(t.Item3)
                || (registryEndpoints != null && registryEndpoints.Find(e => e.Intermediary == this && e.IntermediaryGivenId.Equals(t.Item2)) == null));
            return all.FindAll(t => !m_specialEndpointsErr.Contains(t));
        }

        public List<Tuple<string, string, string, string, bool>> GetSpecialEndpointsErr()
        {
            return m_specialEndpointsErr;
        }

        /// <summary>
        /// Special consumers: address to reason.
        /// </summary>
        public Dictionary<string, string> GetSpecialConsumerIpAddrs()
        {
            if (m_specialConsumers == null)
            {
                m_specialConsumers = new Dictionary<string, string>();
                foreach (XmlElement e in registryNodes("ignoredConsumers", "consumer"))
                    m_specialConsumers[id(e)] = e.GetAttribute("reason");
            }
            return new Dictionary<string, string>(m_specialConsumers);
        }

        /// <summary>
        /// (address, reason).
        /// </summary>
        public List<Tuple<string, string>> GetSpecialConsumerTuples()
        {
            return GetSpecialConsumerIpAddrs().Select(kv => new Tuple<string, string>(kv.Key, kv.Value)).ToList();
        }

        public void ResetSpecialConsumers()
        {
            m_specialConsumers = null;
        }

        // ---- routings ----

        /// <summary>
        /// Starts the routing exceptions of a registry load with the domain's registry endpoints
        /// of this gateway.
        /// </summary>
        public void SetExceptions(List<EndpointRegistry> domainEndpoints)
        {
            Exceptions = new IntermediaryExceptions(this, domainEndpoints.FindAll(e => e.Intermediary == this));
        }

        public void PreparePolicyRouting(out bool saveNeeded)
        {
            saveNeeded = false;
            if (Exceptions == null)
                Exceptions = new IntermediaryExceptions(this, new List<EndpointRegistry>());
            Exceptions.PrepareForPolicies();
        }

        /// <summary>
        /// (gateway name, endpoint id, resolution path, chosen routing url, note).
        /// </summary>
        public List<Tuple<string, string, string, string, string>> GetUserRoutingTuples()
        {
            return registryNodes("userRoutings", "routing").ConvertAll(e => new Tuple<string, string, string, string, string>(
                Name, id(e), e.GetAttribute("resolutionPath"), e.GetAttribute("url"), e.GetAttribute("note")));
        }

        /// <summary>
        /// The registry endpoints of the current load with a stored routing, except the
        /// invalidated ones; null before a load.
        /// </summary>
        public List<EndpointRegistry> GetUserResolvedRoutings(List<EndpointRegistry> invalidated)
        {
            if (Exceptions == null)
                return null;
            List<string> ids = GetUserRoutingTuples().ConvertAll(t => t.Item2);
            return Exceptions.Endpoints.FindAll(e => ids.Contains(e.IntermediaryGivenId) && !invalidated.Contains(e));
        }

        /// <summary>
        /// The stored routings become the protected endpoints of the given endpoints; an unchanged
        /// routing keeps its note and date.
        /// </summary>
        public void ReplaceUserDefinedRouting(List<EndpointRegistry> resolved, string note)
        {
            XmlDocument xml = XmlDefinition;
            XmlNode def = xml.DocumentElement.FirstChild;
            XmlNode list = def.SelectSingleNode("userRoutings");
            List<XmlElement> old = registryNodes("userRoutings", "routing");
            if (list == null)
                list = def.AppendChild(xml.CreateElement("userRoutings"));
            list.RemoveAll();
            foreach (EndpointRegistry ep in resolved)
            {
                XmlElement kept = old.Find(e => id(e).Equals(ep.IntermediaryGivenId) && e.GetAttribute("url").Equals(ep.ProtectedEndpoint, StringComparison.OrdinalIgnoreCase));
                XmlElement routing = xml.CreateElement("routing");
                routing.SetAttribute("url", ep.ProtectedEndpoint);
                routing.SetAttribute("resolutionPath", ep.ResolutionPath);
                routing.SetAttribute("note", kept?.GetAttribute("note") ?? note);
                routing.SetAttribute("date", kept?.GetAttribute("date") ?? DateTime.Today.ToShortDateString());
                routing.AppendChild(xml.CreateElement("id")).InnerText = ep.IntermediaryGivenId;
                list.AppendChild(routing);
            }
        }

        internal void RemoveUserDefinedRoutings(List<string> endpointIds)
        {
            foreach (XmlElement e in registryNodes("userRoutings", "routing").FindAll(e => endpointIds.Contains(id(e))))
                e.ParentNode.RemoveChild(e);
        }

        private ApplEntity m_infraComponent;

        /// <summary>
        /// The infrastructure component of the gateway is the infrastructure application named
        /// after it, deployed in its domain.
        /// </summary>
        private ApplEntity findInfraComponent()
        {
            return SoaBrowser.AllDeployedApplications.Find(a => a.ServiceDomain == ServiceDomain && a.Infrastructure && a.Name.Equals(Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Declares a registry endpoint of this gateway an infrastructure service: the endpoint
        /// (added to the database when new) becomes an endpoint of the API of that name of the
        /// gateway's infrastructure component, which is made (in an infrastructure business unit
        /// of the home organisation, on the gateway's host) when the gateway has none.
        /// </summary>
        public bool AddInfraServiceFromRegistry(EndpointRegistry ep, out string error)
        {
            error = "";
            if (ep.Intermediary != this)
            {
                error = "the endpoint belongs to " + ep.Intermediary?.Name;
                return false;
            }
            ApplEntity infra = InfraComponent ?? makeInfraComponent(out error);
            if (infra == null)
                return false;
            InfraComponent = infra;

            EndpointDB epDB = EndpointsDB.Find(e => e.IntermediaryGivenId.Equals(ep.IntermediaryGivenId));
            if (epDB == null)
            {
                string name = new[] { ep.ServiceName, ep.IntermediaryGivenName, ep.IntermediaryGivenId }.First(n => !string.IsNullOrWhiteSpace(n));
                ServiceEntity api = infra.Application.OutlineServiceWithName(name) ?? (ServiceEntity)SoaBrowser.AddService(infra.Application, name);
                ServiceEntity version = api?.ServiceVersions.Find(v => v.Parent == infra.OriginAppl) ?? (api == null ? null : (ServiceEntity)SoaBrowser.AddServiceVersion(api, infra.OriginAppl, "1"));
                ServiceEntity deployed = infra.Services.Find(s => s.Origin == version);
                if (deployed == null)
                {
                    error = "cannot add the API " + name + " to " + infra.VerboseName + " " + SoaBrowser.LastError;
                    return false;
                }
                epDB = SoaBrowser.AddEndpoint(deployed, this, ep.IntermediaryGivenId, ep.IntermediaryGivenName, ep.ResolutionPath);
                epDB.ProtectedEndpoint = ep.ProtectedEndpoint;
                epDB.HostReference = ep.HostReference;
                epDB.ServiceName = ep.ServiceName;
                epDB.IsSoap = ep.IsSoap;
                epDB.IsEnabled = ep.IsEnabled;
            }
            epDB.Infrastructure = true;
            epDB.InfrastructureService = true;
            epDB.Flags = ep.Flags;
            ep.InfrastructureService = true;
            ep.Infrastructure = true;
            ep.AttachToEndpointDB(epDB);
            return true;
        }

        private ApplEntity makeInfraComponent(out string error)
        {
            error = "";
            OrgEntity home = SoaBrowser.HomeOrganization;
            if (home == null)
            {
                error = "there is no home organization";
                return null;
            }
            BusinessUnitEntity bu = home.BusinessUnits.Find(b => b.Infrastructure) ?? (BusinessUnitEntity)SoaBrowser.AddBusinessUnit(home, "Infrastructure", true, false);
            ApplEntity appl = bu?.Applications.Find(a => a.Name.Equals(Name, StringComparison.OrdinalIgnoreCase)) ?? (bu == null ? null : SoaBrowser.AddApplication(bu, Name, true));
            ApplEntity version = appl == null ? null : appl.Originated.FirstOrDefault() ?? SoaBrowser.AddApplicationVersion(appl, "1", true);
            ApplEntity deployment = version == null ? null : version.Originated.Find(d => d.ServiceDomain == ServiceDomain) ?? SoaBrowser.AddDeployedApplication(version, ServiceDomain, "", true);
            if (deployment == null)
                error = "cannot make the infrastructure component of " + Name + " " + SoaBrowser.LastError;
            else if (Host != null)
                deployment.SetHost(Host, true);
            return deployment;
        }
    }
}
