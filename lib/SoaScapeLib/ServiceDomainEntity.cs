namespace SoaScapeLib
{
    /// <summary>
    /// A runtime environment (production, test, ...): deployments, hosts, addresses, intermediaries
    /// and connectors belong to one domain. Each domain has its registry reconciler.
    /// </summary>
    public class ServiceDomainEntity : SoaEntity
    {
        public ServiceDomainEntity()
        {
            EntityRealm = Realm.Deployed;
            Reconciler = new RegistryReconciler();
        }

        public RegistryReconciler Reconciler { get; set; }

        public List<IntermediaryEntity> Intermediaries => SoaBrowser.c_intermediaries.FindAll(i => i.ServiceDomain == this);
        public List<HostEntity> Hosts => SoaBrowser.c_hosts.FindAll(h => h.ServiceDomain == this);
        public List<ApplEntity> DeployedApplications => SoaBrowser.c_applications.FindAll(a => a.IsDeployed && a.ServiceDomain == this);

        /// <summary>
        /// Deployments of business applications (no infrastructure, no generic ones).
        /// </summary>
        public List<ApplEntity> DeployedRealApplications => DeployedApplications.FindAll(a => !a.Infrastructure && !a.Application.Generic);

        /// <summary>
        /// Deployments that may consume APIs (all but infrastructure).
        /// </summary>
        public List<ApplEntity> DeployedConsumers => DeployedApplications.FindAll(a => !a.Infrastructure);
        public List<ServiceEntity> DeployedServices => SoaBrowser.c_services.FindAll(s => s.IsDeployed && s.ServiceDomain == this);
        public List<EndpointDB> AllMediatedEndpoints => SoaBrowser.c_endpoints.FindAll(e => !e.IsDirectEndpoint && e.ServiceDomain == this);

        /// <summary>
        /// Mediated endpoints that repeat an earlier one of the same intermediary and id.
        /// </summary>
        public List<EndpointDB> DuplicatedEndpoints => AllMediatedEndpoints.GroupBy(e => Tuple.Create(e.Intermediary, e.IntermediaryGivenId))
                                                                          .SelectMany(g => g.Skip(1)).ToList();

        public EndpointDB EndpointWithId(string id)
        {
            return AllMediatedEndpoints.Find(e => e.IntermediaryGivenId == id);
        }

        public void ChangeName(string name)
        {
            Name = name;
        }

        public override string EntityClassName => "Service Domain";

        public override string DisplayImageKey()
        {
            return "domain";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_serviceDomains;
        }

        /// <summary>
        /// Deletes everything of the domain.
        /// </summary>
        public override void Delete()
        {
            foreach (ApplEntity appl in DeployedApplications) appl.Delete();
            foreach (IntermediaryEntity im in Intermediaries) im.Delete();
            foreach (HostEntity host in Hosts) host.Delete();
            foreach (AddressEntity address in SoaBrowser.c_addresses.FindAll(a => a.ServiceDomain == this)) address.Delete();
            foreach (PolicyKey key in SoaBrowser.c_policyKeys.FindAll(k => k.ServiceDomain == this)) key.Delete();
            foreach (ConnectorEntity conn in SoaBrowser.c_connectors.FindAll(c => c.ServiceDomain == this)) conn.Delete();
            foreach (EndpointDB endpoint in SoaBrowser.c_endpoints.FindAll(e => e.ServiceDomain == this)) endpoint.Delete();
            SoaBrowser.c_serviceDomains.Remove(this);
        }

        /// <summary>
        /// The mediated endpoint of the registry folder (as listed, e.g. "1001/"): the folder
        /// name is the id the gateway gives the endpoint.
        /// </summary>
        public EndpointDB EndpointWithRegistryUrl(string p0)
        {
            return EndpointWithId(System.Net.WebUtility.UrlDecode(p0 ?? "").TrimEnd('/', '\\'));
        }
        /// <summary>
        /// The certificates (policy keys) of infrastructure applications deployed in the domain;
        /// policies naming them admit no business application.
        /// </summary>
        public List<string> GetAllInfraCertsStr()
        {
            return SoaBrowser.c_policyKeys.FindAll(k => k.Kind == ApiUseInfo.RestrictionType.Certificate
                    && k.Applications.Exists(a => a.Infrastructure && (a.IsDeployed ? a.ServiceDomain == this : a.DeployedInDomain(this).Count > 0)))
                .ConvertAll(k => k.Identification).Distinct().ToList();
        }
    }
}
