/*
 * Models a business unit in the outline realm whose applications, composites and administrators
 * are not stored on it but found on each access by filtering the SoaBrowser collections for
 * entries that point back to this unit. Display names, grid fields, children and siblings all
 * derive from those queries and from the Organization reference. Delete cascades through the same
 * queries before it removes the unit from c_businessUnits.
 */
namespace SoaScapeLib
{
    /// <summary>
    /// A business unit of an organisation: owns outline applications, composites and contacts.
    /// </summary>
    public class BusinessUnitEntity : SoaEntity
    {
        public BusinessUnitEntity()
        {
            EntityRealm = Realm.Outline;
        }

        public OrgEntity Organization { get; set; }
        public bool Infrastructure { get; set; }
        public string BusinessOwner { get; set; } = "";

        /// <summary>
        /// Recomputed on every access, so an administrator whose BusinessUnit changes appears or
        /// disappears here at once.
        /// </summary>
        public IEnumerable<AdministratorEntity> Administrators => SoaBrowser.c_administrators.FindAll(a => a.BusinessUnit == this);
        public List<ApplEntity> Applications => SoaBrowser.c_applications.FindAll(a => a.IsOutline && a.BusinessUnit == this);

        /// <summary>
        /// The API versions provided by the versions of the unit's applications.
        /// </summary>
        public List<ServiceEntity> ServiceVersions => SoaBrowser.c_services.FindAll(s => s.IsVersion && s.Application != null && s.Application.BusinessUnit == this);

        /// <summary>
        /// Units of the home organisation, or of none, show just their name; others are prefixed,
        /// e.g. organisation "Org" and unit "Sales" give "Org::Sales".
        /// </summary>
        public string DisplayName => Organization == null || Organization.IsHomeOrganization ? Name : Organization.Name + "::" + Name;
        /// <summary>
        /// Unlike DisplayName, this prefixes whenever an organisation is set, home or not.
        /// </summary>
        public override string VerboseName => (Organization == null ? "" : Organization.Name + "::") + Name;
        public override string VerboseName2 => VerboseName;
        public override string EntityClassName => "Business Unit";

        public ApplEntity ApplicationWithName(string name)
        {
            // Looks only among outline applications and ignores case; returns null when none
            // matches, and the first match if several share the name.
            return Applications.Find(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The deployments in the domain of the unit's applications. The level argument names the
        /// level the caller works on; deployments are listed for every level.
        /// </summary>
        public List<ApplEntity> DeployedAppsInDomain(ServiceDomainEntity dom, Realm level = Realm.ASSESSED)
        {
            // Flattens the per-application deployment lists, so an application deployed twice in
            // the domain contributes two entries.
            return Applications.SelectMany(a => a.DeployedInDomain(dom)).ToList();
        }

        public void MoveTo(OrgEntity org)
        {
            Organization = org;
        }

        /// <summary>
        /// Makes the administrator the unit's only main contact; info names a replaced one.
        /// </summary>
        public void SetMainContact(AdministratorEntity admin, out string error)
        {
            error = "";
            // Every other administrator flagged as main contact is cleared; if several were
            // flagged, error names only the last one cleared. The check leaves admin itself out,
            // so choosing the current main contact again leaves error empty.
            foreach (AdministratorEntity other in Administrators)
            {
                if (other != admin && other.MainContact)
                {
                    other.MainContact = false;
                    error = "'" + other.Name + "' is no longer the main contact of " + DisplayName + ".";
                }
            }
            admin.MainContact = true;
        }

        public override List<SoaEntity> Children
        {
            get
            {
                // Children come in the order applications, composites, administrators.
                var children = Applications.Cast<SoaEntity>().ToList();
                children.AddRange(SoaBrowser.c_composites.FindAll(c => c.BusinessUnit == this));
                children.AddRange(Administrators);
                return children;
            }
        }

        public override string DisplayImageKey()
        {
            // A unit with no organisation uses the external image.
            return Organization != null && Organization.IsHomeOrganization ? "bu" : "bu_external";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            // Units sharing this unit's Organization, including this one; units with no
            // organisation are siblings of each other.
            return SoaBrowser.c_businessUnits.FindAll(b => b.Organization == Organization);
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = base.GetGridFields(verbose);
            fields.Add(new GridEntry("organization", "Organization", Organization?.Name));
            fields.Add(new GridEntry("businessOwner", "Business Owner", BusinessOwner, true));
            return fields;
        }

        protected override bool changeProperty(string key, string value, ref bool redisplay, ref string error)
        {
            if (key == "businessOwner")
            {
                BusinessOwner = value;
                return true;
            }
            // Any other key falls through to the base class.
            return base.changeProperty(key, value, ref redisplay, ref error);
        }

        public override void Delete()
        {
            // Applications, composites and administrators are deleted while the queries can still
            // find them through this unit; the administrators are taken with ToList before the
            // loop.
            foreach (ApplEntity appl in Applications) appl.Delete();
            foreach (CompositeApplEntity comp in SoaBrowser.c_composites.FindAll(c => c.BusinessUnit == this)) comp.Delete();
            foreach (AdministratorEntity admin in Administrators.ToList()) admin.Delete();
            // Administrators of any unit that remain drop this unit from their
            // ManagedBusinessUnits.
            foreach (AdministratorEntity admin in SoaBrowser.c_administrators) admin.ManagedBusinessUnits.Remove(this);
            SoaBrowser.c_businessUnits.Remove(this);
        }
    }
}
