using SoaScapeLib;
using System.Collections;
using System.Runtime.Versioning;

namespace Reconciler;

[SupportedOSPlatform("windows")]
public class IntermediaryNodeSorter : IComparer
{
    // Compare via the TreeNode's Tag - primarily for intermediary TreeNodes
    public int Compare(object? thisObj, object? otherObj)
    {
        // Both arguments are assumed to be TreeNodes; anything else gives null and fails on the
        // Tag access.
        TreeNode thisNode = thisObj as TreeNode;
        TreeNode otherNode = otherObj as TreeNode;
        //Put HostEntities at the top of the list
        if (thisNode.Tag is HostEntity)
            return -1;
        // When both are hosts the first branch already returned -1, so host order depends on which
        // node is passed first.
        if (otherNode.Tag is HostEntity)
            return 1;

        // If they contain ID values sort by them
        if (thisNode.Name.Length > 1 && otherNode.Name.Length > 1)
        {
            // Quick check to see if they contain IDs
            if (thisNode.Name[1] == '-' || otherNode.Name[1] == '-')
            {
                // A dash as the second character marks an ID-style name; then the Name, not the
                // Text, decides the order.
                return thisNode.Name.CompareTo(otherNode.Name);
            }
        }

        return thisNode.Text.CompareTo(otherNode.Text);
    }
}

[SupportedOSPlatform("windows")]
public class AdminAssetsTreeSorter : IComparer
{
    // Compare via the TreeNode's Tag - primarily for Admin Assets
    public int Compare(object? thisObj, object? otherObj)
    {
        TreeNode thisNode = thisObj as TreeNode;
        TreeNode otherNode = otherObj as TreeNode;
        // Home Org always at the top
        if (thisNode.Tag is OrgEntity)
        {
            // The home organisation returns -1 whatever the other node is, even another
            // organisation entity.
            if (((OrgEntity)thisNode.Tag).IsHomeOrganization)
                return -1;
            else
            {
                // Org Units come before everything except the Home Org
                if (otherNode.Tag is OrgEntity teOrg && ((OrgEntity)otherNode.Tag).IsHomeOrganization)
                    return 1;
                // A non-home organisation ranks before everything except the home organisation,
                // including other organisation units.
                return -1;
            }
        }
        else
        {
            // We are dealing with two nodes of the same kind - just compare
            if (thisNode.Tag.GetType() == otherNode.Tag.GetType())
                return thisNode.Text.CompareTo(otherNode.Text);

            // A Business Unit comes before any other kind except organisation entities
            if (thisNode.Tag.GetType() == typeof(BusinessUnitEntity) && !(otherNode.Tag is OrgEntity))
                return -1;
        }

        // Otherwise the other node comes first
        return 1;

    }
}

[SupportedOSPlatform("windows")]
public class PolicyRestrictionsTreeSorter : IComparer
{
    // Compare via the TreeNode's Tag - Policy section
    public int Compare(object? thisObj, object? otherObj)
    {
        // Tag may be null here, unlike the other sorters; untagged nodes fall back to text order.
        TreeNode thisNode = thisObj as TreeNode;
        TreeNode otherNode = otherObj as TreeNode;

        // First round is sorting by types in Policy
        if (thisNode.Tag == null || otherNode.Tag == null)
        {
            return thisNode.Text.CompareTo(otherNode.Text);
        }

        Type thisType = thisNode.Tag.GetType();
        Type otherType = otherNode.Tag.GetType();

        if (thisType == otherType)
            return thisNode.Text.CompareTo(otherNode.Text);

        // A URL always comes after policy categories
        if (thisType == typeof(AddressEntity))
            return 1;
        // Addresses go after every other tagged kind, so policy categories stay above them.
        if (otherType == typeof(AddressEntity))
            return -1;

        // Only things we can still decide between are policy categories
        if (thisType != typeof(PolicyKey) || otherType != typeof(PolicyKey))
            return thisNode.Text.CompareTo(otherNode.Text);

        // Categories sort by Kind ascending; equal Kinds return -1 instead of 0, so their relative
        // order follows argument order.
        if ((((PolicyKey)thisNode.Tag).Kind) > (((PolicyKey)otherNode.Tag).Kind))
            return 1;
        return -1;
    }
}

[SupportedOSPlatform("windows")]
public class CertificateNodeSorter : IComparer
{
    // Compare via the TreeNode's Tag - primarily for intermediary TreeNodes
    public int Compare(object? thisObj, object? otherObj)
    {
        TreeNode thisNode = thisObj as TreeNode;
        // This duplicates the intermediary sorter: hosts first, then ID names by Name, otherwise
        // by Text.
        TreeNode otherNode = otherObj as TreeNode;
        //Put HostEntities at the top of the list
        if (thisNode.Tag is HostEntity)
            return -1;
        if (otherNode.Tag is HostEntity)
            return 1;

        // If they contain ID values sort by them
        if (thisNode.Name.Length > 1 && otherNode.Name.Length > 1)
        {
            // Quick check to see if they contain IDs
            if (thisNode.Name[1] == '-' || otherNode.Name[1] == '-')
            {
                return thisNode.Name.CompareTo(otherNode.Name);
            }
        }

        return thisNode.Text.CompareTo(otherNode.Text);
    }
}
