/*
 * Tests how a sample API registry is reconciled with a newly built database of one service domain.
 * newDatabase builds the Shop, CRM and Backend deployments, two intermediaries and two known
 * endpoints. merge then loads the registry's five endpoint folders under those intermediaries,
 * links them to the database and merges, which yields one ReconcileCommand for each folder. The
 * tests check each command's kind, execute commands and inspect the model that results, or open
 * the command dialog through reflection to show that holding and cancelling change nothing. Every
 * test starts with newDatabase, because merge, deploy and the assertions read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoaGui;
using SoaScapeLib;
using SoaScapeReg;
using Xunit;

namespace Reconciler.Tests
{
    public class ApiRegistryWindowTests
    {
        /// <summary>
        /// Resolved once, when the class is first used, and shared by all its tests.
        /// </summary>
        static readonly string c_sample = sampleRegistry();

        /// <summary>
        /// Climbs from the test binaries' folder to the first ancestor that holds test.sh, then
        /// goes down into its stubs/RegistryServer/sample folder. If no ancestor has test.sh,
        /// GetDirectoryName finally gives null and Path.Combine throws, so the class fails to
        /// initialize.
        /// </summary>
        static string sampleRegistry()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "test.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "stubs", "RegistryServer", "sample");
        }

        /// <summary>
        /// Set by newDatabase. The three applications are the deployments that deploy returns, so
        /// assertions can compare a command's ArgApplication with them through Assert.Same.
        /// </summary>
        ServiceDomainEntity m_dom;
        ApplEntity m_shop, m_crm, m_backend;

        public ApiRegistryWindowTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test body.
            OutputLog.Mute = true;
        }

        /// <summary>
        /// Shop runs on the address of 1001 with the API OrderService, CRM on that of 1002 without
        /// APIs; Backend has 1003 (now with another protected endpoint) and 2999, whose resolution
        /// path the registry now gives 2002. gateway1's address is what 2001 routes to.
        /// </summary>
        void newDatabase()
        {
            DatabaseTests.NewDatabase("apiwindow");
            // Single also asserts that the new database has exactly one business unit.
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            m_dom = SoaBrowser.AddServiceDomain("SD");
            IntermediaryEntity gw1 = SoaBrowser.AddIntermediary("gateway1", m_dom, "WSGateway", "gateway1");
            IntermediaryEntity gw2 = SoaBrowser.AddIntermediary("gateway2", m_dom, "WSGateway", "gateway2");
            // Only gateway1 gets a host. Its address is the one that 2001 routes to, which lets
            // the merge cascade 2001 to 1001.
            gw1.Host = SoaBrowser.GetOrCreateHost(m_dom, "gw1.example.local", "", out _);
            // Each address is the host of the deployment. The registry's 1001 matches Shop by
            // address and API name, and 1002 matches CRM by address only.
            m_shop = deploy(bu, "Shop", "orders.backend.local", "OrderService");
            m_crm = deploy(bu, "CRM", "crm.backend.local");
            m_backend = deploy(bu, "Backend", "backend.local", "PaymentService", "InventoryService");
            EndpointDB payments = SoaBrowser.AddEndpoint(m_backend.Services[0], gw1, "1003", "Payments", "/payments");
            // This protected endpoint differs from the registry's, so 1003 becomes a
            // known-endpoint update with "Protected endpoint" in its rationale.
            payments.ProtectedEndpoint = "https://old-pay.backend.local/payments";
            // Kept equal to the registry's service name, so the update stays minor. Renaming it in
            // the registry later turns it into a major update.
            payments.ServiceName = "PaymentService";
            payments.IsEnabled = true;
            // The known endpoint 2999 on gateway2. The registry gives its resolution path to 2002,
            // so 2002's command carries 2999 as ArgService.
            SoaBrowser.AddEndpoint(m_backend.Services[1], gw2, "2999", "Inventory", "/InventoryService");
        }

        /// <summary>
        /// Builds the outline application, its version "1", an API with version "1" for each name,
        /// and a deployment in m_dom placed on a host with the given address. m_dom must already be
        /// set.
        /// </summary>
        ApplEntity deploy(BusinessUnitEntity bu, string name, string address, params string[] apis)
        {
            ApplEntity version = SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, name, false), "1", false);
            foreach (string api in apis)
                SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(version, api), version, "1");
            ApplEntity deployment = SoaBrowser.AddDeployedApplication(version, m_dom, "");
            // Fails the setup at once if the host does not accept the deployment.
            Assert.True(SoaBrowser.GetOrCreateHost(m_dom, address, "", out _).AddDeployedApplication(deployment));
            return deployment;
        }

        /// <summary>The sample registry's readable endpoints, linked to the database and merged.</summary>
        List<ReconcileCommand> merge()
        {
            SoaBrowser.AddRegistryEntity("Registry", "SoaScape1", c_sample, "", "", "");
            // Opens the sample folder through file-system access. The later calls use the registry
            // that this makes current.
            Assert.True(RegistryAccessor.GetNewRegistry(c_sample, RegistryAccessType.FileSystem));
            ApiRegistry registry = RegistryAccessor.CurrentRegistry;
            // The reader is disposed right after opening, and any messages become the assertion
            // text.
            using (RegistryReader reader = new RegistryReader(new SoaScapeAuth("url")))
                Assert.True(reader.OpenForDiscovering(out List<string> messages, false), string.Join(", ", messages));
            // The folder names are the endpoint ids. By index, 1001–1003 go to the first
            // intermediary and 2001–2002 to the second, the same split as gateway1 (1003) and
            // gateway2 (2999) in newDatabase.
            foreach (string folder in new[] { "1001/", "1002/", "1003/" })
                registry.AddSkeletalEndpoint(SoaBrowser.AllIntermediaries[0], folder);
            foreach (string folder in new[] { "2001/", "2002/" })
                registry.AddSkeletalEndpoint(SoaBrowser.AllIntermediaries[1], folder);
            // The callback accepts every endpoint. Any endpoint that fails to load fails the test.
            registry.LoadEndpoints(new SoaScapeAuth("url"), (n, s) => true, out _, out List<Entity> failed, out _);
            Assert.Empty(failed);
            // Links the loaded endpoints to the database before the first merge.
            registry.LinkEndpointsRegistryAndDB(false);
            return remerge();
        }

        /// <summary>
        /// Merges the registry's endpoints of m_dom again, so a test can change the registry or the
        /// database and then see the commands rebuilt.
        /// </summary>
        List<ReconcileCommand> remerge()
        {
            Assert.True(m_dom.Reconciler.Merge(RegistryAccessor.CurrentRegistry.EndpointsInDomain(m_dom), false));
            return m_dom.Reconciler.RegistryCommands;
        }

        /// <summary>
        /// Single throws when no command, or more than one, has the id, so this also checks that
        /// ids are unique.
        /// </summary>
        static ReconcileCommand command(List<ReconcileCommand> commands, string id)
        {
            return commands.Single(c => c.Endpoint.IntermediaryGivenId == id);
        }

        /// <summary>
        /// Adds up the counts of APIs, API versions, deployed APIs, endpoints and addresses, so a
        /// test can check that nothing was added.
        /// </summary>
        int modelSize() => SoaBrowser.AllServices.Count + SoaBrowser.AllServiceVersions.Count + SoaBrowser.AllDeployedServices.Count
                           + SoaBrowser.AllMediatedEndpointsDB.Count + SoaBrowser.AllAddresses.Count;

        [Fact]
        public void Merge_MakesTheCommandsTheRulesImply()
        {
            newDatabase();
            List<ReconcileCommand> commands = merge();
            // One command for each of the five folders.
            Assert.Equal(5, commands.Count);

            ReconcileCommand orders = command(commands, "1001");          // address and API name match
            Assert.Equal((ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, "OrderService"), (orders.CommandType, orders.ArgService.Name));
            Assert.Same(m_shop, orders.ArgApplication);
            ReconcileCommand customers = command(commands, "1002");       // only the address matches
            Assert.Equal(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE, customers.CommandType);
            Assert.Equal(new[] { m_crm }, customers.AppCandidates);
            Assert.Contains("crm.backend.local", customers.Hints[m_crm]);
            ReconcileCommand payments = command(commands, "1003");        // known, changed protected endpoint
            Assert.Equal((ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN, false), (payments.CommandType, payments.MajorUpdate));
            Assert.Contains("Protected endpoint", payments.Rationale());
            ReconcileCommand dmz = command(commands, "2001");             // cascaded to 1001, not in the database yet
            Assert.Equal(ReconcileCommand.Type.COMMAND_FOR_INFO, dmz.CommandType);
            ReconcileCommand inventory = command(commands, "2002");       // resolution path of 2999
            Assert.Equal(ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW, inventory.CommandType);
            Assert.Equal("2999", ((EndpointEntity)inventory.ArgService).IntermediaryGivenId);
            // A merge never leaves a command ready to run without the user.
            Assert.True(commands.All(c => c.UserDecisionsRequired));

            // a major update: the registry renames the service of a known endpoint
            RegistryAccessor.CurrentRegistry.EndpointsInDomain(m_dom).Find(e => e.IntermediaryGivenId == "1003").ServiceName = "PayService";
            // remerge rebuilds the command, so the renamed service is taken into account.
            Assert.True(command(remerge(), "1003").MajorUpdate);
        }

        [Fact]
        public void AcceptingAnAdd_CreatesTheApiItsVersionAndTheEndpoint()
        {
            newDatabase();
            // The log directory is swapped for a fresh one and the command log re-created, so
            // CommandLog.csv is written where the test reads it. The finally block restores both.
            string logDir = OutputLog.LogDirectoryPath;
            OutputLog.LogDirectoryPath = TestDirs.Fresh("apiwindow-log");
            RegistryReconciler.EnsureCommandLog(';');
            try
            {
                List<ReconcileCommand> commands = merge();
                ReconcileCommand customers = command(commands, "1002");
                // Marks the command as decided. HoldAndCancelAll shows that an undecided command
                // is not executed.
                customers.UserDecisionsRequired = false;
                m_dom.Reconciler.ExecuteSingleCommand(customers);
                Assert.True(customers.Executed, customers.LastError);

                // The API takes its name from the registry, since the database had no API for CRM.
                ServiceEntity api = m_crm.OutlineServiceWithName("CustomerService");
                ServiceEntity deployed = m_crm.Services.Single();
                Assert.Equal(("1", api), (api.ServiceVersions.Single().Version, deployed.Service));
                EndpointEntity endpoint = deployed.MediatedEndpts.Single();
                // The endpoint keeps the registry's id, resolution path and service name.
                Assert.Equal(("1002", "/customers*", "CustomerService"), (endpoint.IntermediaryGivenId, endpoint.ResolutionPath, endpoint.ServiceName));
                Assert.Equal(new[] { customers }, m_dom.Reconciler.ExecutedCommands);
                Assert.Contains("ADD TO NEW API", File.ReadAllText(Path.Combine(OutputLog.LogDirectoryPath, "CommandLog.csv")));

                // once 1001 is in the database, the endpoint routed to it goes to the same API
                ReconcileCommand orders = command(remerge(), "1001");
                orders.UserDecisionsRequired = false;
                m_dom.Reconciler.ExecuteSingleCommand(orders);
                // Merges again after 1001 has been added to Shop, so that 2001, which is cascaded
                // to 1001, now finds it.
                ReconcileCommand dmz = command(remerge(), "2001");
                Assert.Equal((ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, m_shop), (dmz.CommandType, dmz.ArgApplication));
                // The list from the first merge must no longer hold the executed 1002, so it is
                // expected to follow the reconciler's later state rather than stay a snapshot.
                Assert.DoesNotContain(commands, c => c.Endpoint.IntermediaryGivenId == "1002");
            }
            finally
            {
                OutputLog.LogDirectoryPath = logDir;
                RegistryReconciler.EnsureCommandLog(';');
            }
        }

        [Fact]
        public void HoldAndCancelAll_LeaveTheDatabaseUnchanged()
        {
            newDatabase();
            // Set for this test only and reset to null in finally.
            FsB.MasterForm = new FormMaster();
            try
            {
                List<ReconcileCommand> commands = merge();
                // Measured after the merge and before any dialog, for the final comparison.
                int size = modelSize();
                ReconcileCommand customers = command(commands, "1002");
                string decided = null;
                // decided captures the command inside the dialog, before the hold undoes the
                // choice.
                Form dialog = review(customers, d =>
                {
                    // the user adds the endpoint to a new API of CRM in version 2, then holds the command
                    ((TextBox)field(d, "textVersion")).Text = "2";
                    // A private method of the dialog, called as if the user had picked CRM for a
                    // new API.
                    d.GetType().GetMethod("addToNewServiceSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { m_crm });
                    decided = customers.UserDecisionsRequired + " " + customers.GetParametersDisplay();
                    // Holds the command and closes the dialog.
                    click(d, "toolCancel");
                });
                Assert.Equal("False new API 'CustomerService' v2 of CRM v1", decided);
                // After the hold, the command is back to version 1 and needs a decision again, and
                // the dialog reports no cancel-all.
                Assert.Equal((true, "new API 'CustomerService' v1 of CRM v1", false), (customers.UserDecisionsRequired, customers.GetParametersDisplay(), cancelAll(dialog)));

                ReconcileCommand orders = command(commands, "1001");
                // Cancel all closes the dialog with CancelAll set and leaves the command
                // undecided.
                Assert.True(cancelAll(review(orders, d => click(d, "toolCancelAll"))));
                Assert.True(orders.UserDecisionsRequired);

                // Executing a command that still needs a decision does nothing: it is not
                // executed, nothing is added, nothing is logged as executed, and all five commands
                // remain.
                m_dom.Reconciler.ExecuteSingleCommand(orders);
                Assert.False(orders.Executed);
                Assert.Equal(size, modelSize());
                Assert.Empty(m_dom.Reconciler.ExecutedCommands);
                Assert.Equal(5, m_dom.Reconciler.RegistryCommands.Count);
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }

        /// <summary>FormCommand for the command, modal as FormServices opens it; the user's actions run once it is shown.</summary>
        static Form review(ReconcileCommand command, Action<Form> user)
        {
            // FormCommand is an internal type of the FormServices assembly. It is created through
            // reflection, with the command as its constructor argument.
            Form dialog = (Form)Activator.CreateInstance(typeof(FormServices).Assembly.GetType("Reconciler.FormCommand"), command);
            // BeginInvoke queues the actions on the modal loop, so they run once the dialog is
            // shown. ShowDialog returns only when they close the dialog.
            dialog.Shown += (o, e) => dialog.BeginInvoke(user, dialog);
            dialog.ShowDialog();
            // The dialog is returned after closing, so CancelAll can still be read from it.
            Assert.False(dialog.Visible);
            return dialog;
        }

        static void click(Form dialog, string button) => ((ToolStripButton)field(dialog, button)).PerformClick();

        /// <summary>
        /// Reads a private field by name. If no field has that name, GetField gives null and the
        /// call throws.
        /// </summary>
        static object field(Form dialog, string name) => dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        /// <summary>
        /// Read through reflection because the dialog's type is known only at run time.
        /// </summary>
        static bool cancelAll(Form dialog) => (bool)dialog.GetType().GetProperty("CancelAll").GetValue(dialog);
    }
}
