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

        /// <summary>
        /// The address becomes the DNS name of the IP address (reverse lookup); it stays as it is
        /// when the lookup fails.
        /// </summary>
        public void ConvertToDNS()
        {
            try
            {
                Address = Dns.GetHostEntry(Address.Trim()).HostName;
            }
            catch (Exception x)
            {
                OutputLog.LOG("Cannot convert " + Address + " to a DNS name: " + x.Message, OutputLog.LOG_TYPE.WARNING);
            }
        }

        /// <summary>
        /// The address becomes an IP address: a written IP address in its plain form, a DNS name
        /// its first IPv4 address (lookup); it stays as it is when the lookup fails.
        /// </summary>
        public void ConvertToIP()
        {
            try
            {
                Address = VerifyCorrectIp() ? IPAddress.Parse(Address.Trim()).ToString()
                                            : Dns.GetHostAddresses(Address.Trim()).First(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToString();
            }
            catch (Exception x)
            {
                OutputLog.LOG("Cannot convert " + Address + " to an IP address: " + x.Message, OutputLog.LOG_TYPE.WARNING);
            }
        }

        /// <summary>
        /// Whether the address is a complete IP address: four numbers 0-255 separated by dots, or
        /// an IPv6 address.
        /// </summary>
        public bool VerifyCorrectIp()
        {
            string text = (Address ?? "").Trim();
            if (text.Contains(':'))
                return IPAddress.TryParse(text, out IPAddress v6) && v6.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6;
            string[] parts = text.Split('.');
            return parts.Length == 4 && parts.All(p => p.Length > 0 && p.Length <= 3 && p.All(char.IsDigit) && int.Parse(p) <= 255);
        }
    }
}
