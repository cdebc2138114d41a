// STAND-IN (not part of the product): plays the API Registry server and the SoaScape Web
// (publishing) server for Reconciler, serving one registry folder on 127.0.0.1.
//   PROPFIND /data/...          WebDAV-style multistatus listing (Depth 0 or 1, absolute hrefs,
//                               folders end in '/')
//   GET      /data/...          the registry files (index.xml, policybase64.xml, index.html)
//   GET      /control/Manage?commBase64=<Base64 JSON {Command, Lists}>   CHECK_PASSWORD, INFO, CREATE
//   GET      /control/Registry?gatewayDirName=<dir>   zip (password "bla") of data/<dir>/web/
//   the database publishing calls (UploadDatabase, PublishedDatabase, CreateReports): Publishing.cs
// Usage: mono RegistryServer.exe <port> [<registryFolder> [<user> <password>]]
// The folder defaults to sample/ beside the project; with user and password every request needs
// them as basic authentication. Zips are kept in %TEMP%/RegistryServer_<port>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;

namespace RegistryServer
{
    public enum ApiCommandManage { CHECK_PASSWORD, CREATE, INFO }

    public class NetCommandManage
    {
        public ApiCommandManage Command { get; set; }
        public Dictionary<string, List<string>> Lists { get; set; }
    }

    public static class Program
    {
        const string c_zipPassword = "bla";
        static string c_root, c_zipDir, c_user, c_password;
        static readonly object c_zipLock = new object();

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("Usage: RegistryServer <port> [<registryFolder> [<user> <password>]]");
                return 2;
            }
            c_root = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "sample"));
            if (args.Length > 3) { c_user = args[2]; c_password = args[3]; }
            c_zipDir = Path.Combine(Path.GetTempPath(), "RegistryServer_" + port);
            Directory.CreateDirectory(c_zipDir);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/ serving " + c_root);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Task.Run(() => handle(ctx));
            }
        }

        static void handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            try
            {
                Console.WriteLine(req.HttpMethod + " " + req.RawUrl);
                if (!authorized(req))
                {
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"registry\"");
                    reply(ctx, 401, "text/plain", "Unauthorized");
                    return;
                }
                string path = Uri.UnescapeDataString(req.Url.AbsolutePath);
                if (Publishing.Handle(ctx, path))
                    return;
                if (req.HttpMethod == "PROPFIND")
                    propfind(ctx, path);
                else if (req.HttpMethod != "GET")
                    reply(ctx, 405, "text/plain", "Method not allowed");
                else if (path.Equals("/control/Manage", StringComparison.OrdinalIgnoreCase))
                    manage(ctx);
                else if (path.Equals("/control/Registry", StringComparison.OrdinalIgnoreCase))
                    registryZip(ctx);
                else
                    getFile(ctx, path);
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR " + e.Message);
                try { reply(ctx, 500, "text/plain", e.Message); } catch { }
            }
        }

        static bool authorized(HttpListenerRequest req)
        {
            if (c_user == null) return true;
            string h = req.Headers["Authorization"];
            if (h == null || !h.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return false;
            string pair = Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim()));
            int colon = pair.IndexOf(':');
            if (colon < 0) return false;
            string user = pair.Substring(0, colon);
            user = user.Substring(user.LastIndexOf('\\') + 1);   // "domain\user" is accepted
            return user == c_user && pair.Substring(colon + 1) == c_password;
        }

        internal static void reply(HttpListenerContext ctx, int status, string contentType, string text)
        {
            reply(ctx, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        internal static void reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        static string localPath(string urlPath)
        {
            return Path.Combine(c_root, urlPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        // ---- registry (WebDAV-style) ----

        static void propfind(HttpListenerContext ctx, string path)
        {
            string local = localPath(path);
            string self = ctx.Request.Url.GetLeftPart(UriPartial.Authority) + ctx.Request.RawUrl.Split('?')[0];
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:multistatus xmlns:D=\"DAV:\">");
            if (Directory.Exists(local))
            {
                if (!self.EndsWith("/")) self += "/";
                sb.Append(entry(self, new DirectoryInfo(local)));
                if (ctx.Request.Headers["Depth"] != "0")
                {
                    DirectoryInfo di = new DirectoryInfo(local);
                    foreach (DirectoryInfo d in di.GetDirectories().OrderBy(d => d.Name, StringComparer.Ordinal))
                        sb.Append(entry(self + Uri.EscapeDataString(d.Name) + "/", d));
                    foreach (FileInfo f in di.GetFiles().OrderBy(f => f.Name, StringComparer.Ordinal))
                        sb.Append(entry(self + Uri.EscapeDataString(f.Name), f));
                }
            }
            else if (File.Exists(local))
                sb.Append(entry(self, new FileInfo(local)));
            else
            {
                reply(ctx, 404, "text/plain", "Not found: " + path);
                return;
            }
            sb.Append("</D:multistatus>");
            reply(ctx, 207, "text/xml; charset=utf-8", sb.ToString());
        }

        static string entry(string href, FileSystemInfo fi)
        {
            bool dir = fi is DirectoryInfo;
            return "<D:response><D:href>" + WebUtility.HtmlEncode(href) + "</D:href><D:propstat><D:prop>"
                + "<D:displayname>" + WebUtility.HtmlEncode(fi.Name) + "</D:displayname>"
                + (dir ? "<D:resourcetype><D:collection/></D:resourcetype>"
                       : "<D:resourcetype/><D:getcontentlength>" + ((FileInfo)fi).Length + "</D:getcontentlength>")
                + "<D:getlastmodified>" + fi.LastWriteTimeUtc.ToString("R") + "</D:getlastmodified>"
                + "</D:prop><D:status>HTTP/1.1 200 OK</D:status></D:propstat></D:response>";
        }

        static void getFile(HttpListenerContext ctx, string path)
        {
            string local = localPath(path);
            if (!File.Exists(local))
            {
                reply(ctx, 404, "text/plain", "Not found: " + path);
                return;
            }
            string ext = Path.GetExtension(local).ToLowerInvariant();
            string type = ext == ".xml" ? "text/xml; charset=utf-8" : ext == ".html" ? "text/html; charset=utf-8" : "application/octet-stream";
            reply(ctx, 200, type, File.ReadAllBytes(local));
        }

        // ---- publishing (SoaScape Web) ----

        static void manage(HttpListenerContext ctx)
        {
            // The Base64 travels unencoded, so the raw query is read: '+' must not become a space.
            string raw = ctx.Request.Url.Query;
            int at = raw.IndexOf("commBase64=", StringComparison.Ordinal);
            if (at < 0)
            {
                reply(ctx, 400, "text/plain", "commBase64 missing");
                return;
            }
            string b64 = Uri.UnescapeDataString(raw.Substring(at + "commBase64=".Length).Split('&')[0]);
            string json = Encoding.UTF8.GetString(Convert.FromBase64String(b64));
            JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            options.Converters.Add(new JsonStringEnumConverter());
            NetCommandManage command = JsonSerializer.Deserialize<NetCommandManage>(json, options);
            List<string> gateways = null;
            command.Lists?.TryGetValue("gateways", out gateways);
            string dataDir = Path.Combine(c_root, "data");

            switch (command.Command)
            {
                case ApiCommandManage.CHECK_PASSWORD:
                    replyJson(ctx, new { Status = true, Response = new List<string>() });
                    return;

                case ApiCommandManage.INFO:
                    List<string> present = Directory.GetDirectories(dataDir).Select(Path.GetFileName).ToList();
                    Dictionary<string, DateTime> latest = new Dictionary<string, DateTime>();
                    Dictionary<string, DateTime> zips = new Dictionary<string, DateTime>();
                    foreach (string gw in gateways ?? present)
                    {
                        string web = Path.Combine(dataDir, gw, "web");
                        if (!Directory.Exists(web)) continue;
                        latest[gw] = new DirectoryInfo(web).GetFileSystemInfos("*", SearchOption.AllDirectories)
                            .Select(f => f.LastWriteTime).DefaultIfEmpty(Directory.GetLastWriteTime(web)).Max();
                        string zip = Path.Combine(c_zipDir, gw + ".zip");
                        if (File.Exists(zip)) zips[gw] = File.GetLastWriteTime(zip);
                    }
                    replyJson(ctx, new { PresentDataDirectories = present, LatestServiceUpdate = latest, ZipFilesUpdate = zips });
                    return;

                case ApiCommandManage.CREATE:
                    if (gateways == null || gateways.Count != 1 || !Directory.Exists(Path.Combine(dataDir, gateways[0], "web")))
                    {
                        reply(ctx, 404, "text/plain", "Unknown gateway directory");
                        return;
                    }
                    List<string> warnings = makeZip(gateways[0]);
                    replyJson(ctx, new { Status = true, Response = warnings });
                    return;
            }
        }

        static void replyJson(HttpListenerContext ctx, object value)
        {
            reply(ctx, 200, "application/json; charset=utf-8", JsonSerializer.Serialize(value));
        }

        static void registryZip(HttpListenerContext ctx)
        {
            string gw = ctx.Request.QueryString["gatewayDirName"] ?? "";
            if (gw.Length == 0 || gw.IndexOfAny(new[] { '/', '\\' }) >= 0 || !Directory.Exists(Path.Combine(c_root, "data", gw, "web")))
            {
                reply(ctx, 404, "text/plain", "Unknown gateway directory: " + gw);
                return;
            }
            string zip = Path.Combine(c_zipDir, gw + ".zip");
            if (!File.Exists(zip)) makeZip(gw);
            lock (c_zipLock) reply(ctx, 200, "application/zip", File.ReadAllBytes(zip));
        }

        /// <summary>
        /// Zips data/&lt;gw&gt;/web/ with the password: entries "&lt;epFolder&gt;/" and
        /// "&lt;epFolder&gt;/index.xml" etc. An endpoint folder without index.xml gives a warning.
        /// </summary>
        static List<string> makeZip(string gw)
        {
            string web = Path.Combine(c_root, "data", gw, "web");
            List<string> warnings = new List<string>();
            lock (c_zipLock)
            {
                using (ZipOutputStream zos = new ZipOutputStream(File.Create(Path.Combine(c_zipDir, gw + ".zip"))))
                {
                    zos.Password = c_zipPassword;
                    addFolder(zos, new DirectoryInfo(web), "", warnings, gw);
                }
            }
            return warnings;
        }

        static void addFolder(ZipOutputStream zos, DirectoryInfo dir, string prefix, List<string> warnings, string gw)
        {
            foreach (DirectoryInfo d in dir.GetDirectories().OrderBy(d => d.Name, StringComparer.Ordinal))
            {
                string name = prefix + d.Name + "/";
                zos.PutNextEntry(new ZipEntry(name) { DateTime = d.LastWriteTime });
                zos.CloseEntry();
                if (prefix.Length == 0 && d.Name != "OLD" && d.Name != "REMOVED" && !File.Exists(Path.Combine(d.FullName, "index.xml")))
                    warnings.Add("Gateway " + gw + ", endpoint folder " + d.Name + ": index.xml missing");
                addFolder(zos, d, name, warnings, gw);
            }
            foreach (FileInfo f in dir.GetFiles().OrderBy(f => f.Name, StringComparer.Ordinal))
            {
                zos.PutNextEntry(new ZipEntry(prefix + f.Name) { DateTime = f.LastWriteTime, Size = f.Length });
                byte[] data = File.ReadAllBytes(f.FullName);
                zos.Write(data, 0, data.Length);
                zos.CloseEntry();
            }
        }
    }
}
