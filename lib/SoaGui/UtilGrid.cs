using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Fills DataGridViews with entities. List grids have one row per entity (row Tag) and one
    /// column per field, named by the field key; property grids show one entity (grid Tag) as
    /// property/value rows with the key in the Tag of the first cell. Unifier.UpdateEntityFromGrid
    /// reads edits back through these keys.
    /// </summary>
    public static class UtilGrid
    {
        private static string format(object value)
        {
            if (value is bool b) return b ? "Yes" : "No";
            return value == null ? "" : value.ToString();
        }

        private static void clear(DataGridView grid)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.AllowUserToAddRows = false;
        }

        /// <summary>
        /// One row per entity, the columns being the union of the entities' fields.
        /// </summary>
        private static void fillList(DataGridView grid, List<Entity> entities, bool verbose, bool allowEdit, bool wrap, Func<Entity, List<GridEntry>> fields = null)
        {
            fields = fields ?? (e => e.GetGridFields(verbose));
            grid.SuspendLayout();
            clear(grid);
            var rows = entities.ConvertAll(e => Tuple.Create(e, fields(e)));
            foreach (GridEntry entry in rows.SelectMany(r => r.Item2))
            {
                if (grid.Columns.Contains(entry.Key)) continue;
                int index = grid.Columns.Add(entry.Key, entry.Header);
                grid.Columns[index].ReadOnly = !(allowEdit && entry.Editable);
                grid.Columns[index].ValueType = typeof(string);
            }
            grid.DefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            foreach (var entityRow in rows)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                // the Tag comes last, so that CellValueChanged handlers take the filling for no edit
                setCells(row, entityRow.Item2, allowEdit);
                row.Tag = entityRow.Item1;
            }
            grid.ResumeLayout();
        }

        private static void setCells(DataGridViewRow row, List<GridEntry> fields, bool allowEdit)
        {
            foreach (GridEntry entry in fields)
            {
                if (!row.DataGridView.Columns.Contains(entry.Key)) continue;
                DataGridViewCell cell = row.Cells[entry.Key];
                cell.Value = format(entry.Value);
                cell.ReadOnly = !(allowEdit && entry.Editable);
            }
        }

        public static void RedisplayGrid(DataGridView grid, List<Entity> entities, bool allowEdit = false, bool autoSize = false)
        {
            fillList(grid, entities, false, allowEdit, false);
            if (autoSize) grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// All fields (editable where the entity allows); wrap shows long values on several lines.
        /// </summary>
        public static void RedisplayGridVerbose(DataGridView grid, List<Entity> entities, bool wrap)
        {
            fillList(grid, entities, true, true, wrap);
            if (wrap) grid.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        /// <summary>
        /// Style 0 shows the main fields of the entities (endpoints), any other style all fields.
        /// </summary>
        public static void RedisplayGridSpecial(DataGridView grid, List<Entity> entities, bool allowEdit, int style)
        {
            fillList(grid, entities, style != 0, allowEdit, false);
        }

        /// <summary>
        /// The property/value rows of one entity; editable fields may be edited when allowEdit.
        /// </summary>
        public static void PopulatePropertyGrid(DataGridView grid, Entity entity, bool allowEdit = false)
        {
            // The entity shown again keeps its rows (a cell of them may be committing: Enter then
            // moves on to the next row), only the values are set again.
            List<GridEntry> fields = entity?.GetGridFields(true);
            if (grid.Tag == entity && fields != null && grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Tag).SequenceEqual(fields.Select(f => f.Key)))
            {
                foreach (DataGridViewRow row in grid.Rows) row.Cells[1].Value = format(fields[row.Index].Value);
                return;
            }
            clear(grid);
            grid.Tag = entity;
            grid.Columns.Add("property", "Property");
            grid.Columns.Add("value", "Value");
            grid.Columns[0].ReadOnly = true;
            if (entity == null) return;
            foreach (GridEntry entry in fields)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add(entry.Header, format(entry.Value))];
                row.Cells[0].Tag = entry.Key;
                row.Cells[1].ReadOnly = !(allowEdit && entry.Editable);
            }
            grid.AutoResizeColumn(0);
        }

        public static void PopulateGridRowWithEntity(DataGridViewRow row, HostEntity host, bool allowEdit, bool verbose)
        {
            row.Tag = host;
            setCells(row, host.GetGridFields(verbose), allowEdit);
        }

        /// <summary>
        /// What a policy allows and how that compares with the registered consumes; reference
        /// names the item the user selected.
        /// </summary>
        public static void PopulateWhitelistDataGrid(DataGridView grid, EndpointPolicy policy, string reference)
        {
            clear(grid);
            grid.Tag = policy;
            grid.Columns.Add("property", "Property");
            grid.Columns.Add("value", "Value");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[1].ReadOnly = true;
            if (policy == null) return;
            string names(IEnumerable<string> items) => string.Join(", ", items);
            grid.Rows.Add("Selected", reference ?? "");
            grid.Rows.Add("Endpoint", policy.Endpoint?.LongName);
            grid.Rows.Add("Rule", policy.RuleText());
            grid.Rows.Add("Allowed applications", names((policy.AllowedRuntimeApps ?? new List<ApplEntity>()).ConvertAll(a => a.VerboseName)));
            grid.Rows.Add("Registered consumers", names((policy.RegisteredUse ?? new List<LinkEntity>()).ConvertAll(l => l.Consumer?.VerboseName)));
            grid.Rows.Add("Unregistered consumers", names((policy.UnregisteredUse ?? new List<LinkEntity>()).ConvertAll(l => l.Consumer?.VerboseName)));
            grid.Rows.Add("Consumers no longer allowed", names((policy.DeletedUse ?? new List<LinkEntity>()).ConvertAll(l => l.Consumer?.VerboseName)));
            grid.AutoResizeColumn(0);
        }

        /// <summary>
        /// Sets the columns of a grid that is then filled row by row (PopulateGridRow); at most
        /// maxRows rows are shown. The grid stays hidden until GridLoadCompleted.
        /// </summary>
        public static void PrepareGridForLoad(DataGridView grid, int rowCount, List<GridEntry> columns, int fillWeight, int maxRows)
        {
            grid.Visible = false;
            clear(grid);
            foreach (GridEntry entry in columns)
            {
                int index = grid.Columns.Add(entry.Key, entry.Header);
                grid.Columns[index].FillWeight = Math.Max(1, fillWeight);
                grid.Columns[index].ReadOnly = !entry.Editable;
            }
            if (Math.Min(rowCount, maxRows) > 0) grid.Rows.Add(Math.Min(rowCount, maxRows));
        }

        /// <summary>
        /// Fills the row at index with the application's fields (the keys of the column spec); null
        /// when the row is beyond the rows prepared.
        /// </summary>
        public static DataGridViewRow PopulateGridRow(DataGridView grid, ApplEntity appl, int index, List<GridEntry> columns)
        {
            if (index >= grid.Rows.Count) return null;
            DataGridViewRow row = grid.Rows[index];
            row.Tag = appl;
            List<GridEntry> fields = appl.GetGridFieldsDeplVers(false, false);
            setCells(row, fields.FindAll(f => columns.Exists(c => c.Key == f.Key)), true);
            return row;
        }

        public static void GridLoadCompleted(DataGridView grid)
        {
            grid.Visible = true;
        }

        /// <summary>
        /// The housekeeping of the loaded database: file, versions, last save and backup, and the
        /// number of entities of each kind.
        /// </summary>
        public static void RedisplayGridHousekeeping(DataGridView grid)
        {
            clear(grid);
            grid.Columns.Add("item", "Item");
            grid.Columns.Add("value", "Value");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[1].ReadOnly = true;
            if (!SoaBrowser.IsLoaded())
            {
                grid.Rows.Add("Database", "(not loaded)");
                return;
            }
            grid.Rows.Add("Database", SoaBrowser.DatabaseName);
            foreach (var kv in SoaBrowser.HousekeepingValues) grid.Rows.Add(separateWords(kv.Key), kv.Value);
            grid.Rows.Add("Locked", SoaBrowserProxy.IsDatabaseLocked ? "Yes" : "No");
            grid.Rows.Add("Organizations", SoaBrowser.AllOrganizations.Count);
            grid.Rows.Add("Business Units", SoaBrowser.AllInternalBusinessUnits.Count() + SoaBrowser.AllExternalBusinessUnits.Count());
            grid.Rows.Add("Contacts", SoaBrowser.AllAdministrators.Count);
            grid.Rows.Add("Applications", SoaBrowser.AllApplications.Count);
            grid.Rows.Add("Application Versions", SoaBrowser.AllApplVersions.Count);
            grid.Rows.Add("Deployed Applications", SoaBrowser.AllDeployedApplications.Count);
            grid.Rows.Add("Composite Applications", SoaBrowser.AllComposites.Count);
            grid.Rows.Add("APIs", SoaBrowser.AllServices.Count);
            grid.Rows.Add("API Versions", SoaBrowser.AllServiceVersions.Count);
            grid.Rows.Add("Deployed APIs", SoaBrowser.AllDeployedServices.Count);
            grid.Rows.Add("Mediated Endpoints", SoaBrowser.AllMediatedEndpointsDB.Count);
            grid.Rows.Add("Design-time Consumes", SoaBrowser.AllDesignTimeLinks.Count);
            grid.Rows.Add("Runtime Consumes", SoaBrowser.AllRuntimeLinks.Count);
            grid.Rows.Add("Service Domains", SoaBrowser.AllServiceDomains.Count);
            grid.Rows.Add("Intermediaries", SoaBrowser.AllIntermediaries.Count);
            grid.Rows.Add("Hosts", SoaBrowser.c_hosts.Count);
            grid.Rows.Add("Addresses", SoaBrowser.AllAddresses.Count);
            grid.Rows.Add("Hosting Environments", SoaBrowser.AllHostingEnvs.Count);
            grid.Rows.Add("Policy Keys", SoaBrowser.AllPolicyKeys.Count);
            grid.Rows.Add("Connectors", SoaBrowser.AllConnectors.Count);
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// "LastBackup" becomes "Last Backup".
        /// </summary>
        private static string separateWords(string key)
        {
            return System.Text.RegularExpressions.Regex.Replace(key, "([a-z])([A-Z])", "$1 $2");
        }

        /// <summary>
        /// Refreshes the row of a command shown in a list grid (RedisplayGrid lists commands as
        /// entities).
        /// </summary>
        public static void PopulateGridRowWithEntity(DataGridView grid, DataGridViewRow row, ReconcileCommand command, bool verbose)
        {
            row.Tag = command;
            if ((object)command is Entity entity) setCells(row, entity.GetGridFields(verbose), false);
        }
    }
}
