/*
 * Holds the whole in-memory model as static lists, one per entity kind. Applications and APIs sit
 * on three levels (outline, version, deployed) in a single list each and are told apart by their
 * realm. The Add methods check names through mayAdd, report failures in LastError and return null.
 * Deploying an application version, or adding an API version to a deployed one, cascades into
 * deployed APIs and their direct endpoints through addDeployedService. Clear must run before a
 * load and SetLoaded after it, and the Verify, upgrade, registry and anonymization passes then
 * walk and correct these lists in place.
 */
using SDEF;
using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// The loaded architecture database ("SoaBrowser DB"): every entity of the model lives in one
    /// of the collections below; SoaBrowserProxy loads and saves them. The All* properties return
    /// copies, so callers may delete entities while iterating.
    /// </summary>
    public static class SoaBrowser
    {
        #region The model

        internal static readonly List<OrgEntity> c_organizations = new List<OrgEntity>();
        internal static readonly List<BusinessUnitEntity> c_businessUnits = new List<BusinessUnitEntity>();
        internal static readonly List<AdministratorEntity> c_administrators = new List<AdministratorEntity>();
        /// <summary>
        /// Outline applications, application versions and deployments all live here; the
        /// AllApplications, AllApplVersions and AllDeployedApplications filters pick a level by
        /// realm.
        /// </summary>
        internal static readonly List<ApplEntity> c_applications = new List<ApplEntity>();
        internal static readonly List<CompositeApplEntity> c_composites = new List<CompositeApplEntity>();
        /// <summary>
        /// Outline APIs, API versions and deployed APIs share this list, split by realm in the same
        /// way as the applications.
        /// </summary>
        internal static readonly List<ServiceEntity> c_services = new List<ServiceEntity>();
        /// <summary>
        /// Holds both the direct endpoint made for each deployed API and the mediated endpoints
        /// that intermediaries expose; IsDirectEndpoint tells them apart.
        /// </summary>
        internal static readonly List<EndpointDB> c_endpoints = new List<EndpointDB>();
        /// <summary>
        /// Design-time consumes (version to API version) and runtime consumes (deployment to
        /// endpoint) share this list; IsDeployed separates them.
        /// </summary>
        internal static readonly List<LinkEntity> c_links = new List<LinkEntity>();
        internal static readonly List<ServiceDomainEntity> c_serviceDomains = new List<ServiceDomainEntity>();
        internal static readonly List<HostingEntity> c_hostingEnvs = new List<HostingEntity>();
        internal static readonly List<HostEntity> c_hosts = new List<HostEntity>();
        internal static readonly List<AddressEntity> c_addresses = new List<AddressEntity>();
        internal static readonly List<IntermediaryEntity> c_intermediaries = new List<IntermediaryEntity>();
        internal static readonly List<PolicyKey> c_policyKeys = new List<PolicyKey>();
        internal static readonly List<ConnectorEntity> c_connectors = new List<ConnectorEntity>();
        /// <summary>
        /// Set only by SetLoaded and cleared only by Clear; IsLoaded reports it.
        /// </summary>
        private static bool c_loaded;

        public static List<OrgEntity> AllOrganizations => c_organizations.ToList();
        public static List<AdministratorEntity> AllAdministrators => c_administrators.ToList();
        public static List<ApplEntity> AllApplications => c_applications.FindAll(a => a.IsOutline);
        public static List<ApplEntity> AllApplVersions => c_applications.FindAll(a => a.IsVersion);
        public static List<ApplEntity> AllDeployedApplications => c_applications.FindAll(a => a.IsDeployed);
        public static List<CompositeApplEntity> AllComposites => c_composites.ToList();
        public static List<ConnectorEntity> AllConnectors => c_connectors.ToList();
        public static List<ServiceEntity> AllServices => c_services.FindAll(s => s.IsOutline);
        public static List<ServiceEntity> AllServiceVersions => c_services.FindAll(s => s.IsVersion);
        public static List<ServiceEntity> AllDeployedServices => c_services.FindAll(s => s.IsDeployed);
        public static List<LinkEntity> AllDesignTimeLinks => c_links.FindAll(l => !l.IsDeployed);
        public static List<LinkEntity> AllRuntimeLinks => c_links.FindAll(l => l.IsDeployed);
        public static List<HostingEntity> AllHostingEnvs => c_hostingEnvs.ToList();
        public static List<IntermediaryEntity> AllIntermediaries => c_intermediaries.ToList();
        public static List<EndpointDB> AllMediatedEndpointsDB => c_endpoints.FindAll(e => !e.IsDirectEndpoint);
        public static List<PolicyKey> AllPolicyKeys => c_policyKeys.ToList();
        public static List<ServiceDomainEntity> AllServiceDomains => c_serviceDomains.ToList();
        public static List<AddressEntity> AllAddresses => c_addresses.ToList();
        /// <summary>
        /// An internal unit needs an organization flagged as home. A unit with no organization
        /// falls into the external set, so the two sets together cover every unit exactly once.
        /// </summary>
        public static IEnumerable<BusinessUnitEntity> AllInternalBusinessUnits => c_businessUnits.FindAll(b => b.Organization != null && b.Organization.IsHomeOrganization);
        public static IEnumerable<BusinessUnitEntity> AllExternalBusinessUnits => c_businessUnits.FindAll(b => b.Organization == null || !b.Organization.IsHomeOrganization);
        /// <summary>
        /// AddOrganization flags the first organization added, and VerifyDB removes the flag from
        /// any extra ones; this returns the first flagged organization in list order.
        /// </summary>
        public static OrgEntity HomeOrganization => c_organizations.Find(o => o.IsHomeOrganization);
        /// <summary>
        /// AddHostingEnv sets this to the first environment added, and GetOrCreateHost gives it to
        /// every host it makes.
        /// </summary>
        public static HostingEntity DefaultHostingEnv { get; set; }
        public static RegistryEntity CurrentRegistryEntity { get; set; }

        /// <summary>
        /// The housekeeping values kept in the database (schema and program version, last save,
        /// last backup).
        /// </summary>
        public static Dictionary<string, string> HousekeepingValues { get; } = new Dictionary<string, string>();

        public static string ConnectionString { get; set; }
        public static string DatabaseName { get; set; }
        /// <summary>
        /// Reset to empty at the start of mayAdd and of several Add methods, and filled when they
        /// return null or false; read it right after a failed call, because the next call
        /// overwrites it.
        /// </summary>
        public static string LastError { get; set; } = "";
        public static bool IsRegistryLoaded { get; set; }
        /// <summary>
        /// Only ProcessHostAddresses reads it, and it treats null as an empty dictionary; Clear
        /// sets it back to null.
        /// </summary>
        public static Dictionary<ServiceDomainEntity, List<EndpointPolicy>> PoliciesDictionary { get; set; }

        /// <summary>
        /// The path is put into the connection string as given, with no quoting, so the path must
        /// not contain a semicolon.
        /// </summary>
        public static void SetDbName(string path)
        {
            DatabaseName = path;
            ConnectionString = "Data Source=" + path + ";Version=3;";
        }

        public static bool IsLoaded()
        {
            return c_loaded;
        }

        /// <summary>
        /// Empties the model before a load.
        /// </summary>
        internal static void Clear()
        {
            // The loaded flag drops first, and the default hosting environment, registry and
            // policy references are reset together with the lists, so nothing still points into
            // the previous model.
            c_loaded = false;
            c_organizations.Clear(); c_businessUnits.Clear(); c_administrators.Clear(); c_applications.Clear();
            c_composites.Clear(); c_services.Clear(); c_endpoints.Clear(); c_links.Clear(); c_serviceDomains.Clear();
            c_hostingEnvs.Clear(); c_hosts.Clear(); c_addresses.Clear(); c_intermediaries.Clear(); c_policyKeys.Clear();
            c_connectors.Clear(); HousekeepingValues.Clear();
            DefaultHostingEnv = null;
            CurrentRegistryEntity = null;
            IsRegistryLoaded = false;
            PoliciesDictionary = null;
        }

        /// <summary>
        /// IsLoaded returns true from this call until the next Clear.
        /// </summary>
        internal static void SetLoaded()
        {
            c_loaded = true;
        }

        #endregion

        #region Lookups

        public static ServiceDomainEntity GetServiceDomain(string name)
        {
            // Matches case-insensitively; a null name, or no match, gives null.
            return name == null ? null : c_serviceDomains.Find(d => d.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Matches the domain by reference; passing null returns the hosts that have no domain.
        /// </summary>
        public static List<HostEntity> GetHostsFor(ServiceDomainEntity dom)
        {
            return c_hosts.FindAll(h => h.ServiceDomain == dom);
        }

        public static List<IntermediaryEntity> GetIntermediariesFor(ServiceDomainEntity dom)
        {
            return c_intermediaries.FindAll(i => i.ServiceDomain == dom);
        }

        /// <summary>
        /// The host that has the address in the domain; a new host named after the address is made
        /// when there is none. The comment is noted on the address.
        /// </summary>
        public static HostEntity GetOrCreateHost(ServiceDomainEntity dom, string address, string comment, out AddressEntity addressEntity)
        {
            // Sets the out value to null first, so callers can test it for null when the domain is
            // missing or the address is blank.
            addressEntity = null;
            if (dom == null || string.IsNullOrWhiteSpace(address)) return null;
            // Addresses are unique per domain, compared case-insensitively, so "Web01" and "web01"
            // share one entity.
            addressEntity = c_addresses.Find(a => a.ServiceDomain == dom && a.Address.Equals(address, StringComparison.OrdinalIgnoreCase));
            if (addressEntity == null)
            {
                addressEntity = new AddressEntity { Address = address, ServiceDomain = dom };
                c_addresses.Add(addressEntity);
            }
            // An existing address may still have no host; it gets one here as well, not only a
            // newly made address.
            if (addressEntity.Host == null)
            {
                var host = new HostEntity { Name = uniqueName(address, GetHostsFor(dom)), ServiceDomain = dom, HostingEnv = DefaultHostingEnv };
                c_hosts.Add(host);
                addressEntity.Host = host;
            }
            // A comment is added once only, so repeated lookups with the same comment do not pile
            // up entries.
            if (!string.IsNullOrWhiteSpace(comment) && !addressEntity.Comments.Contains(comment)) addressEntity.Comments.Add(comment);
            return addressEntity.Host;
        }

        /// <summary>
        /// Appends " (i)" from i = 2 until no sibling has the name, ignoring case. With "web" and
        /// "web (2)" both taken, the result is "web (3)"; a free name comes back unchanged.
        /// </summary>
        private static string uniqueName(string name, IEnumerable<Entity> siblings)
        {
            string candidate = name;
            for (int i = 2; siblings.Any(s => candidate.Equals(s.Name, StringComparison.OrdinalIgnoreCase)); i++) candidate = name + " (" + i + ")";
            return candidate;
        }

        #endregion

        #region Adding

        /// <summary>
        /// Checks a new name against the names it must differ from; the reason goes to LastError.
        /// </summary>
        private static bool mayAdd(string name, IEnumerable<Entity> siblings, string what)
        {
            // Clearing first means a passing check leaves LastError empty.
            LastError = "";
            if (string.IsNullOrWhiteSpace(name))
            {
                LastError = "The name of the " + what + " is empty.";
                return false;
            }
            // The name is not trimmed, so " Billing" and "Billing" count as different names.
            if (siblings.Any(s => name.Equals(s.Name, StringComparison.OrdinalIgnoreCase)))
            {
                LastError = "A " + what + " named '" + name + "' already exists.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first organisation of a database becomes the home organisation.
        /// </summary>
        public static SoaEntity AddOrganization(string name)
        {
            if (!mayAdd(name, c_organizations, "organization")) return null;
            // HomeOrganization is read before the new organization is added, so only the first one
            // in an empty model becomes home.
            var org = new OrgEntity { Name = name, IsHomeOrganization = HomeOrganization == null };
            c_organizations.Add(org);
            return org;
        }

        public static SoaEntity AddBusinessUnit(OrgEntity org, string name, bool infrastructure, bool generic)
        {
            if (org == null || !mayAdd(name, org.BusinessUnits, "business unit")) return null;
            var bu = new BusinessUnitEntity { Name = name, Organization = org, Infrastructure = infrastructure, Generic = generic };
            c_businessUnits.Add(bu);
            return bu;
        }

        /// <summary>
        /// No name or duplicate check is made; any name, including an empty one, is added.
        /// </summary>
        public static AdministratorEntity AddAdministrator(BusinessUnitEntity bu, string name)
        {
            var admin = new AdministratorEntity { Name = name, BusinessUnit = bu };
            c_administrators.Add(admin);
            return admin;
        }

        public static ApplEntity AddApplication(BusinessUnitEntity bu, string name, bool infrastructure)
        {
            // The missing unit is reported here because mayAdd is never reached in that case.
            if (bu == null)
            {
                LastError = "No business unit given for the application " + name + ".";
                return null;
            }
            if (!mayAdd(name, bu.Applications, "application")) return null;
            var appl = new ApplEntity { Name = name, BusinessUnit = bu, Infrastructure = infrastructure };
            c_applications.Add(appl);
            return appl;
        }

        public static ApplEntity AddApplicationVersion(ApplEntity appl, string version, bool infrastructure)
        {
            // Any level can be passed in; the version always hangs off the outline application,
            // and version strings are unique per outline, ignoring case.
            ApplEntity outline = appl.Application;
            LastError = "";
            if (string.IsNullOrWhiteSpace(version) || outline.Originated.Exists(v => v.Version.Equals(version, StringComparison.OrdinalIgnoreCase)))
            {
                LastError = "The version '" + version + "' of " + outline.Name + " is empty or exists already.";
                return null;
            }
            var appVersion = new ApplEntity { EntityRealm = Realm.REALIZATION, Origin = outline, Version = version };
            // The infrastructure flag is only ever set here, never cleared, and it is set on the
            // outline application.
            if (infrastructure) outline.Infrastructure = true;
            c_applications.Add(appVersion);
            return appVersion;
        }

        /// <summary>
        /// Deploys an application version in a domain: the deployment gets a deployed API (with its
        /// direct endpoint) for every API version the application version implements.
        /// </summary>
        public static ApplEntity AddDeployedApplication(ApplEntity applVersion, ServiceDomainEntity dom, string alias, bool infrastructure = false)
        {
            LastError = "";
            // A null alias becomes "", so one version can be deployed several times in a domain
            // only under different aliases. For example, a second deployment with alias "" in the
            // same domain is refused.
            alias = alias ?? "";
            if (!applVersion.IsVersion || dom == null)
            {
                LastError = "Only an application version can be deployed in a service domain.";
                return null;
            }
            if (applVersion.Originated.Exists(d => d.ServiceDomain == dom && d.Alias.Equals(alias, StringComparison.OrdinalIgnoreCase)))
            {
                LastError = applVersion.VerboseName + " is already deployed in " + dom.Name + (alias.Length == 0 ? "" : " as " + alias) + ".";
                return null;
            }
            var deployment = new ApplEntity { EntityRealm = Realm.Deployed, Origin = applVersion, ServiceDomain = dom, Alias = alias };
            if (infrastructure) applVersion.Infrastructure = true;
            c_applications.Add(deployment);
            // Each API version of the version gets its deployed API at once, together with its
            // direct endpoint, so a new deployment already exposes everything it implements.
            foreach (ServiceEntity serviceVersion in applVersion.Services) addDeployedService(serviceVersion, deployment);
            return deployment;
        }

        /// <summary>
        /// Moves a deployment to another version of its application: its deployed APIs follow the
        /// API versions of the new version, deployed APIs the new version lacks are removed, and
        /// missing ones are added.
        /// </summary>
        public static void MoveDeployedApplication(ApplEntity deployment, ApplEntity newVersion)
        {
            // Each deployed API is matched through its outline API: deployed.OriginService.Origin
            // is the outline, and the API version of the new version with that same outline takes
            // its place.
            deployment.Origin = newVersion;
            foreach (ServiceEntity deployed in deployment.Services)
            {
                ServiceEntity serviceVersion = newVersion.Services.Find(s => s.Origin == deployed.OriginService?.Origin);
                // Deleting the deployed API also removes its endpoints and their consumes, through
                // ServiceEntity.Delete.
                if (serviceVersion == null) deployed.Delete();
                else deployed.Origin = serviceVersion;
            }
            // Runs after the loop has re-pointed the origins, so the API versions already served
            // are not added a second time.
            foreach (ServiceEntity serviceVersion in newVersion.Services.FindAll(s => !deployment.Services.Exists(d => d.Origin == s)))
                addDeployedService(serviceVersion, deployment);
        }

        public static SoaEntity AddService(ApplEntity appl, string name)
        {
            // The API is always attached to the outline application, and its name must be unique
            // among that application's APIs.
            ApplEntity outline = appl.Application;
            if (!mayAdd(name, outline.Services, "API")) return null;
            var service = new ServiceEntity { Name = name, Parent = outline };
            c_services.Add(service);
            return service;
        }

        /// <summary>
        /// Adds an API version implemented by an application version; every deployment of that
        /// version gets the deployed API.
        /// </summary>
        public static SoaEntity AddServiceVersion(ServiceEntity service, ApplEntity applVersion, string version)
        {
            LastError = "";
            ServiceEntity outline = (ServiceEntity)service.Service;
            // The application version must belong to the same application as the outline API;
            // passing the outline application itself fails the IsVersion test.
            if (applVersion == null || !applVersion.IsVersion || applVersion.Application != outline.Application)
            {
                LastError = "An API version must be implemented by a version of " + outline.Application?.Name + ".";
                return null;
            }
            // Version strings are unique per outline API, ignoring case, not per application
            // version.
            if (string.IsNullOrWhiteSpace(version) || outline.Originated.Exists(v => v.Version.Equals(version, StringComparison.OrdinalIgnoreCase)))
            {
                LastError = "The version '" + version + "' of the API " + outline.Name + " is empty or exists already.";
                return null;
            }
            var serviceVersion = new ServiceEntity { EntityRealm = Realm.REALIZATION, Origin = outline, Parent = applVersion, Version = version };
            c_services.Add(serviceVersion);
            // Existing deployments of the application version get the new deployed API straight
            // away, keeping the rule VerifyDB checks: every deployment carries a deployed API for
            // each API version of its version.
            foreach (ApplEntity deployment in applVersion.Originated) addDeployedService(serviceVersion, deployment);
            return serviceVersion;
        }

        /// <summary>
        /// Used by AddDeployedApplication, MoveDeployedApplication, AddServiceVersion and the
        /// VerifyDB correction; in every case the new deployed API gets a direct endpoint.
        /// </summary>
        private static ServiceEntity addDeployedService(ServiceEntity serviceVersion, ApplEntity deployment)
        {
            var deployed = new ServiceEntity { EntityRealm = Realm.Deployed, Origin = serviceVersion, Parent = deployment };
            c_services.Add(deployed);
            addDirectEndpoint(deployed);
            return deployed;
        }

        private static void addDirectEndpoint(ServiceEntity deployed)
        {
            // The name and domain are copied from the deployed API when the endpoint is made, so a
            // later rename of the API does not reach the endpoint's own Name.
            c_endpoints.Add(new EndpointDB { IsDirectEndpoint = true, Parent = deployed, Name = deployed.Name, ServiceDomain = deployed.ServiceDomain });
        }

        /// <summary>
        /// Adds a mediated endpoint of a deployed API exposed by an intermediary (for the registry
        /// reconciliation); the caller fills in what the registry tells about it.
        /// </summary>
        public static EndpointDB AddEndpoint(ServiceEntity deployedService, IntermediaryEntity intermediary, string givenId, string givenName, string resolutionPath)
        {
            // The domain comes from the API, or from the intermediary when no API is given. Null
            // ids, names and paths are stored as "", but Name keeps givenName even when it is
            // null.
            var endpoint = new EndpointDB
            {
                Parent = deployedService, Intermediary = intermediary, ServiceDomain = deployedService?.ServiceDomain ?? intermediary?.ServiceDomain,
                Name = givenName, IntermediaryGivenId = givenId ?? "", IntermediaryGivenName = givenName ?? "", ResolutionPath = resolutionPath ?? "",
            };
            c_endpoints.Add(endpoint);
            return endpoint;
        }

        /// <summary>
        /// The composite is made in the business unit and the application is attached to it.
        /// </summary>
        public static CompositeApplEntity AddCompositeAppl(string name, string description, BusinessUnitEntity bu, ApplEntity appl)
        {
            // Names must be unique among the composites of the same unit; a null unit compares
            // against the composites that have no unit.
            if (!mayAdd(name, c_composites.FindAll(c => c.BusinessUnit == bu), "composite application")) return null;
            var composite = new CompositeApplEntity { Name = name, Description = description ?? "", BusinessUnit = bu };
            c_composites.Add(composite);
            appl?.AttachToComposite(composite);
            return composite;
        }

        /// <summary>
        /// An application version consumes an API version (design time); the user declares it, so
        /// its source is USER_DEFINED. An existing consume is returned as it is.
        /// </summary>
        public static LinkEntity AddDesignTimeUse(ApplEntity consumer, ServiceEntity serviceVersion)
        {
            // Consumes are matched by consumer and API version references; no level check is made
            // on either argument.
            LinkEntity link = c_links.Find(l => l.Consumer == consumer && l.Consumed == serviceVersion);
            if (link != null) return link;
            link = new LinkEntity(consumer, serviceVersion, SourcePolicy.USER_DEFINED);
            c_links.Add(link);
            return link;
        }

        /// <summary>
        /// A deployed application consumes an endpoint (runtime); an existing consume gets the
        /// source added.
        /// </summary>
        public static LinkEntity AddRuntimeUse(ApplEntity consumer, EndpointDB endpoint, SourcePolicy source, SourceLog log = SourceLog.CUSTOM_ACTION)
        {
            if (consumer == null || endpoint == null) return null;
            // At most one link exists per consumer and endpoint, so further sources are merged
            // into the existing link instead of adding a new one.
            LinkEntity link = c_links.Find(l => l.Consumer == consumer && l.Consumed == endpoint);
            if (link != null)
            {
                link.AddSource(source);
                return link;
            }
            link = new LinkEntity(consumer, endpoint, source);
            c_links.Add(link);
            return link;
        }

        public static ServiceDomainEntity AddServiceDomain(string name)
        {
            // The ServiceDomainEntity constructor gives the domain its realm and its own
            // reconciler.
            if (!mayAdd(name, c_serviceDomains, "service domain")) return null;
            var dom = new ServiceDomainEntity { Name = name };
            c_serviceDomains.Add(dom);
            return dom;
        }

        public static HostingEntity AddHostingEnv(string name, HostingEntity.Env env)
        {
            if (!mayAdd(name, c_hostingEnvs, "hosting environment")) return null;
            var hosting = new HostingEntity { Name = name, Environment = env };
            c_hostingEnvs.Add(hosting);
            // The first environment added becomes the default, which GetOrCreateHost uses for new
            // hosts.
            if (DefaultHostingEnv == null) DefaultHostingEnv = hosting;
            return hosting;
        }

        /// <summary>
        /// Adds an intermediary; directoryName is its folder in the API registry (API gateways).
        /// </summary>
        public static IntermediaryEntity AddIntermediary(string name, ServiceDomainEntity dom, string type, string directoryName)
        {
            // Intermediary names only have to be unique within their domain.
            if (dom == null || !mayAdd(name, GetIntermediariesFor(dom), "intermediary")) return null;
            var im = new IntermediaryEntity { Name = name, ServiceDomain = dom, IntermediaryType = type ?? "", XmlDefinition = IntermediaryEntity.NewDefinition(directoryName) };
            c_intermediaries.Add(im);
            return im;
        }

        /// <summary>
        /// Adds a data connector; a runtime connector (with a domain) has the realization connector
        /// as origin.
        /// </summary>
        public static ConnectorEntity AddConnector(string name, ConnType type, ServiceDomainEntity dom, ConnectorEntity origin = null)
        {
            // The realm follows the domain: no domain means a realization connector, and a domain
            // means a deployed one. No name check is made.
            var conn = new ConnectorEntity { Name = name, Type = type, ServiceDomain = dom, Origin = origin, EntityRealm = dom == null ? Realm.REALIZATION : Realm.Deployed };
            c_connectors.Add(conn);
            return conn;
        }

        /// <summary>
        /// Adds a policy key (certificate, IP range, ...) of a domain.
        /// </summary>
        public static PolicyKey AddPolicyKey(string identification, RestrictionType kind, ServiceDomainEntity dom, Realm realm)
        {
            // Keys are added without a duplicate check, so the same identification can appear more
            // than once.
            var key = new PolicyKey { Identification = identification, Kind = kind, ServiceDomain = dom, EntityRealm = realm };
            c_policyKeys.Add(key);
            return key;
        }

        /// <summary>
        /// Makes (or replaces) the API registry the database uses.
        /// </summary>
        public static void AddRegistryEntity(string name, string type, string url, string url2, string user, string securityDomain)
        {
            // Only one registry is kept; a previous one is dropped, not stored.
            var registry = new RegistryEntity();
            registry.SetValues(name, type, url, url2, user, securityDomain);
            CurrentRegistryEntity = registry;
        }

        #endregion

        #region Derived relations

        /// <summary>
        /// Design-time consumes without a runtime counterpart in any domain.
        /// </summary>
        public static List<LinkEntity> DetectPureDesignLinks()
        {
            // A null domain makes hasRuntimeCounterpart accept a counterpart in any domain.
            return AllDesignTimeLinks.FindAll(l => !hasRuntimeCounterpart(l, null));
        }

        /// <summary>
        /// Runtime consumes of direct (not mediated) endpoints.
        /// </summary>
        public static List<LinkEntity> DetectRuntimeDirectLinks()
        {
            return AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint != null && l.ConsumedEndpoint.IsDirectEndpoint);
        }

        /// <summary>
        /// Per domain, the design-time consumes without a runtime counterpart there whose consumer
        /// and API are both deployed in that domain; appsToDeploy gets the consumer versions not
        /// deployed in a domain where the API is, noEndpoint the consumes whose API has no direct
        /// endpoint there.
        /// </summary>
        public static Dictionary<ServiceDomainEntity, List<LinkEntity>> PureDesignLinks(out Dictionary<ServiceDomainEntity, List<ApplEntity>> appsToDeploy, out List<string> noEndpoint)
        {
            // The two dictionaries only get an entry for a domain that has something to list;
            // noEndpoint is one list covering all domains.
            var result = new Dictionary<ServiceDomainEntity, List<LinkEntity>>();
            appsToDeploy = new Dictionary<ServiceDomainEntity, List<ApplEntity>>();
            noEndpoint = new List<string>();
            foreach (ServiceDomainEntity dom in c_serviceDomains)
            {
                var links = new List<LinkEntity>();
                var apps = new List<ApplEntity>();
                foreach (LinkEntity link in AllDesignTimeLinks)
                {
                    // ConsumedService.Originated gives the deployed APIs of the consumed API
                    // version, restricted here to this domain.
                    List<ServiceEntity> deployedApis = link.ConsumedService.Originated.FindAll(s => s.ServiceDomain == dom);
                    if (deployedApis.Count == 0 || hasRuntimeCounterpart(link, dom)) continue;
                    if (!deployedApis.Exists(s => s.Endpoints.Exists(e => e.IsDirectEndpoint))) noEndpoint.Add(link.VerboseName + " @" + dom.Name);
                    // A link is listed for the domain even when its consumer version is not
                    // deployed there; the consumer version is then also collected, once per
                    // domain, as one to deploy.
                    if (link.Consumer.DeployedInDomain(dom).Count == 0)
                    {
                        if (!apps.Contains(link.Consumer)) apps.Add(link.Consumer);
                    }
                    links.Add(link);
                }
                if (links.Count > 0) result.Add(dom, links);
                if (apps.Count > 0) appsToDeploy.Add(dom, apps);
            }
            return result;
        }

        private static bool hasRuntimeCounterpart(LinkEntity designLink, ServiceDomainEntity dom)
        {
            // A counterpart is a runtime link whose deployment comes from the design consumer
            // version and whose endpoint's deployed API comes from the design API version. For
            // example, App v1 consuming Orders API v2 is matched by any deployment of App v1 that
            // consumes an endpoint of a deployed Orders API v2.
            return c_links.Exists(l => l.IsDeployed && l.Consumer?.OriginAppl == designLink.Consumer
                                     && l.ConsumedEndpoint?.Parent?.Origin == designLink.ConsumedService
                                     && (dom == null || l.Consumer.ServiceDomain == dom));
        }

        /// <summary>
        /// After the registry is linked to the database: the hosts of the protected endpoints of
        /// the attached endpoints are looked up (or made), and their addresses are marked as seen
        /// in the registry with the endpoint as source; so are the addresses the loaded access
        /// policies admit (the consumers' hosts), with the policy's endpoint as source.
        /// </summary>
        public static void ProcessHostAddresses()
        {
            // Only mediated endpoints that are attached to a registry entry are looked at.
            foreach (EndpointDB endpoint in AllMediatedEndpointsDB.FindAll(e => e.IsAttached && e.AttachedEndpointRegistry != null))
            {
                EndpointRegistry registryEp = endpoint.AttachedEndpointRegistry;
                string hostAddress = registryEp.ProtectedEndpointHost;
                if (string.IsNullOrWhiteSpace(hostAddress)) continue;
                GetOrCreateHost(endpoint.ServiceDomain, hostAddress, "protected endpoint of " + endpoint.LongName, out AddressEntity address);
                // GetOrCreateHost gives a null address when the endpoint has no domain; such
                // entries are skipped.
                if (address == null) continue;
                address.Touched = true;
                // Each registry endpoint is noted once per address.
                if (!address.ApiSources.Contains(registryEp)) address.ApiSources.Add(registryEp);
            }
            foreach (IntermediaryEntity im in c_intermediaries.FindAll(i => i.Host != null))
            {
                // Addresses of intermediary hosts are marked as seen but get no source.
                foreach (AddressEntity address in im.Host.Addresses) address.Touched = true;
            }
            foreach (var domPolicies in PoliciesDictionary ?? new Dictionary<ServiceDomainEntity, List<EndpointPolicy>>())
            {
                foreach (EndpointPolicy policy in domPolicies.Value.FindAll(p => p.AccessInfo != null))
                {
                    // Only restrictions of the IP address kind name hosts; the value is the
                    // address.
                    foreach (var (kind, value) in policy.AccessInfo.Restrictions.FindAll(r => r.Kind == RestrictionType.ipaddr))
                    {
                        // An empty comment adds no comment to the address.
                        GetOrCreateHost(domPolicies.Key, value, "", out AddressEntity address);
                        if (address == null) continue;
                        address.Touched = true;
                        // Each policy's registry endpoint is noted once per address.
                        if (!address.PolicySources.Contains(policy.RegistryEndpoint)) address.PolicySources.Add(policy.RegistryEndpoint);
                    }
                }
            }
        }

        #endregion

        #region Upgrade, verification, anonymization

        /// <summary>
        /// Brings the values of a database made by an older version up to date: a home
        /// organisation, a default hosting environment and intermediary definitions must exist.
        /// </summary>
        public static void SetValuesForUpgrade()
        {
            // The first organization in list order becomes home when none is flagged.
            if (HomeOrganization == null && c_organizations.Count > 0) c_organizations[0].IsHomeOrganization = true;
            // Either branch leaves a default in place: AddHostingEnv would also set it, because it
            // is still null at that point.
            if (DefaultHostingEnv == null) DefaultHostingEnv = c_hostingEnvs.FirstOrDefault() ?? AddHostingEnv("Default", HostingEntity.Env.Stage);
            // Intermediaries with no definition, or with a definition whose root has no child, get
            // an empty monitor directory name written into their definition.
            foreach (IntermediaryEntity im in c_intermediaries.FindAll(i => i.XmlDefinition?.DocumentElement?.FirstChild == null))
                im.SetMonitorDirectoryName("");
            // Records the current schema version in the housekeeping values.
            HousekeepingValues[SoaBrowserProxy.HkSchemaVersion] = SoaBrowserProxy.SchemaVersion.ToString();
        }

        /// <summary>
        /// Verifies the loaded model; with tryCorrect it also corrects what can be corrected:
        /// versions, deployments and APIs whose origin is gone (removed), a missing or second home
        /// organisation, a missing default hosting environment, duplicate
        /// application names and versions (renamed), deployed APIs (and direct endpoints) missing
        /// for a deployment, duplicate consumes (merged) and redundant scope list entries. Duplicate
        /// mediated endpoints are only reported; the next registry load removes them, so a restart
        /// is asked for.
        /// </summary>
        public static List<string> VerifyDB(bool tryCorrect, out bool needsSave, out bool needsRestart)
        {
            // save is set only when a correction actually runs, so a check-only pass never asks
            // for a save through found.
            var errs = new List<string>();
            bool save = false;
            // Each finding is reported; with tryCorrect and a non-null correction, the text is
            // marked as corrected and the correction runs at once, so later checks see the
            // corrected model.
            void found(string text, Action correction)
            {
                errs.Add(text + (tryCorrect && correction != null ? " -> corrected" : ""));
                if (!tryCorrect || correction == null) return;
                correction();
                save = true;
            }
            // Orphaned levels are removed first, so the checks that follow do not trip over
            // entities without an origin.
            foreach (ApplEntity appl in c_applications.FindAll(a => !a.IsOutline && a.OriginAppl == null))
                found(appl.EntityClassName + " without its application (deleted when corrected): " + appl.VerboseName, () => appl.Delete());
            foreach (ServiceEntity service in c_services.FindAll(s => s.Parent == null || (!s.IsOutline && s.OriginService == null)))
                found(service.EntityClassName + " without its application or API (deleted when corrected): " + service.VerboseName, () => service.Delete());
            // The home list is taken once; the first flagged organization keeps the flag and every
            // later one loses it.
            List<OrgEntity> homes = c_organizations.FindAll(o => o.IsHomeOrganization);
            if (homes.Count == 0 && c_organizations.Count > 0)
                found("There is no home organization; " + c_organizations[0].Name + " becomes the home organization", () => c_organizations[0].IsHomeOrganization = true);
            foreach (OrgEntity org in homes.Skip(1))
                found("More than one home organization: " + org.Name, () => org.IsHomeOrganization = false);
            if (DefaultHostingEnv == null)
                found("There is no default hosting environment", () => DefaultHostingEnv = c_hostingEnvs.FirstOrDefault() ?? AddHostingEnv("Default", HostingEntity.Env.Stage));
            foreach (BusinessUnitEntity bu in c_businessUnits)
            {
                // Names are grouped in upper case, and the first of each group keeps its name. For
                // example, with "Billing" and "BILLING", the second becomes "BILLING (2)".
                foreach (var group in bu.Applications.GroupBy(a => a.Name.ToUpper()).Where(g => g.Count() > 1))
                {
                    foreach (ApplEntity appl in group.Skip(1))
                        found("Duplicate application name: " + appl.VerboseName2, () => appl.Name = uniqueName(appl.Name, bu.Applications));
                }
            }
            foreach (ApplEntity appl in AllApplications)
            {
                // Versions are grouped in the same way within each outline application and renamed
                // with uniqueVersion, for example "1.0" to "1.0 (2)".
                foreach (var group in appl.Originated.GroupBy(v => v.Version.ToUpper()).Where(g => g.Count() > 1))
                {
                    foreach (ApplEntity version in group.Skip(1))
                        found("Duplicate version: " + version.VerboseName2, () => version.Version = uniqueVersion(version.Version, appl.Originated));
                }
            }
            foreach (ApplEntity deployment in AllDeployedApplications)
            {
                // Re-creates, with direct endpoints, the deployed APIs that a deployment lacks for
                // the API versions of its version.
                foreach (ServiceEntity serviceVersion in deployment.OriginAppl.Services.FindAll(s => !deployment.Services.Exists(d => d.Origin == s)))
                    found("Deployed API missing: " + serviceVersion.NameAndVersion + " in " + deployment.VerboseName2, () => addDeployedService(serviceVersion, deployment));
            }
            // Deployed APIs with no direct endpoint get one.
            foreach (ServiceEntity deployed in AllDeployedServices.FindAll(s => !s.Endpoints.Exists(e => e.IsDirectEndpoint)))
                found("Direct endpoint missing: " + deployed.VerboseName, () => addDirectEndpoint(deployed));
            // Consumes are grouped by their consumer and consumed references. Each extra link
            // hands its source to the first link before it is deleted, so no source is lost.
            foreach (var group in c_links.GroupBy(l => Tuple.Create(l.Consumer, l.Consumed)).Where(g => g.Count() > 1))
            {
                LinkEntity first = group.First();
                foreach (LinkEntity link in group.Skip(1))
                    found("Duplicate consume: " + link.VerboseName, () => { first.AddSource(link.RelationSourcePolicy); link.Delete(); });
            }
            foreach (AdministratorEntity admin in c_administrators)
            {
                // This runs even without tryCorrect: whatever it removes is reported and always
                // marks the model as needing a save.
                string removed = admin.RebuildSpecificScopeLists();
                if (removed.Length > 0)
                {
                    errs.Add("Contact " + admin.Name + ": " + removed);
                    save = true;
                }
            }
            // Duplicate endpoints are never corrected here; needsRestart is true as soon as one
            // exists.
            List<EndpointDB> duplicates = c_serviceDomains.SelectMany(d => d.DuplicatedEndpoints).ToList();
            foreach (EndpointDB endpoint in duplicates)
                errs.Add("Duplicate endpoint (removed at the next API registry load): " + endpoint.LongName + " (" + endpoint.IntermediaryGivenId + ")");
            needsSave = save;
            needsRestart = duplicates.Count > 0;
            return errs;
        }

        /// <summary>
        /// Works like uniqueName but compares versions, starting the suffix at " (2)".
        /// </summary>
        private static string uniqueVersion(string version, List<ApplEntity> versions)
        {
            string candidate = version;
            for (int i = 2; versions.Exists(v => candidate.Equals(v.Version, StringComparison.OrdinalIgnoreCase)); i++) candidate = version + " (" + i + ")";
            return candidate;
        }

        /// <summary>
        /// Reports API versions and deployed APIs that do not fit the application levels.
        /// </summary>
        public static List<string> VerifyServiceVersions()
        {
            // Only reports; nothing is changed.
            var errs = new List<string>();
            foreach (ServiceEntity service in AllServices.FindAll(s => s.Originated.Count == 0))
                errs.Add("API without versions: " + service.VerboseName);
            foreach (ServiceEntity version in AllServiceVersions)
            {
                if (version.ApplicationVersion == null || version.ApplicationVersion.Application != version.OriginService?.Application)
                    errs.Add("API version not implemented by a version of its application: " + version.VerboseName);
            }
            foreach (ServiceEntity deployed in AllDeployedServices)
            {
                // When both sides are null they count as equal, so that case is not reported.
                if (deployed.DeployedApplication?.OriginAppl != deployed.OriginService?.ApplicationVersion)
                    errs.Add("Deployed API not provided by a deployment of its application version: " + deployed.VerboseName);
            }
            return errs;
        }

        /// <summary>
        /// Reports deployments without a host, on a host of another domain, or deployed twice
        /// under the same alias.
        /// </summary>
        public static List<string> VerifyDeploymentInfo()
        {
            var errs = new List<string>();
            foreach (ApplEntity deployment in AllDeployedApplications)
            {
                // A deployment with no host is reported once, and the domain check only applies
                // when a host is set.
                if (deployment.Host == null)
                    errs.Add("Deployed application without a host: " + deployment.VerboseName2);
                else if (deployment.Host.ServiceDomain != deployment.ServiceDomain)
                    errs.Add("Deployed application on a host of another domain: " + deployment.VerboseName2 + " on " + deployment.Host.VerboseName);
            }
            // Groups by version, domain and upper-cased alias, and names only the first member of
            // each group in a single message.
            foreach (var group in AllDeployedApplications.GroupBy(d => Tuple.Create(d.OriginAppl, d.ServiceDomain, d.Alias.ToUpper())).Where(g => g.Count() > 1))
                errs.Add("Deployed more than once with the same alias: " + group.First().VerboseName2);
            return errs;
        }

        /// <summary>
        /// Reports mediated endpoints without an intermediary or API, and runtime consumes across
        /// service domains.
        /// </summary>
        public static List<string> VerifyEndpointsAndConsumers()
        {
            var errs = new List<string>();
            foreach (EndpointDB endpoint in AllMediatedEndpointsDB)
            {
                if (endpoint.Intermediary == null) errs.Add("Mediated endpoint without an intermediary: " + endpoint.LongName);
                if (endpoint.Parent == null) errs.Add("Endpoint without an API: " + endpoint.LongName);
            }
            // Compares the consumer's domain with the consumed endpoint's domain by reference.
            foreach (LinkEntity link in AllRuntimeLinks.FindAll(l => l.Consumer.ServiceDomain != l.ConsumedEndpoint.ServiceDomain))
                errs.Add("Consumer and endpoint in different service domains: " + link.VerboseName);
            return errs;
        }

        /// <summary>
        /// Removes the excluded consumes of deployed applications that name an unknown intermediary.
        /// </summary>
        public static List<string> VerifyDeployedAppsXML(out bool needsSave)
        {
            var errs = new List<string>();
            needsSave = false;
            foreach (ApplEntity deployment in AllDeployedApplications)
            {
                // The first item of each ignored consume is an intermediary name, looked up
                // case-insensitively across the intermediaries of all domains.
                foreach (var ignored in deployment.IgnoredConsumes.FindAll(t => !c_intermediaries.Exists(i => i.Name.Equals(t.Item1, StringComparison.OrdinalIgnoreCase))))
                {
                    errs.Add("Excluded consume of " + deployment.VerboseName2 + " names an unknown intermediary: " + ignored.Item1 + " " + ignored.Item2 + " removed");
                    // Each removal also marks the model as needing a save.
                    deployment.IgnoredConsumes.Remove(ignored);
                    needsSave = true;
                }
            }
            return errs;
        }

        /// <summary>
        /// Replaces every name and text that identifies the organisation or its people.
        /// </summary>
        public static void Anonymize()
        {
            // Names become a prefix plus a running number in list order, for example the first
            // organization becomes "Organization1". Only outline applications and APIs are
            // renamed; API versions and deployed APIs read their name through the outline API.
            anonymizeList(c_organizations, "Organization");
            anonymizeList(c_businessUnits, "BusinessUnit");
            anonymizeList(AllApplications, "Application");
            anonymizeList(c_composites, "Composite");
            anonymizeList(AllServices, "API");
            anonymizeList(c_connectors, "Connector");
            foreach (ApplEntity appl in c_applications)
            {
                // Owners and add-on properties are cleared on every level of application.
                appl.BusinessOwner = "";
                appl.AddOnProperties = null;
            }
            foreach (BusinessUnitEntity bu in c_businessUnits) bu.BusinessOwner = "";
            AnonymizeInfra();
        }

        /// <summary>
        /// Replaces the names of contacts and of the infrastructure (domains, hosts, addresses,
        /// intermediaries, endpoints, keys, registry); the outline (organisations, applications,
        /// APIs) keeps its names.
        /// </summary>
        public static void AnonymizeInfra()
        {
            // Each kind of entity restarts its own counter at 1.
            int n = 0;
            foreach (AdministratorEntity admin in c_administrators)
            {
                n++;
                trace(admin.Name, "Contact" + n);
                admin.Name = "Contact" + n;
                admin.Email = "contact" + n + "@example.org";
                admin.Phone = "";
                admin.UserId = "user" + n;
                admin.Description = "";
            }
            anonymizeList(c_serviceDomains, "Domain");
            anonymizeList(c_hostingEnvs, "Hosting");
            anonymizeList(c_hosts, "Host");
            anonymizeList(c_intermediaries, "Gateway");
            n = 0;
            foreach (AddressEntity address in c_addresses)
            {
                n++;
                string anonymous = address.IsDnsName ? "host" + n + ".example.org" : "10." + (n / 65536 % 256) + "." + (n / 256 % 256) + "." + (n % 256);
                trace(address.Address, anonymous);
                address.Address = anonymous;
            }
            n = 0;
            // Only mediated endpoints are renamed; direct endpoints lose only their description
            // and info URL, in the final pass.
            foreach (EndpointDB endpoint in c_endpoints.FindAll(e => !e.IsDirectEndpoint))
            {
                n++;
                trace(endpoint.IntermediaryGivenName + " " + endpoint.ResolutionPath, "Endpoint" + n);
                endpoint.Name = endpoint.IntermediaryGivenName = "Endpoint" + n;
                endpoint.IntermediaryGivenId = "id" + n;
                endpoint.ResolutionPath = "/endpoint" + n;
                // An empty protected endpoint or host reference stays empty, so whether one was
                // set is kept.
                endpoint.ProtectedEndpoint = endpoint.ProtectedEndpoint.Length == 0 ? "" : "https://backend" + n + ".example.org/endpoint" + n;
                endpoint.HostReference = endpoint.HostReference.Length == 0 ? "" : "backend" + n + ".example.org";
                endpoint.ServiceName = endpoint.ServiceNameByUser = endpoint.ServiceNameFromWSDL = endpoint.TargetNamespace = "";
            }
            n = 0;
            foreach (PolicyKey key in c_policyKeys)
            {
                n++;
                trace(key.Identification, "Key" + n);
                key.Identification = "Key" + n;
            }
            foreach (IntermediaryEntity im in c_intermediaries)
            {
                im.Product = "";
                // Intermediaries have already been renamed above, so the directory becomes, for
                // example, "dir_Gateway3"; an empty directory name stays empty.
                im.SetMonitorDirectoryName(im.GetMonitorDirectoryName().Length == 0 ? "" : "dir_" + im.Name);
            }
            if (CurrentRegistryEntity != null)
                CurrentRegistryEntity.SetValues("Registry", CurrentRegistryEntity.RegistryType, "https://registry.example.org/", "", "user", "");
            foreach (ServiceEntity service in c_services) service.OwnInfoURL = "";
            // Runs last, after the renames, and clears descriptions and info URLs on every entity
            // of every kind.
            foreach (SoaEntity entity in allEntities()) { entity.Description = ""; entity.InfoURL = ""; }
        }

        private static void anonymizeList(IEnumerable<SoaEntity> entities, string prefix)
        {
            // Numbering starts at 1 for each call, following the order of the list.
            int n = 0;
            foreach (SoaEntity entity in entities)
            {
                n++;
                trace(entity.Name, prefix + n);
                entity.Name = prefix + n;
            }
        }

        private static void trace(string from, string to)
        {
            // Every old and new name pair is written to the trace log.
            OutputLog.TRACE(from + " => " + to);
        }

        /// <summary>
        /// Every entity of the model.
        /// </summary>
        internal static IEnumerable<SoaEntity> allEntities()
        {
            // The concatenation is lazy, so it reflects the lists as they are when it is
            // enumerated, in this fixed order of kinds.
            return c_organizations.Cast<SoaEntity>().Concat(c_businessUnits).Concat(c_administrators).Concat(c_applications)
                   .Concat(c_composites).Concat(c_services).Concat(c_endpoints).Concat(c_links).Concat(c_serviceDomains)
                   .Concat(c_hostingEnvs).Concat(c_hosts).Concat(c_addresses).Concat(c_intermediaries).Concat(c_policyKeys)
                   .Concat(c_connectors);
        }

        #endregion
    }
}
