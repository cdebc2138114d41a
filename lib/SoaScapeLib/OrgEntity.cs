/*
 * Models an organisation whose business units, applications and tree children are recomputed on
 * every read by filtering the shared SoaBrowser.c_businessUnits for units whose Organization is
 * this object. Delete walks that derived list, then drops the organisation from each
 * administrator's ManagedOrganizations and from SoaBrowser.c_organizations.
 */
namespace SoaScapeLib
{
    /// <summary>
    /// An organisation: the home organisation (exactly one) and external ones, each divided into
    /// business units.
    /// </summary>
    public class OrgEntity : SoaEntity
    {
        public OrgEntity()
        {
            EntityRealm = Realm.Outline;
        }

        public bool IsHomeOrganization { get; set; }

        /// <summary>
        /// Each read returns a new list, so adding to it attaches nothing.
        /// </summary>
        public List<BusinessUnitEntity> BusinessUnits => SoaBrowser.c_businessUnits.FindAll(b => b.Organization == this);

        /// <summary>
        /// The (outline) applications of all business units.
        /// </summary>
        public List<ApplEntity> Applications => BusinessUnits.SelectMany(b => b.Applications).ToList();

        public BusinessUnitEntity GetBusinessUnit(string name)
        {
            return BusinessUnits.Find(b => b.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public override string EntityClassName => "Organization";
        public override List<SoaEntity> Children => BusinessUnits.Cast<SoaEntity>().ToList();

        public override string DisplayImageKey()
        {
            return IsHomeOrganization ? "office" : "office_external";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_organizations;
        }

        public override void Delete()
        {
            // FindAll made a copy, so changes to c_businessUnits inside Delete cannot disturb this
            // loop.
            foreach (BusinessUnitEntity bu in BusinessUnits) bu.Delete();
            foreach (AdministratorEntity admin in SoaBrowser.c_administrators) admin.ManagedOrganizations.Remove(this);
            SoaBrowser.c_organizations.Remove(this);
        }
    }
}
