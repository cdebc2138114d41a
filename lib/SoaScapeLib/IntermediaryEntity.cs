/*
 * Models one intermediary of a service domain and keeps its settings in an XML definition
 * document. NewDefinition builds the document layout, and the directory-name accessors read and
 * update that layout in place. Endpoints, providers, consumers and their administrators are not
 * stored on the object; each call derives them again by filtering the shared SoaBrowser
 * collections. Deleting an intermediary removes its endpoints first and then the intermediary.
 */
using System.Xml;

namespace SoaScapeLib
{
    /// <summary>
    /// An intermediary (API gateway, message broker, FTP server) of a service domain. Its
    /// XmlDefinition holds the settings kept with it: the first child of the document element
    /// holds directoryName (the gateway's folder in the API registry) next to the
    /// ignoredEndpoints and ignoredConsumers lists.
    /// </summary>
    public partial class IntermediaryEntity : SoaEntity
    {
        private const string ApiGatewayType = "WSGateway";

        public IntermediaryEntity()
        {
            EntityRealm = Realm.Deployed;
        }

        public static List<string> IntermediaryTypes { get; set; } = new List<string> { ApiGatewayType, "MessageBroker", "FTPServer" };

        public string IntermediaryType { get; set; } = "";
        public string Product { get; set; } = "";
        public ServiceDomainEntity ServiceDomain { get; set; }
        public HostEntity Host { get; set; }
        /// <summary>
        /// An assigned component is returned as is; while none is assigned, every read calls
        /// findInfraComponent again, because its result is not stored in the field.
        /// </summary>
        public ApplEntity InfraComponent { get => m_infraComponent ?? findInfraComponent(); set => m_infraComponent = value; }
        public XmlDocument XmlDefinition { get; set; }
        public IntermediaryExceptions Exceptions { get; set; }
        public string RegistryTreeUrl { get; set; }

        /// <summary>
        /// A new list is built on each access, so it shows endpoints added or removed since the
        /// last call.
        /// </summary>
        public List<EndpointDB> EndpointsDB => SoaBrowser.c_endpoints.FindAll(e => e.Intermediary == this);

        /// <summary>
        /// Only API gateways read the API registry.
        /// </summary>
        public static bool IsUsingRegistry(string type)
        {
            // The comparison is ordinal and case-sensitive, so "wsgateway" or a null type gives
            // false.
            return ApiGatewayType.Equals(type);
        }

        public bool IsUsingRegistry()
        {
            return IsUsingRegistry(IntermediaryType);
        }

        public bool IsApiGateway => IsUsingRegistry();

        /// <summary>
        /// A new definition: the directory name and empty lists of special endpoints and consumers.
        /// </summary>
        internal static XmlDocument NewDefinition(string directoryName)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("intermediary");
            doc.AppendChild(root);
            XmlElement definition = doc.CreateElement("definition");
            root.AppendChild(definition);
            // For example, "Payments" gives
            // <intermediary><definition><directoryName>Payments</directoryName><ignoredEndpoints/><ignoredConsumers/></definition></intermediary>,
            // and a null name gives an empty directoryName.
            definition.AppendChild(doc.CreateElement("directoryName")).InnerText = directoryName ?? "";
            definition.AppendChild(doc.CreateElement("ignoredEndpoints"));
            definition.AppendChild(doc.CreateElement("ignoredConsumers"));
            return doc;
        }

        public string GetMonitorDirectoryName()
        {
            // The first child of the document element is taken as the definition element, the
            // layout that NewDefinition creates; when the document, that child or directoryName is
            // missing, "" is returned.
            XmlNode node = XmlDefinition?.DocumentElement?.FirstChild?.SelectSingleNode("directoryName");
            return node == null ? "" : node.InnerText;
        }

        public void SetMonitorDirectoryName(string directoryName)
        {
            if (XmlDefinition?.DocumentElement?.FirstChild == null)
            {
                // With no definition element, the whole document is replaced, so anything else it
                // held is lost.
                XmlDefinition = NewDefinition(directoryName);
                return;
            }
            XmlNode definition = XmlDefinition.DocumentElement.FirstChild;
            // An existing definition lacking directoryName gets one appended, and its other
            // children are kept.
            XmlNode node = definition.SelectSingleNode("directoryName") ?? definition.AppendChild(XmlDefinition.CreateElement("directoryName"));
            node.InnerText = directoryName ?? "";
        }

        public void Rename(string name)
        {
            Name = name;
        }

        public void SetProduct(string product)
        {
            Product = product ?? "";
        }

        public void SetHost(HostEntity host)
        {
            Host = host;
        }

        public List<ApplEntity> GetAllProviders()
        {
            // Endpoints without a providing application are skipped, and an application providing
            // several endpoints is listed once.
            return EndpointsDB.Select(e => e.ProvidingApplication).Where(a => a != null).Distinct().ToList();
        }

        public List<ApplEntity> GetAllConsumers()
        {
            return EndpointsDB.SelectMany(e => e.ConsumedByApplications).Distinct().ToList();
        }

        public List<AdministratorEntity> GetAllProviderAdmins()
        {
            List<ApplEntity> apps = GetAllProviders();
            // An administrator is included when it covers at least one of the providers.
            return SoaBrowser.AllAdministrators.FindAll(a => apps.Exists(p => a.Covers(p)));
        }

        public List<AdministratorEntity> GetAllConsumerAdmins()
        {
            List<ApplEntity> apps = GetAllConsumers();
            return SoaBrowser.AllAdministrators.FindAll(a => apps.Exists(c => a.Covers(c)));
        }

        /// <summary>
        /// Whether the address is one of an intermediary host's addresses in the domain.
        /// </summary>
        public static bool IsIntermediaryHostAddress(ServiceDomainEntity dom, string address)
        {
            // Address matching ignores case, and intermediaries without a host are skipped.
            return SoaBrowser.c_intermediaries.Exists(i => i.ServiceDomain == dom && i.Host != null
                                                        && i.Host.Addresses.Exists(a => a.Address.Equals(address, StringComparison.OrdinalIgnoreCase)));
        }

        public override string VerboseName => Name + " (" + IntermediaryType + ") @" + ServiceDomain?.Name;
        public override string EntityClassName => "Intermediary";

        public override string DisplayImageKey()
        {
            return IntermediaryType;
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            // The result includes this intermediary itself.
            return SoaBrowser.c_intermediaries.FindAll(i => i.ServiceDomain == ServiceDomain);
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            return new List<GridEntry>
            {
                new GridEntry("name", "Name", Name),
                new GridEntry("type", "Type", IntermediaryType),
                new GridEntry("product", "Product", Product),
                new GridEntry("directory", "Registry Directory", GetMonitorDirectoryName()),
                new GridEntry("domain", "Service Domain", ServiceDomain?.Name),
                new GridEntry("host", "Host", Host?.Name),
                new GridEntry("description", "Description", Description, true),
            };
        }

        /// <summary>
        /// Deletes the intermediary with its endpoints.
        /// </summary>
        public override void Delete()
        {
            // EndpointsDB returns a new list, so endpoint deletions that remove entries from the
            // shared endpoint collection do not disturb this loop.
            foreach (EndpointDB endpoint in EndpointsDB) endpoint.Delete();
            SoaBrowser.c_intermediaries.Remove(this);
        }

    }
}
