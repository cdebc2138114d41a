// STAND-IN (not part of the product): the database publishing calls of the SoaScape Web server.
//   POST /control/UploadDatabase?name=<name>   body: a Reconciler database (SQLite); kept as
//                                              databases/<name>.db, which becomes the published one
//   GET  /control/PublishedDatabase            JSON {"Name", "Date"}: the published name and the
//                                              database's own save date (Housekeeping LastSaved);
//                                              both "" before any upload
//   GET  /control/CreateReports?idx=1|2        1: a summary (counts) of the published database,
//                                              2: its dependencies (consumer -> provider: API);
//                                              written to reports/<name>_summary.txt or
//                                              _dependencies.txt, and answered as text
//   GET  /databases/<name>.db                  a published database
// Everything is kept in %TEMP%/RegistryServer_<port>/published/.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using static RegistryServer.Program;
using System.Text.Json;
using Mono.Data.Sqlite;

namespace RegistryServer
{
    public static class Publishing
    {
        static readonly object c_lock = new object();

        /// <summary>
        /// Answers the publishing calls; false for any other request.
        /// </summary>
        public static bool Handle(HttpListenerContext ctx, string path)
        {
            string store = Path.Combine(Path.GetTempPath(), "RegistryServer_" + ctx.Request.LocalEndPoint.Port, "published");
            Directory.CreateDirectory(Path.Combine(store, "databases"));
            lock (c_lock)
            {
                if (ctx.Request.HttpMethod == "POST" && path.Equals("/control/UploadDatabase", StringComparison.OrdinalIgnoreCase))
                    upload(ctx, store);
                else if (ctx.Request.HttpMethod != "GET")
                    return false;
                else if (path.Equals("/control/PublishedDatabase", StringComparison.OrdinalIgnoreCase))
                {
                    string name = publishedName(store);
                    string date = name == "" ? "" : lastSaved(dbPath(store, name));
                    reply(ctx, 200, "application/json; charset=utf-8", JsonSerializer.Serialize(new { Name = name, Date = date }));
                }
                else if (path.Equals("/control/CreateReports", StringComparison.OrdinalIgnoreCase))
                    createReports(ctx, store);
                else if (path.StartsWith("/databases/", StringComparison.OrdinalIgnoreCase) && validName(Path.GetFileNameWithoutExtension(path)) && File.Exists(Path.Combine(store, "databases", Path.GetFileName(path))))
                    reply(ctx, 200, "application/octet-stream", File.ReadAllBytes(Path.Combine(store, "databases", Path.GetFileName(path))));
                else
                    return false;
            }
            return true;
        }

        static void upload(HttpListenerContext ctx, string store)
        {
            string name = ctx.Request.QueryString["name"] ?? "";
            if (!validName(name))
            {
                reply(ctx, 400, "text/plain", "Invalid database name: " + name);
                return;
            }
            string temp = dbPath(store, name) + ".upload";
            using (FileStream fs = File.Create(temp))
                ctx.Request.InputStream.CopyTo(fs);
            long size = new FileInfo(temp).Length;
            string saved;
            try
            {
                saved = lastSaved(temp);
            }
            catch (Exception e)
            {
                File.Delete(temp);
                reply(ctx, 400, "text/plain", "Not a Reconciler database: " + e.Message);
                return;
            }
            File.Copy(temp, dbPath(store, name), true);
            File.Delete(temp);
            File.WriteAllText(Path.Combine(store, "published.txt"), name);
            reply(ctx, 200, "text/plain", "Database " + name + " received (" + size + " bytes, saved " + saved + ")");
        }

        static void createReports(HttpListenerContext ctx, string store)
        {
            string name = publishedName(store);
            string idx = ctx.Request.QueryString["idx"];
            if (name == "")
            {
                reply(ctx, 409, "text/plain", "No database published");
                return;
            }
            if (idx != "1" && idx != "2")
            {
                reply(ctx, 400, "text/plain", "Unknown report job: " + idx);
                return;
            }
            List<string> lines;
            using (SqliteConnection con = open(dbPath(store, name)))
                lines = idx == "1" ? summary(con) : dependencies(con);
            string reportsDir = Path.Combine(store, "reports");
            Directory.CreateDirectory(reportsDir);
            string file = Path.Combine(reportsDir, name + (idx == "1" ? "_summary.txt" : "_dependencies.txt"));
            File.WriteAllLines(file, lines);
            string head = idx == "1" ? "Reports of " + name + " created" : lines.Count + " dependencies of " + name + " written";
            reply(ctx, 200, "text/plain", head + ":\r\n" + string.Join("\r\n", lines));
        }

        static List<string> summary(SqliteConnection con)
        {
            return new List<string>
            {
                "Organizations: " + scalar(con, "SELECT count(*) FROM Organization"),
                "Business units: " + scalar(con, "SELECT count(*) FROM BusinessUnit"),
                "Applications: " + scalar(con, "SELECT count(*) FROM Application WHERE realm=0"),
                "Application versions: " + scalar(con, "SELECT count(*) FROM Application WHERE realm=1"),
                "Deployed applications: " + scalar(con, "SELECT count(*) FROM Application WHERE realm=2"),
                "APIs: " + scalar(con, "SELECT count(*) FROM Service WHERE realm=0"),
                "API versions: " + scalar(con, "SELECT count(*) FROM Service WHERE realm=1"),
                "Deployed APIs: " + scalar(con, "SELECT count(*) FROM Service WHERE realm=2"),
                "Endpoints: " + scalar(con, "SELECT count(*) FROM Endpoint"),
                "Design-time consumes: " + scalar(con, "SELECT count(*) FROM Link WHERE service IS NOT NULL"),
                "Runtime consumes: " + scalar(con, "SELECT count(*) FROM Link WHERE endpoint IS NOT NULL"),
            };
        }

        /// <summary>
        /// "consumer -> provider: API" per consume, by the outline names (only outlines carry a
        /// name; versions and deployments point at them through origin).
        /// </summary>
        static List<string> dependencies(SqliteConnection con)
        {
            Dictionary<long, (long origin, string name)> appls = table(con, "SELECT id, origin, name FROM Application");
            Dictionary<long, (long origin, string name)> services = table(con, "SELECT id, origin, name FROM Service");
            Dictionary<long, (long origin, string name)> serviceAppl = table(con, "SELECT id, application, '' FROM Service");
            Dictionary<long, (long origin, string name)> endpoints = table(con, "SELECT id, service, '' FROM Endpoint");
            Func<Dictionary<long, (long origin, string name)>, long, string> outline = (t, id) =>
            {
                while (t.TryGetValue(id, out var r) && r.origin != 0) id = r.origin;
                return t.TryGetValue(id, out var o) ? o.name : "?";
            };
            List<string> lines = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand("SELECT consumer, coalesce(service, 0), coalesce(endpoint, 0) FROM Link", con))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    long service = r.GetInt64(1) != 0 ? r.GetInt64(1) : endpoints.TryGetValue(r.GetInt64(2), out var e) ? e.origin : 0;
                    string provider = serviceAppl.TryGetValue(service, out var s) ? outline(appls, s.origin) : "?";
                    lines.Add(outline(appls, r.GetInt64(0)) + " -> " + provider + ": " + outline(services, service));
                }
            }
            return lines.Distinct().OrderBy(l => l, StringComparer.Ordinal).ToList();
        }

        static Dictionary<long, (long, string)> table(SqliteConnection con, string sql)
        {
            Dictionary<long, (long, string)> rows = new Dictionary<long, (long, string)>();
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    rows[r.GetInt64(0)] = (r.IsDBNull(1) ? 0 : r.GetInt64(1), r.IsDBNull(2) ? "" : r.GetString(2));
            return rows;
        }

        static string publishedName(string store)
        {
            string file = Path.Combine(store, "published.txt");
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        static string dbPath(string store, string name)
        {
            return Path.Combine(store, "databases", name + ".db");
        }

        static bool validName(string name)
        {
            return name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && !name.StartsWith(".");
        }

        static SqliteConnection open(string file)
        {
            SqliteConnection con = new SqliteConnection("Data Source=" + file + ";Version=3;Read Only=True;");
            con.Open();
            return con;
        }

        /// <summary>
        /// The database's save date (Housekeeping LastSaved); throws when the file is not a
        /// Reconciler database.
        /// </summary>
        static string lastSaved(string file)
        {
            using (SqliteConnection con = open(file))
            using (SqliteCommand cmd = new SqliteCommand("SELECT value FROM Housekeeping WHERE name=@name", con))
            {
                cmd.Parameters.AddWithValue("@name", "LastSaved");
                return cmd.ExecuteScalar() as string ?? "";
            }
        }

        static string scalar(SqliteConnection con, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
                return Convert.ToString(cmd.ExecuteScalar());
        }
    }
}
