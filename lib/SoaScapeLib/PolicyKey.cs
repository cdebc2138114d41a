using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// A key that access policies name (a certificate, an IP range, ...) and the applications it
    /// identifies. Keys of the outline level (database mirror) identify outline applications, the
    /// others deployed applications. Sources are the registry endpoints whose policies name the
    /// key; they are filled while the registry is loaded.
    /// </summary>
    public class PolicyKey : SoaEntity
    {
        private readonly List<ApplEntity> m_applications = new List<ApplEntity>();

        public string Identification
        {
            get => Name;
            set => Name = value;
        }

        public RestrictionType Kind { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public List<ApplEntity> Applications => new List<ApplEntity>(m_applications);
        public List<EndpointRegistry> Sources { get; set; } = new List<EndpointRegistry>();

        public bool AddApplication(ApplEntity appl)
        {
            if (m_applications.Contains(appl)) return false;
            m_applications.Add(appl);
            return true;
        }

        public bool RemoveApplication(ApplEntity appl)
        {
            return m_applications.Remove(appl);
        }

        public override string DisplayImageKey()
        {
            return Kind == RestrictionType.IpRange || Kind == RestrictionType.iprange ? "range" : "key";
        }

        public string DisplaySelectedImageKey()
        {
            return DisplayImageKey();
        }

        public override string VerboseName => Kind + ": " + Identification;
        public override string VerboseName2 => ServiceDomain?.Name + ":" + VerboseName;
        public override string EntityClassName => "Policy Key";

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            return new List<GridEntry>
            {
                new GridEntry("name", "Identification", Identification),
                new GridEntry("kind", "Kind", Kind),
                new GridEntry("domain", "Service Domain", ServiceDomain?.Name),
                new GridEntry("applications", "Applications", string.Join(", ", m_applications.ConvertAll(a => a.VerboseName))),
                new GridEntry("description", "Description", Description, true),
            };
        }

        public override void Delete()
        {
            m_applications.Clear();
            SoaBrowser.c_policyKeys.Remove(this);
        }

        /// <summary>
        /// Applications (on the key's level) the key may identify, with the reasons joined by the
        /// separator: they consume an endpoint of the domain whose policy names the key, or their
        /// name is part of the key. Applications already associated are left out; at most max.
        /// </summary>
        public Dictionary<ApplEntity, string> GetPossibleAssocs(int max, ServiceDomainEntity dom, string separator)
        {
            var reasons = new Dictionary<ApplEntity, List<string>>();
            void add(ApplEntity appl, string reason)
            {
                if (appl == null || m_applications.Contains(appl)) return;
                if (!reasons.TryGetValue(appl, out List<string> list)) reasons[appl] = list = new List<string>();
                if (!list.Contains(reason)) list.Add(reason);
            }
            foreach (EndpointRegistry source in Sources.FindAll(e => dom == null || e.ServiceDomain == dom))
            {
                EndpointDB endpoint = source.AttachedEndpointDB;
                if (endpoint == null) continue;
                foreach (ApplEntity consumer in endpoint.ConsumedByApplications)
                    add(consumer?.AtLevel(EntityRealm), "consumes " + endpoint.LongName);
            }
            List<ApplEntity> named = EntityRealm == Realm.Outline ? SoaBrowser.AllApplications
                                   : EntityRealm == Realm.REALIZATION ? SoaBrowser.AllApplVersions
                                   : SoaBrowser.AllDeployedApplications.FindAll(a => dom == null || a.ServiceDomain == dom);
            foreach (ApplEntity appl in named)
            {
                if (appl.Name != null && appl.Name.Length > 2 && (Identification ?? "").IndexOf(appl.Name, StringComparison.OrdinalIgnoreCase) >= 0)
                    add(appl, "the key contains the name '" + appl.Name + "'");
            }
            return reasons.Take(max).ToDictionary(r => r.Key, r => string.Join(separator, r.Value));
        }

        /// <summary>
        /// Before the registry is read again: the sources are filled anew.
        /// </summary>
        public void PrepareForRebuild()
        {
            Sources = new List<EndpointRegistry>();
        }
    }
}
