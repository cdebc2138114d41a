/*
 * Moves the in-memory model held in SoaBrowser's lists to and from a SQLite file through UtilDB,
 * and keeps the single-row lock in the DbLock table. UpgradeDB runs first on a file: it creates
 * the schema from the embedded script or adds to it, and refuses files of a newer schema.
 * LoadEntireDB then reads the tables in dependency order, keeping an id-to-entity dictionary per
 * table so later tables can turn their stored ids back into object references. SaveEntireDB
 * renumbers every entity list from 1 and then rewrites every table inside one transaction, storing
 * references as those new ids. The static IsDatabaseLocked flag is shared state set by locking,
 * unlocking and loading, and the lock check also guards saving.
 */
using System.Data;
using System.Reflection;
using System.Xml;
using SDEF;
using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// Reads and writes the SoaBrowser database file (schema: the embedded SoaBrowserSchema.sql)
    /// and keeps its lock: a row in DbLock naming the user and machine that hold it.
    /// </summary>
    public class SoaBrowserProxy
    {
        /// <summary>
        /// Schema version this code writes into Housekeeping on save; UpgradeDB refuses a stored
        /// value above it and treats a lower one as an upgrade.
        /// </summary>
        internal const int SchemaVersion = 1;
        /// <summary>
        /// Names of rows in the name/value Housekeeping table. UpgradeDB reads the schema version
        /// by its name, LoadEntireDB reads the reconciler version, and SaveEntireDB overwrites the
        /// first four before writing the table.
        /// </summary>
        internal const string HkSchemaVersion = "SchemaVersion";
        internal const string HkReconcilerVersion = "ReconcilerVersion";
        internal const string HkLastSaved = "LastSaved";
        internal const string HkSavedBy = "SavedBy";
        internal const string HkLastBackup = "LastBackup";
        /// <summary>
        /// Splits the embedded script in two. Text before the marker is run both for a new file and
        /// for upgrades. Text from the marker on is run only for a new file; the marker line itself
        /// is a comment and is dropped.
        /// </summary>
        private const string c_newDatabaseMarker = "-- NEW DATABASE";

        /// <summary>
        /// Static state that is not re-read from the file: set by a successful LockDB, cleared by
        /// UnlockDB, and recomputed at the end of LoadEntireDB from whether the DbLock row belongs
        /// to this user and machine.
        /// </summary>
        public static bool IsDatabaseLocked { get; set; }

        #region Schema

        /// <summary>
        /// The statements of the embedded schema; newDatabase selects the part that fills a new file.
        /// </summary>
        private static List<string> schemaStatements(bool newDatabase)
        {
            string sql;
            // A missing resource gives a null stream, and the StreamReader constructor then
            // throws, so a wrong resource name fails every schema call.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SoaScapeLib.SoaBrowserSchema.sql"))
            using (var reader = new StreamReader(stream))
            {
                // Line endings are normalised so that splitting on '\n' leaves no carriage returns
                // in the lines or in the joined statements.
                sql = reader.ReadToEnd().Replace("\r\n", "\n");
            }
            // If the marker is absent, IndexOf gives -1 and both Substring calls throw, so the
            // script must contain the marker.
            int marker = sql.IndexOf(c_newDatabaseMarker, StringComparison.Ordinal);
            string part = newDatabase ? sql.Substring(marker) : sql.Substring(0, marker);
            var statements = new List<string>();
            var current = new List<string>();
            // Lines are collected until one ends with ';'. For example "CREATE TABLE A (", "  id
            // INTEGER" and ");" become one three-line statement. Text after the last ';' is never
            // emitted.
            foreach (string line in part.Split('\n'))
            {
                // Only whole-line comments and blank lines are dropped; a '--' comment after code
                // on the same line stays inside the statement.
                if (line.TrimStart().StartsWith("--") || line.Trim().Length == 0) continue;
                current.Add(line);
                // Only a trailing ';' ends a statement, so a semicolon in the middle of a line
                // does not split it.
                if (line.TrimEnd().EndsWith(";"))
                {
                    statements.Add(string.Join("\n", current));
                    current.Clear();
                }
            }
            return statements;
        }

        /// <summary>
        /// Prepares the file for loading. A new (empty) file gets the schema and the rows of a new
        /// database (a home organisation, a business unit, the default hosting environment). An
        /// older database, or any database when checkUpgrade is set, gets the missing tables;
        /// reconcilerUpgrade then tells whether the loaded values must be brought up to date
        /// (SoaBrowser.SetValuesForUpgrade). A database of a newer schema is refused.
        /// </summary>
        public static bool UpgradeDB(string path, bool checkUpgrade, out bool reconcilerUpgrade)
        {
            // Stays false on every path except an older schema, so new files and refused files
            // never ask for a value upgrade.
            reconcilerUpgrade = false;
            try
            {
                using (var db = new UtilDB("Data Source=" + path + ";Version=3;"))
                {
                    // A file with no tables at all counts as new, which includes a file that has
                    // only just been created by opening the connection.
                    long tables = Convert.ToInt64(db.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE type='table'"));
                    if (tables == 0)
                    {
                        // The two parts run in order, and a failure in the first skips the second.
                        // Statements that already ran are not undone, and no transaction wraps
                        // them.
                        if (!runStatements(db, schemaStatements(false)) || !runStatements(db, schemaStatements(true))) return false;
                        OutputLog.LOG("New database created in " + path, OutputLog.LOG_TYPE.INFORM);
                        // A new file returns before the version check, and reconcilerUpgrade stays
                        // false because there are no loaded values to bring up to date.
                        return true;
                    }
                    // The version stays 0 when there is no Housekeeping table, no SchemaVersion
                    // row, a null value or unparsable text, because TryParse writes 0 on failure.
                    // All of these cases count as older.
                    int version = 0;
                    if (Convert.ToInt64(db.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE type='table' AND name='Housekeeping'")) > 0)
                    {
                        object value = db.ExecuteScalar("SELECT value FROM Housekeeping WHERE name='" + HkSchemaVersion + "'");
                        int.TryParse(value?.ToString(), out version);
                    }
                    // Example: a stored "2" against SchemaVersion 1 is refused, and the file is
                    // left untouched.
                    if (version > SchemaVersion)
                    {
                        OutputLog.LOG_NOTIFY("The database " + path + " was made by a newer Reconciler (schema " + version + "); update Reconciler to open it.", OutputLog.LOG_TYPE.WARNING);
                        return false;
                    }
                    // An up-to-date file is only re-checked on request; with checkUpgrade set, the
                    // first part of the script runs again on the current schema.
                    if (version == SchemaVersion && !checkUpgrade) return true;
                    if (!runStatements(db, schemaStatements(false))) return false;
                    // The stored SchemaVersion is not changed here; it is written only by
                    // SaveEntireDB. Until the model is saved, each open of the file repeats this
                    // upgrade and sets reconcilerUpgrade again.
                    if (version < SchemaVersion)
                    {
                        OutputLog.LOG("Database upgraded from schema " + version + " to " + SchemaVersion, OutputLog.LOG_TYPE.INFORM);
                        reconcilerUpgrade = true;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing schema resource or a bad marker, is reported
                // to the user, and false is returned.
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Unable to open the database " + path, ex);
                return false;
            }
        }

        /// <summary>
        /// Runs the statements in order and stops at the first failure, logging the database error
        /// with the failing statement text. Statements that already ran stay applied.
        /// </summary>
        private static bool runStatements(UtilDB db, List<string> statements)
        {
            foreach (string statement in statements)
            {
                if (!db.Execute(statement))
                {
                    OutputLog.LOG_NOTIFY("Database statement failed: " + db.LastError + "\r\n" + statement, OutputLog.LOG_TYPE.ERROR);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Lock

        /// <summary>
        /// The lock holder is identified by the OS user name plus the machine name, so the same
        /// user on another machine counts as someone else.
        /// </summary>
        private static string currentUser => Environment.UserName;
        private static string currentMachine => Environment.MachineName;

        /// <summary>
        /// The lock row, or null when the database is not locked.
        /// </summary>
        private static DataRow lockRow(UtilDB db)
        {
            // Throws when DbLock cannot be read, and callers turn that into a failed result. The
            // loaded table stays in db.DataSet, where LockDB adds or edits the row and saves it.
            if (!db.Load("SELECT * FROM DbLock", "id")) throw new Exception(db.LastError);
            DataTable table = db.DataSet.Tables[0];
            // Only the first row is used; any further rows are ignored when deciding who holds the
            // lock.
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        private static bool isOurs(DataRow row)
        {
            // Both values are compared with ordinal, case-sensitive string equality.
            return row["userId"].ToString() == currentUser && row["machineName"].ToString() == currentMachine;
        }

        private static string lockedBy(DataRow row)
        {
            // Produces text of the form "locked by <user> on <machine> since <time>", which the
            // callers put into a sentence for the user.
            return "locked by " + row["userId"] + " on " + row["machineName"] + " since " + row["lockedAt"];
        }

        /// <summary>
        /// Takes the lock for this user and machine; a lock held by someone else is refused unless
        /// forced. The text says who held it.
        /// </summary>
        public static bool LockDB(out string text, bool force)
        {
            text = "";
            // The connection string comes from the loaded model, so without a loaded database
            // there is nothing to lock.
            if (!SoaBrowser.IsLoaded())
            {
                text = "No database is loaded.";
                return false;
            }
            try
            {
                using (var db = new UtilDB(SoaBrowser.ConnectionString))
                {
                    // An empty DbLock gives null here. The DataTable loaded by this call is the
                    // one that the NewRow and Save below work on.
                    DataRow row = lockRow(db);
                    if (row != null && !isOurs(row))
                    {
                        text = "The database is " + lockedBy(row) + ".";
                        // When forced, text keeps the previous holder's description even on
                        // success, so the caller can still tell whose lock was taken over.
                        if (!force) return false;
                        OutputLog.LOG("Lock taken over by force: " + text, OutputLog.LOG_TYPE.WARNING);
                    }
                    // A missing lock row is created with the fixed id 1. An existing row, whether
                    // ours or taken by force, is overwritten in place, so there is at most one
                    // lock row.
                    if (row == null)
                    {
                        row = db.DataSet.Tables[0].NewRow();
                        row["id"] = 1;
                        db.DataSet.Tables[0].Rows.Add(row);
                    }
                    row["userId"] = currentUser;
                    row["machineName"] = currentMachine;
                    // Local time is written as text in a sortable year-first form and is shown
                    // back by lockedBy.
                    row["lockedAt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if (!db.Save())
                    {
                        text = db.LastError;
                        return false;
                    }
                }
                // The flag is set only after Save has succeeded and the connection has been
                // disposed.
                IsDatabaseLocked = true;
                return true;
            }
            catch (Exception ex)
            {
                text = OutputLog.PROCESS_EXCEPTION("Locking the database failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Releases the lock; a lock held by someone else is only released when forced.
        /// </summary>
        public static bool UnlockDB(out string text, bool force)
        {
            text = "";
            // With nothing loaded there is no file to release, so the flag is cleared and the call
            // reports success.
            if (!SoaBrowser.IsLoaded())
            {
                IsDatabaseLocked = false;
                return true;
            }
            try
            {
                using (var db = new UtilDB(SoaBrowser.ConnectionString))
                {
                    DataRow row = lockRow(db);
                    // The check mirrors LockDB: someone else's lock is refused unless forced, and
                    // text names the holder.
                    if (row != null && !isOurs(row))
                    {
                        text = "The database is " + lockedBy(row) + ".";
                        if (!force) return false;
                        OutputLog.LOG("Lock released by force: " + text, OutputLog.LOG_TYPE.WARNING);
                    }
                    // Clears every DbLock row, not just the one examined. When no row exists,
                    // nothing is written, and the call still succeeds.
                    if (row != null && !db.EraseAllRecords("DbLock"))
                    {
                        text = db.LastError;
                        return false;
                    }
                }
                // Reached also when there was no lock row at all, so the flag always ends false on
                // success.
                IsDatabaseLocked = false;
                return true;
            }
            catch (Exception ex)
            {
                text = OutputLog.PROCESS_EXCEPTION("Unlocking the database failed", ex);
                return false;
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// A null column reads as "", so loaded text properties are never null.
        /// </summary>
        private static string str(DataRow row, string column)
        {
            return row.IsNull(column) ? "" : row[column].ToString();
        }

        /// <summary>
        /// A null column reads as 0. A non-numeric value makes Convert throw, and that aborts the
        /// whole load.
        /// </summary>
        private static long num(DataRow row, string column)
        {
            return row.IsNull(column) ? 0 : Convert.ToInt64(row[column]);
        }

        private static bool flag(DataRow row, string column)
        {
            return num(row, column) != 0;
        }

        /// <summary>
        /// Resolves a stored foreign id through a dictionary built from an earlier table. A NULL
        /// column or an id with no matching row gives null, so dangling references quietly become
        /// null references.
        /// </summary>
        private static T find<T>(Dictionary<long, T> map, DataRow row, string column) where T : class
        {
            return !row.IsNull(column) && map.TryGetValue(num(row, column), out T entity) ? entity : null;
        }

        /// <summary>
        /// Parses the stored text by enum member name, case-sensitively. Empty or unknown text
        /// falls back to default(T), which is the member with value 0. Enum.TryParse also accepts
        /// numeric strings.
        /// </summary>
        private static T enumValue<T>(DataRow row, string column) where T : struct
        {
            return Enum.TryParse(str(row, column), out T value) ? value : default(T);
        }

        /// <summary>
        /// Empty text gives null, not an empty document. Malformed XML makes LoadXml throw, and
        /// that fails the whole load.
        /// </summary>
        private static XmlDocument xml(DataRow row, string column)
        {
            string text = str(row, column);
            if (text.Length == 0) return null;
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        private static DataRowCollection rows(UtilDB db, string table)
        {
            // Rows come back ordered by the first column, so entities are added to the lists in
            // stored id order, which is the order SaveEntireDB numbered them.
            if (!db.Load("SELECT * FROM " + table + " ORDER BY 1", "")) throw new Exception(table + ": " + db.LastError);
            return db.DataSet.Tables[0].Rows;
        }

        /// <summary>
        /// Reads the whole database into SoaBrowser (which is emptied first).
        /// </summary>
        internal static bool LoadEntireDB(UtilDB db, out string error)
        {
            error = "";
            // The model is emptied first, and again in the catch below, so a failed load never
            // leaves part of a file in memory.
            SoaBrowser.Clear();
            try
            {
                // Every name/value pair is kept; for a duplicate name, the later row wins.
                foreach (DataRow row in rows(db, "Housekeeping")) SoaBrowser.HousekeepingValues[str(row, "name")] = str(row, "value");
                Housekeeping.DatabaseReconcilerVersion = SoaBrowser.HousekeepingValues.TryGetValue(HkReconcilerVersion, out string version) ? version : "";

                // Each table fills an id-to-entity dictionary used only to resolve references
                // while loading. The table order matters: a table is read after every table its
                // single-pass references point to.
                var orgs = new Dictionary<long, OrgEntity>();
                foreach (DataRow row in rows(db, "Organization"))
                {
                    var org = new OrgEntity { Name = str(row, "name"), Description = str(row, "description"), InfoURL = str(row, "infoURL"), Generic = flag(row, "generic"), IsHomeOrganization = flag(row, "isHome") };
                    orgs[num(row, "id")] = org;
                    SoaBrowser.c_organizations.Add(org);
                }
                var bus = new Dictionary<long, BusinessUnitEntity>();
                foreach (DataRow row in rows(db, "BusinessUnit"))
                {
                    var bu = new BusinessUnitEntity { Organization = find(orgs, row, "organization"), Name = str(row, "name"), Description = str(row, "description"), InfoURL = str(row, "infoURL"),
                                                      Generic = flag(row, "generic"), Infrastructure = flag(row, "infrastructure"), BusinessOwner = str(row, "businessOwner") };
                    bus[num(row, "id")] = bu;
                    SoaBrowser.c_businessUnits.Add(bu);
                }
                var admins = new Dictionary<long, AdministratorEntity>();
                foreach (DataRow row in rows(db, "Administrator"))
                {
                    var admin = new AdministratorEntity { BusinessUnit = find(bus, row, "businessUnit"), Name = str(row, "name"), Description = str(row, "description"), UserId = str(row, "userId"),
                                                          Email = str(row, "email"), Phone = str(row, "phone"), MainContact = flag(row, "mainContact"), SpecificAppsOnly = flag(row, "specificAppsOnly") };
                    admins[num(row, "id")] = admin;
                    SoaBrowser.c_administrators.Add(admin);
                }
                var doms = new Dictionary<long, ServiceDomainEntity>();
                foreach (DataRow row in rows(db, "ServiceDomain"))
                {
                    var dom = new ServiceDomainEntity { Name = str(row, "name"), Description = str(row, "description"), InfoURL = str(row, "infoURL") };
                    doms[num(row, "id")] = dom;
                    SoaBrowser.c_serviceDomains.Add(dom);
                }
                var hostings = new Dictionary<long, HostingEntity>();
                foreach (DataRow row in rows(db, "HostingEnv"))
                {
                    var hosting = new HostingEntity { Name = str(row, "name"), Description = str(row, "description"), Environment = enumValue<HostingEntity.Env>(row, "environment") };
                    hostings[num(row, "id")] = hosting;
                    SoaBrowser.c_hostingEnvs.Add(hosting);
                    // If several rows are flagged as default, the last one read wins; if none is,
                    // DefaultHostingEnv stays as Clear left it.
                    if (flag(row, "isDefault")) SoaBrowser.DefaultHostingEnv = hosting;
                }
                var hosts = new Dictionary<long, HostEntity>();
                foreach (DataRow row in rows(db, "Host"))
                {
                    var host = new HostEntity { ServiceDomain = find(doms, row, "serviceDomain"), HostingEnv = find(hostings, row, "hostingEnv"), Name = str(row, "name"),
                                                Description = str(row, "description"), Infrastructure = flag(row, "infrastructure") };
                    hosts[num(row, "id")] = host;
                    SoaBrowser.c_hosts.Add(host);
                }
                // Addresses get no dictionary because no later table refers to them by id.
                foreach (DataRow row in rows(db, "Address"))
                {
                    SoaBrowser.c_addresses.Add(new AddressEntity { ServiceDomain = find(doms, row, "serviceDomain"), Host = find(hosts, row, "host"), Address = str(row, "address"), Description = str(row, "description") });
                }
                var composites = new Dictionary<long, CompositeApplEntity>();
                foreach (DataRow row in rows(db, "Composite"))
                {
                    var comp = new CompositeApplEntity { BusinessUnit = find(bus, row, "businessUnit"), Name = str(row, "name"), Description = str(row, "description"), InfoURL = str(row, "infoURL"),
                                                         AddOnProperties = xml(row, "addOnXml") };
                    composites[num(row, "id")] = comp;
                    SoaBrowser.c_composites.Add(comp);
                }
                // Applications: made first, then linked to their origin (the origin row may come later).
                var appls = new Dictionary<long, ApplEntity>();
                // The rows are kept in a list so the two passes below walk the same rows.
                var applRows = rows(db, "Application").Cast<DataRow>().ToList();
                foreach (DataRow row in applRows)
                {
                    // The first pass only creates the objects and registers their ids, so that an
                    // origin pointing at a later row can be resolved in the second pass.
                    var appl = new ApplEntity { EntityRealm = (Realm)num(row, "realm") };
                    appls[num(row, "id")] = appl;
                    SoaBrowser.c_applications.Add(appl);
                }
                foreach (DataRow row in applRows)
                {
                    ApplEntity appl = appls[num(row, "id")];
                    appl.Origin = find(appls, row, "origin");
                    // IsOutline is read after Origin has been set. Name, business unit, composite
                    // and infrastructure are read only for outline rows, just as SaveEntireDB
                    // writes them only for outline rows.
                    if (appl.IsOutline)
                    {
                        appl.Name = str(row, "name");
                        appl.BusinessUnit = find(bus, row, "businessUnit");
                        appl.Composite = find(composites, row, "composite");
                        appl.Infrastructure = flag(row, "infrastructure");
                    }
                    appl.ServiceDomain = find(doms, row, "serviceDomain");
                    appl.Host = find(hosts, row, "host");
                    appl.Version = str(row, "version");
                    appl.Alias = str(row, "alias");
                    appl.Description = str(row, "description");
                    appl.InfoURL = str(row, "infoURL");
                    appl.Generic = flag(row, "generic");
                    appl.BusinessOwner = str(row, "businessOwner");
                    appl.HasHostAddressFromService = flag(row, "hostFromService");
                    appl.AddOnProperties = xml(row, "addOnXml");
                }
                foreach (DataRow row in rows(db, "IgnoredConsume"))
                {
                    // Ignored consumes whose application id does not resolve are dropped.
                    find(appls, row, "application")?.IgnoredConsumes.Add(Tuple.Create(str(row, "intermediary"), str(row, "endpointId"), str(row, "resolutionPath")));
                }
                var services = new Dictionary<long, ServiceEntity>();
                var serviceRows = rows(db, "Service").Cast<DataRow>().ToList();
                foreach (DataRow row in serviceRows)
                {
                    // The parent application is resolved in the first pass because all
                    // applications are already complete; only the origin needs the second pass.
                    var service = new ServiceEntity { EntityRealm = (Realm)num(row, "realm"), Parent = find(appls, row, "application") };
                    services[num(row, "id")] = service;
                    SoaBrowser.c_services.Add(service);
                }
                foreach (DataRow row in serviceRows)
                {
                    ServiceEntity service = services[num(row, "id")];
                    service.Origin = find(services, row, "origin");
                    // Outline-only fields follow the same rule as for applications, with the
                    // origin set first.
                    if (service.IsOutline)
                    {
                        service.Name = str(row, "name");
                        service.Infrastructure = flag(row, "infrastructure");
                    }
                    service.Version = str(row, "version");
                    service.Description = str(row, "description");
                    service.InfoURL = str(row, "infoURL");
                    service.OwnInfoURL = str(row, "ownInfoURL");
                    service.Generic = flag(row, "generic");
                }
                foreach (DataRow row in rows(db, "Registry"))
                {
                    // Each Registry row replaces the current registry, so only the last row read
                    // survives; SaveEntireDB writes at most one.
                    var registry = new RegistryEntity { Description = "" };
                    registry.SetValues(str(row, "name"), str(row, "type"), str(row, "url"), str(row, "url2"), str(row, "userId"), str(row, "securityDomain"));
                    SoaBrowser.CurrentRegistryEntity = registry;
                }
                var intermediaries = new Dictionary<long, IntermediaryEntity>();
                foreach (DataRow row in rows(db, "Intermediary"))
                {
                    var im = new IntermediaryEntity { ServiceDomain = find(doms, row, "serviceDomain"), Host = find(hosts, row, "host"), Name = str(row, "name"), IntermediaryType = str(row, "type"),
                                                      Product = str(row, "product"), Description = str(row, "description"), XmlDefinition = xml(row, "xmlDefinition") };
                    intermediaries[num(row, "id")] = im;
                    SoaBrowser.c_intermediaries.Add(im);
                }
                var endpoints = new Dictionary<long, EndpointDB>();
                // Endpoints take two passes because cascadedTo can point at any endpoint row,
                // including later ones.
                var endpointRows = rows(db, "Endpoint").Cast<DataRow>().ToList();
                foreach (DataRow row in endpointRows)
                {
                    var ep = new EndpointDB
                    {
                        Parent = find(services, row, "service"), ServiceDomain = find(doms, row, "serviceDomain"), Intermediary = find(intermediaries, row, "intermediary"),
                        IsDirectEndpoint = flag(row, "isDirect"), Name = str(row, "name"), IntermediaryGivenId = str(row, "givenId"), IntermediaryGivenName = str(row, "givenName"),
                        ResolutionPath = str(row, "resolutionPath"), ProtectedEndpoint = str(row, "protectedEndpoint"), HostReference = str(row, "hostReference"),
                        ServiceName = str(row, "serviceName"), ServiceNameByUser = str(row, "serviceNameByUser"), ServiceNameFromWSDL = str(row, "serviceNameFromWSDL"),
                        TargetNamespace = str(row, "targetNamespace"), IsSoap = flag(row, "isSoap"), IsEnabled = flag(row, "isEnabled"), Infrastructure = flag(row, "infrastructure"),
                        InfrastructureService = flag(row, "infrastructureService"), IsGatewayEndpoint = flag(row, "isGatewayEndpoint"),
                        Flags = (EndpointEntity.Markings)num(row, "flags"), Description = str(row, "description"),
                    };
                    endpoints[num(row, "id")] = ep;
                    SoaBrowser.c_endpoints.Add(ep);
                }
                foreach (DataRow row in endpointRows)
                {
                    EndpointDB target = find(endpoints, row, "cascadedTo");
                    // The link is made through SetCascadedTo rather than a property assignment,
                    // and only when the target id resolves.
                    if (target != null) endpoints[num(row, "id")].SetCascadedTo(target);
                }
                foreach (DataRow row in rows(db, "Link"))
                {
                    // The consumed side is the service when its id resolves, and otherwise the
                    // endpoint. The cast to SoaEntity gives both operands of ?? a common type.
                    var link = new LinkEntity(find(appls, row, "consumer"), (SoaEntity)find(services, row, "service") ?? find(endpoints, row, "endpoint"), (SourcePolicy)num(row, "sourcePolicy"))
                    {
                        Description = str(row, "description"),
                    };
                    // Links missing a consumer or a consumed entity are dropped rather than kept
                    // half-built.
                    if (link.Consumer != null && link.Consumed != null) SoaBrowser.c_links.Add(link);
                }
                var keys = new Dictionary<long, PolicyKey>();
                foreach (DataRow row in rows(db, "PolicyKey"))
                {
                    var key = new PolicyKey { EntityRealm = (Realm)num(row, "realm"), ServiceDomain = find(doms, row, "serviceDomain"), Identification = str(row, "identification"),
                                              Kind = enumValue<RestrictionType>(row, "kind"), Description = str(row, "description") };
                    keys[num(row, "id")] = key;
                    SoaBrowser.c_policyKeys.Add(key);
                }
                foreach (DataRow row in rows(db, "PolicyKeyApplication"))
                {
                    ApplEntity appl = find(appls, row, "application");
                    // Membership rows are skipped when either the application or the key does not
                    // resolve.
                    if (appl != null) find(keys, row, "policyKey")?.AddApplication(appl);
                }
                var connectors = new Dictionary<long, ConnectorEntity>();
                var connectorRows = rows(db, "Connector").Cast<DataRow>().ToList();
                foreach (DataRow row in connectorRows)
                {
                    var conn = new ConnectorEntity { EntityRealm = (Realm)num(row, "realm"), ServiceDomain = find(doms, row, "serviceDomain"), Name = str(row, "name"),
                                                     Type = enumValue<ConnType>(row, "type"), Description = str(row, "description") };
                    connectors[num(row, "id")] = conn;
                    SoaBrowser.c_connectors.Add(conn);
                }
                // A second pass over connectors, because an origin can point at a later connector
                // row.
                foreach (DataRow row in connectorRows) connectors[num(row, "id")].Origin = find(connectors, row, "origin");
                foreach (DataRow row in rows(db, "Connection"))
                {
                    ApplEntity appl = find(appls, row, "application");
                    // As with policy keys, a connection is added only when both the application
                    // and the connector resolve.
                    if (appl != null) find(connectors, row, "connector")?.Connections.Add(Tuple.Create(appl, enumValue<ApplRole>(row, "role")));
                }
                // One scope row can add to up to three of the administrator's lists, one for each
                // non-null column; rows for unknown administrators are skipped.
                foreach (DataRow row in rows(db, "AdministratorScope"))
                {
                    AdministratorEntity admin = find(admins, row, "administrator");
                    if (admin == null) continue;
                    OrgEntity org = find(orgs, row, "organization");
                    BusinessUnitEntity bu = find(bus, row, "businessUnit");
                    ApplEntity appl = find(appls, row, "application");
                    if (org != null) admin.ManagedOrganizations.Add(org);
                    if (bu != null) admin.ManagedBusinessUnits.Add(bu);
                    if (appl != null) admin.ManagedApplications.Add(appl);
                }
                // The lock state is read last. A DbLock read error throws here and, like any other
                // table error, fails and empties the whole load.
                DataRow lockedRow = lockRow(db);
                IsDatabaseLocked = lockedRow != null && isOurs(lockedRow);
                // The model is marked loaded only after every table has been read without an
                // exception.
                SoaBrowser.SetLoaded();
                return true;
            }
            catch (Exception ex)
            {
                error = OutputLog.PROCESS_EXCEPTION("Loading the database failed", ex);
                SoaBrowser.Clear();
                return false;
            }
        }

        #endregion

        #region Save

        private static object id(Entity entity, HashSet<Entity> saved)
        {
            // An entity id is written only if the entity was numbered in this save. A reference to
            // an entity that is no longer in any list is stored as NULL, not as a stale id.
            return entity != null && saved.Contains(entity) ? (object)entity.Id : DBNull.Value;
        }

        private static object text(string value)
        {
            return value ?? "";
        }

        private static object bit(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// Replaces the rows of the table by one row per item (rows without an id are numbered).
        /// </summary>
        private static void writeTable<T>(UtilDB db, string table, IEnumerable<T> items, Action<T, DataRow> fill)
        {
            // Every table is cleared and then loaded with an always-false filter, giving an empty
            // DataTable that still has the table's columns for NewRow.
            if (!db.EraseAllRecords(table) || !db.Load("SELECT * FROM " + table + " WHERE 1=0", "id")) throw new Exception(table + ": " + db.LastError);
            DataTable dataTable = db.DataSet.Tables[0];
            // Tables with an id column get ids for any rows whose fill left the id unset; tables
            // without one are written as filled.
            bool numberRows = dataTable.Columns.Contains("id");
            foreach (T item in items)
            {
                DataRow row = dataTable.NewRow();
                fill(item, row);
                // The generated id is the row's position: with three rows already added, the next
                // unset row gets 4. This holds as long as fill never sets ids in the same table.
                if (numberRows && row.IsNull("id")) row["id"] = dataTable.Rows.Count + 1;
                dataTable.Rows.Add(row);
            }
            // Any failure throws, so SaveEntireDB's catch rolls back the whole transaction.
            if (!db.Save()) throw new Exception(table + ": " + db.LastError);
        }

        private static void numbered<T>(List<T> entities, HashSet<Entity> saved) where T : Entity
        {
            // Ids are reassigned as 1..n by list position on every save, and previously loaded ids
            // are overwritten. For example, after the second of three organisations is removed,
            // the third becomes id 2, and every reference written later uses 2.
            for (int i = 0; i < entities.Count; i++)
            {
                entities[i].Id = i + 1;
                saved.Add(entities[i]);
            }
        }

        /// <summary>
        /// Writes the whole loaded model over the database (in one transaction), with the
        /// housekeeping values. A database locked by someone else is not written.
        /// </summary>
        public static bool SaveEntireDB(UtilDB db, out string result)
        {
            result = "";
            bool inTransaction = false;
            try
            {
                // An unlocked file (no DbLock row) and a file locked by this user and machine are
                // both written; only someone else's lock stops the save.
                DataRow lockedRow = lockRow(db);
                if (lockedRow != null && !isOurs(lockedRow))
                {
                    result = "The database is " + lockedBy(lockedRow) + ".";
                    return false;
                }
                var saved = new HashSet<Entity>();
                // All lists are numbered before any table is written. id() needs both the new Id
                // and membership in saved, including for forward references such as an
                // application's origin.
                List<OrgEntity> orgs = SoaBrowser.c_organizations; numbered(orgs, saved);
                List<BusinessUnitEntity> bus = SoaBrowser.c_businessUnits; numbered(bus, saved);
                List<AdministratorEntity> admins = SoaBrowser.c_administrators; numbered(admins, saved);
                List<ServiceDomainEntity> doms = SoaBrowser.c_serviceDomains; numbered(doms, saved);
                List<HostingEntity> hostings = SoaBrowser.c_hostingEnvs; numbered(hostings, saved);
                List<HostEntity> hosts = SoaBrowser.c_hosts; numbered(hosts, saved);
                List<AddressEntity> addresses = SoaBrowser.c_addresses; numbered(addresses, saved);
                List<CompositeApplEntity> composites = SoaBrowser.c_composites; numbered(composites, saved);
                List<ApplEntity> appls = SoaBrowser.c_applications; numbered(appls, saved);
                List<ServiceEntity> services = SoaBrowser.c_services; numbered(services, saved);
                List<IntermediaryEntity> intermediaries = SoaBrowser.c_intermediaries; numbered(intermediaries, saved);
                List<EndpointDB> endpoints = SoaBrowser.c_endpoints; numbered(endpoints, saved);
                List<LinkEntity> links = SoaBrowser.c_links; numbered(links, saved);
                List<PolicyKey> keys = SoaBrowser.c_policyKeys; numbered(keys, saved);
                List<ConnectorEntity> connectors = SoaBrowser.c_connectors; numbered(connectors, saved);

                // These values change in memory even if the write below fails and is rolled back.
                SoaBrowser.HousekeepingValues[HkSchemaVersion] = SchemaVersion.ToString();
                SoaBrowser.HousekeepingValues[HkReconcilerVersion] = Housekeeping.CurrentProductVersion();
                SoaBrowser.HousekeepingValues[HkLastSaved] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                SoaBrowser.HousekeepingValues[HkSavedBy] = currentUser + " (" + currentMachine + ")";

                // Everything from here to COMMIT is one transaction; inTransaction tells the catch
                // whether a ROLLBACK is needed.
                if (!db.Execute("BEGIN TRANSACTION")) throw new Exception(db.LastError);
                inTransaction = true;
                writeTable(db, "Housekeeping", SoaBrowser.HousekeepingValues, (kv, r) => { r["name"] = kv.Key; r["value"] = kv.Value; });
                writeTable(db, "Organization", orgs, (o, r) => { r["id"] = o.Id; r["name"] = text(o.Name); r["description"] = text(o.Description); r["infoURL"] = text(o.InfoURL); r["generic"] = bit(o.Generic); r["isHome"] = bit(o.IsHomeOrganization); });
                writeTable(db, "BusinessUnit", bus, (b, r) =>
                {
                    r["id"] = b.Id; r["organization"] = id(b.Organization, saved); r["name"] = text(b.Name); r["description"] = text(b.Description); r["infoURL"] = text(b.InfoURL);
                    r["generic"] = bit(b.Generic); r["infrastructure"] = bit(b.Infrastructure); r["businessOwner"] = text(b.BusinessOwner);
                });
                writeTable(db, "Administrator", admins, (a, r) =>
                {
                    r["id"] = a.Id; r["businessUnit"] = id(a.BusinessUnit, saved); r["name"] = text(a.Name); r["description"] = text(a.Description); r["userId"] = text(a.UserId);
                    r["email"] = text(a.Email); r["phone"] = text(a.Phone); r["mainContact"] = bit(a.MainContact); r["specificAppsOnly"] = bit(a.SpecificAppsOnly);
                });
                // Each administrator's three scope lists are flattened into (administrator,
                // target) pairs, and targets not numbered in this save are dropped.
                var scope = admins.SelectMany(a => a.ManagedOrganizations.Select(o => Tuple.Create(a, (SoaEntity)o))
                                                   .Concat(a.ManagedBusinessUnits.Select(b => Tuple.Create(a, (SoaEntity)b)))
                                                   .Concat(a.ManagedApplications.Select(p => Tuple.Create(a, (SoaEntity)p))))
                                  .Where(t => saved.Contains(t.Item2)).ToList();
                writeTable(db, "AdministratorScope", scope, (t, r) =>
                {
                    // The as-casts put the target's id into the one column that matches its type,
                    // and the other two columns get NULL.
                    r["administrator"] = t.Item1.Id; r["organization"] = id(t.Item2 as OrgEntity, saved);
                    r["businessUnit"] = id(t.Item2 as BusinessUnitEntity, saved); r["application"] = id(t.Item2 as ApplEntity, saved);
                });
                writeTable(db, "ServiceDomain", doms, (d, r) => { r["id"] = d.Id; r["name"] = text(d.Name); r["description"] = text(d.Description); r["infoURL"] = text(d.InfoURL); });
                writeTable(db, "HostingEnv", hostings, (h, r) =>
                {
                    // Exactly one hosting environment row is flagged as default, if
                    // SoaBrowser.DefaultHostingEnv is among the saved ones; otherwise none is.
                    r["id"] = h.Id; r["name"] = text(h.Name); r["description"] = text(h.Description); r["environment"] = h.Environment.ToString(); r["isDefault"] = bit(h == SoaBrowser.DefaultHostingEnv);
                });
                writeTable(db, "Host", hosts, (h, r) =>
                {
                    r["id"] = h.Id; r["serviceDomain"] = id(h.ServiceDomain, saved); r["hostingEnv"] = id(h.HostingEnv, saved); r["name"] = text(h.Name);
                    r["description"] = text(h.Description); r["infrastructure"] = bit(h.Infrastructure);
                });
                writeTable(db, "Address", addresses, (a, r) =>
                {
                    r["id"] = a.Id; r["serviceDomain"] = id(a.ServiceDomain, saved); r["host"] = id(a.Host, saved); r["address"] = text(a.Address); r["description"] = text(a.Description);
                });
                writeTable(db, "Composite", composites, (c, r) =>
                {
                    r["id"] = c.Id; r["businessUnit"] = id(c.BusinessUnit, saved); r["name"] = text(c.Name); r["description"] = text(c.Description); r["infoURL"] = text(c.InfoURL);
                    r["addOnXml"] = text(c.AddOnProperties?.OuterXml);
                });
                writeTable(db, "Application", appls, (a, r) =>
                {
                    r["id"] = a.Id; r["realm"] = (int)a.EntityRealm; r["origin"] = id(a.Origin, saved); r["serviceDomain"] = id(a.ServiceDomain, saved); r["host"] = id(a.Host, saved);
                    // Name, business unit, composite and infrastructure are written only for
                    // outline applications, because LoadEntireDB reads them only for outline rows.
                    if (a.IsOutline)
                    {
                        r["businessUnit"] = id(a.BusinessUnit, saved); r["composite"] = id(a.Composite, saved); r["name"] = text(a.Name); r["infrastructure"] = bit(a.Infrastructure);
                    }
                    // The version is stored only for an application that IsVersion reports as a
                    // version, and "" otherwise.
                    r["version"] = a.IsVersion ? a.Version : ""; r["alias"] = text(a.Alias); r["description"] = text(a.Description); r["infoURL"] = text(a.InfoURL);
                    r["generic"] = bit(a.Generic); r["businessOwner"] = text(a.BusinessOwner); r["hostFromService"] = bit(a.HasHostAddressFromService);
                    r["addOnXml"] = text(a.AddOnProperties?.OuterXml);
                });
                // The application id is written directly, without id(), because every application
                // in appls was numbered above.
                writeTable(db, "IgnoredConsume", appls.SelectMany(a => a.IgnoredConsumes.Select(t => Tuple.Create(a, t))), (t, r) =>
                {
                    r["application"] = t.Item1.Id; r["intermediary"] = t.Item2.Item1; r["endpointId"] = t.Item2.Item2; r["resolutionPath"] = t.Item2.Item3;
                });
                writeTable(db, "Service", services, (s, r) =>
                {
                    r["id"] = s.Id; r["realm"] = (int)s.EntityRealm; r["origin"] = id(s.Origin, saved); r["application"] = id(s.Parent, saved);
                    if (s.IsOutline)
                    {
                        r["name"] = text(s.Name); r["infrastructure"] = bit(s.Infrastructure);
                    }
                    r["version"] = s.IsVersion ? s.Version : ""; r["description"] = text(s.Description); r["infoURL"] = text(s.InfoURL); r["ownInfoURL"] = text(s.OwnInfoURL);
                    r["generic"] = bit(s.Generic);
                });
                RegistryEntity registry = SoaBrowser.CurrentRegistryEntity;
                // The table gets zero rows or one row, always with id 1, depending on whether a
                // current registry is set.
                writeTable(db, "Registry", registry == null ? new RegistryEntity[0] : new[] { registry }, (g, r) =>
                {
                    r["id"] = 1; r["name"] = text(g.Name); r["type"] = text(g.RegistryType); r["url"] = text(g.URL); r["url2"] = text(g.URL2);
                    r["userId"] = text(g.User); r["securityDomain"] = text(g.SecurityDomain);
                });
                writeTable(db, "Intermediary", intermediaries, (i, r) =>
                {
                    r["id"] = i.Id; r["serviceDomain"] = id(i.ServiceDomain, saved); r["host"] = id(i.Host, saved); r["name"] = text(i.Name); r["type"] = text(i.IntermediaryType);
                    r["product"] = text(i.Product); r["description"] = text(i.Description); r["xmlDefinition"] = text(i.XmlDefinition?.OuterXml);
                });
                writeTable(db, "Endpoint", endpoints, (e, r) =>
                {
                    r["id"] = e.Id; r["service"] = id(e.Parent, saved); r["serviceDomain"] = id(e.ServiceDomain, saved); r["intermediary"] = id(e.Intermediary, saved);
                    r["cascadedTo"] = id(e.CascadedTo, saved); r["isDirect"] = bit(e.IsDirectEndpoint); r["name"] = text(e.Name); r["givenId"] = text(e.IntermediaryGivenId);
                    r["givenName"] = text(e.IntermediaryGivenName); r["resolutionPath"] = text(e.ResolutionPath); r["protectedEndpoint"] = text(e.ProtectedEndpoint);
                    r["hostReference"] = text(e.HostReference); r["serviceName"] = text(e.ServiceName); r["serviceNameByUser"] = text(e.ServiceNameByUser);
                    r["serviceNameFromWSDL"] = text(e.ServiceNameFromWSDL); r["targetNamespace"] = text(e.TargetNamespace); r["isSoap"] = bit(e.IsSoap);
                    r["isEnabled"] = bit(e.IsEnabled); r["infrastructure"] = bit(e.Infrastructure); r["infrastructureService"] = bit(e.InfrastructureService);
                    r["isGatewayEndpoint"] = bit(e.IsGatewayEndpoint); r["flags"] = (int)e.Flags; r["description"] = text(e.Description);
                });
                writeTable(db, "Link", links, (l, r) =>
                {
                    r["id"] = l.Id; r["consumer"] = id(l.Consumer, saved); r["service"] = id(l.ConsumedService, saved); r["endpoint"] = id(l.ConsumedEndpoint, saved);
                    r["sourcePolicy"] = (int)l.RelationSourcePolicy; r["description"] = text(l.Description);
                });
                writeTable(db, "PolicyKey", keys, (k, r) =>
                {
                    r["id"] = k.Id; r["realm"] = (int)k.EntityRealm; r["serviceDomain"] = id(k.ServiceDomain, saved); r["identification"] = text(k.Identification);
                    r["kind"] = k.Kind.ToString(); r["description"] = text(k.Description);
                });
                // Only memberships pointing at numbered applications are written; the key side is
                // always numbered.
                writeTable(db, "PolicyKeyApplication", keys.SelectMany(k => k.Applications.Where(saved.Contains).Select(a => Tuple.Create(k, a))), (t, r) =>
                {
                    r["policyKey"] = t.Item1.Id; r["application"] = t.Item2.Id;
                });
                writeTable(db, "Connector", connectors, (c, r) =>
                {
                    r["id"] = c.Id; r["origin"] = id(c.Origin, saved); r["serviceDomain"] = id(c.ServiceDomain, saved); r["realm"] = (int)c.EntityRealm; r["name"] = text(c.Name);
                    r["type"] = c.Type.ToString(); r["description"] = text(c.Description);
                });
                // Connections to applications not numbered in this save are left out.
                writeTable(db, "Connection", connectors.SelectMany(c => c.Connections.Where(t => saved.Contains(t.Item1)).Select(t => Tuple.Create(c, t))), (t, r) =>
                {
                    r["connector"] = t.Item1.Id; r["application"] = t.Item2.Item1.Id; r["role"] = t.Item2.Item2.ToString();
                });
                // Only after COMMIT succeeds is the rolled-back state ruled out; a failure here
                // still takes the catch and rolls back.
                if (!db.Execute("COMMIT")) throw new Exception(db.LastError);
                inTransaction = false;
                // The count covers the entities numbered from the fifteen lists. Rows of the join
                // tables, scope tables, Housekeeping and Registry are not counted.
                result = "Saved " + saved.Count + " entities to " + SoaBrowser.DatabaseName;
                OutputLog.LOG_TIME("Step 2 Completed: " + result, OutputLog.LOG_TYPE.INFORM);
                return true;
            }
            catch (Exception ex)
            {
                // A ROLLBACK is attempted only when BEGIN succeeded; its own result is not
                // checked.
                if (inTransaction) db.Execute("ROLLBACK");
                result = OutputLog.PROCESS_EXCEPTION("Saving the database failed", ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Runs the add command p0 on replicas (ApplEntity.SpawnReplica): p1 the deployed
        /// application, p2 the API; p3 is the endpoint the add made (null when refused).
        /// </summary>
        public static void ProcessCommandForPreview(ReconcileCommand p0, ApplEntity p1, ServiceEntity p2, out EndpointDB p3)
        {
            // The endpoint made by ApplyAdd is passed back unchanged. A null result only logs a
            // warning with the command's name and LastError, so callers must handle the null
            // themselves.
            p3 = p0.ApplyAdd(p1, p2, true);
            if (p3 == null)
                OutputLog.LOG("Preview of " + p0.Name + " failed: " + p0.LastError, OutputLog.LOG_TYPE.WARNING);
        }
    }
}
