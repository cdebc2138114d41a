/*
 * Drives the portfolio windows and the spreadsheet merge, each test on a fresh database. It covers
 * FormAdd's input processing, deleting with dependents, the assets tree under different display
 * choices, moving an API between applications, saving and merging spreadsheets, committing
 * property-grid edits with Enter, and composite property columns. Private fields and methods are
 * reached by reflection through field and call. Dialogs that block are answered by timers that
 * poll Application.OpenForms. Static switches such as ApplEntity.DisplayAddOnProperties and
 * FsB.MasterForm are reset in finally blocks so the next test starts from their defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using ArchiMateExchange;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class PortfolioTests
    {
        public PortfolioTests() {
            // xUnit builds a new instance for each test, so the log is muted before every test.
            OutputLog.Mute = true;
        }

        /// <summary>
        /// Only non-public instance fields are searched, so a wrong name gives null and GetValue
        /// fails.
        /// </summary>
        static T field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static object call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// FormAdd's own input processing, as its ADD button runs it, with the form shown.
        /// </summary>
        static SoaEntity add(SoaEntity baseEntity, FormAdd.ACTION action, Action<FormAdd> fill) {
            // The form is shown so its controls exist; processInput must return true, and
            // CreatedEntity is read after Close while the form is still inside its using block.
            using (var form = new FormAdd(baseEntity, action)) {
                form.Show();
                fill(form);
                Assert.True((bool)call(form, "processInput"));
                form.Close();
                return form.CreatedEntity;
            }
        }

        static void text(FormAdd form, string name, string value) => field<TextBox>(form, name).Text = value;

        [Fact]
        public void FormAdd_CreatesApplicationVersionDeploymentApiCompositeAndOrganization() {
            DatabaseTests.NewDatabase("portfolio-add");
            ServiceDomainEntity prod = SoaBrowser.AddServiceDomain("PROD");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();

            var crm = (ApplEntity)add(bu, FormAdd.ACTION.Undefined, f => {
                text(f, "textName", "CRM");
                call(f, "doDeployClick");           // deploying switches the version on too
                text(f, "textVersion", "1.0");
                // Ticking the one domain box tagged with PROD makes the new version deployed in
                // PROD only.
                field<List<CheckBox>>(f, "m_domainCheckBoxes").Single(c => c.Tag == prod).Checked = true;
                text(f, "textDescription", "Customers");
            });
            // Originated leads from an application to its single version, and from that version to
            // its single deployment.
            ApplEntity version = crm.Originated.Single();
            ApplEntity deployment = version.Originated.Single();
            Assert.Equal(new object[] { bu, "1.0", prod, "Customers" }, new object[] { crm.BusinessUnit, version.Version, deployment.ServiceDomain, crm.Description });

            var api = (ServiceEntity)add(crm, FormAdd.ACTION.AddService, f => {
                text(f, "textName", "Orders");
                call(f, "doVersionClick");          // the version of CRM implementing it is ticked
                text(f, "textVersion", "2");
            });
            ServiceEntity apiVersion = api.Originated.Single();
            Assert.Equal(new object[] { crm, version, "2" }, new object[] { api.Parent, apiVersion.Parent, apiVersion.Version });
            // The API version reaches the deployment through its own originated deployed API,
            // which has exactly one direct endpoint.
            Assert.Equal(deployment, apiVersion.Originated.Single().Parent);          // the deployment got the API
            Assert.Single(apiVersion.Originated.Single().Endpoints, e => e.IsDirectEndpoint);

            // A composite added from CRM takes CRM's business unit and holds CRM as its only
            // application.
            var suite = (CompositeApplEntity)add(crm, FormAdd.ACTION.AddCompositeApp, f => text(f, "textName", "Suite"));
            Assert.Equal(new object[] { bu, crm }, new object[] { suite.BusinessUnit, suite.Applications.Single() });

            // With no base entity the name creates a new organization, which is not the home one;
            // a unit added under it belongs to it.
            var partner = (OrgEntity)add(null, FormAdd.ACTION.Undefined, f => text(f, "textName", "Partner"));
            Assert.False(partner.IsHomeOrganization);
            var sales = (BusinessUnitEntity)add(partner, FormAdd.ACTION.Undefined, f => text(f, "textName", "Sales"));
            Assert.Equal(partner, sales.Organization);
        }

        [Fact]
        public void DeleteWithDependents_RemovesWhatFormDeleteRenameLists() {
            DatabaseTests.NewDatabase("portfolio-delete");
            ServiceDomainEntity prod = SoaBrowser.AddServiceDomain("PROD");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false);
            ApplEntity v1 = SoaBrowser.AddApplicationVersion(crm, "1", false);
            var api = (ServiceEntity)SoaBrowser.AddService(crm, "Orders");
            var api1 = (ServiceEntity)SoaBrowser.AddServiceVersion(api, v1, "1");
            SoaBrowser.AddDeployedApplication(v1, prod, "");
            ApplEntity shop = SoaBrowser.AddApplication(bu, "Shop", false);
            ApplEntity shop1 = SoaBrowser.AddApplicationVersion(shop, "1", false);
            LinkEntity consume = SoaBrowser.AddDesignTimeUse(shop1, api1);

            List<object> listed;
            // The dialog lists CRM's dependents in treeView1; every non-null node tag is collected
            // as the set that deletion should remove.
            using (var form = new FormDeleteRename(crm)) {
                form.Show();
                TreeView tree = field<TreeView>(form, "treeView1");
                listed = allNodes(tree.Nodes).Select(n => n.Tag).Where(t => t != null).ToList();
                form.Close();
            }
            Assert.Contains(v1, listed);
            Assert.Contains(api1, listed);
            Assert.True(listed.Count >= 6, "application, version, deployment, API, API version, deployed API");

            // Deleting CRM must remove every listed entity, and also Shop's design-time use of
            // CRM's API version, while Shop and its version stay.
            Assert.True(FsB.DeleteAll(new List<Entity> { crm }));
            var remaining = SoaBrowser.AllApplications.Concat(SoaBrowser.AllApplVersions).Concat(SoaBrowser.AllDeployedApplications).Cast<object>()
                .Concat(SoaBrowser.AllServices).Concat(SoaBrowser.AllServiceVersions).Concat(SoaBrowser.AllDeployedServices)
                .Concat(SoaBrowser.AllDesignTimeLinks).ToList();
            Assert.Empty(listed.Intersect(remaining));
            Assert.DoesNotContain(consume, remaining);
            Assert.Equal(new object[] { shop, shop1 }, new object[] { SoaBrowser.AllApplications.Single(), SoaBrowser.AllApplVersions.Single() });
        }

        /// <summary>
        /// Exposes FormRoot's protected DisplayAssetTree so a tree can be filled without opening
        /// the full portfolio window.
        /// </summary>
        class TreeForm : FormRoot
        {
            public void Show(TreeView tree, AssetTreeDisplayChoice choice) => DisplayAssetTree(tree, choice, false, false);
        }

        [Fact]
        public void AssetsTree_ALevelNotChosenPassesItsChildrenUp_DomainChoiceFilters() {
            DatabaseTests.NewDatabase("portfolio-tree");
            ServiceDomainEntity prod = SoaBrowser.AddServiceDomain("PROD"), test = SoaBrowser.AddServiceDomain("TEST");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ApplEntity v1 = SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(bu, "CRM", false), "1", false);
            ApplEntity crmProd = SoaBrowser.AddDeployedApplication(v1, prod, "");
            SoaBrowser.AddDeployedApplication(v1, test, "");
            // A copy of the generic Runtime choice gets PROD as its only chosen domain, so the
            // TEST deployment is filtered out.
            var runtime = AssetTreeDisplayChoice.GenericChoices.Single(c => c.ChoiceName.StartsWith("Runtime")).Copy("prod only");
            runtime.DomainsChoice.Add(prod);

            using (var form = new TreeForm()) {
                var tree = new TreeView();
                form.Show(tree, runtime);
                TreeNode buNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == bu);
                // The application and version levels are not chosen in this view, so the PROD
                // deployment appears directly under the business unit.
                Assert.Equal(crmProd, buNode.Nodes.Cast<TreeNode>().Single().Tag);      // deployment right under the unit
                Assert.Equal("CRM v1 @PROD", buNode.Nodes[0].Text);
                form.Show(tree, AssetTreeDisplayChoice.GenericChoices.First());           // Asset Down: CRM > v1 > @PROD, @TEST
                // Under the first generic choice every level is shown, so CRM holds v1 and v1
                // holds both deployments.
                TreeNode crmNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == bu).Nodes[0];
                Assert.Equal(new[] { "v1" }, crmNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "@PROD", "@TEST" }, crmNode.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ApiMoveTo_NeedsAMatchingVersionAndDeployment_AutoRenameNumbersTakenNames() {
            DatabaseTests.NewDatabase("portfolio-move");
            ServiceDomainEntity prod = SoaBrowser.AddServiceDomain("PROD");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false), target = SoaBrowser.AddApplication(bu, "CRM (service provider)", false);
            ApplEntity v1 = SoaBrowser.AddApplicationVersion(crm, "1", false);
            SoaBrowser.AddDeployedApplication(v1, prod, "");
            var api = (ServiceEntity)SoaBrowser.AddService(crm, "Orders");
            SoaBrowser.AddServiceVersion(api, v1, "1");

            // A move needs the target to have a version with the same name, "1", and a deployment
            // of it in each domain the API is deployed in; info explains what is missing.
            Assert.False(api.MoveTo(target, out string info));
            Assert.Contains("no version 1", info);
            ApplEntity t1 = SoaBrowser.AddApplicationVersion(target, "1", false);
            Assert.False(api.MoveTo(target, out info));                        // not deployed in PROD
            ApplEntity t1Prod = SoaBrowser.AddDeployedApplication(t1, prod, "");
            Assert.True(api.MoveTo(target, out info), info);
            // The API, its version and its deployed API now hang under the target, its version t1
            // and t1's PROD deployment.
            Assert.Equal(new object[] { target, t1, t1Prod }, new object[] { api.Parent, api.Originated[0].Parent, api.Originated[0].Originated[0].Parent });
            Assert.Empty(crm.Services);

            var unnamed1 = (ServiceEntity)SoaBrowser.AddService(crm, "x");
            var unnamed2 = (ServiceEntity)SoaBrowser.AddService(crm, "y");
            SoaBrowser.AddService(crm, "CRM API");
            // Both names are blanked; "CRM API" is already taken, so the first rename gets "CRM
            // API 2" and the second, finding 2 taken, gets "CRM API 3".
            unnamed1.Name = unnamed2.Name = "";
            unnamed1.AutoRename();
            unnamed2.AutoRename();
            Assert.Equal(new[] { "CRM API 2", "CRM API 3" }, new[] { unnamed1.Name, unnamed2.Name });
        }

        /// <summary>Mono's message box window, when one is open.</summary>
        internal static Form openMessageBox() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");

        /// <summary>
        /// Yields every node before its children, depth first, by recursing into each node's
        /// collection.
        /// </summary>
        internal static IEnumerable<TreeNode> allNodes(TreeNodeCollection nodes) {
            foreach (TreeNode node in nodes) {
                yield return node;
                foreach (TreeNode child in allNodes(node.Nodes)) yield return child;
            }
        }

        /// <summary>
        /// "LOAD APPLICATIONS": the sheet "Application" goes into the Excel Portfolio grid as a
        /// DataView; MERGE then takes the table's DataSet schema from there.
        /// </summary>
        static DataTable loadIntoGrid(string file, DataGridView grid) {
            var reader = new UtilExcel(file);
            // Binding the table's DefaultView lets the caller recover the table from the grid, as
            // the merge window does.
            grid.DataSource = reader.GetData("Application").DefaultView;
            reader.CloseExcel();
            return ((DataView)grid.DataSource).Table;
        }

        [Fact]
        public void SavedApplicationsLoadBackIntoTheGridAndMergeMatchesExactAndNearNamesAddingProperties() {
            string dir = TestDirs.Fresh("portfolio-merge");
            DatabaseTests.NewDatabase("portfolio-merge");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ApplEntity billing = SoaBrowser.AddApplication(bu, "Billing", false);
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM Online", false);
            SoaBrowser.AddApplication(bu, "Zeta", false);
            string file = Path.Combine(dir, "apps.xlsx");
            Assert.True(new UtilExcel().SaveDataAndExit(file, SoaBrowser.AllApplications.Cast<ComponentEntity>().ToList(), false, out string error), error);

            // the spreadsheet as edited by the user: a new description, a near name, a new column
            var edited = new DataTable("Application");
            // The edited sheet keeps Billing exactly, shortens "CRM Online" to "CRM Onlin", adds a
            // Criticality column and leaves out Zeta.
            foreach (string column in new[] { "Name", "BusinessUnit", "Description", "Criticality" }) edited.Columns.Add(column);
            edited.Rows.Add("Billing", bu.Name, "Invoices and payments", "low");
            edited.Rows.Add("CRM Onlin", bu.Name, "Customers", "high");
            Assert.True(new UtilExcel().SaveDataAndExit(file, edited, out error), error);

            // Without a BindingContext a DataGridView outside a form does not build rows from its
            // DataSource.
            var grid = new DataGridView { BindingContext = new BindingContext() };
            DataTable excelData = loadIntoGrid(file, grid);
            Assert.Equal(2, excelData.Rows.Count);
            Assert.Equal("CRM Onlin", grid.Rows[1].Cells["Name"].Value);

            // toolMerge_Click with the mapping FormExchange preselects
            XmlSchema schema = XmlUtil.LoadXmlSchema(excelData.DataSet.GetXmlSchema());
            var merge = new Dictionary<string, string> { { "soascape:Name", "Name" }, { "soascape:BusinessUnit", "BusinessUnit" }, { "soascape:Description", "Description" } };
            ExcelReconciler.InitializeAndEnrichSchema(schema, merge);
            XmlDocument doc = ExcelReconciler.GetXmlDocument(excelData, schema);
            Assert.NotNull(doc);
            // Enriching the schema also fills ApplEntity.MergeProperties with the same mapping.
            Assert.Equal("Name", ApplEntity.MergeProperties["soascape:Name"]);

            using (var form = new FormMergePortfolio(excelData, doc, schema)) {
                // The merge dictionary must be built before mergeFromScratch, which leaves its
                // match tuples in each application's Tag.
                call(form, "buildMergeDict");
                call(form, "mergeFromScratch", new List<string>(), true);
                List<Tuple<int, int, int>> exact = billing.Tag, near = crm.Tag;
                Assert.Equal(Tuple.Create(0, 0, 0), exact.Single());
                Assert.Equal(1, near[0].Item1);                 // "CRM Onlin" is the best candidate
                Assert.InRange(near[0].Item2, 1, 10);
                call(form, "associateByDistance", 10);          // "Associate one-on-one by > 90%"
            }
            // Each associated application gets a composite named after its sheet row, so CRM
            // Online now belongs to "CRM Onlin".
            Assert.Equal(new[] { "Billing", "CRM Onlin" }, SoaBrowser.AllComposites.Select(c => c.Name).OrderBy(n => n));
            Assert.Equal(crm, SoaBrowser.AllComposites.Single(c => c.Name == "CRM Onlin").Applications.Single());

            // Mapped columns such as Description go to the composite, and unmapped ones such as
            // Criticality become add-on properties.
            Assert.True(ExcelReconciler.MergePropertyData(doc, schema));       // on closing the merge window
            Assert.True(ApplEntity.HasAddOnProperties);
            Assert.Equal("Invoices and payments", billing.Composite.Description);
            ApplEntity.DisplayAddOnProperties = true;
            try {
                // Add-on properties show as "addon:" keys only while DisplayAddOnProperties is
                // set, and an export then carries them as spreadsheet columns.
                Assert.Equal("high", crm.GetGridFields().Single(f => f.Key == "addon:Criticality").Value);
                string export = Path.Combine(dir, "export.xlsx");
                Assert.True(new UtilExcel().SaveDataAndExit(export, new List<ComponentEntity> { crm }, false, out error), error);
                Assert.Equal("high", loadIntoGrid(export, grid).Rows[0]["Criticality"]);
            }
            finally {
                ApplEntity.DisplayAddOnProperties = false;
            }
            // Initializing the add-on properties clears the static state the merge left, so
            // HasAddOnProperties is false again.
            ApplEntity.InitializeAddOnProperties();
            Assert.False(ApplEntity.HasAddOnProperties);
        }
        /// <summary>
        /// Answers the next file dialog (Mono's own dialog window) with the file name.
        /// </summary>
        static void answerFileDialog(string file) {
            // The timer ticks every 200 ms on the UI thread, including inside the modal dialog's
            // message loop. It must be started before the call that opens the dialog, and it stops
            // at the first tick that finds the dialog window.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Stop();
                // The dialog window's owner field holds the FileDialog, whose private combo box
                // and button are filled and clicked.
                object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                T part<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
                part<ComboBox>("fileNameComboBox").Text = file;
                part<Button>("openSaveButton").PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void SaveServices_WritesTheApisGridToExcel() {
            string file = Path.Combine(TestDirs.Fresh("portfolio-apis"), "apis.xlsx");
            DatabaseTests.NewDatabase("portfolio-apis");
            ApplEntity crm = SoaBrowser.AddApplication(SoaBrowser.HomeOrganization.BusinessUnits.Single(), "CRM", false);
            SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(crm, "Customers"), SoaBrowser.AddApplicationVersion(crm, "1.0", false), "v1");
            using (var form = new FormPortfolio()) {
                // The services grid is filled first because saving writes what the grid holds.
                call(form, "redisplayServiceGrid");
                answerFileDialog(file);
                call(form, "toolSaveSrvExcel_Click", null, EventArgs.Empty);
            }
            var reader = new UtilExcel(file);
            // The grid is saved to Sheet1 with one row per API version; the application column
            // reads "CRM v1.0".
            DataRow row = reader.GetData("Sheet1").Rows.Cast<DataRow>().Single();
            reader.CloseExcel();
            Assert.Equal(new[] { "Customers", "v1", "CRM v1.0" }, new[] { row["Name"], row["Version"], row["Application"] });
        }

        [Fact]
        public void MergeWithASpacedBusinessUnitHeader_AddsTheOtherColumnsAsProperties() {
            string file = Path.Combine(TestDirs.Fresh("portfolio-spaced"), "apps.xlsx");
            DatabaseTests.NewDatabase("portfolio-spaced");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            CompositeApplEntity suite = SoaBrowser.AddCompositeAppl("Billing", "", bu, SoaBrowser.AddApplication(bu, "Invoicing", false));
            var sheet = new DataTable("Application");
            // The header "Business Unit" contains a space, unlike the "BusinessUnit" column of the
            // saved sheet in the earlier test.
            foreach (string column in new[] { "Name", "Business Unit", "Description", "Owner" }) sheet.Columns.Add(column);
            sheet.Rows.Add("Billing", bu.Name, "Invoices", "Finance");
            Assert.True(new UtilExcel().SaveDataAndExit(file, sheet, out string error), error);

            // toolMerge_Click: the schema's columns, the mapping FormExchange preselects, the merge
            DataTable excelData = loadIntoGrid(file, new DataGridView { BindingContext = new BindingContext() });
            XmlSchema schema = XmlUtil.LoadXmlSchema(excelData.DataSet.GetXmlSchema());
            var properties = new Dictionary<string, string>();
            XmlUtil.ExtractPropertyInfoFromSchema(schema, properties, new Dictionary<string, string>());
            Dictionary<string, string> merge;
            using (var exchange = new FormExchange(properties, excelData)) {
                exchange.Show();
                ((Button)exchange.Controls.Find("buttonOk", true).Single()).PerformClick();
                merge = exchange.MergeInfo;
            }
            ExcelReconciler.InitializeAndEnrichSchema(schema, merge);
            // The business unit column is mapped, so merging identifies applications by unit as
            // well as by name.
            Assert.True(ExcelReconciler.IdentifyBusinessUnits);
            XmlDocument doc = ExcelReconciler.GetXmlDocument(excelData, schema);
            // The single sheet row gives one entry, with Item3 equal to 0.
            Assert.Equal(new[] { 0 }, ExcelReconciler.CreateApplArray(bu, excelData).Select(t => t.Item3));
            Assert.True(ExcelReconciler.MergePropertyData(doc, schema));
            // The Billing row matches the existing composite by name, so its Description lands on
            // the composite and Owner on the composite's application.
            Assert.Equal("Invoices", suite.Description);
            ApplEntity.DisplayAddOnProperties = true;
            try {
                Assert.Equal("Finance", suite.Applications.Single().GetGridFields().Single(f => f.Key == "addon:Owner").Value);
            }
            finally {
                ApplEntity.DisplayAddOnProperties = false;
                ApplEntity.InitializeAddOnProperties();
            }
        }

        [Theory]
        [InlineData(false)]     // the home organization in the assets tree, a second organization after it
        [InlineData(true)]      // Ledger in the interconnections tree, Payroll after it
        public void PropertyGridEditCommittedWithEnter_IsKeptOrRevertedAndTheGridGoesOn(bool interconnections) {
            DatabaseTests.NewDatabase("portfolio-enter");
            SoaBrowser.AddServiceDomain("PROD");
            SoaBrowser.AddOrganization("Partner");
            ApplEntity[] apps = new[] { "HR Portal", "Ledger", "Payroll" }
                .Select(n => SoaBrowser.AddApplicationVersion(SoaBrowser.AddApplication(SoaBrowser.HomeOrganization.BusinessUnits.Single(), n, false), "1", false)).ToArray();
            // HR Portal uses Ledger's API and Ledger uses Payroll's API, so Ledger appears in the
            // interconnections tree with Payroll after it.
            for (int i = 0; i < 2; i++)
                SoaBrowser.AddDesignTimeUse(apps[i], (ServiceEntity)SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(apps[i + 1], "API"), apps[i + 1], "1"));
            // The edited entity is either the home organization or Ledger's application, and its
            // name is kept to check the refused rename.
            SoaEntity edited = interconnections ? apps[1].Application : SoaBrowser.HomeOrganization;
            string shown = edited.Name;
            FsB.MasterForm = new FormMaster { ImageListTree = new ImageList() };
            try {
                using (var form = new FormPortfolio()) {
                    form.Show();
                    TreeView tree = field<TreeView>(form, interconnections ? "treeView2" : "treeView1");
                    DataGridView grid = field<DataGridView>(form, interconnections ? "gridSelEntity2" : "gridSelectedEntity");
                    // Each enclosing tab page up the parent chain is selected so the tree and grid
                    // are visible.
                    for (Control c = tree; c.Parent != null; c = c.Parent)
                        if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                    // The interconnections tree is filled by the menu item, the assets tree by
                    // redisplayAssetsTree.
                    if (interconnections) field<ToolStripMenuItem>(form, "toolRealmOutline").PerformClick();
                    else call(form, "redisplayAssetsTree", tree);
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == edited);
                    // The row whose first cell is tagged with the property key is edited in its
                    // second cell. ProcessDialogKey with Enter commits the edit and moves the
                    // current cell one row down.
                    DataGridViewCell enter(string key, string value) {
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Tag == key);
                        grid.CurrentCell = row.Cells[1];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = value;
                        typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Enter });
                        return row.Cells[1];
                    }
                    DataGridViewCell description = enter("description", "Customers");
                    // After Enter the value is kept in the entity and the cell, the current cell
                    // has moved one row down, and the tree selection is unchanged.
                    Assert.Equal(new object[] { "Customers", "Customers", description.RowIndex + 1, edited }, new object[] { edited.Description, description.Value, grid.CurrentCell.RowIndex, tree.SelectedNode.Tag });
                    // An empty name is refused with a modal message box; the timer closes it from
                    // within that box's message loop so enter can return.
                    var answer = new System.Windows.Forms.Timer { Interval = 200 };     // "Editing failed: ..."
                    answer.Tick += (s, e) => openMessageBox()?.Close();
                    answer.Start();
                    DataGridViewCell name = enter("name", "");          // refused: the grid shows the name again
                    answer.Dispose();
                    Assert.Equal(new object[] { shown, shown, edited }, new object[] { edited.Name, name.Value, tree.SelectedNode.Tag });
                }
            }
            finally {
                FsB.MasterForm = null;
            }
        }

        [Fact]
        public void ShowPropertiesOnTheCompositesTab_ListsTheirSpreadsheetColumns() {
            DatabaseTests.NewDatabase("portfolio-compprops");
            SoaBrowser.AddServiceDomain("PROD");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            CompositeApplEntity suite = SoaBrowser.AddCompositeAppl("Billing", "", bu, SoaBrowser.AddApplication(bu, "Invoicing", false));
            var addOn = new XmlDocument();
            // Each child element of the add-on XML becomes one add-on property of the composite,
            // such as Owner and Criticality.
            addOn.LoadXml("<Billing><Owner>Carol</Owner><Criticality>High</Criticality></Billing>");
            suite.SetAddOnPropertiesXml(addOn);
            FsB.MasterForm = new FormMaster { ImageListTree = new ImageList() };
            try {
                using (var form = new FormPortfolio()) {
                    form.Show();
                    DataGridView grid = field<DataGridView>(form, "dataGridComposites");
                    ToolStripButton toggle = field<ToolStripButton>(form, "togglePropComp");
                    // The first click adds an "addon:" column per property and fills each
                    // composite's row; the second click removes those columns.
                    toggle.PerformClick();
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == suite);
                    Assert.Equal(new object[] { "Carol", "High" }, new[] { row.Cells["addon:Owner"].Value, row.Cells["addon:Criticality"].Value });
                    toggle.PerformClick();
                    Assert.False(grid.Columns.Contains("addon:Owner"));
                }
            }
            finally {
                FsB.MasterForm = null;
                // The add-on properties set on the composite are static state, so they are cleared
                // for the next test.
                ApplEntity.InitializeAddOnProperties();
            }
        }
    }
}
