using System.Net;
using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// The access policy of one registry endpoint in its service domain and what it means for the
    /// domain's applications: the applications its whitelist admits, and the consuming links of
    /// the database endpoint that it confirms, lacks or no longer supports.
    /// </summary>
    public class EndpointPolicy : Entity
    {
        private readonly EndpointRegistry m_endpoint;
        private readonly ServiceDomainEntity m_domain;

        public EndpointPolicy(EndpointRegistry endpoint, ServiceDomainEntity domain)
        {
            m_endpoint = endpoint;
            m_domain = domain;
            Name = endpoint.IntermediaryGivenId;
        }

        public EndpointAccessInfo AccessInfo { get; private set; }
        public EndpointRegistry RegistryEndpoint => m_endpoint;

        /// <summary>
        /// The database endpoint the registry endpoint is attached to.
        /// </summary>
        public EndpointDB Endpoint => m_endpoint.AttachedEndpointDB;

        public List<ApplEntity> AllowedRuntimeApps { get; private set; } = new List<ApplEntity>();
        public List<LinkEntity> RegisteredUse { get; private set; } = new List<LinkEntity>();
        public List<LinkEntity> UnregisteredUse { get; private set; } = new List<LinkEntity>();
        public List<LinkEntity> DeletedUse { get; private set; } = new List<LinkEntity>();

        public void SetRestrictions(EndpointAccessInfo accessInfo)
        {
            AccessInfo = accessInfo;
            m_endpoint.Tag = this;
            m_endpoint.Policy = this;
            m_endpoint.PolicyAccessInfo = accessInfo;
        }

        public string RuleText()
        {
            return AccessInfo == null ? "(no policy)" : AccessInfo.RuleDef();
        }

        /// <summary>
        /// Matches the whitelist against the domain: addresses named by the policy are marked as
        /// seen, the endpoint becomes a source of the policy keys it names (a key named for the
        /// first time is added to the database), and the admitted
        /// applications are compared with the consumers of the database endpoint. Addresses and
        /// certificates of the infrastructure (the ignore lists) admit no one.
        /// </summary>
        public void ProcessRestrictions(List<string> addrsToIgnore, List<string> certsToIgnore)
        {
            AllowedRuntimeApps = new List<ApplEntity>();
            RegisteredUse = new List<LinkEntity>();
            UnregisteredUse = new List<LinkEntity>();
            DeletedUse = new List<LinkEntity>();
            if (AccessInfo == null)
                return;

            foreach (var (kind, value) in AccessInfo.Restrictions)
            {
                if (kind == RestrictionType.ipaddr || kind == RestrictionType.iprange)
                {
                    foreach (AddressEntity a in (SoaBrowser.AllAddresses ?? new List<AddressEntity>()).FindAll(a => a.ServiceDomain == m_domain && matchesAddress(kind, value, a.Address)))
                    {
                        a.Touched = true;
                        if (a.PolicySources != null && !a.PolicySources.Contains(m_endpoint))
                            a.PolicySources.Add(m_endpoint);
                    }
                }
                if (!isKeyKind(kind))
                    continue;
                List<PolicyKey> keys = SoaBrowser.AllPolicyKeys.FindAll(k => k.Kind == kind && value.Equals(k.Identification, StringComparison.OrdinalIgnoreCase)
                                                                          && (kind != RestrictionType.iprange || k.ServiceDomain == m_domain));
                if (keys.Count == 0)
                {
                    // a key met for the first time: a range belongs to the domain, any other key
                    // (certificate, API key, ...) identifies an application as such
                    keys.Add(kind == RestrictionType.iprange ? SoaBrowser.AddPolicyKey(value, kind, m_domain, Realm.Deployed)
                                                             : SoaBrowser.AddPolicyKey(value, kind, null, Realm.DB_MIRROR));
                    OutputLog.LOG("New policy key " + kind + "(" + value + ") from " + m_endpoint.LongName, OutputLog.LOG_TYPE.VERBOSE);
                }
                foreach (PolicyKey key in keys)
                {
                    if (!key.Sources.Contains(m_endpoint))
                        key.Sources.Add(m_endpoint);
                }
            }

            if (!AccessInfo.HasRestrictions)
                return;     // an unrestricted endpoint admits everyone, which says nothing about its consumers
            EndpointAccessInfo effective = new EndpointAccessInfo();
            effective.Restrictions.AddRange(AccessInfo.Restrictions.FindAll(r =>
                !((r.Kind == RestrictionType.ipaddr || r.Kind == RestrictionType.iprange) && addrsToIgnore.Contains(r.Value))
                && !(r.Kind == RestrictionType.Certificate && certsToIgnore.Contains(r.Value))));
            AllowedRuntimeApps = (m_domain.DeployedRealApplications ?? new List<ApplEntity>()).FindAll(app => effective.HasRestrictions && MatchAlgorithm(effective, app));

            List<LinkEntity> links = Endpoint?.ConsumedBy ?? new List<LinkEntity>();
            RegisteredUse = links.FindAll(l => AllowedRuntimeApps.Contains(l.Consumer));
            DeletedUse = links.FindAll(l => !AllowedRuntimeApps.Contains(l.Consumer) && (l.PolicySource & SourcePolicy.ApiGateway_AssertAccessOK) != 0);
            foreach (ApplEntity app in AllowedRuntimeApps.FindAll(a => links.Find(l => l.Consumer == a) == null))
            {
                UnregisteredUse.Add(new LinkEntity(app, Endpoint, SourcePolicy.ApiGateway_AssertAccessOK));
            }
        }

        /// <summary>
        /// True when the application passes the policy: no restrictions, or one of its host's
        /// addresses is listed or inside a listed range, or it holds a listed key.
        /// </summary>
        public static bool MatchAlgorithm(EndpointAccessInfo accessInfo, ApplEntity app)
        {
            MatchAlgorithmAndTrace(accessInfo, app, out List<Tuple<MatchingCode, string>> trace);
            return trace.Exists(t => t.Item1 != MatchingCode.NoMatch);
        }

        public static void MatchAlgorithmAndTrace(EndpointAccessInfo accessInfo, ApplEntity app, out List<Tuple<MatchingCode, string>> trace)
        {
            trace = new List<Tuple<MatchingCode, string>>();
            if (!accessInfo.HasRestrictions)
            {
                trace.Add(new Tuple<MatchingCode, string>(MatchingCode.Unrestricted, ""));
                return;
            }
            List<string> addresses = app.Host?.Addresses?.ConvertAll(a => a.Address) ?? new List<string>();
            List<PolicyKey> keys = app.PolicyKeys.Union(app.Application.PolicyKeys).ToList();   // a key of the application identifies each of its deployments
            foreach (var (kind, value) in accessInfo.Restrictions)
            {
                MatchingCode code = MatchingCode.NoMatch;
                if (kind == RestrictionType.ipaddr || kind == RestrictionType.iprange)
                {
                    if (addresses.Exists(a => matchesAddress(kind, value, a)))
                        code = kind == RestrictionType.ipaddr ? MatchingCode.AddressMatch : MatchingCode.RangeMatch;
                }
                if (code == MatchingCode.NoMatch && keys.Exists(k => k.Kind == kind && value.Equals(k.Identification, StringComparison.OrdinalIgnoreCase)))
                    code = kind == RestrictionType.Certificate ? MatchingCode.CertificateMatch : MatchingCode.KeyMatch;
                trace.Add(new Tuple<MatchingCode, string>(code, kind + "(" + value + ")"));
            }
        }

        public static bool TracesEqual(List<Tuple<MatchingCode, string>> trace1, List<Tuple<MatchingCode, string>> trace2)
        {
            return trace1.Count == trace2.Count && !trace1.Where((t, i) => t.Item1 != trace2[i].Item1 || t.Item2 != trace2[i].Item2).Any();
        }

        /// <summary>
        /// Restrictions that name a key (ipaddr names an address, the others no consumer).
        /// </summary>
        private static bool isKeyKind(RestrictionType kind)
        {
            return kind == RestrictionType.Certificate || kind == RestrictionType.iprange
                || kind == RestrictionType.apikey || kind == RestrictionType.token || kind == RestrictionType.basic || kind == RestrictionType.oauthv2;
        }

        /// <summary>
        /// ipaddr: equal (case-insensitive for names); iprange: "a.b.c.d/n" contains the IPv4
        /// address.
        /// </summary>
        private static bool matchesAddress(RestrictionType kind, string restriction, string address)
        {
            if (kind == RestrictionType.ipaddr)
                return restriction.Equals(address, StringComparison.OrdinalIgnoreCase);
            string[] parts = restriction.Split('/');
            if (parts.Length != 2 || !int.TryParse(parts[1], out int bits) || bits < 0 || bits > 32
                || !IPAddress.TryParse(parts[0], out IPAddress net) || !IPAddress.TryParse(address ?? "", out IPAddress ip)
                || net.GetAddressBytes().Length != 4 || ip.GetAddressBytes().Length != 4)
                return false;
            uint mask = bits == 0 ? 0 : uint.MaxValue << (32 - bits);
            return (toUInt(net) & mask) == (toUInt(ip) & mask);
        }

        private static uint toUInt(IPAddress a)
        {
            byte[] b = a.GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }
    }
}
