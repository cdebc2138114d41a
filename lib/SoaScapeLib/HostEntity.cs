namespace SoaScapeLib
{
    /// <summary>
    /// A machine (or cluster) in a service domain: has addresses, runs deployed applications and
    /// belongs to a hosting environment.
    /// </summary>
    public class HostEntity : SoaEntity
    {
        public HostEntity()
        {
            EntityRealm = Realm.Deployed;
        }

        public ServiceDomainEntity ServiceDomain { get; set; }
        public HostingEntity HostingEnv { get; set; }
        public bool Infrastructure { get; set; }
        public bool IsHostingDefault { get; set; }

        /// <summary>
        /// Set while the host is being deleted in an interaction.
        /// </summary>
        public bool Deleting { get; set; }

        public List<AddressEntity> Addresses => SoaBrowser.c_addresses.FindAll(a => a.Host == this);
        public List<AddressEntity> IpAddresses => Addresses.FindAll(a => !a.IsDnsName);
        public List<ApplEntity> Applications => SoaBrowser.c_applications.FindAll(a => a.Host == this);

        /// <summary>
        /// An infrastructure host, or the host of an intermediary.
        /// </summary>
        public bool IsInfrastructureHost => Infrastructure || SoaBrowser.c_intermediaries.Exists(i => i.Host == this);

        /// <summary>
        /// A host is required while it runs applications or serves the infrastructure.
        /// </summary>
        public bool IsRequired => IsInfrastructureHost || Applications.Count > 0;
        public string CommentString => string.Join(" ", Addresses.ConvertAll(a => a.CommentString).Where(c => !string.IsNullOrEmpty(c)));

        public string AddressesString(string separator)
        {
            return string.Join(separator, Addresses.ConvertAll(a => a.Address));
        }

        public override string VerboseName => Name + " [" + ServiceDomain?.Name + "]";
        public override string VerboseName2 => VerboseName;
        public string VerboseNameInDomain => Name + " (" + AddressesString(", ") + ")";
        public override string EntityClassName => "Host";
        public override List<SoaEntity> Children => Addresses.Cast<SoaEntity>().ToList();

        public override string DisplayImageKey()
        {
            return "host";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_hosts.FindAll(h => h.ServiceDomain == ServiceDomain);
        }

        public bool AddAddress(AddressEntity address, out string error)
        {
            error = "";
            if (address.ServiceDomain != ServiceDomain)
            {
                error = "The address " + address.Address + " belongs to another service domain.";
                return false;
            }
            if (address.Host == this)
            {
                error = "The address " + address.Address + " already belongs to " + Name + ".";
                return false;
            }
            address.Host = this;
            return true;
        }

        /// <summary>
        /// Detaches the address if it still belongs to this host (AddAddress on another host moves
        /// it first).
        /// </summary>
        public void RemoveAddress(AddressEntity address, out string error)
        {
            error = "";
            if (address.Host == this) address.Host = null;
        }

        /// <summary>
        /// Deletes one of the host's addresses; the last one stays.
        /// </summary>
        public bool DeleteAddress(AddressEntity address, out string error)
        {
            error = "";
            if (address.Host != this)
            {
                error = "The address " + address.Address + " does not belong to " + Name + ".";
                return false;
            }
            if (Addresses.Count < 2)
            {
                error = "The last address of a host cannot be deleted.";
                return false;
            }
            address.Delete();
            return true;
        }

        /// <summary>
        /// Places a deployed application of the host's domain on this host.
        /// </summary>
        public bool AddDeployedApplication(ApplEntity appl)
        {
            LastError = "";
            if (!appl.IsDeployed || appl.ServiceDomain != ServiceDomain)
            {
                LastError = appl.VerboseName + " is not deployed in " + ServiceDomain?.Name + ".";
                return false;
            }
            appl.Host = this;
            return true;
        }

        public void MoveTo(HostingEntity hosting)
        {
            HostingEnv = hosting;
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("name", "Name", Name, true),
                new GridEntry("addresses", "Addresses", AddressesString(", ")),
                new GridEntry("applications", "Applications", string.Join(", ", Applications.ConvertAll(a => a.VerboseNameInDomain))),
                new GridEntry("hosting", "Hosting", HostingEnv?.Name),
                new GridEntry("infrastructure", "Infrastructure", Infrastructure),
                new GridEntry("description", "Description", Description, true),
            };
            if (verbose) fields.Add(new GridEntry("comments", "Comments", CommentString));
            return fields;
        }

        public override void Delete()
        {
            foreach (AddressEntity address in Addresses) address.Delete();
            foreach (ApplEntity appl in Applications) appl.Host = null;
            foreach (IntermediaryEntity im in SoaBrowser.c_intermediaries.FindAll(i => i.Host == this)) im.Host = null;
            SoaBrowser.c_hosts.Remove(this);
        }

        public bool JoinHost(HostEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool MayAbsorbHost(HostEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool MayBeDeleted(out string p0) { throw new NotImplementedException("gap"); }
        public bool TryAddApplicationClean(ApplEntity p0, out bool p1, out string p2) { throw new NotImplementedException("gap"); }
    }
}
