namespace SoaScapeLib
{
    /// <summary>
    /// An API on one of three levels: the outline API (Parent is the outline application), an API
    /// version (Origin is the outline API, Parent the application version that implements it) and
    /// a deployed API (Origin is the API version, Parent the deployed application; it carries the
    /// endpoints, among them one direct endpoint). The name and the infrastructure flag are held by
    /// the outline API.
    /// </summary>
    public class ServiceEntity : SoaEntity
    {
        private string m_version = "";
        private bool m_infrastructure;

        public ServiceEntity()
        {
            EntityRealm = Realm.Outline;
        }

        public override string Name
        {
            get => IsOutline || OriginService == null ? base.Name : OriginService.Name;
            set
            {
                if (IsOutline || OriginService == null) base.Name = value;
                else OriginService.Name = value;
            }
        }

        /// <summary>
        /// The application on this API's level that provides it.
        /// </summary>
        public ApplEntity Parent { get; set; }
        public ServiceEntity OriginService => Origin as ServiceEntity;
        public new List<ServiceEntity> Originated => SoaBrowser.c_services.FindAll(s => s.Origin == this);

        protected override List<SoaEntity> originatedEntities()
        {
            return Originated.Cast<SoaEntity>().ToList();
        }

        /// <summary>
        /// The outline API.
        /// </summary>
        public SoaEntity Service => IsOutline || OriginService == null ? this : OriginService.Service;
        public override ApplEntity Application => Parent?.Application;
        public ApplEntity ApplicationVersion => IsVersion ? Parent : IsDeployed ? Parent?.OriginAppl : null;
        public ApplEntity DeployedApplication => IsDeployed ? Parent : null;
        public ServiceDomainEntity ServiceDomain => IsDeployed ? Parent?.ServiceDomain : null;
        public List<ServiceEntity> ServiceVersions => IsOutline ? Originated : new List<ServiceEntity>();

        public string Version
        {
            get => IsDeployed ? OriginService?.Version ?? "" : m_version;
            set => m_version = value ?? "";
        }

        public bool Infrastructure
        {
            get => IsOutline || OriginService == null ? m_infrastructure : OriginService.Infrastructure;
            set
            {
                if (IsOutline || OriginService == null) m_infrastructure = value;
                else OriginService.Infrastructure = value;
            }
        }

        /// <summary>
        /// The info URL a deployed API got from its own source (the registry).
        /// </summary>
        public string OwnInfoURL { get; set; } = "";

        /// <summary>
        /// This API on the given level.
        /// </summary>
        internal ServiceEntity AtLevel(Realm level)
        {
            ServiceEntity service = this;
            while (service != null && service.EntityRealm != level && service.EntityRealm != Realm.Outline) service = service.OriginService;
            return service != null && service.EntityRealm == level ? service : null;
        }

        public List<EndpointEntity> Endpoints => IsDeployed ? SoaBrowser.c_endpoints.FindAll(e => e.Parent == this).Cast<EndpointEntity>().ToList()
                                                             : Originated.SelectMany(s => s.Endpoints).ToList();
        public List<EndpointEntity> MediatedEndpts => Endpoints.FindAll(e => !e.IsDirectEndpoint);
        public bool HasMediatedEndpoints => Endpoints.Exists(e => !e.IsDirectEndpoint);

        /// <summary>
        /// Consumes of this API: design-time consumes of a version, runtime consumes of the
        /// endpoints of a deployed API, and those of the lower levels.
        /// </summary>
        public override List<LinkEntity> ConsumedBy
        {
            get
            {
                if (IsDeployed) return Endpoints.SelectMany(e => e.ConsumedBy).ToList();
                List<LinkEntity> links = SoaBrowser.c_links.FindAll(l => l.Consumed == this);
                foreach (ServiceEntity service in Originated) links.AddRange(service.ConsumedBy);
                return links;
            }
        }

        public List<ApplEntity> ConsumedByApplications => ConsumedBy.Select(l => l.Consumer?.AtLevel(EntityRealm)).Where(a => a != null).Distinct().ToList();

        public string NameAndVersion => Name + (string.IsNullOrEmpty(Version) ? "" : " v" + Version);
        public override string VerboseName => (Parent == null ? "" : Parent.Name + ": ") + NameAndVersion + (IsDeployed ? " @" + ServiceDomain?.Name : "");
        public string VerboseNameInDomain => (Parent == null ? "" : Parent.VerboseNameInDomain + ": ") + NameAndVersion;
        public override string EntityClassName => IsOutline ? "API" : IsVersion ? "API Version" : "Deployed API";
        public override List<SoaEntity> Children => IsDeployed ? Endpoints.Cast<SoaEntity>().ToList() : new List<SoaEntity>();

        public override string DisplayImageKey()
        {
            return Parent != null && Parent.IsExternal ? "service_external" : "service";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return Application == null ? Enumerable.Empty<SoaEntity>() : Application.Services;
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("name", "Name", Name, true),
                new GridEntry("version", "Version", Version, IsVersion),
                new GridEntry("application", "Application", Parent?.DisplayName),
            };
            if (IsDeployed) fields.Add(new GridEntry("domain", "Service Domain", ServiceDomain?.Name));
            fields.Add(new GridEntry("infrastructure", "Infrastructure", Infrastructure));
            if (verbose)
            {
                fields.Add(new GridEntry("description", "Description", Description, true));
                fields.Add(new GridEntry("infoURL", "Info URL", InfoURL, true));
                if (IsDeployed) fields.Add(new GridEntry("ownInfoURL", "Own Info URL", OwnInfoURL));
            }
            return fields;
        }

        protected override bool changeProperty(string key, string value, ref bool redisplay, ref string error)
        {
            if (key == "ver" || key == "version")
            {
                if (!IsVersion)
                {
                    error = "Only an API version has a version to change.";
                    return false;
                }
                if (string.IsNullOrWhiteSpace(value) || OriginService.Originated.Exists(v => v != this && v.Version.Equals(value, StringComparison.OrdinalIgnoreCase)))
                {
                    error = "The version '" + value + "' is empty or already used.";
                    return false;
                }
                Version = value;
                redisplay = true;
                return true;
            }
            return base.changeProperty(key, value, ref redisplay, ref error);
        }

        public override void Delete()
        {
            foreach (ServiceEntity service in Originated) service.Delete();
            foreach (EndpointDB endpoint in SoaBrowser.c_endpoints.FindAll(e => e.Parent == this)) endpoint.Delete();
            foreach (LinkEntity link in SoaBrowser.c_links.FindAll(l => l.Consumed == this)) link.Delete();
            SoaBrowser.c_services.Remove(this);
        }

        /// <summary>
        /// Names an API that has none: after the service name its endpoints give, else after its
        /// application ("Billing API"), numbered when the name is taken ("Billing API 2").
        /// </summary>
        public void AutoRename()
        {
            ServiceEntity outline = (ServiceEntity)Service;
            string baseName = outline.Endpoints.Select(e => e.ServiceName).FirstOrDefault(n => !string.IsNullOrWhiteSpace(n))
                              ?? (outline.Parent?.Name ?? "") + " API";
            string name = baseName;
            for (int i = 2; !outline.MayChangeNameTo(name); i++) name = baseName + " " + i;
            outline.Name = name;
        }
        /// <summary>
        /// Whether the endpoint may be added to this deployed API: the API must be deployed in the
        /// endpoint's domain and not have the endpoint already; unless p1 (ignore inconsistency)
        /// the endpoint's service name must also be the API's name. The reasons go to p2.
        /// </summary>
        public bool CanAddEndpoint(EndpointEntity p0, bool p1, out List<string> p2)
        {
            p2 = new List<string>();
            if (!IsDeployed)
                p2.Add("An endpoint can only be added to a deployed API, not to " + VerboseName + ".");
            else if (ServiceDomain != p0.ServiceDomain)
                p2.Add("The API " + VerboseName + " is not deployed in the endpoint's service domain " + p0.ServiceDomain?.Name + ".");
            if (Endpoints.Exists(e => e != p0 && e.Intermediary == p0.Intermediary && !e.IsDirectEndpoint && e.IntermediaryGivenId.Equals(p0.IntermediaryGivenId)))
                p2.Add("The API " + VerboseName + " already has the endpoint " + p0.LongName + ".");
            if (!p1 && !string.IsNullOrEmpty(p0.ChosenServiceName) && !p0.ChosenServiceName.Equals(Name, StringComparison.OrdinalIgnoreCase))
                p2.Add("The endpoint's API name '" + p0.ChosenServiceName + "' is not the name of the API '" + Name + "'.");
            return p2.Count == 0;
        }
        /// <summary>
        /// Moves the API with its versions and deployed APIs to another application: each API
        /// version goes to the application version with the same version, each deployed API to
        /// that version's deployment in the same domain (same alias first). Nothing is moved when
        /// a counterpart is missing or the name is taken; info tells what happened.
        /// </summary>
        public bool MoveTo(ApplEntity appl, out string info)
        {
            ServiceEntity outline = (ServiceEntity)Service;
            ApplEntity target = appl.Application;
            if (target.Services.Exists(s => s != outline && outline.Name != null && outline.Name.Equals(s.Name, StringComparison.OrdinalIgnoreCase)))
            {
                info = "Not moved: " + target.Name + " has an API named " + outline.Name + " already.";
                return false;
            }
            var moves = new List<Tuple<ServiceEntity, ApplEntity>> { Tuple.Create(outline, target) };
            foreach (ServiceEntity version in outline.Originated)
            {
                ApplEntity targetVersion = target.Originated.Find(v => v.Version.Equals(version.Parent?.Version ?? "", StringComparison.OrdinalIgnoreCase));
                if (targetVersion == null)
                {
                    info = "Not moved: " + target.Name + " has no version " + version.Parent?.Version + " for " + version.VerboseName + ".";
                    return false;
                }
                moves.Add(Tuple.Create(version, targetVersion));
                foreach (ServiceEntity deployed in version.Originated)
                {
                    List<ApplEntity> inDomain = targetVersion.Originated.FindAll(d => d.ServiceDomain == deployed.ServiceDomain);
                    ApplEntity targetDeployment = inDomain.Find(d => d.Alias.Equals(deployed.Parent?.Alias ?? "", StringComparison.OrdinalIgnoreCase)) ?? inDomain.FirstOrDefault();
                    if (targetDeployment == null)
                    {
                        info = "Not moved: " + targetVersion.VerboseName + " is not deployed in " + deployed.ServiceDomain?.Name + " for " + deployed.VerboseName + ".";
                        return false;
                    }
                    moves.Add(Tuple.Create(deployed, targetDeployment));
                }
            }
            string from = outline.Parent?.Name;
            foreach (var move in moves) move.Item1.Parent = move.Item2;
            info = "API " + outline.Name + " moved from " + from + " to " + target.Name + " (" + (moves.Count - 1) + " versions and deployed APIs with it)";
            return true;
        }
        /// <summary>
        /// The name is held by the outline API, so it is checked there (against the other APIs of
        /// the application).
        /// </summary>
        public override bool MayChangeNameTo(string name)
        {
            if (IsOutline || OriginService == null)
                return base.MayChangeNameTo(name);
            bool may = Service.MayChangeNameTo(name);
            LastError = Service.LastError;
            return may;
        }
        /// <summary>
        /// A deployed API takes over what the registry tells about its endpoint: the endpoint's
        /// page in a registry on the network becomes the API's own info URL.
        /// </summary>
        public void UpdateFromEndpoint(EndpointDB p0)
        {
            EndpointRegistry registryEp = p0.AttachedEndpointRegistry;
            string tree = registryEp?.Intermediary?.RegistryTreeUrl;
            if (registryEp == null || string.IsNullOrEmpty(tree) || !tree.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                return;
            OwnInfoURL = tree + registryEp.UrlRegistryFolder + "index.html";
        }
    }
}
