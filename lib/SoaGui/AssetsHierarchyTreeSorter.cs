using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Orders the nodes of an assets tree by the kind of entity they carry, top of the hierarchy
    /// first (organizations, business units, composites, applications, APIs, endpoints ...), and
    /// nodes of the same kind by their text. Nodes without an entity come after the entities.
    /// </summary>
    public class AssetsHierarchyTreeSorter : System.Collections.IComparer
    {
        // Subclasses come before their base class, so the first match is the most specific one.
        private static readonly Type[] c_hierarchy =
        {
            typeof(OrgEntity),
            typeof(BusinessUnitEntity),
            typeof(ServiceDomainEntity),
            typeof(HostingEntity),
            typeof(HostEntity),
            typeof(AddressEntity),
            typeof(IntermediaryEntity),
            typeof(CompositeApplEntity),
            typeof(ApplEntity),
            typeof(ServiceEntity),
            typeof(ServiceContractEntity),
            typeof(EndpointEntity),
            typeof(LinkEntity),
            typeof(ConnectorEntity),
            typeof(AdministratorEntity),
            typeof(PolicyKey),
        };

        public int Compare(object x, object y)
        {
            TreeNode thisNode = x as TreeNode;
            TreeNode otherNode = y as TreeNode;
            int byKind = rank(thisNode.Tag).CompareTo(rank(otherNode.Tag));
            if (byKind != 0) return byKind;
            return string.Compare(thisNode.Text, otherNode.Text, StringComparison.CurrentCultureIgnoreCase);
        }

        private static int rank(object tag)
        {
            if (tag == null) return c_hierarchy.Length;
            int i = Array.FindIndex(c_hierarchy, t => t.IsInstanceOfType(tag));
            return (i < 0) ? c_hierarchy.Length : i;
        }
    }
}
