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

        public Dictionary<ApplEntity, string> GetPossibleAssocs(int p0, ServiceDomainEntity p1, string p2) { throw new NotImplementedException("gap"); }

        /// <summary>
        /// Before the registry is read again: the sources are filled anew.
        /// </summary>
        public void PrepareForRebuild()
        {
            Sources = new List<EndpointRegistry>();
        }
    }
}
