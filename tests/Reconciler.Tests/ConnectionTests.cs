/*
 * Drives the connection forms FormConnServices, FormConnData and FormAddConn the way a user would,
 * then checks the links and connectors left in the model. Each test first calls model() to build a
 * fresh database with CRM and Shop deployed in PROD, keeping the created entities in fields. It
 * then creates a form, runs its private load handler and, if asked, switches it to the runtime
 * realm. Finally it finds left-tree nodes by their entity tag and invokes drop and menu handlers
 * through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Reconciler;
using SDEF;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    /// <summary>
    /// The connection windows driven as the user does: a realm, a drop of an application on a
    /// node of the left tree, the context menu actions and the connector check.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Non-public flags are needed because the forms' handlers and controls are private
        /// members.
        /// </summary>
        const BindingFlags c_inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private ServiceDomainEntity m_dom;
        private ApplEntity m_crm1, m_crmProd, m_shop1, m_shopProd;
        private ServiceEntity m_api1;

        public ConnectionTests() {
            OutputLog.Mute = true;
        }

        // CRM v1 provides the API Customers v1; both CRM and Shop are deployed in PROD.
        private void model(string name) {
            // Each test passes its own name, so the tests never build their models into the same
            // database.
            DatabaseTests.NewDatabase(name);
            // Single() also asserts that the new database starts with exactly one business unit.
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            m_dom = SoaBrowser.AddServiceDomain("PROD");
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false);
            m_crm1 = SoaBrowser.AddApplicationVersion(crm, "1", false);
            // The service is added under CRM and versioned against m_crm1, so m_api1 is the API
            // that CRM v1 provides.
            m_api1 = (ServiceEntity)SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(crm, "Customers"), m_crm1, "1");
            m_crmProd = SoaBrowser.AddDeployedApplication(m_crm1, m_dom, "");
            m_shop1 = SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, "Shop", false), "1", false);
            m_shopProd = SoaBrowser.AddDeployedApplication(m_shop1, m_dom, "");
        }

        private static object call(object form, string method, params object[] args) {
            // The lookup tries the concrete form type first, then FormConnector, because
            // reflection on a derived type does not return the private methods of its base class.
            MethodInfo m = form.GetType().GetMethod(method, c_inst) ?? typeof(FormConnector).GetMethod(method, c_inst);
            return m.Invoke(form, args);
        }

        private static T field<T>(object form, string name) {
            // Fields are read from FormConnector, so only controls declared on the base class can
            // be named here.
            return (T)typeof(FormConnector).GetField(name, c_inst).GetValue(form);
        }

        /// <summary>
        /// The form is never shown, so its Load event never fires and formLoad is called by hand.
        /// With runtime set, a click on the runtime realm menu item is simulated, as a user would
        /// switch realms.
        /// </summary>
        private static T load<T>(bool runtime) where T : FormConnector, new() {
            T form = new T();
            call(form, "formLoad");
            if (runtime)
                call(form, "toolRealmItem_Click", field<ToolStripMenuItem>(form, "toolRealmRuntime"), EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Any tag that is not an Entity is passed on as null.
        /// </summary>
        private static TreeNode node(FormConnector form, object tag) {
            return FsB.GetSoaEntityNode(field<TreeView>(form, "treeLeft"), tag as Entity);
        }

        [Fact]
        public void DeclaredUses_AreUserDefined_AndRemovingTheFlagKeepsTheOtherSources() {
            model("uses");
            using (FormConnServices design = load<FormConnServices>(false)) {
                // Dropping Shop v1 on the API v1 node declares a design-time use of the API by
                // Shop.
                call(design, "procesDropOnLeftTree", m_shop1, node(design, m_api1));
            }
            LinkEntity designUse = SoaBrowser.AllDesignTimeLinks.Single();
            Assert.Same(m_shop1, designUse.Consumer);
            Assert.Same(m_api1, designUse.Consumed);
            Assert.Equal(SourcePolicy.USER_DEFINED, designUse.RelationSourcePolicy);

            // A drop on the deployed API lands on its direct endpoint.
            ServiceEntity deployedApi = m_crmProd.Services.Single();
            // The deployed API's direct endpoint comes with the deployment. A second, mediated
            // endpoint with a WhiteList use gives a runtime link that has a source other than the
            // user.
            EndpointDB direct = (EndpointDB)deployedApi.Endpoints.Single(e => e.IsDirectEndpoint);
            EndpointDB mediated = SoaBrowser.AddEndpoint(deployedApi, null, "id1", "customers", "/customers");
            SoaBrowser.AddRuntimeUse(m_shopProd, mediated, SourcePolicy.WhiteList);
            using (FormConnServices runtime = load<FormConnServices>(true)) {
                call(runtime, "procesDropOnLeftTree", m_shopProd, node(runtime, deployedApi));
                LinkEntity directUse = direct.ConsumedBy.Single();
                Assert.Same(m_shopProd, directUse.Consumer);
                Assert.Equal(SourcePolicy.USER_DEFINED, directUse.RelationSourcePolicy);

                LinkEntity whiteListed = mediated.ConsumedBy.Single();
                // After this the whitelisted link has two sources, so removing the user flag must
                // leave WhiteList and keep the link.
                whiteListed.AddSource(SourcePolicy.USER_DEFINED);
                call(runtime, "doRemoveUserDef", whiteListed, field<TreeView>(runtime, "treeLeft"));
                Assert.Equal(SourcePolicy.WhiteList, whiteListed.RelationSourcePolicy);
                Assert.Equal(SourcePolicy.USER_DEFINED, directUse.RelationSourcePolicy);
                // Both runtime links survive: the user-defined direct one and the whitelisted one.
                Assert.Equal(2, SoaBrowser.AllRuntimeLinks.Count);
            }
        }

        [Fact]
        public void AddedQueue_GetsADefinition_AndDropsOnRolesConnectProducerAndConsumer() {
            model("queue");
            ConnectorEntity queue;
            using (FormAddConn add = new FormAddConn(ConnType.Queue, m_dom, null)) {
                ((TextBox)typeof(FormAddConn).GetField("textName", c_inst).GetValue(add)).Text = " Orders ";
                // The OK handler is called directly with a null sender, and it sets DialogResult
                // itself.
                call(add, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, add.DialogResult);
                queue = (ConnectorEntity)add.Connector;
            }
            Assert.Equal("Orders", queue.Name);
            Assert.Same(m_dom, queue.ServiceDomain);
            // The new queue's Origin is a definition with the same name and no service domain.
            Assert.Equal("Orders", ((ConnectorEntity)queue.Origin).Name);
            Assert.Null(((ConnectorEntity)queue.Origin).ServiceDomain);

            ConnectorEntity file = SoaBrowser.AddConnector("Export", ConnType.File, m_dom);
            using (FormConnData form = load<FormConnData>(true)) {
                TreeNode queueNode = node(form, queue);
                // The queue node has child nodes tagged with the Producer and Consumer roles, and
                // drops on them pick the role.
                TreeNode producer = queueNode.Nodes.Cast<TreeNode>().Single(n => ApplRole.Producer.Equals(n.Tag));
                TreeNode consumer = queueNode.Nodes.Cast<TreeNode>().Single(n => ApplRole.Consumer.Equals(n.Tag));
                call(form, "procesDropOnLeftTree", m_crmProd, producer);
                call(form, "procesDropOnLeftTree", m_shopProd, consumer);
                // Dropping on the file connector node itself, not on a role child, gives the
                // Dataconsumer role checked below.
                call(form, "procesDropOnLeftTree", m_shopProd, node(form, file));
            }
            Assert.Equal(new[] { Tuple.Create(m_crmProd, ApplRole.Producer), Tuple.Create(m_shopProd, ApplRole.Consumer) }, queue.Connections);
            Assert.Equal(new[] { Tuple.Create(m_shopProd, ApplRole.Dataconsumer) }, file.Connections);
            // The connectors appear on the version m_shop1 even though the drops used its
            // deployment m_shopProd.
            Assert.Equal(new[] { queue, file }, m_shop1.Connectors);
        }

        [Fact]
        public void ConnectorCheck_FindsTheDefinedConnectorWithoutARuntimeImplementation() {
            model("check");
            // Orders has a PROD implementation with a consumer. Stock's implementation is deleted,
            // so Stock is the only definition without a runtime implementation.
            ConnectorEntity orders = SoaBrowser.AddConnector("Orders", ConnType.Queue, null);
            SoaBrowser.AddConnector("Orders", ConnType.Queue, m_dom, orders).ConnectApplication(m_shopProd, ApplRole.Consumer, out _);
            ConnectorEntity stock = SoaBrowser.AddConnector("Stock", ConnType.Topic, null);
            SoaBrowser.AddConnector("Stock", ConnType.Topic, m_dom, stock).Delete();
            using (FormConnData form = load<FormConnData>(false)) {
                call(form, "doDataConnCheck_Click");
                string output = field<TextBox>(form, "textOutput").Text;
                Assert.Contains("Stock", output);
                Assert.DoesNotContain("Orders", output);
                // The check also loads its findings into the browse list, and CloseSearchIfActive
                // closes that search again before the form is disposed.
                Assert.Equal(new Entity[] { stock }, FsB.BrowsedEntities());
                FsB.CloseSearchIfActive(null);
            }
        }
    }
}
