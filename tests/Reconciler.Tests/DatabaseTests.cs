/*
 * Exercises the database layer end to end on fresh files: turning an empty file into a database,
 * saving and reloading a full model, the DbLock table that keeps a second writer out, backups made
 * while saving, closing the main form when no backup can be made, VerifyDB's repairs and
 * administrator scope lists. Every test starts from NewDatabase, which points the static
 * SoaBrowser state at a new file and loads it, so the tests work through shared static state
 * rather than instances. save writes the whole in-memory model back through SaveEntireDB and fails
 * the test with the returned text if that is refused.
 */
using System;
using System.IO;
using System.Linq;
using ApiUseInfo;
using Reconciler;
using SDEF;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests() {
            // xUnit creates a new instance for every test, so muting here covers each test in the
            // class.
            OutputLog.Mute = true;
        }

        /// <summary>
        /// A new user's way in: an empty file becomes a database with a home organisation.
        /// </summary>
        internal static string NewDatabase(string name) {
            // Each caller passes its own name, so every test works in its own directory and file.
            string path = Path.Combine(TestDirs.Fresh("db-" + name), name + ".db");
            // A zero-length file is what UpgradeDB must turn into a new database; the asserts
            // require success with no upgrade reported.
            File.WriteAllBytes(path, new byte[0]);
            // Set first because the calls that follow, and the later connections through
            // SoaBrowser.ConnectionString, work on the database SoaBrowser points at.
            SoaBrowser.SetDbName(path);
            Assert.True(SoaBrowserProxy.UpgradeDB(path, false, out bool upgrade));
            Assert.False(upgrade);
            // The load must create the home organisation with exactly one business unit, since the
            // tests take HomeOrganization.BusinessUnits.Single().
            Assert.True(FsB.LoadSoabrowserDatabase(false, path));
            // The flag is static, so a value left by an earlier test would otherwise carry over
            // into this one.
            SoaBrowserProxy.IsDatabaseLocked = false;
            return path;
        }

        internal static void save() {
            // The result text is the assertion message, so a refused save reports its reason.
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
                Assert.True(SoaBrowserProxy.SaveEntireDB(db, out string result), result);
        }

        [Fact]
        public void SaveThenLoad_KeepsEveryEntityKindAndRelation() {
            // At least one of each entity kind and relation is built, saved, reloaded from the
            // same file and looked up again by name, so the asserts check what was read back and
            // not the objects built here.
            string path = NewDatabase("roundtrip");
            OrgEntity home = SoaBrowser.HomeOrganization;
            BusinessUnitEntity bu = home.BusinessUnits.Single();
            // A second organisation makes Shop external, which is checked after the reload through
            // IsExternal.
            var ext = (OrgEntity)SoaBrowser.AddOrganization("Partner");
            var extBu = (BusinessUnitEntity)SoaBrowser.AddBusinessUnit(ext, "Sales", false, false);
            ServiceDomainEntity dom = SoaBrowser.AddServiceDomain("PROD");
            HostingEntity dc = SoaBrowser.AddHostingEnv("DC1", HostingEntity.Env.Stage);

            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false);
            ApplEntity crm1 = SoaBrowser.AddApplicationVersion(crm, "1.0", false);
            var api = (ServiceEntity)SoaBrowser.AddService(crm, "Customers");
            var api1 = (ServiceEntity)SoaBrowser.AddServiceVersion(api, crm1, "v1");
            ApplEntity crmProd = SoaBrowser.AddDeployedApplication(crm1, dom, "main");
            ApplEntity shop = SoaBrowser.AddApplication(extBu, "Shop", false);
            ApplEntity shop2 = SoaBrowser.AddApplicationVersion(shop, "2", false);
            ApplEntity shopProd = SoaBrowser.AddDeployedApplication(shop2, dom, "");
            CompositeApplEntity suite = SoaBrowser.AddCompositeAppl("Suite", "all", bu, crm);

            HostEntity host = SoaBrowser.GetOrCreateHost(dom, "10.0.0.5", "", out AddressEntity addr);
            // Moving the host into the new hosting environment lets the reload check
            // Host.HostingEnv.
            host.MoveTo(dc);
            Assert.True(host.AddDeployedApplication(crmProd));
            IntermediaryEntity gw = SoaBrowser.AddIntermediary("gw1", dom, "WSGateway", "gw1dir");
            gw.SetProduct("Layer7");
            gw.SetHost(host);
            // Deploying the version gives the deployed application its own service, which the
            // endpoints are attached to.
            ServiceEntity deployedApi = crmProd.Services.Single();
            EndpointDB ep = SoaBrowser.AddEndpoint(deployedApi, gw, "id1", "customers", "/customers");
            EndpointDB ep2 = SoaBrowser.AddEndpoint(deployedApi, gw, "id2", "customers2", "/c2");
            // The cascade is set from ep2 to ep and read back from ep's side, as CascadedFrom
            // holding ep2.
            ep2.SetCascadedTo(ep);
            // Two markings are combined so the whole bit set must survive the round trip.
            ep.Flags = EndpointEntity.Markings.NO_POLICY | EndpointEntity.Markings.NO_HTTP_ROUTING;
            // The use starts as WhiteList and gains USER_DEFINED, so the reloaded
            // RelationSourcePolicy must be the union of both.
            SoaBrowser.AddRuntimeUse(shopProd, ep, SourcePolicy.WhiteList).AddSource(SourcePolicy.USER_DEFINED);
            SoaBrowser.AddDesignTimeUse(shop2, api1);
            shopProd.AddIgnoreConsume(ep2);
            PolicyKey key = SoaBrowser.AddPolicyKey("CN=shop", RestrictionType.Certificate, dom, Realm.Deployed);
            key.AddApplication(shopProd);
            // The connector without a domain is the origin of the one in PROD; after the reload
            // they are told apart by ServiceDomain being null.
            ConnectorEntity queue = SoaBrowser.AddConnector("Orders", ConnType.Message_Queue, null);
            ConnectorEntity queueProd = SoaBrowser.AddConnector("Orders", ConnType.Message_Queue, dom, queue);
            Assert.True(queueProd.ConnectApplication(shopProd, ApplRole.Publisher, out _));
            SoaBrowser.AddRegistryEntity("reg", "SoaScape1", "http://127.0.0.1:1/", "", "me", "");
            AdministratorEntity admin = SoaBrowser.AddAdministrator(bu, "Ann");
            admin.Email = "ann@example.org";
            // One application and one organisation are put in scope; after the reload only the
            // organisation shows in ManagedOrganizations, while the administrator is still among
            // Shop's own contacts.
            Assert.True(admin.AddApplication(shop, out _));
            Assert.True(admin.AddOrganization(ext, out _));
            save();

            Assert.True(FsB.LoadSoabrowserDatabase(false, path));
            ApplEntity crmL = SoaBrowser.AllApplications.Single(a => a.Name == "CRM");
            ApplEntity prodL = crmL.GetAllDeployed().Single();
            Assert.Equal("1.0", prodL.Version);
            Assert.Equal("main", prodL.Alias);
            Assert.Equal("10.0.0.5", prodL.Host.AddressesString(","));
            Assert.Equal("DC1", prodL.Host.HostingEnv.Name);
            Assert.Equal("Suite", crmL.Composite.Name);
            ServiceEntity apiL = crmL.Services.Single();
            Assert.Equal("v1", apiL.ServiceVersions.Single().Version);
            ServiceEntity deployedL = prodL.Services.Single();
            Assert.Same(apiL, deployedL.Service);
            // Three are expected although only two were added through AddEndpoint here.
            Assert.Equal(3, deployedL.Endpoints.Count);
            EndpointDB epL = (EndpointDB)deployedL.Endpoints.Single(e => e.IntermediaryGivenId == "id1");
            Assert.Equal(EndpointEntity.Markings.NO_POLICY | EndpointEntity.Markings.NO_HTTP_ROUTING, epL.Flags);
            Assert.Equal("id2", epL.CascadedFrom.Single().IntermediaryGivenId);
            Assert.Equal("gw1dir", epL.Intermediary.GetMonitorDirectoryName());
            Assert.Equal("Layer7", epL.Intermediary.Product);
            Assert.Same(prodL.Host, epL.Intermediary.Host);
            LinkEntity use = epL.ConsumedBy.Single();
            Assert.Equal(SourcePolicy.WhiteList | SourcePolicy.USER_DEFINED, use.RelationSourcePolicy);
            ApplEntity shopL = use.Consumer;
            Assert.Equal("Partner", shopL.Organization.Name);
            Assert.True(shopL.IsExternal);
            Assert.Same(deployedL, shopL.ConsumedServices.Single());
            // The design-time use is found among the origin version's consumer links as the one
            // with a ConsumedService, and must be the reloaded v1.
            Assert.Same(apiL.ServiceVersions.Single(), shopL.OriginAppl.LinksAsConsumer().Single(l => l.ConsumedService != null).ConsumedService);
            Assert.Same(crmL, shopL.Application.ConsumedServices.Single().Application);
            // The ignore was set on ep2, reached here as the endpoint cascaded from ep.
            Assert.True(shopL.CheckIsIgnoringConsume(epL.CascadedFrom.Single()));
            Assert.Same(shopL, SoaBrowser.AllPolicyKeys.Single().Applications.Single());
            ConnectorEntity connL = SoaBrowser.AllConnectors.Single(c => c.ServiceDomain != null);
            Assert.Equal(ApplRole.Publisher, connL.Connections.Single().Item2);
            Assert.Same(SoaBrowser.AllConnectors.Single(c => c.ServiceDomain == null), connL.Origin);
            Assert.Equal("http://127.0.0.1:1/", SoaBrowser.CurrentRegistryEntity.URL);
            AdministratorEntity annL = SoaBrowser.AllAdministrators.Single();
            Assert.Equal("ann@example.org", annL.Email);
            Assert.Equal(new[] { "Partner" }, annL.ManagedOrganizations.Select(o => o.Name));
            Assert.Contains(annL, shopL.GetOwnContacts());
            // A default hosting environment must exist although the test never added one.
            Assert.Equal("Default", SoaBrowser.DefaultHostingEnv.Name);
        }

        [Fact]
        public void Lock_SecondLockRefusedUnlessForced() {
            string path = NewDatabase("lock");
            Assert.True(SoaBrowserProxy.LockDB(out _, false));
            // Locking twice from the same session succeeds, so a lock this process already holds
            // is not taken for a foreign one.
            Assert.True(SoaBrowserProxy.LockDB(out _, false));
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
                Assert.True(db.EraseAllRecords("DbLock") && db.Load("SELECT * FROM DbLock", "id"));
            using (var db = new UtilDB(SoaBrowser.ConnectionString)) {
                db.Load("SELECT * FROM DbLock", "id");
                // A row with another owner written straight into the emptied table makes the
                // database look locked elsewhere.
                db.DataSet.Tables[0].Rows.Add(1, "someone", "elsewhere", "2024-01-01 10:00:00");
                Assert.True(db.Save());
            }
            // While that row stands, locking, unlocking and saving are all refused, and the owner
            // is named in who.
            Assert.False(SoaBrowserProxy.LockDB(out string who, false));
            Assert.Contains("someone", who);
            Assert.False(SoaBrowserProxy.UnlockDB(out _, false));
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
                Assert.False(SoaBrowserProxy.SaveEntireDB(db, out _));
            // Forcing takes the lock over, after which saving works again.
            Assert.True(SoaBrowserProxy.LockDB(out _, true));
            Assert.True(SoaBrowserProxy.IsDatabaseLocked);
            save();
            Assert.True(SoaBrowserProxy.UnlockDB(out _, false));
            Assert.False(SoaBrowserProxy.IsDatabaseLocked);
        }

        [Fact]
        public void Backup_SaveCopiesTheFileAndContentsCountPerDayAndDays() {
            string path = NewDatabase("backup");
            string dir = Path.Combine(Path.GetDirectoryName(path), "BACKUP");
            DatabaseSettings.Default.DatabaseBackupDirectory = dir;
            // Limits this high keep any of the pre-made backups from being removed, so the counts
            // below are exact.
            DatabaseSettings.Default.MaxBackupsPerDay = 100;
            DatabaseSettings.Default.MaxBackupDays = 100;
            Directory.CreateDirectory(dir);
            // Three names follow the backup_<day>_<time>.db pattern, two of them on one day, and
            // one does not.
            foreach (string name in new[] { "backup_20200101_10-00-00.db", "backup_20200101_11-00-00.db", "backup_20200102_10-00-00.db", "other.db" })
                File.WriteAllText(Path.Combine(dir, name), "");
            // Saving needs the lock.
            Assert.True(SoaBrowserProxy.LockDB(out _, false));
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
                Unifier.SaveDB(db);
            Assert.True(Unifier.GetBackupContents(out var today, out var dates, out var foreign));
            // today holds only the copy made by this save; dates lists each distinct day of the
            // older backups once, in order, so the two files of one day give one entry; foreign
            // holds the file outside the pattern.
            Assert.Single(today);
            Assert.Equal(new[] { "20200101", "20200102" }, dates);
            Assert.Equal(new[] { "other.db" }, foreign);
            // LastBackup must hold the full path of the new copy; separators are unified because
            // they differ between platforms.
            Assert.Equal(Path.Combine(dir, today[0]).Replace('\\', '/'), SoaBrowser.HousekeepingValues["LastBackup"].Replace('\\', '/'));
            Assert.True(SoaBrowserProxy.UnlockDB(out _, false));
        }

        [Fact]
        public void ClosingWithYes_WhenNoBackupCanBeMadeAndTheUserStops_StaysOpenWithTheChangesUnsaved() {
            string path = NewDatabase("closing");
            // A directory below a file cannot be created, so no backup can be made.
            DatabaseSettings.Default.DatabaseBackupDirectory = Path.Combine(path, "BACKUP");     // under a file
            Assert.True(SoaBrowserProxy.LockDB(out _, false));
            // Unsaved changes make closing ask whether to save first.
            Unifier.DatabaseSaveNeeded(true);
            var answers = new System.Collections.Generic.Queue<string>(new[] { "Yes", "No" });     // save first? proceed without backup?
            var clicked = new System.Collections.Generic.List<string>();
            // A forms timer ticks on the UI thread while the modal box runs its own message loop,
            // so it can find the open box and press a button.
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) => {
                var buttons = PortfolioTests.openMessageBox()?.Controls.OfType<System.Windows.Forms.Button>().ToList();
                // No box open yet; the next tick tries again.
                if (buttons == null || buttons.Count == 0) return;
                string want = answers.Count > 0 ? answers.Dequeue() : "";
                // Mnemonic ampersands are dropped before matching; when nothing matches or the
                // queue is empty the first button is pressed, so no box can hang the test.
                var button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == want) ?? buttons[0];
                clicked.Add(button.Text.Replace("&", ""));
                button.PerformClick();
            };
            try {
                answer.Start();
                using (Form1 form = new Form1()) {
                    var closing = new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false);
                    // Called directly with uncancelled args, so the test sees the handler's
                    // decision without the form actually closing.
                    bool closes = form.DoOnFormClosing(form, closing);
                    // One assertion over all four values shows every mismatch at once: the form
                    // stays open, the close is cancelled, the changes remain unsaved and both
                    // boxes got their planned answers.
                    Assert.Equal(new object[] { false, true, true, "Yes No" }, new object[] { closes, closing.Cancel, Unifier.DatabaseNeedsSave, string.Join(" ", clicked) });
                }
            }
            finally {
                // These are static settings and state, restored here so later tests do not inherit
                // them.
                answer.Dispose();
                Unifier.DatabaseSaveNeeded(false);
                DatabaseSettings.Default.DatabaseBackupDirectory = "";
                SoaBrowserProxy.UnlockDB(out _, false);
            }
        }

        [Fact]
        public void VerifyDB_CorrectsHomeOrganizationDuplicatesAndMissingDeployedApis() {
            NewDatabase("verify");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ServiceDomainEntity dom = SoaBrowser.AddServiceDomain("TEST");
            ApplEntity a = SoaBrowser.AddApplication(bu, "A", false);
            // Three faults are made: two applications named A in one business unit, a deployed
            // application without its service, and no home organisation.
            SoaBrowser.AddApplication(bu, "B", false).Rename("A");
            ApplEntity v = SoaBrowser.AddApplicationVersion(a, "1", false);
            SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(a, "Api"), v, "1");
            ApplEntity d = SoaBrowser.AddDeployedApplication(v, dom, "");
            d.Services.Single().Delete();
            SoaBrowser.HomeOrganization.IsHomeOrganization = false;

            // Without repair VerifyDB only reports, one error per fault, and nothing needs saving.
            var errs = SoaBrowser.VerifyDB(false, out bool needsSave, out _);
            Assert.Equal(3, errs.Count);
            Assert.False(needsSave);
            // Repairing changes the model, so it needs saving, but no restart is asked for.
            errs = SoaBrowser.VerifyDB(true, out needsSave, out bool restart);
            Assert.True(needsSave);
            Assert.False(restart);
            Assert.NotNull(SoaBrowser.HomeOrganization);
            // The first keeps its name and the duplicate gets a counter suffix.
            Assert.Equal(new[] { "A", "A (2)" }, bu.Applications.Select(x => x.Name));
            // The missing deployed API is recreated with a single direct endpoint.
            Assert.True(d.Services.Single().Endpoints.Single().IsDirectEndpoint);
            // A second run finds nothing left to repair.
            Assert.Empty(SoaBrowser.VerifyDB(true, out needsSave, out _));
            Assert.False(needsSave);
        }

        [Fact]
        public void Contacts_ScopeListsDropWhatTheScopeAlreadyCovers() {
            NewDatabase("contacts");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            var ext = (OrgEntity)SoaBrowser.AddOrganization("Ext");
            var extBu = (BusinessUnitEntity)SoaBrowser.AddBusinessUnit(ext, "EBU", false, false);
            ApplEntity own = SoaBrowser.AddApplication(bu, "Own", false);
            ApplEntity other = SoaBrowser.AddApplication(extBu, "Other", false);
            AdministratorEntity admin = SoaBrowser.AddAdministrator(bu, "Bob");

            // An application of the administrator's own business unit is already covered, so
            // adding it is refused with a message saying so.
            Assert.False(admin.AddApplication(own, out string info));
            Assert.Contains("already", info);
            Assert.True(admin.AddApplication(other, out _));
            Assert.True(admin.AddBusinessUnit(extBu, out _));
            // Ext's business unit now covers Other, so rebuilding the lists drops it from
            // ManagedApplications and names it in the returned text.
            Assert.Contains("Other", admin.RebuildSpecificScopeLists());
            Assert.Empty(admin.ManagedApplications);
            admin.VerifyMajorChanges(bu, true, out string implication);
            Assert.Contains("no longer in scope", implication);
            admin.SpecificAppsOnly = true;
            // With SpecificAppsOnly the own business unit no longer makes the administrator a
            // contact, while the business unit in its scope list still does.
            Assert.DoesNotContain(admin, own.GetOwnContacts());
            Assert.Contains(admin, other.GetOwnContacts());
            Assert.True(admin.RemoveFromScopeList(extBu, out _));
            // The second removal fails because the entry is already gone.
            Assert.False(admin.RemoveFromScopeList(extBu, out _));
        }
    }
}
