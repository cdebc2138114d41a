namespace SoaScapeLib
{
    /// <summary>
    /// A hosting environment grouping hosts. One environment is the default; hosts without an
    /// environment belong to it.
    /// </summary>
    public class HostingEntity : SoaEntity
    {
        public enum Env
        {
            Stage,
        }

        public HostingEntity()
        {
            EntityRealm = Realm.Deployed;
        }

        public Env Environment { get; set; }
        public List<HostEntity> Hosts => SoaBrowser.c_hosts.FindAll(h => h.HostingEnv == this || (h.HostingEnv == null && this == SoaBrowser.DefaultHostingEnv));
        public int HostCount => Hosts.Count;
        public List<ApplEntity> Applications => Hosts.SelectMany(h => h.Applications).ToList();

        /// <summary>
        /// The applications are read from the hosts whenever they are asked for, so there is
        /// nothing to build beforehand.
        /// </summary>
        public void BuildAppReferences()
        {
        }

        public void Rename(string name)
        {
            Name = name;
        }

        public override string EntityClassName => "Hosting Environment";
        public override List<SoaEntity> Children => Hosts.Cast<SoaEntity>().ToList();

        public override string DisplayImageKey()
        {
            return "hosting";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_hostingEnvs;
        }

        /// <summary>
        /// The hosts move to the default environment.
        /// </summary>
        public override void Delete()
        {
            if (this == SoaBrowser.DefaultHostingEnv) return;
            foreach (HostEntity host in Hosts) host.HostingEnv = SoaBrowser.DefaultHostingEnv;
            SoaBrowser.c_hostingEnvs.Remove(this);
        }
    }
}
