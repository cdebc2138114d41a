/*
 * Keeps process-wide state for reaching an API registry and talks to a remote web service that
 * manages registry files. GetNewRegistry records the access mode and builds CurrentRegistry over a
 * caller-given location or, for downloaded files, over a freshly prepared temporary folder.
 * GetUriFromLink later turns registry links into URIs, extracting them from a zip when files are
 * downloaded. GetInfo, MakeRegistryFile and GetPassword send Base64-encoded JSON commands to
 * control/Manage, and DownloadRegistryFile fetches a zip from control/Registry, all over one
 * lazily created shared HttpClient. CleanUp empties the temporary folder afterwards.
 */
using ApiUseInfo;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace SoaScapeReg
{
    public static class RegistryAccessor
    {
        /// <summary>
        /// Set by GetNewRegistry and read by GetDisplayText() and GetUriFromLink, where it decides
        /// whether links must be extracted from zips.
        /// </summary>
        public static RegistryAccessType AccessType { get; private set; }

        public static bool GetNewRegistry(string url, RegistryAccessType accessType)
        {
            AccessType = accessType;
            // In downloaded mode the url argument is ignored and the registry reads from TempPath,
            // which setTempDirectories creates or empties first so files from an earlier load do
            // not mix in.
            if(accessType == RegistryAccessType.DownloadedFiles)
            {
                setTempDirectories();
                CurrentRegistry = new ApiRegistry(SoaBrowser.CurrentRegistryEntity, TempPath);
            }
            else
                CurrentRegistry = new ApiRegistry(SoaBrowser.CurrentRegistryEntity, url); // url is either a file system directory or an http url

            // Returns true on every path that completes; problems surface as exceptions from
            // setTempDirectories or the ApiRegistry constructor.
            return true;
        }

        public static void Reinitialize()
        {
            // Clears the registry and the browser's loaded flag together; temp folders and the
            // HttpClient are left as they are.
            CurrentRegistry = null;
            SoaBrowser.IsRegistryLoaded = false;
        }

        public static string GetDisplayText()
        {
            return GetDisplayText(AccessType);
        }

        public static void CleanUp()
        {
            // TempPath starts as an empty string until setTempDirectories runs, so calling CleanUp
            // before a downloaded-mode load does nothing.
            if (!String.IsNullOrWhiteSpace(TempPath)  && Directory.Exists(TempPath))
                empty(new DirectoryInfo(TempPath));
        }

        /// <summary>
        /// Deletes the contents but keeps the directory itself, so TempPath stays usable for later
        /// extraction; subdirectories are removed recursively.
        /// </summary>
        private static void empty(DirectoryInfo directory)
        {
            foreach (FileInfo file in directory.GetFiles()) file.Delete();
            foreach (DirectoryInfo subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
        }

        public static string GetDisplayText(RegistryAccessType accessType)
        {
            if (accessType == RegistryAccessType.DownloadedFiles)
                return "Api Registry access via downloaded files";
            else if (accessType == RegistryAccessType.FileSystem)
                return "Api Registry access via the File System";

            // Any access type other than the two checked above falls through to the WebDAV text.
            return "Api Registry access via WebDAV (http)";
        }

        // temporary directories for reading Api registry files
        private static void setTempDirectories()
        {
            string? tempRoot = Path.GetTempPath();

            if (!Directory.Exists(tempRoot)) throw new Exception("Missing directory: " + tempRoot);

            // Layout is <temp>/_Reconciler/_reg for downloaded zips and <temp>/_Reconciler/_temp
            // for extracted files; existing zips in _reg are kept while _temp is emptied.
            string soscapeRecon = Path.Combine(tempRoot, "_Reconciler");
            CompressedRegistryPath = Path.Combine(soscapeRecon, "_reg");

            if (!Directory.Exists(CompressedRegistryPath))
                Directory.CreateDirectory(CompressedRegistryPath);

            TempPath = Path.Combine(soscapeRecon, "_temp");
            if (!Directory.Exists(TempPath))
                Directory.CreateDirectory(TempPath);
            else
                empty(new DirectoryInfo(TempPath));
        }

        public static Uri GetUriFromLink(string link, string intermediaryLink)
        {
            // Outside downloaded mode the link is already a file path or http url and is converted
            // directly; the Uri constructor throws on a malformed link.
            if (AccessType != RegistryAccessType.DownloadedFiles)
                return new Uri(link);

            // Each failure in downloaded mode returns about:blank instead of throwing, so the
            // caller always gets a URI it can display.
            if (String.IsNullOrWhiteSpace(TempPath) || !Directory.Exists(TempPath))
                return new Uri("about:blank");

            if (String.IsNullOrWhiteSpace(intermediaryLink) || !File.Exists(intermediaryLink))
                return new Uri("about:blank");

            // intermediaryLink is the zip archive on disk and link names the entry inside it,
            // which is extracted into TempPath with Password4Zips and reported back as
            // fullFilePath.
            if (!UtilZip.CheckExtractFile(intermediaryLink, link, TempPath, Password4Zips, out string? fullFilePath))
                return new Uri("about:blank");

            return new Uri(fullFilePath);
        }

        public static bool  GetInfo(
            string urlSoaScapeWeb,          // non-file, wsdl web location for ApiReport
            SoaScapeAuth      auth,
            out ApiRegistryInfo? regInfo)
        {
            regInfo = null;
            // The gateway list below comes from the loaded registry, so nothing is sent without
            // one.
            if (CurrentRegistry == null) return false;

            try
            {
                // The client is built once and reused by the other calls, so auth only takes
                // effect when it is created or after GetPassword resets it.
                if (HttpClientSscapeWeb == null)
                    HttpClientSscapeWeb = NetUtil.GetHttpClient(urlSoaScapeWeb, auth, true);

                NetCommandManage command = new NetCommandManage { Command = ApiCommandManage.INFO };
                // Each managed intermediary contributes its monitor directory name to the
                // "gateways" list of the command.
                List<string> monitorDirectoryNames = CurrentRegistry.ManagedIntermediaries.ConvertAll(im => im.GetMonitorDirectoryName());

                command.Lists = new Dictionary<string, List<string>> { { "gateways", monitorDirectoryNames } };

                // The JSON command is Base64-encoded so it travels as the single query parameter
                // commBase64.
                string commandBase64 = UtilString.Base64Encode(JsonSerializer.Serialize(command));
                AsyncStatus status = new AsyncStatus();
                string url = urlSoaScapeWeb.Last() == '/' ? urlSoaScapeWeb + $"control/Manage?commBase64={commandBase64}" : urlSoaScapeWeb + $"/control/Manage?commBase64={commandBase64}";
                if (!NetUtil.Get(url, HttpClientSscapeWeb, status))
                {
                    OutputLog.LOG_NET_STATUS_ASYNC($"Requesting from \"{url}\" FAILED. ", status);
                    return false;
                }

                string? jsonString = status.Response;
                // An empty or whitespace body counts as failure and leaves regInfo null.
                if(String.IsNullOrWhiteSpace(jsonString)) return false;
                JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true /* case insensitive property matching */ };
                regInfo = JsonSerializer.Deserialize<ApiRegistryInfo>(jsonString, options);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including malformed JSON, is logged and turned into false.
                OutputLog.PROCESS_EXCEPTION(
                    $"API Registry operation stopped ",
                        ex);
                return false;
            }
        }

        public static bool MakeRegistryFile(IntermediaryEntity intermediary, string urlSoaScapeWeb, SoaScapeAuth auth, out List<string> warnings)
        {
            warnings = new List<string>();
            if (CurrentRegistry == null) return false;

            try
            {
                if (HttpClientSscapeWeb == null)
                    HttpClientSscapeWeb = NetUtil.GetHttpClient(urlSoaScapeWeb, auth, true);

                string gatewayDirName = intermediary.GetMonitorDirectoryName();
                // Unlike GetInfo, the CREATE command names only this one gateway.
                NetCommandManage command = new NetCommandManage { Command = ApiCommandManage.CREATE, Lists = new Dictionary<string, List<string>> { { "gateways", new List<string> { gatewayDirName } } } };
                string serializedCommand = UtilString.Base64Encode(JsonSerializer.Serialize(command));

                AsyncStatus status = new AsyncStatus();
                string url = urlSoaScapeWeb.Last() == '/' ? urlSoaScapeWeb + $"control/Manage?commBase64={serializedCommand}" : urlSoaScapeWeb + $"/control/Manage?commBase64={serializedCommand}";
                if (!NetUtil.Get(url, HttpClientSscapeWeb, status))
                {
                    OutputLog.LOG_NET_STATUS_ASYNC($"Requesting from \"{url}\" FAILED. ", status);
                    return false;
                }
                else
                {
                    JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true /* case insensitive property matching */ };
                    if (status.Response != null)
                    {
                        ServerSideInfo? response = JsonSerializer.Deserialize<ServerSideInfo>(status.Response, options);
                        // Server messages become warnings only when the reply has Status true and
                        // a non-empty list; a null body or false Status still returns true with no
                        // warnings.
                        if (response != null && response.Status && response.Response.Count > 0)
                            warnings.AddRange(response.Response);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION(
                    $"API Registry operation stopped ",
                        ex);
                return false;
            }
        }

        // Server side needs to be signalled to get the password - "handshake"
        public static bool GetPassword(
                string            urlSoaScapeWeb,          // web location for SoaScape Model
                SoaScapeAuth      auth)
        {
            // Dropping the client forces a new HttpClient built with the given auth, so this
            // handshake uses the current credentials and later calls reuse that client.
            HttpClientSscapeWeb = null;
            if (CurrentRegistry == null) return false;

            try
            {
                if (HttpClientSscapeWeb == null)
                {
                    HttpClientSscapeWeb = NetUtil.GetHttpClient(urlSoaScapeWeb, auth, true);
                    if (HttpClientSscapeWeb == null) return false;
                }

                NetCommandManage command = new NetCommandManage { Command = ApiCommandManage.CHECK_PASSWORD };
                string serializedCommand = UtilString.Base64Encode(JsonSerializer.Serialize(command));
                AsyncStatus status = new AsyncStatus();
                string url = urlSoaScapeWeb.Last() == '/' ? urlSoaScapeWeb + $"control/Manage?commBase64={serializedCommand}" : urlSoaScapeWeb + $"/control/Manage?commBase64={serializedCommand}";
                if (!NetUtil.Get(url, HttpClientSscapeWeb, status))
                {
                    OutputLog.LOG_NET_STATUS_ASYNC($"Requesting from \"{url}\" FAILED. ", status);
                    return false;
                }

                // True only means the request succeeded; the response body is not read here.
                return true;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION(
                    $"API Registry operation stopped ",
                        ex);
                return false;
            }
        }


        public static bool DownloadRegistryFile(IntermediaryEntity intermediary, string urlSoaScapeWeb, SoaScapeAuth auth)
        {
            if (HttpClientSscapeWeb == null)
                HttpClientSscapeWeb = NetUtil.GetHttpClient(urlSoaScapeWeb, auth, true);

            // The zip is saved under the gateway name, e.g. gateway "gw1" gives
            // <temp>/_Reconciler/_reg/gw1.zip.
            string gatewayDirName = intermediary.GetMonitorDirectoryName();
            string urlBase = urlSoaScapeWeb.Last() == '/' ?
                urlSoaScapeWeb + $"control/Registry?gatewayDirName={gatewayDirName}" :
                urlSoaScapeWeb + $"/control/Registry?gatewayDirName={gatewayDirName}";

            AsyncStatus status = new AsyncStatus();
            // If setTempDirectories has not run, CompressedRegistryPath is empty and Path.Combine
            // yields just the zip file name, a path relative to the working directory.
            string pathCompressed = Path.Combine(CompressedRegistryPath, $"{gatewayDirName}.zip");

            if(!NetUtil.DownloadFile(urlBase, HttpClientSscapeWeb, pathCompressed, status))
            {
                OutputLog.LOG_NET_STATUS_ASYNC($"Requesting from \"{urlBase}\" FAILED. ", status);
                return false;
            }

            return true;
        }


        public static ApiRegistry? CurrentRegistry { get; private set; } = null;
        /// <summary>
        /// Read by GetUriFromLink when extracting entries; the private setter is never called in
        /// this class.
        /// </summary>
        public static string? Password4Zips { get; private set; } = "bla";

        /// <summary>
        /// Shared by all web calls here; GetPassword is the only method that discards and rebuilds
        /// it.
        /// </summary>
        public static HttpClient? HttpClientSscapeWeb { get; private set; } = null;
        /// <summary>
        /// Starts empty rather than null and is set by setTempDirectories to the folder holding
        /// downloaded zips.
        /// </summary>
        public static string? CompressedRegistryPath { get; private set; } = String.Empty;
        /// <summary>
        /// Starts empty rather than null and is set by setTempDirectories; CleanUp and
        /// GetUriFromLink treat empty as not prepared.
        /// </summary>
        public static string? TempPath { get; private set; } = String.Empty;
    }
}
