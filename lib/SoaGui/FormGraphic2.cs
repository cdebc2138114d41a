/*
 * Builds a read-only dependency tree in a window made in code. Each agent gets a node, a composite
 * gets one child per application, and under each application addDependencies adds the groups. The
 * optional domain is passed down so that every group is filtered by it, and the caption carries
 * the realm and the domain.
 */
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    public partial class FormGraphic2 : Form
    {
        private readonly TreeView m_tree;

        /// <summary>
        /// The dependencies of the agents as a tree: per agent (a composite stands for its
        /// applications) the APIs it consumes with their providers, the applications consuming its
        /// APIs, and its connectors with the applications on them. The realm tells the level
        /// shown in the caption; with a domain only that domain's consumes and connectors count.
        /// </summary>
        public FormGraphic2(List<AgentEntity> p0, object p1, ServiceDomainEntity p2)
        {
            // Realm.Outline gives "DEPENDENCIES (OUTLINE)", REALIZATION gives "(VERSIONS)" and any
            // other realm "(RUNTIME)"; a p1 that is not a Realm adds nothing, and a domain named
            // Sales appends " in Sales".
            Text = "DEPENDENCIES" + (p1 is Realm realm ? " (" + (realm == Realm.Outline ? "OUTLINE" : realm == Realm.REALIZATION ? "VERSIONS" : "RUNTIME") + ")" : "")
                 + (p2 == null ? "" : " in " + p2.Name);
            Icon = FsB.GetIcon();
            ClientSize = new Size(640, 520);
            StartPosition = FormStartPosition.CenterParent;
            // Without a master form the image list is null and the nodes show no images.
            m_tree = new TreeView { Dock = DockStyle.Fill, ImageList = FsB.MasterForm?.TreeImageListOne(), HideSelection = false };
            Button close = new Button { Text = "CLOSE", Dock = DockStyle.Bottom, Height = 30 };
            close.Click += (s, e) => Close();
            Controls.Add(m_tree);
            Controls.Add(close);
            // Redrawing is held back until EndUpdate below, while all the agents are added.
            m_tree.BeginUpdate();
            foreach (AgentEntity agent in p0)
            {
                TreeNode agentNode = FsB.TreeNodeSoaAssetAlt(m_tree, agent, agent.VerboseName);
                // An agent that is neither a composite nor an application gets no children here,
                // so its node stays empty.
                List<ApplEntity> applications = agent is CompositeApplEntity comp ? comp.Applications : agent is ApplEntity single ? new List<ApplEntity> { single } : new List<ApplEntity>();
                foreach (ApplEntity appl in applications)
                {
                    // A single application hangs its groups straight on the agent node; a
                    // composite gets an extra node per application.
                    TreeNode parent = agent is ApplEntity ? agentNode : FsB.TreeNodeSoaAssetAlt(agentNode, appl, appl.VerboseName);
                    addDependencies(parent, appl, p2);
                }
                agentNode.ExpandAll();
            }
            if (m_tree.Nodes.Count > 0)
                m_tree.Nodes[0].EnsureVisible();
            m_tree.EndUpdate();
        }

        private static void addDependencies(TreeNode node, ApplEntity appl, ServiceDomainEntity dom)
        {
            // Services without a domain are always kept; a domain only drops services of another
            // domain.
            List<ServiceEntity> consumed = appl.ConsumedServices.FindAll(s => dom == null || s.ServiceDomain == null || s.ServiceDomain == dom);
            if (consumed.Count > 0)
            {
                // The count in the label is the number kept after filtering, e.g. "CONSUMES (3)".
                TreeNode consumes = node.Nodes.Add("CONSUMES (" + consumed.Count + ")");
                foreach (ServiceEntity service in consumed)
                    FsB.TreeNodeSoaAssetAlt(consumes, service, service.VerboseName);
            }
            List<ApplEntity> consumers = appl.ConsumedByApplications.FindAll(a => dom == null || a.ServiceDomain == null || a.ServiceDomain == dom);
            if (consumers.Count > 0)
            {
                TreeNode consumedBy = node.Nodes.Add("CONSUMED BY (" + consumers.Count + ")");
                foreach (ApplEntity consumer in consumers)
                    FsB.TreeNodeSoaAssetAlt(consumedBy, consumer, consumer.VerboseName2);
            }
            // Unlike the two filters above, a connector without a domain is left out once a domain
            // is given.
            List<ConnectorEntity> connectors = appl.Connectors.FindAll(c => dom == null || c.ServiceDomain == dom);
            if (connectors.Count > 0)
            {
                TreeNode connected = node.Nodes.Add("CONNECTORS (" + connectors.Count + ")");
                foreach (ConnectorEntity connector in connectors)
                {
                    TreeNode connNode = FsB.TreeNodeSoaAssetAlt(connected, connector, connector.VerboseName);
                    foreach (Tuple<ApplEntity, ApplRole> connection in connector.Connections)
                        FsB.TreeNodeSoaAssetAlt(connNode, connection.Item1, connection.Item1.VerboseName + " (" + connection.Item2 + ")");
                }
            }
            // The placeholder tells an application with no group apart from a node that was never
            // filled.
            if (node.Nodes.Count == 0)
                node.Nodes.Add("no dependencies");
        }
    }
}
