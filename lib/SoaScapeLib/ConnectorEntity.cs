/*
 * Models a non-API connector that starts in the realization realm and keeps its own list of
 * connected applications with their roles. ConnectApplication accepts an application only when it
 * is deployed in the connector's own service domain and the same application-role pair is not yet
 * present, and otherwise gives the reason through info. DisconnectApplication removes matching
 * pairs. Connectors whose Origin is this one are found by filtering c_connectors; they serve as
 * children and are deleted along with it.
 */
using SDEF;

namespace SoaScapeLib
{
    /// <summary>
    /// A non-API data connection (queue, topic, file, database, ...). A realization connector has
    /// no service domain; its Originated are the runtime connectors of the domains, to which
    /// deployed applications are connected in a role.
    /// </summary>
    public class ConnectorEntity : SoaEntity
    {
        public ConnectorEntity()
        {
            EntityRealm = Realm.REALIZATION;
        }

        public ConnType Type { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }

        /// <summary>
        /// The deployed applications connected and their roles.
        /// </summary>
        public List<Tuple<ApplEntity, ApplRole>> Connections { get; } = new List<Tuple<ApplEntity, ApplRole>>();

        protected override List<SoaEntity> originatedEntities()
        {
            return SoaBrowser.c_connectors.FindAll(c => c.Origin == this).Cast<SoaEntity>().ToList();
        }

        public bool ConnectApplication(ApplEntity appl, ApplRole role, out string info)
        {
            info = "";
            // A connector without a domain accepts no application, because that check fails first.
            if (!appl.IsDeployed || ServiceDomain == null || appl.ServiceDomain != ServiceDomain)
            {
                info = appl.VerboseName + " is not deployed in the domain of " + Name + ".";
                return false;
            }
            // One application may be connected several times in different roles; only an identical
            // pair is refused.
            if (Connections.Exists(t => t.Item1 == appl && t.Item2 == role))
            {
                info = appl.VerboseNameInDomain + " is already connected to " + Name + " as " + role + ".";
                return false;
            }
            Connections.Add(Tuple.Create(appl, role));
            return true;
        }

        public bool DisconnectApplication(ApplEntity appl, ApplRole role, out string info)
        {
            info = "";
            // RemoveAll returns the number of pairs removed; zero means the pair was absent, and
            // that is reported through info.
            if (Connections.RemoveAll(t => t.Item1 == appl && t.Item2 == role) == 0)
            {
                info = appl.VerboseNameInDomain + " is not connected to " + Name + " as " + role + ".";
                return false;
            }
            return true;
        }

        public override string VerboseName => Name + (ServiceDomain == null ? "" : " @" + ServiceDomain.Name);
        public override string EntityClassName => "Connector";
        public override List<SoaEntity> Children => Originated;

        internal override IEnumerable<SoaEntity> siblings()
        {
            // Connectors of the same domain, including this one; connectors without a domain are
            // siblings of each other.
            return SoaBrowser.c_connectors.FindAll(c => c.ServiceDomain == ServiceDomain);
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = base.GetGridFields(verbose);
            fields.Add(new GridEntry("type", "Type", Type));
            fields.Add(new GridEntry("domain", "Service Domain", ServiceDomain?.Name));
            fields.Add(new GridEntry("connections", "Connections", string.Join(", ", Connections.ConvertAll(t => t.Item1.VerboseNameInDomain + " (" + t.Item2 + ")"))));
            return fields;
        }

        public override void Delete()
        {
            // Originated connectors are deleted before this one leaves c_connectors.
            foreach (SoaEntity conn in Originated) conn.Delete();
            SoaBrowser.c_connectors.Remove(this);
        }
    }
}
