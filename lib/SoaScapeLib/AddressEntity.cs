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
        /// An address listed as an IP address that is not written as one (see VerifyCorrectIp)
        /// gets the DNS name the address resolves to; without one it stays and the reason is
        /// logged.
        /// </summary>
        public void ConvertToDNS()
        {
            try
            {
                string name = Dns.GetHostEntry(Address.Trim()).HostName;
                if (string.IsNullOrWhiteSpace(name) || IPAddress.TryParse(name, out _))
                {
                    OutputLog.LOG("No DNS name found for the address " + Address, OutputLog.LOG_TYPE.WARNING);
                    return;
                }
                OutputLog.LOG("Address " + Address + " converted to the DNS name " + name);
                Address = name;
            }
            catch (Exception x)
            {
                OutputLog.LOG("No DNS name found for the address " + Address + ": " + x.Message, OutputLog.LOG_TYPE.WARNING);
            }
        }

        /// <summary>
        /// An address listed as a DNS name that is a correct IP address is written as one.
        /// </summary>
        public void ConvertToIP()
        {
            if (!VerifyCorrectIp()) return;
            string ip = IPAddress.Parse(Address.Trim()).ToString();
            OutputLog.LOG("Address '" + Address + "' converted to the IP address " + ip);
            Address = ip;
        }

        /// <summary>
        /// An IPv4 address written as four decimal numbers 0-255, or an IPv6 address.
        /// IPAddress.TryParse also reads "10.1" or "0x0A.0.0.1" as IPv4 addresses.
        /// </summary>
        public bool VerifyCorrectIp()
        {
            string text = (Address ?? "").Trim();
            if (!IPAddress.TryParse(text, out IPAddress ip)) return false;
            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6) return text.Contains(":");
            string[] parts = text.Split('.');
            return parts.Length == 4 && parts.All(p => p.Length > 0 && p.Length <= 3 && p.All(char.IsDigit) && int.Parse(p) <= 255
                                                       && (p.Length == 1 || p[0] != '0'));
        }
    }
}
