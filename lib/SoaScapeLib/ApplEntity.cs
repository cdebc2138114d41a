using System.Xml;
using System.Xml.Schema;

namespace SoaScapeLib
{
    /// <summary>
    /// An application on one of three levels (EntityRealm): the outline application (belongs to a
    /// business unit; its Originated are its versions), a version (Origin is the outline, Version
    /// is set; its Originated are its deployments) and a deployment (Origin is the version,
    /// ServiceDomain is set, optional Alias and Host). Name, business unit, composite and the
    /// infrastructure flag are held by the outline and read through from the other levels.
    /// </summary>
    public class ApplEntity : ComponentEntity
    {
        private BusinessUnitEntity m_businessUnit;
        private CompositeApplEntity m_composite;
        private string m_version = "";
        private bool m_infrastructure;
        private static bool c_verboseToString;
        private readonly List<Tuple<string, string, string>> m_ignoredConsumes = new List<Tuple<string, string, string>>();

        public ApplEntity()
        {
            EntityRealm = Realm.Outline;
        }

        #region Levels

        public override string Name
        {
            get => IsOutline || OriginAppl == null ? base.Name : Application.Name;
            set
            {
                if (IsOutline || OriginAppl == null) base.Name = value;
                else Application.Name = value;
            }
        }

        public ApplEntity OriginAppl => Origin as ApplEntity;
        public new List<ApplEntity> Originated => SoaBrowser.c_applications.FindAll(a => a.Origin == this);

        protected override List<SoaEntity> originatedEntities()
        {
            return Originated.Cast<SoaEntity>().ToList();
        }

        /// <summary>
        /// The outline application.
        /// </summary>
        public override ApplEntity Application => IsOutline || OriginAppl == null ? this : OriginAppl.Application;

        public BusinessUnitEntity BusinessUnit
        {
            get => IsOutline ? m_businessUnit : Application.BusinessUnit;
            set => m_businessUnit = value;
        }

        public OrgEntity Organization => BusinessUnit?.Organization;

        public CompositeApplEntity Composite
        {
            get => IsOutline ? m_composite : Application.Composite;
            set => Application.m_composite = value;
        }

        public bool Infrastructure
        {
            get => IsOutline ? m_infrastructure : Application.Infrastructure;
            set => Application.m_infrastructure = value;
        }

        public string Version
        {
            get => IsDeployed ? OriginAppl?.Version ?? "" : m_version;
            set => m_version = value ?? "";
        }

        public string Alias { get; set; } = "";
        public string BusinessOwner { get; set; } = "";
        public HostEntity Host { get; set; }

        /// <summary>
        /// The host was derived from the address of a protected endpoint (SetHost).
        /// </summary>
        public bool HasHostAddressFromService { get; set; }
        public bool IsExternal => Organization != null && !Organization.IsHomeOrganization;
        public List<Tuple<int, int, int>> Tag { get; set; }

        /// <summary>
        /// This application on the given level (the outline of a deployment, ...).
        /// </summary>
        internal ApplEntity AtLevel(Realm level)
        {
            ApplEntity appl = this;
            while (appl != null && appl.EntityRealm != level && appl.EntityRealm != Realm.Outline) appl = appl.OriginAppl;
            return appl != null && appl.EntityRealm == level ? appl : null;
        }

        public List<ApplEntity> GetAllDeployed()
        {
            if (IsDeployed) return new List<ApplEntity> { this };
            return Originated.SelectMany(a => a.GetAllDeployed()).ToList();
        }

        public List<ApplEntity> DeployedInDomain(ServiceDomainEntity dom)
        {
            return GetAllDeployed().FindAll(a => a.ServiceDomain == dom);
        }

        #endregion

        #region Services, consumes, connectors

        public override List<ServiceEntity> Services => SoaBrowser.c_services.FindAll(s => s.Parent == this);
        public bool HasServices => SoaBrowser.c_services.Exists(s => s.Parent == this);
        public List<ServiceEntity> DeployedServices => GetAllDeployed().SelectMany(a => a.Services).ToList();
        public List<ServiceEntity> MediatedDeployedServices => DeployedServices.FindAll(s => s.HasMediatedEndpoints);

        public ServiceEntity OutlineServiceWithName(string name)
        {
            return Application.Services.Find(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The consumes of this application and of its lower levels.
        /// </summary>
        public List<LinkEntity> LinksAsConsumer()
        {
            List<LinkEntity> links = SoaBrowser.c_links.FindAll(l => l.Consumer == this);
            foreach (ApplEntity appl in Originated) links.AddRange(appl.LinksAsConsumer());
            return links;
        }

        public override List<LinkEntity> ConsumedBy => Services.SelectMany(s => s.ConsumedBy).ToList();

        /// <summary>
        /// The consumed APIs, on this application's level.
        /// </summary>
        public List<ServiceEntity> ConsumedServices => LinksAsConsumer().Select(l => l.ConsumedService ?? l.ConsumedEndpoint?.Parent)
                                                       .Select(s => s?.AtLevel(EntityRealm)).Where(s => s != null).Distinct().ToList();

        public List<EndpointEntity> ConsumedEndpoints => LinksAsConsumer().Select(l => l.ConsumedEndpoint).Where(e => e != null).Distinct().ToList();

        /// <summary>
        /// The applications (on this application's level) that consume its APIs.
        /// </summary>
        public List<ApplEntity> ConsumedByApplications => ConsumedBy.Select(l => l.Consumer?.AtLevel(EntityRealm)).Where(a => a != null).Distinct().ToList();

        public List<ConnectorEntity> Connectors
        {
            get
            {
                if (IsDeployed) return SoaBrowser.c_connectors.FindAll(c => c.Connections.Exists(t => t.Item1 == this));
                return GetAllDeployed().SelectMany(a => a.Connectors).Distinct().ToList();
            }
        }

        /// <summary>
        /// Applications on this level that this one consumes, that consume it or that share a
        /// connector with it.
        /// </summary>
        public List<ApplEntity> ConnectedApps()
        {
            var apps = new List<ApplEntity>(ConsumedByApplications);
            apps.AddRange(ConsumedServices.Select(s => s.Parent));
            foreach (ConnectorEntity conn in Connectors)
            {
                apps.AddRange(conn.Connections.Select(t => t.Item1.AtLevel(EntityRealm)));
            }
            return apps.Where(a => a != null && a != this).Distinct().ToList();
        }

        public override bool HasDependencies()
        {
            return ConsumedBy.Count > 0 || LinksAsConsumer().Count > 0 || Connectors.Count > 0;
        }

        public void AddIgnoreConsume(EndpointEntity endpoint)
        {
            if (CheckIsIgnoringConsume(endpoint)) return;
            m_ignoredConsumes.Add(Tuple.Create(endpoint.Intermediary?.Name ?? "", endpoint.IntermediaryGivenId ?? "", endpoint.ResolutionPath ?? ""));
        }

        /// <summary>
        /// Whether the consume of the endpoint is excluded: matched by intermediary name and given id
        /// (case-insensitive) and resolution path.
        /// </summary>
        public bool CheckIsIgnoringConsume(EndpointEntity endpoint)
        {
            return m_ignoredConsumes.Exists(t => t.Item1.Equals(endpoint.Intermediary?.Name ?? "", StringComparison.OrdinalIgnoreCase)
                                              && t.Item2.Equals(endpoint.IntermediaryGivenId ?? "", StringComparison.OrdinalIgnoreCase)
                                              && t.Item3.Equals(endpoint.ResolutionPath ?? ""));
        }

        public List<Tuple<string, string, string>> GetIgnoredConsumes()
        {
            return new List<Tuple<string, string, string>>(m_ignoredConsumes);
        }

        public void RemoveIgnoreConsume(string intermediary, string id, string resolutionPath)
        {
            m_ignoredConsumes.RemoveAll(t => t.Item1.Equals(intermediary, StringComparison.OrdinalIgnoreCase)
                                          && t.Item2.Equals(id, StringComparison.OrdinalIgnoreCase)
                                          && t.Item3.Equals(resolutionPath));
        }

        public List<PolicyKey> PolicyKeys => SoaBrowser.c_policyKeys.FindAll(k => k.Applications.Contains(this));

        /// <summary>
        /// Before the policies of the domain are processed again (ApiRegistry.MergePoliciesInDomain):
        /// forgets which registry endpoints of the domain name this application's policy keys and
        /// its host's addresses, so that the processing records only what the policies name now.
        /// </summary>
        public void RebuildApiUseArgs()
        {
            foreach (PolicyKey key in PolicyKeys)
                key.Sources?.RemoveAll(e => e.ServiceDomain == ServiceDomain);
            foreach (AddressEntity address in Host?.Addresses ?? new List<AddressEntity>())
                address.PolicySources?.RemoveAll(e => e.ServiceDomain == ServiceDomain);
        }

        private static ApplEntity c_replica;

        /// <summary>
        /// A replica of this application (its outline) with its versions, deployments, APIs,
        /// endpoints and consumes, on which a command can be previewed without touching the
        /// inventory; p2 and p3 are the replicas of the deployed application p0 and the API p1. The
        /// replica is part of the model only until the current user action is done (the tree
        /// showing it is built by then); the one before is removed first.
        /// </summary>
        public ApplEntity SpawnReplica(SoaEntity p0, SoaEntity p1, out ApplEntity p2, out ServiceEntity p3)
        {
            removeReplica();
            Dictionary<SoaEntity, SoaEntity> replicas = new Dictionary<SoaEntity, SoaEntity>();
            ApplEntity outline = Application;
            ApplEntity replica = (ApplEntity)outline.MemberwiseClone();
            replicas[outline] = replica;
            foreach (ApplEntity version in outline.Originated)
            {
                ApplEntity versionReplica = (ApplEntity)version.MemberwiseClone();
                versionReplica.Origin = replica;
                replicas[version] = versionReplica;
                foreach (ApplEntity deployment in version.Originated)
                {
                    ApplEntity deploymentReplica = (ApplEntity)deployment.MemberwiseClone();
                    deploymentReplica.Origin = versionReplica;
                    replicas[deployment] = deploymentReplica;
                }
            }
            foreach (ServiceEntity service in outline.Services)
            {
                ServiceEntity serviceReplica = new ServiceEntity { Name = service.Name, Parent = replica, Infrastructure = service.Infrastructure, Description = service.Description, InfoURL = service.InfoURL };
                replicas[service] = serviceReplica;
                foreach (ServiceEntity version in service.Originated)
                {
                    ServiceEntity versionReplica = new ServiceEntity { EntityRealm = Realm.REALIZATION, Origin = serviceReplica, Parent = (ApplEntity)replicas[version.Parent], Version = version.Version };
                    replicas[version] = versionReplica;
                    foreach (ServiceEntity deployed in version.Originated)
                    {
                        ServiceEntity deployedReplica = new ServiceEntity { EntityRealm = Realm.Deployed, Origin = versionReplica, Parent = (ApplEntity)replicas[deployed.Parent], OwnInfoURL = deployed.OwnInfoURL };
                        replicas[deployed] = deployedReplica;
                        foreach (EndpointEntity endpoint in deployed.Endpoints)
                        {
                            EndpointDB endpointReplica = new EndpointDB { Parent = deployedReplica, Intermediary = endpoint.Intermediary, ServiceDomain = endpoint.ServiceDomain, IsDirectEndpoint = endpoint.IsDirectEndpoint };
                            ReconcileCommand.CopyRegistryData(endpoint, endpointReplica);
                            endpointReplica.Name = endpoint.Name;
                            replicas[endpoint] = endpointReplica;
                        }
                    }
                }
            }
            List<LinkEntity> consumes = SoaBrowser.c_links.FindAll(l => l.Consumer != null && replicas.ContainsKey(l.Consumer));
            foreach (var pair in replicas)
            {
                if (pair.Value is ApplEntity appl) SoaBrowser.c_applications.Add(appl);
                else if (pair.Value is ServiceEntity service) SoaBrowser.c_services.Add(service);
                else if (pair.Value is EndpointDB endpoint) SoaBrowser.c_endpoints.Add(endpoint);
            }
            foreach (LinkEntity link in consumes)
                SoaBrowser.c_links.Add(new LinkEntity((ApplEntity)replicas[link.Consumer], link.Consumed, link.RelationSourcePolicy));
            c_replica = replica;
            SynchronizationContext.Current?.Post(_ => removeReplica(), null);
            p2 = p0 != null && replicas.TryGetValue(p0, out SoaEntity applReplica) ? (ApplEntity)applReplica : null;
            p3 = p1 != null && replicas.TryGetValue(p1, out SoaEntity serviceReplica2) ? serviceReplica2 as ServiceEntity : null;
            return replica;
        }

        private static void removeReplica()
        {
            c_replica?.Delete();
            c_replica = null;
        }

        #endregion

        #region Changes

        public void Rename(string name)
        {
            Name = name;
        }

        public void ChangeAliasName(string alias)
        {
            Alias = alias ?? "";
        }

        /// <summary>
        /// Marks the application as generic, i.e. standing for a group of applications (e.g. "all
        /// browsers"); the flag is held by the outline application.
        /// </summary>
        public bool ChangeApplGroupFlag(bool generic)
        {
            LastError = "";
            Application.Generic = generic;
            return true;
        }

        public void MoveTo(BusinessUnitEntity bu)
        {
            Application.m_businessUnit = bu;
        }

        public bool AttachToComposite(CompositeApplEntity composite)
        {
            if (Composite == composite) return false;
            Composite = composite;
            return true;
        }

        public void DettachFromComposite()
        {
            Composite = null;
        }

        /// <summary>
        /// Places the deployment on the host derived from a protected endpoint; an infrastructure
        /// application makes the host an infrastructure host.
        /// </summary>
        public void SetHost(HostEntity host, bool infrastructure)
        {
            Host = host;
            HasHostAddressFromService = true;
            if (infrastructure) host.Infrastructure = true;
        }

        public override void Delete()
        {
            foreach (ApplEntity appl in Originated) appl.Delete();
            foreach (ServiceEntity service in Services) service.Delete();
            foreach (LinkEntity link in SoaBrowser.c_links.FindAll(l => l.Consumer == this)) link.Delete();
            foreach (PolicyKey key in PolicyKeys) key.RemoveApplication(this);
            foreach (ConnectorEntity conn in SoaBrowser.c_connectors) conn.Connections.RemoveAll(t => t.Item1 == this);
            foreach (AdministratorEntity admin in SoaBrowser.c_administrators) admin.ManagedApplications.Remove(this);
            SoaBrowser.c_applications.Remove(this);
        }

        #endregion

        #region Add-on properties (from the Excel portfolio)

        public static bool DisplayAddOnProperties { get; set; }
        /// <summary>
        /// Whether any application or composite carries properties merged from the spreadsheet.
        /// </summary>
        public static bool HasAddOnProperties => SoaBrowser.c_applications.Exists(a => a.AddOnProperties?.DocumentElement != null)
                                              || SoaBrowser.c_composites.Exists(c => c.AddOnProperties?.DocumentElement != null);

        /// <summary>
        /// The spreadsheet columns of the merge ("soascape:Name", "soascape:BusinessUnit",
        /// "soascape:Description" to a column name), read from the enriched schema by
        /// ProcessPropertySchema. The business unit maps to "" when it is not identified.
        /// </summary>
        public static Dictionary<string, string> MergeProperties { get; set; }
        public static bool ShowContactsAsProperties { get; set; }

        /// <summary>
        /// Extra properties merged from the portfolio spreadsheet, saved with the application.
        /// </summary>
        internal XmlDocument AddOnProperties { get; set; }

        public void SetAddOnPropertiesXml(XmlDocument doc)
        {
            AddOnProperties = doc;
        }

        /// <summary>
        /// Removes the merged spreadsheet properties of all applications and composites.
        /// </summary>
        public static void InitializeAddOnProperties()
        {
            foreach (ApplEntity appl in SoaBrowser.c_applications) appl.AddOnProperties = null;
            foreach (CompositeApplEntity comp in SoaBrowser.c_composites) comp.AddOnProperties = null;
            MergeProperties = null;
        }

        /// <summary>
        /// Takes the merge mapping from the soascape:FieldsToMerge annotation of the enriched
        /// spreadsheet schema (ExcelReconciler.InitializeAndEnrichSchema) into MergeProperties;
        /// false, logged, when the name or description column is not mapped.
        /// </summary>
        public static bool ProcessPropertySchema(XmlSchema schema)
        {
            var properties = new Dictionary<string, string>();
            var merge = new Dictionary<string, string>();
            XmlUtil.ExtractPropertyInfoFromSchema(schema, properties, merge);
            if (!merge.ContainsKey("soascape:Name") || !merge.ContainsKey("soascape:Description"))
            {
                OutputLog.LOG("--The spreadsheet schema does not map the application name and description columns", OutputLog.LOG_TYPE.ERROR);
                return false;
            }
            if (!merge.ContainsKey("soascape:BusinessUnit")) merge["soascape:BusinessUnit"] = "";
            MergeProperties = merge;
            return true;
        }

        #endregion

        #region Display

        /// <summary>
        /// Makes ToString give the verbose name (true) or the plain name.
        /// </summary>
        public static void AdjustToString(bool verbose)
        {
            c_verboseToString = verbose;
        }

        public override string ToString()
        {
            return c_verboseToString ? VerboseName : Name;
        }

        public override string EntityClassName => IsOutline ? "Application" : IsVersion ? "Application Version" : "Deployed Application";

        private string versionText => string.IsNullOrEmpty(Version) ? "" : " v" + Version;
        private string aliasText => string.IsNullOrEmpty(Alias) ? "" : " (" + Alias + ")";

        public override string VerboseName => IsOutline ? Name
                                            : IsVersion ? Name + versionText
                                            : Name + versionText + " @" + ServiceDomain?.Name + aliasText;
        public override string VerboseName2 => (BusinessUnit == null ? "" : BusinessUnit.Name + "::") + VerboseName;
        public string VerboseNameInDomain => Name + versionText + aliasText;
        public string VerboseName2InDomain => (BusinessUnit == null ? "" : BusinessUnit.Name + "::") + VerboseNameInDomain;
        public string VerboseNameInDomainExtended => VerboseNameInDomain + (Host == null ? "" : " [" + Host.Name + "]");
        public string VerboseTreeName => IsOutline ? Name : IsVersion ? "v" + Version : ServiceDomain?.Name + aliasText;
        public string DisplayName => IsDeployed ? Name + versionText + aliasText : Name + versionText;

        /// <summary>
        /// One-line description for logs.
        /// </summary>
        public string AsString()
        {
            return VerboseName2 + (Host == null ? "" : " host: " + Host.Name);
        }

        public string GetAdminsList(string separator)
        {
            return string.Join(separator, GetOwnContacts().ConvertAll(a => a.Name));
        }

        public override List<SoaEntity> Children => Services.Cast<SoaEntity>().ToList();

        public override string DisplayImageKey()
        {
            return IsExternal ? "appl_external" : "appl";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return BusinessUnit == null ? Enumerable.Empty<SoaEntity>() : BusinessUnit.Applications;
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("name", "Name", Name, true),
                new GridEntry("version", "Version", Version, IsVersion),
            };
            if (IsDeployed)
            {
                fields.Add(new GridEntry("alias", "Alias", Alias, true));
                fields.Add(new GridEntry("domain", "Service Domain", ServiceDomain?.Name));
                fields.Add(new GridEntry("host", "Host", Host?.Name));
            }
            fields.Add(new GridEntry("businessUnit", "Business Unit", BusinessUnit?.DisplayName));
            fields.Add(new GridEntry("infrastructure", "Infrastructure", Infrastructure));
            if (verbose)
            {
                fields.Add(new GridEntry("businessOwner", "Business Owner", BusinessOwner, true));
                fields.Add(new GridEntry("description", "Description", Description, true));
                fields.Add(new GridEntry("infoURL", "Info URL", InfoURL, true));
            }
            if (ShowContactsAsProperties) fields.Add(new GridEntry("contacts", "Contacts", GetAdminsList(", ")));
            AddAddOnFields(fields, AddOnProperties);
            return fields;
        }

        /// <summary>
        /// The spreadsheet properties of an application or composite, when they are displayed.
        /// </summary>
        internal static void AddAddOnFields(List<GridEntry> fields, XmlDocument addOnProperties)
        {
            if (DisplayAddOnProperties && addOnProperties?.DocumentElement != null)
                foreach (XmlNode node in addOnProperties.DocumentElement.ChildNodes)
                    fields.Add(new GridEntry("addon:" + node.Name, node.Name, node.InnerText));
        }

        protected override bool changeProperty(string key, string value, ref bool redisplay, ref string error)
        {
            switch (key)
            {
                case "ver":
                case "version":
                    if (!IsVersion)
                    {
                        error = "Only an application version has a version to change.";
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(value) || OriginAppl.Originated.Exists(v => v != this && v.Version.Equals(value, StringComparison.OrdinalIgnoreCase)))
                    {
                        error = "The version '" + value + "' is empty or already used.";
                        return false;
                    }
                    Version = value;
                    redisplay = true;
                    return true;
                case "alias":
                    ChangeAliasName(value);
                    redisplay = true;
                    return true;
                case "businessOwner":
                    BusinessOwner = value;
                    return true;
            }
            return base.changeProperty(key, value, ref redisplay, ref error);
        }

        internal List<Tuple<string, string, string>> IgnoredConsumes => m_ignoredConsumes;

        /// <summary>
        /// The fields of the versions grid: name, version, business unit, the generic (group)
        /// flag, one deployment flag per service domain (key "deploy:" + domain name; a version
        /// deployed more than once in a domain cannot be changed there; a deployment shows its own
        /// domain) and the API versions; verbose adds the description.
        /// </summary>
        public List<GridEntry> GetGridFieldsDeplVers(bool verbose, bool useNewLine)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("name", "Name", Name, true),
                new GridEntry("version", "Version", Version, IsVersion),
                new GridEntry("businessUnit", "Business Unit", BusinessUnit?.DisplayName),
                new GridEntry("applGroup", "Generic", Application.Generic, IsVersion),
            };
            List<ServiceDomainEntity> domains = SoaBrowser.AllServiceDomains;
            domains.Sort();
            foreach (ServiceDomainEntity dom in domains)
            {
                if (IsDeployed)
                    fields.Add(new GridEntry("deploy:" + dom.Name, dom.Name, dom == ServiceDomain ? (Alias.Length == 0 ? "Yes" : Alias) : ""));
                else
                {
                    int count = DeployedInDomain(dom).Count;
                    fields.Add(new GridEntry("deploy:" + dom.Name, dom.Name, count > 0, IsVersion && count <= 1));
                }
            }
            fields.Add(new GridEntry("apis", "APIs", string.Join(useNewLine ? "\n" : ", ", Services.ConvertAll(s => s.NameAndVersion))));
            if (verbose) fields.Add(new GridEntry("description", "Description", Description, true));
            return fields;
        }

        #endregion
    }
}
