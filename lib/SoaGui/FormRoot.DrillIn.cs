using SoaScapeLib;

namespace SoaGui
{
    public partial class FormRoot
    {
        /// <summary>
        /// The applications deployed in the domain: organisation, business unit, application,
        /// version, deployment (with its host), its APIs and their endpoints; with showPolicies
        /// the policy keys of an application head its node. A hosting filter keeps the
        /// deployments whose host's environment passes it (deployments without a host stay).
        /// </summary>
        protected void DisplayApiDrillInTree(TreeView tree, ServiceDomainEntity dom, bool showPolicies, Filter filter)
        {
            tree.Nodes.Clear();
            List<ApplEntity> applications = dom.DeployedApplications.FindAll(d => passesHostingFilter(d, filter)).Select(d => d.Application).Distinct().ToList();
            foreach (IGrouping<OrgEntity, ApplEntity> org in applications.GroupBy(a => a.Organization)
                         .OrderBy(g => g.Key == null || !g.Key.IsHomeOrganization).ThenBy(g => g.Key?.Name, StringComparer.OrdinalIgnoreCase))
            {
                TreeNode orgNode = org.Key == null ? tree.Nodes.Add("(no organization)") : FsB.TreeNodeSoaAssetAlt(tree, org.Key, org.Key.Name);
                foreach (IGrouping<BusinessUnitEntity, ApplEntity> bu in org.GroupBy(a => a.BusinessUnit).OrderBy(g => g.Key?.Name, StringComparer.OrdinalIgnoreCase))
                {
                    TreeNode buNode = bu.Key == null ? orgNode : FsB.TreeNodeSoaAssetAlt(orgNode, bu.Key, bu.Key.Name);
                    foreach (ApplEntity appl in bu.OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase))
                        drillInBranch(FsB.TreeNodeSoaAssetAlt(buNode, appl, drillInText(appl)), appl, dom, filter, showPolicies);
                }
            }
            if (tree.Nodes.Count == 0)
                tree.Nodes.Add("No applications deployed in " + dom.Name);
        }

        /// <summary>
        /// Rebuilds the branch of the application's node (its text too, which shows the host of a
        /// deployment); without an application the node's own is used.
        /// </summary>
        protected void RedisplayDrillInAppNode(TreeNode node, ApplEntity appl, ServiceDomainEntity dom, Filter filter)
        {
            appl ??= node?.Tag as ApplEntity;
            if (appl == null)
                return;
            node.Text = drillInText(appl);
            drillInBranch(node, appl, dom, filter, true);
        }

        private static void drillInBranch(TreeNode node, ApplEntity appl, ServiceDomainEntity dom, Filter filter, bool showPolicies)
        {
            node.Nodes.Clear();
            if (showPolicies)
            {
                foreach (PolicyKey key in appl.PolicyKeys)
                    node.Nodes.Add(new TreeNode(key.Identification) { Tag = key, ImageKey = key.DisplayImageKey(), SelectedImageKey = key.DisplaySelectedImageKey() });
            }
            if (appl.EntityRealm == Realm.Deployed)
            {
                foreach (ServiceEntity service in appl.Services.OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase))
                {
                    TreeNode serviceNode = FsB.TreeNodeSoaAssetAlt(node, service, service.NameAndVersion);
                    foreach (EndpointEntity endpoint in service.Endpoints)
                        FsB.TreeNodeSoaAssetAlt(serviceNode, endpoint, endpoint.IsDirectEndpoint ? "direct: " + endpoint.Name : endpoint.LongName);
                }
                return;
            }
            foreach (ApplEntity child in appl.Originated.OrderBy(a => a.Version).ThenBy(a => a.Alias))
            {
                if (child.EntityRealm == Realm.Deployed ? child.ServiceDomain == dom && passesHostingFilter(child, filter) : child.DeployedInDomain(dom).Exists(d => passesHostingFilter(d, filter)))
                    drillInBranch(FsB.TreeNodeSoaAssetAlt(node, child, drillInText(child)), child, dom, filter, showPolicies);
            }
        }

        private static string drillInText(ApplEntity appl)
        {
            if (appl.EntityRealm == Realm.Outline)
                return appl.Name;
            if (appl.EntityRealm == Realm.REALIZATION)
                return appl.VerboseTreeName;
            return "@" + appl.VerboseTreeName + (appl.Host == null ? " [no host]" : " [" + appl.Host.Name + "]");
        }

        private static bool passesHostingFilter(ApplEntity deployment, Filter filter)
        {
            return filter == null || deployment.Host == null
                || !(filter.Inclusion ^ filter.Selection.Contains(deployment.Host.HostingEnv ?? SoaBrowser.DefaultHostingEnv));
        }
    }
}
