using System.Net.Http.Headers;
using System.Text.Json;

namespace SoaScapeLib
{
    /// <summary>
    /// The database on the SoaScape Web (publishing) server:
    ///   POST &lt;api&gt;control/UploadDatabase?name=&lt;publishing name&gt;   body: the database file
    ///   GET  &lt;api&gt;control/PublishedDatabase   JSON {"Name": "...", "Date": "..."} of the database
    ///        received last (both empty when none was published)
    /// Published databases can be fetched from the directory URL (&lt;api&gt;databases/&lt;name&gt;.db).
    /// </summary>
    public class DbComparator
    {
        /// <summary>
        /// Name and directory URL of the published database, taken from the database settings by
        /// the main form; an empty name publishes under the database's file name.
        /// </summary>
        public static string PublishingName { get; set; } = "";
        public static string PublishingDirectoryUrl { get; set; } = "";

        /// <summary>
        /// Name and save date of the database on the server, as GetPublishedDbInfo read them.
        /// </summary>
        public static string ServerDbDate { get; set; } = "";
        public static string ServerDbName { get; set; } = "";

        class PublishedDb
        {
            public string Name { get; set; }
            public string Date { get; set; }
        }

        public static string GetDefaultDbDirectoryUrl(string apiAddress)
        {
            return withSlash(apiAddress) + "databases/";
        }

        /// <summary>
        /// Reads the name and date of the published database into ServerDbName / ServerDbDate.
        /// False when the server could not be asked or has no database name.
        /// </summary>
        public bool GetPublishedDbInfo(string apiAddress, SoaScapeAuth auth)
        {
            ServerDbName = "";
            ServerDbDate = "";
            if (!checkApi(apiAddress))
                return false;
            string url = withSlash(apiAddress) + "control/PublishedDatabase";
            using (HttpClient client = NetUtil.GetHttpClient(url, auth, true))
            {
                AsyncStatus stat = new AsyncStatus();
                if (!NetUtil.Get(url, client, stat))
                {
                    OutputLog.LOG_NET_STATUS("Could not read the published database information (" + url + "): ", stat);
                    return false;
                }
                try
                {
                    PublishedDb info = JsonSerializer.Deserialize<PublishedDb>(stat.Response, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                    ServerDbName = info?.Name ?? "";
                    ServerDbDate = info?.Date ?? "";
                }
                catch (JsonException ex)
                {
                    OutputLog.PROCESS_EXCEPTION("Unexpected published database information from " + url, ex);
                    return false;
                }
            }
            return !string.IsNullOrWhiteSpace(ServerDbName);
        }

        /// <summary>
        /// Uploads the database file under PublishingName (or its file name). With notify the
        /// server's answer is shown to the user, otherwise logged.
        /// </summary>
        public bool UploadDatabase(string dbPath, string apiAddress, bool notify, SoaScapeAuth auth)
        {
            if (!checkApi(apiAddress))
                return false;
            string name = string.IsNullOrWhiteSpace(PublishingName) ? Path.GetFileNameWithoutExtension(dbPath) : PublishingName;
            string url = withSlash(apiAddress) + "control/UploadDatabase?name=" + Uri.EscapeDataString(name);
            try
            {
                byte[] data;
                using (FileStream fs = new FileStream(dbPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (MemoryStream ms = new MemoryStream())
                {
                    fs.CopyTo(ms);
                    data = ms.ToArray();
                }
                using (HttpClient client = NetUtil.GetHttpClient(url, auth, false))
                {
                    ByteArrayContent content = new ByteArrayContent(data);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    using (HttpResponseMessage response = Task.Run(() => client.PostAsync(url, content)).Result)
                    {
                        string answer = Task.Run(() => response.Content.ReadAsStringAsync()).Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            OutputLog.LOG_NOTIFY("Uploading the database to " + url + " failed: " + (int)response.StatusCode + " " + response.ReasonPhrase + " " + answer, OutputLog.LOG_TYPE.ERROR);
                            return false;
                        }
                        if (notify)
                            OutputLog.LOG_NOTIFY("Database " + name + " uploaded. Server responded: " + answer, OutputLog.LOG_TYPE.INFO);
                        else
                            OutputLog.LOG("Database " + name + " uploaded. Server responded: " + answer);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Uploading the database " + dbPath + " to " + url, ex, false, true);
                return false;
            }
        }

        //-----------------------------------------------------------------------------

        static bool checkApi(string apiAddress)
        {
            if (!string.IsNullOrWhiteSpace(apiAddress) && apiAddress.StartsWith("http"))
                return true;
            OutputLog.LOG("The Publishing Api url is not set or does not start with http: " + apiAddress, OutputLog.LOG_TYPE.ERROR);
            return false;
        }

        static string withSlash(string apiAddress)
        {
            return apiAddress.EndsWith("/") ? apiAddress : apiAddress + "/";
        }
    }
}
