/*
 * Represents a composite application in the outline realm whose members are found on each access
 * by filtering c_applications for outline entries whose Composite is this one. Services,
 * dependency and deployment checks, children and the single-application name rules all derive from
 * that query. The BusinessUnit reference decides the verbose name and the siblings. Delete
 * detaches the members rather than deleting them.
 */
using System.Xml;

namespace SoaScapeLib
{
    /// <summary>
    /// A composite application (a cluster from the portfolio spreadsheet) grouping outline
    /// applications of a business unit. A composite with a single application mirrors it: it is
    /// redundant when the names agree, and the name should be propagated when they differ.
    /// </summary>
    public class CompositeApplEntity : ComponentEntity
    {
        public CompositeApplEntity()
        {
            EntityRealm = Realm.Outline;
        }

        public BusinessUnitEntity BusinessUnit { get; set; }
        public List<ApplEntity> Applications => SoaBrowser.c_applications.FindAll(a => a.IsOutline && a.Composite == this);
        public override List<ServiceEntity> Services => Applications.SelectMany(a => a.Services).ToList();
        /// <summary>
        /// True only with exactly one member whose name equals the composite's, ignoring case; e.g.
        /// a composite "Billing" holding only "billing" is redundant, while one holding "Billing"
        /// and "Invoicing" is not.
        /// </summary>
        public bool IsRedundant => singleApplication()?.Name.Equals(Name, StringComparison.OrdinalIgnoreCase) == true;
        /// <summary>
        /// True for exactly one member with a different name; false for zero or several members.
        /// </summary>
        public bool ShouldPropagateName => singleApplication() != null && !IsRedundant;

        /// <summary>
        /// Set while the portfolio spreadsheet is merged.
        /// </summary>
        public bool MatchedInExcel { get; set; }
        /// <summary>
        /// Extra properties kept as XML and turned into grid fields through
        /// ApplEntity.AddAddOnFields.
        /// </summary>
        internal XmlDocument AddOnProperties { get; set; }

        private ApplEntity singleApplication()
        {
            List<ApplEntity> apps = Applications;
            return apps.Count == 1 ? apps[0] : null;
        }

        public bool IsDeployedInDomain(ServiceDomainEntity dom)
        {
            // True when any member application has at least one deployment in the domain.
            return Applications.Exists(a => a.DeployedInDomain(dom).Count > 0);
        }

        public void MoveTo(BusinessUnitEntity bu)
        {
            BusinessUnit = bu;
        }

        public void SetAddOnPropertiesXml(XmlDocument doc)
        {
            AddOnProperties = doc;
        }

        public override bool HasDependencies()
        {
            return Applications.Exists(a => a.HasDependencies());
        }

        public override string VerboseName => (BusinessUnit == null ? "" : BusinessUnit.Name + "::") + Name;
        public override string EntityClassName => "Composite Application";
        public override List<SoaEntity> Children => Applications.Cast<SoaEntity>().ToList();

        public override string DisplayImageKey()
        {
            return "appl_frame";
        }

        internal override IEnumerable<SoaEntity> siblings()
        {
            return SoaBrowser.c_composites.FindAll(c => c.BusinessUnit == BusinessUnit);
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = base.GetGridFields(verbose);
            fields.Add(new GridEntry("businessUnit", "Business Unit", BusinessUnit?.DisplayName));
            // The names are comma-joined in the order the members appear in c_applications.
            fields.Add(new GridEntry("applications", "Applications", string.Join(", ", Applications.ConvertAll(a => a.Name))));
            ApplEntity.AddAddOnFields(fields, AddOnProperties);
            return fields;
        }

        public override void Delete()
        {
            // Members stay in c_applications with no composite; only the composite itself is
            // removed.
            foreach (ApplEntity appl in Applications) appl.Composite = null;
            SoaBrowser.c_composites.Remove(this);
        }
    }
}
