using SoaScapeLib;

namespace SoaGui
{
    public class AssetsHierarchyTreeSorter : System.Collections.IComparer
    {
        public int Compare(object x, object y) { throw new NotImplementedException("gap"); }
    }
}
