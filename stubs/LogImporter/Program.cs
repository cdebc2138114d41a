// Stand-in: the gateway-log importer (SoaScape Log Utility) is a separate program that is not here.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using SoaGui;
using SoaScapeLib;
using ServiceUseLog;

namespace LogImporter
{
    /// <summary>
    /// Imports one gateway log into a log database through ServiceUseLog's writers: an import
    /// record of the intermediary the log comes from, its process record, one Summary row per
    /// endpoint and invoker address, and one Aggregated row per endpoint, invoker and hour. Log
    /// entries are matched to the intermediary's endpoints in the main database by endpoint id and
    /// resolution path; unmatched entries and entries with a processing error are skipped.
    /// </summary>
    public static class Program
    {
        private const int c_aggregationMinutes = 60;

        public static int Main(string[] args)
        {
            if (args.Length < 4 || args.Length > 5)
            {
                Console.Error.WriteLine("Usage: LogImporter <main.db> <log.db> <gateway.log> <intermediary> [<service domain>]");
                Console.Error.WriteLine("  The log database is created when missing; the intermediary is one of the main database.");
                return 2;
            }
            OutputLog.Mute = true;
            string logDb = Path.GetFullPath(args[1]);
            string logPath = Path.GetFullPath(args[2]);

            if (!FsB.LoadSoabrowserDatabase(false, Path.GetFullPath(args[0])))
            {
                return fail("Cannot load the main database " + args[0]);
            }
            IntermediaryEntity intermediary = SoaBrowser.AllIntermediaries.Find(i => i.Name == args[3] && (args.Length < 5 || i.ServiceDomain.Name == args[4]));
            if (intermediary == null)
            {
                return fail("No intermediary " + args[3] + " in the main database; there are: " + string.Join(", ", SoaBrowser.AllIntermediaries.ConvertAll(i => i.Name + " (" + i.ServiceDomain.Name + ")")));
            }

            if (!File.Exists(logDb) && !LogDbAccess.CreateNewDB(logDb))
            {
                return fail("Cannot create the log database " + logDb);
            }
            if (!LogDbAccess.VerifyDB(logDb))
            {
                return fail("Cannot load the log database " + logDb + ": " + LogDbAccess.LastError);
            }
            if (LogDbAccess.IntermediariesChanged && !LogDbAccess.SaveIntermediairies())
            {
                return fail("Cannot update the intermediaries of the log database");
            }
            IntermediaryRef intRef = LogDbAccess.GetIntermediaryReference(intermediary);

            TabSeparatedLog log = new TabSeparatedLog();
            if (!log.OpenLog(logPath))
            {
                return fail(log.LastError());
            }
            var summary = new Dictionary<EndpointEntity, Dictionary<string, ServiceConsumeRecord>>();
            var aggregated = new Dictionary<Tuple<EndpointEntity, string, DateTime>, ServiceConsumeRecord>();
            List<EndpointDB> endpoints = intermediary.EndpointsDB;
            int read = 0, skipped = 0, unknown = 0;
            DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
            LogEntryServiceUse entry;
            while ((entry = log.GetNextLogEntry()) != null)
            {
                read++;
                if (!entry.Success || entry.ProcessingError.Length > 0)
                {
                    skipped++;
                    continue;
                }
                EndpointDB endpoint = endpoints.Find(e => e.IntermediaryGivenId == entry.EndpointId && e.ResolutionPath == entry.ResolutionPath);
                if (endpoint == null)
                {
                    unknown++;
                    continue;
                }
                if (entry.TimeInvoked < first) first = entry.TimeInvoked;
                if (entry.TimeInvoked > last) last = entry.TimeInvoked;

                Dictionary<string, ServiceConsumeRecord> byInvoker;
                if (!summary.TryGetValue(endpoint, out byInvoker))
                {
                    byInvoker = new Dictionary<string, ServiceConsumeRecord>();
                    summary.Add(endpoint, byInvoker);
                }
                ServiceConsumeRecord summ;
                if (!byInvoker.TryGetValue(entry.InvokerAddress, out summ))
                {
                    summ = newRecord(endpoint, entry, intRef);
                    byInvoker.Add(entry.InvokerAddress, summ);
                }
                count(summ, entry.TimeInvoked);

                DateTime interval = new DateTime(entry.TimeInvoked.Ticks - entry.TimeInvoked.Ticks % TimeSpan.FromMinutes(c_aggregationMinutes).Ticks);
                var key = Tuple.Create((EndpointEntity)endpoint, entry.InvokerAddress, interval);
                ServiceConsumeRecord agg;
                if (!aggregated.TryGetValue(key, out agg))
                {
                    agg = newRecord(endpoint, entry, intRef);
                    agg.IntervalStart = interval;
                    aggregated.Add(key, agg);
                }
                count(agg, entry.TimeInvoked);
            }
            log.CloseLogs();
            if (summary.Count == 0)
            {
                return fail("No invocation of an endpoint of " + intermediary.Name + " in " + logPath + " (" + read + " entries)");
            }

            ImportFile importRec = new ImportFile(ImportType.SoaScapeAuditLogCA, logPath, c_aggregationMinutes, intRef);
            importRec.SetTimeSpan(first, last);
            UtilDB db = new UtilDB(LogDbAccess.ConnectionString);
            if (!LogDbAccess.WriteNewImportRecord(db, importRec) || !writeProcessRecord(db, importRec))
            {
                db.Dispose();
                return fail("Cannot write the import record: " + LogDbAccess.LastError + db.LastError);
            }
            foreach (ServiceConsumeRecord rec in aggregated.Values)
            {
                rec.ImportRecordId = importRec.IdDB;
            }
            foreach (Dictionary<string, ServiceConsumeRecord> byInvoker in summary.Values)
            {
                foreach (ServiceConsumeRecord rec in byInvoker.Values) rec.ImportRecordId = importRec.IdDB;
            }
            if (!LogDbAccess.WriteSummaryEntries(db, summary) || !LogDbAccess.StartWritingLogRecords(db))
            {
                db.Dispose();
                return fail("Cannot write the summary: " + LogDbAccess.LastError + db.LastError);
            }
            foreach (ServiceConsumeRecord rec in aggregated.Values)
            {
                if (!LogDbAccess.WriteAggregateEntry(db, rec))
                {
                    db.Dispose();
                    return fail("Cannot write the aggregated entries");
                }
            }
            if (!LogDbAccess.CompleteWriting(db))
            {
                return fail("Cannot write the aggregated entries");
            }
            Console.WriteLine("Imported " + logPath + " into " + logDb + " as import " + importRec.IdDB + " of " + intermediary.Name + ": "
                + read + " entries, " + (read - skipped - unknown) + " invocations, " + skipped + " with a processing error, " + unknown + " of unknown endpoints; "
                + aggregated.Count + " aggregated rows.");
            return 0;
        }

        private static ServiceConsumeRecord newRecord(EndpointDB endpoint, LogEntryServiceUse entry, IntermediaryRef intRef)
        {
            return new ServiceConsumeRecord
            {
                Endpoint = endpoint, EndpointId = entry.EndpointId, EndpointName = entry.EndpointName, ResolutionPath = entry.ResolutionPath,
                InvokerAddress = entry.InvokerAddress, IntermediaryId = intRef.IdDB, FirstInvoked = entry.TimeInvoked, LastInvoked = entry.TimeInvoked,
            };
        }

        private static void count(ServiceConsumeRecord rec, DateTime invoked)
        {
            rec.Invocations++;
            if (invoked < rec.FirstInvoked) rec.FirstInvoked = invoked;
            if (invoked > rec.LastInvoked) rec.LastInvoked = invoked;
        }

        /// <summary>
        /// The importing session (one per import here); ProcessRecord holds only the link, so the
        /// session's fields are set on the row.
        /// </summary>
        private static bool writeProcessRecord(UtilDB db, ImportFile importRec)
        {
            if (!db.Load("SELECT * FROM ProcessRecord WHERE 1=0", "id")) return false;
            ProcessRecord proc = new ProcessRecord();
            proc.LinkTo(importRec);
            DataTable table = db.DataSet.Tables[0];
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            proc.SaveNewToDbRow(row);
            row["timeDateProcessed"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
            row["organization"] = SoaBrowser.HomeOrganization?.Name;
            row["soaScapeDbPath"] = SoaBrowser.DatabaseName;
            row["machineName"] = Environment.MachineName;
            row["userId"] = Environment.UserName;
            return db.Save();
        }

        private static int fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }
    }
}
