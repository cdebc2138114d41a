using System.Net;

namespace SoaScapeLib
{
    /// <summary>
    /// An IP address or DNS name of a host in a service domain. Comments, Touched and the source
    /// lists are filled while the registry is loaded and are not saved.
    /// </summary>
    public class AddressEntity : SoaEntity
    {
        public AddressEntity()
        {
            EntityRealm = Realm.Deployed;
        }

        public string Address
        {
            get => Name;
            set => Name = value;
        }

        public HostEntity Host { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public bool IsDnsName => !IPAddress.TryParse(Address ?? "", out _);
        public List<string> Comments { get; } = new List<string>();
        public string CommentString => string.Join("; ", Comments);
        public bool Touched { get; set; }
        public List<EndpointRegistry> ApiSources { get; set; } = new List<EndpointRegistry>();
        public List<EndpointRegistry> PolicySources { get; set; } = new List<EndpointRegistry>();

        public void ClearTouched()
        {
            Touched = false;
            Comments.Clear();
            ApiSources = new List<EndpointRegistry>();
            PolicySources = new List<EndpointRegistry>();
        }

        public override string VerboseName => Address + (Host == null ? "" : " @" + Host.Name);
        public override string VerboseName2 => ServiceDomain?.Name + ":" + Address;
        public override string EntityClassName => "Address";

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_addresses.FindAll(a => a.ServiceDomain == ServiceDomain);
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            return new List<GridEntry>
            {
                new GridEntry("name", "Address", Address),
                new GridEntry("host", "Host", Host?.Name),
                new GridEntry("domain", "Service Domain", ServiceDomain?.Name),
                new GridEntry("description", "Description", Description, true),
                new GridEntry("comments", "Comments", CommentString),
            };
        }

        public override void Delete()
        {
            SoaBrowser.c_addresses.Remove(this);
        }

        public void ConvertToDNS() { throw new NotImplementedException("gap"); }
        public void ConvertToIP() { throw new NotImplementedException("gap"); }
        public bool VerifyCorrectIp() { throw new NotImplementedException("gap"); }
    }
}
