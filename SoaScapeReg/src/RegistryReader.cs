/*
 * Reads a registry of intermediaries from one of three sources chosen by
 * RegistryAccessor.AccessType: an HTTP server listed with WebDAV-style directory queries, a local
 * directory tree, or a folder of zip archives. OpenForDiscovering scans the registry's data area
 * and matches each subdirectory or zip name to a managed intermediary through
 * GetMonitorDirectoryName. It records each match's start location in m_imUrls, which Enumerate
 * needs, so discovery must run first on the same instance. Enumerate builds a RegistryEntry tree,
 * one level or fully recursive, and registers endpoints. OpenForReading, GetUrl and ReadFile form
 * a separate pull path that builds a file location from an intermediary's RegistryTreeUrl and
 * returns that file's text. Both HTTP clients are static, created lazily once and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using SoaScapeLib;

namespace SoaScapeReg
{
    /// <summary>
    /// The extra names are aliases that share the values of the three main members, so Url,
    /// HTTP_STEP_BY_STEP and Network compare equal; the switches below use only the main members as
    /// case labels.
    /// </summary>
    public enum RegistryAccessType
    {
        /// <summary>
        /// None is not handled by any switch here, so each public method falls to its default
        /// branch and returns false.
        /// </summary>
        None = 0,
        Network = 1,
        DownloadedFiles = 2,
        FileSystem = 3,
        HTTP_STEP_BY_STEP = Network, Url = Network,
        USE_DOWNLOADED_FILES = DownloadedFiles, Downloaded = DownloadedFiles, File = DownloadedFiles,
        FROM_LOCATION = FileSystem
    };

    /// <summary>
    /// Keeps per-instance discovery state (the shallow and no-update flags and the
    /// intermediary-to-location map) plus the zip stream opened for reading, which Dispose
    /// releases.
    /// </summary>
    public class RegistryReader:IDisposable, IRegistryReader
    {
        /// <summary>
        /// Passed to NetUtil.GetHttpClient only when a shared client is first created; because the
        /// clients are static, a later instance's credentials do not replace an existing client.
        /// </summary>
        SoaScapeAuth m_auth;
        /// <summary>
        /// When true, enumeration lists only the direct children of the gateway root; when false,
        /// directory listings recurse into every subdirectory. Set by OpenForDiscovering.
        /// </summary>
        bool m_shallow = true;
        /// <summary>
        /// When true, discovery and enumeration only collect data and skip writing back through
        /// SetRegistryTreeUrl and AddSkeletalEndpoint.
        /// </summary>
        bool m_doNotUpdate;

        string m_compressedReg;
        /// <summary>
        /// Replaced with a new map on every discovery pass and read by Enumerate; Add throws if two
        /// directory or file names resolve to the same intermediary, and the open* wrappers turn
        /// that exception into a message.
        /// </summary>
        private SortedDictionary<IntermediaryEntity, string> m_imUrls = new SortedDictionary<IntermediaryEntity, string>();

        /// <summary>
        /// Opened by OpenForReading in DownloadedFiles mode and kept open so that repeated ReadFile
        /// calls can read entries from m_openedZipFile until Dispose.
        /// </summary>
        FileStream m_openedFileStream;
        ZipFile m_openedZipFile;

        /// <summary>
        /// Used for directory listings during discovery and enumeration; openWebDAV adds a Depth
        /// header of 1 so each listing returns only a folder and its immediate members.
        /// </summary>
        public static HttpClient HttpClientWebDAV { get; private set; }
        /// <summary>
        /// Used by ReadFile for file contents in Network mode; created on the first OpenForReading
        /// in that mode.
        /// </summary>
        public static HttpClient HttpClientRead { get; private set; }

        /// <summary>
        /// True only after a successful OpenForDiscovering; reset to false at the start of every
        /// attempt.
        /// </summary>
        public bool IsOpen { get; private set; }

        public RegistryReader(SoaScapeAuth auth)
        {
            this.m_auth = auth;
        }

        /// <summary>
        /// Closes the archive before its underlying stream, then clears both fields so a second
        /// Dispose does nothing and a later OpenForReading can open another archive.
        /// </summary>
        public void Dispose()
        {

            if (m_openedZipFile != null)m_openedZipFile.Close();
            if (m_openedFileStream != null) m_openedFileStream.Dispose();
            m_openedFileStream = null;
            m_openedZipFile = null;
        }


        /// <summary>
        /// Shared precondition of both open methods: a current registry with a non-blank Url. Each
        /// reason for failure is appended to messages.
        /// </summary>
        private bool checkRegistryAccess(List<string> messages)
        {
            if (RegistryAccessor.CurrentRegistry== null)
            {
                messages.Add("Registry not set.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(RegistryAccessor.CurrentRegistry.Url))
            {
                messages.Add("Registry URL not set.");
                return false;
            }

            return true;
        }

        //---------------------------------------PULL FILES MODE ---------------------------------

        public bool OpenForReading(IntermediaryEntity intermediary, out List<string> messages)
        {
            // Network mode only ensures the shared read client exists, FileSystem needs no
            // preparation, and DownloadedFiles opens the intermediary's zip for ReadFile.
            messages = new List<string>();

            if (!checkRegistryAccess(messages)) return false;

            //some access method specific checks

            switch (RegistryAccessor.AccessType)
            {
                case RegistryAccessType.Network:
                    if (HttpClientRead == null)
                    {
                        // The registry URL is given as the client's base; if creation returns null
                        // the method reports false, and the next call tries again because the
                        // property is still null.
                        HttpClientRead = NetUtil.GetHttpClient(RegistryAccessor.CurrentRegistry.Url, m_auth, false, "text/xml");
                    }
                    return HttpClientRead != null;


                case RegistryAccessType.FileSystem:
                    return true;

                case RegistryAccessType.DownloadedFiles:
                    // openReadingZip assigns its own new list to messages.
                    return openReadingZip(intermediary, out messages);


                default:
                    return false;
            }
        }

        /// <summary>
        /// RegistryTreeUrl here is the zip path stored by getGatewayDirsCompressed. A blank path
        /// throws instead of returning false; IO or archive errors are logged and yield false with
        /// no message added.
        /// </summary>
        private bool openReadingZip(IntermediaryEntity intermediary, out List<string> messages)
        {
            if (string.IsNullOrWhiteSpace(intermediary.RegistryTreeUrl))
            {
                throw new Exception("Missing zip file path");
            }

            messages = new List<string>();
            try
            {
                m_openedFileStream = File.OpenRead(intermediary.RegistryTreeUrl);
                if (m_openedFileStream == null)
                {
                    messages.Add("File.OpenRead (\"" + intermediary.RegistryTreeUrl + "\" returned null");
                    return false;
                }

                // ZipFile reads the archive's directory from the stream, so a damaged file raises
                // an exception that the catch below turns into false.
                m_openedZipFile = new ZipFile(m_openedFileStream);
                if (m_openedZipFile == null)
                {
                    messages.Add("new ZipFile(m_openedFileStream) returned null");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION(string.Format("Internal error in openReadZip: {0}", intermediary.Name), e, false);
                return false;
            }
        }

        //--------------------

        public bool GetUrl(IntermediaryEntity im, string registryFolder, string filePortion, out string url)
        {
            if (string.IsNullOrWhiteSpace(im.RegistryTreeUrl))
            {
                throw new Exception(string.Format("Internal error in GetUrl(). e_urlRegistryFolder: {0}, intermediary: {1}, RegistryTreeUrl: {2}", registryFolder, im.Name, im.RegistryTreeUrl));
            }
            switch (RegistryAccessor.AccessType)
            {
                case RegistryAccessType.Network:
                    var s2 = filePortion.Replace('\\', '/');
                    url = im.RegistryTreeUrl + registryFolder + s2;
                    return true;

                case RegistryAccessType.FileSystem:
                    // registryFolder arrives URL-encoded, so it is decoded (for example "my%20ep"
                    // becomes "my ep") before Path.Combine inserts the separators.
                    url = Path.Combine(im.RegistryTreeUrl, WebUtility.UrlDecode(registryFolder), filePortion);
                    return true;

                // The result leaves out RegistryTreeUrl and is relative to the archive root,
                // because ReadFile looks it up as an entry name inside the zip that is already
                // open.
                case RegistryAccessType.DownloadedFiles:
                    var s1 = filePortion.Replace('\\', '/');
                    url = Path.Combine(WebUtility.UrlDecode(registryFolder), s1);
                    return true;

                default:
                    url = string.Empty;
                    return false;
            }
        }

        public bool ReadFile(string path, out string contents)
        {
            // path is expected to come from GetUrl, and the mode must be the one used with
            // OpenForReading, since Network reads through HttpClientRead and DownloadedFiles
            // through m_openedZipFile. On any failure contents is null and the result is false.
            switch (RegistryAccessor.AccessType)
            {
                case RegistryAccessType.Network:
                    AsyncStatus s = new AsyncStatus();

                    // NetUtil.Get fills the AsyncStatus: on success its Response holds the body,
                    // and on failure the same status object is logged.
                    if (!NetUtil.Get(path, HttpClientRead, s))
                    {
                        contents = null;
                        OutputLog.LOG_NET_STATUS("Loading from \"" + path + "\" FAILED. ", s);
                        return false;
                    }
                    else
                    {
                        contents = s.Response;
                        return true;
                    }

                case RegistryAccessType.DownloadedFiles:
                    // A null result from UtilZip.ReadFile counts as failure; Password4Zips is
                    // passed for password-protected archives.
                    contents = UtilZip.ReadFile(m_openedZipFile, path, RegistryAccessor.Password4Zips);
                    return contents != null;


                case RegistryAccessType.FileSystem:
                    try
                    {
                        // Any IO exception, such as a missing file or a denied read, is logged
                        // below and turned into false.
                        contents = File.ReadAllText(path);
                        return true;
                    }
                    catch (Exception e)
                    {
                        OutputLog.PROCESS_EXCEPTION("Cannt read " + path, e, false);
                        contents = null;
                        return false;
                    }

                default:
                    contents = null;
                    return false;
            }
        }


        //----------------------------------- DISCOVERY 
        public bool OpenForDiscovering(out List<string> messages, bool shallow, bool doNotUpdate = false)
        {
            // Cleared first so that any early return below leaves IsOpen false.
            IsOpen = false;

            messages = new List<string>();

            if (!checkRegistryAccess(messages)) return false;

            //discovery. access method specific checks
            this.m_shallow = shallow;
            // Kept on the instance because the getGatewayDirs* methods and Enumerate read these
            // flags later.
            this.m_doNotUpdate = doNotUpdate;
            var allGateways = SoaBrowser.AllIntermediaries.FindAll(i => i.IsApiGateway);

            switch (RegistryAccessor.AccessType)
            {
                case RegistryAccessType.Network:
                    if (HttpClientWebDAV == null)
                    {
                        // The listing client is created once and reused by every later discovery
                        // and by enumeration.
                        HttpClientWebDAV = NetUtil.GetHttpClient(RegistryAccessor.CurrentRegistry.Url, m_auth, false, "text/xml");
                    }
                    IsOpen = openWebDAV(allGateways, messages);
                    break;


                case RegistryAccessType.FileSystem:
                    // In FileSystem mode the registry Url is a local directory path, the folder
                    // that contains "data".
                    if (!Directory.Exists(RegistryAccessor.CurrentRegistry.Url))
                    {
                        messages.Add("Directory does not extst: " + RegistryAccessor.CurrentRegistry.Url);
                        return false;
                    }
                    IsOpen = openFileSystem(allGateways, messages);
                    break;


                case RegistryAccessType.DownloadedFiles:
                    // DownloadedFiles mode scans CompressedRegistryPath instead of the registry
                    // Url.
                    if (!Directory.Exists(RegistryAccessor.CompressedRegistryPath))
                    {
                        messages.Add("Directory does not extst: " + RegistryAccessor.CompressedRegistryPath);
                        return false;
                    }

                    IsOpen = openCompressed(allGateways, messages);
                    break;


                default:
                    return false;
            }

            return IsOpen;
        }

        private bool openCompressed(List<IntermediaryEntity> allGateways, List<string> messages)
        {
            try
            {
                // Exceptions from the scan, such as an unreadable folder or a duplicate
                // intermediary, become a message and a false result.
                string url = RegistryAccessor.CompressedRegistryPath;

                bool ret = getGatewayDirsCompressed(url, messages);

                return ret;
            }
            catch (Exception e)
            {
                messages.Add("EXCEPTION in: loadRegistry/openCompressed >>  " + e.Message);
                return false;
            }
        }

        private bool getGatewayDirsCompressed(string url, List<string> messages)
        {
            // A new map each pass, so intermediaries found by an earlier discovery do not remain.
            m_imUrls = new SortedDictionary<IntermediaryEntity, string>();

            DirectoryInfo dataDir = new DirectoryInfo(url);
            // Only *.zip files directly in the folder are taken; each stands for one intermediary
            // whose monitor directory name equals the file name without extension, for example
            // "gw1.zip" matches "gw1".
            var files = dataDir.GetFiles("*.zip");
            if (files.Length == 0)
            {
                // An empty folder fails discovery even though nothing threw.
                OutputLog.LOG_NOTIFY(string.Format("Registry is empty: {0}", url), OutputLog.LOG_TYPE.USER, null);
                return false;
            }

            foreach (var f in files)
            {
                    string imFileName = Path.GetFileNameWithoutExtension(f.Name);

                    //find im

                    var im = RegistryAccessor.CurrentRegistry.ManagedIntermediaries.Find(i => RegistryAccessor.CurrentRegistry.GetMonitorDirectoryName(i).Equals(imFileName));
                    // Matching uses case-sensitive string Equals, and List.Find takes the first
                    // matching intermediary.
                    if (im != null)
                    {
                        string gatewayUrl = f.FullName;

                        // Add throws for a second file that resolves to the same intermediary;
                        // openCompressed catches it.
                        m_imUrls.Add(im, gatewayUrl);


                        // Stores the zip path on the intermediary, which openReadingZip later
                        // opens.
                        if (!m_doNotUpdate) im.SetRegistryTreeUrl(gatewayUrl);

                    }
                    else
                    {
                        // Unmatched names are reported and recorded as unassigned directories but
                        // do not fail discovery.
                        messages.Add("Intermediary represented in the subdirectory '" + imFileName +
                                        "' is not known in the SoaBrowser DB and will be ignored.");

                        string tmp;
                        RegistryAccessor.CurrentRegistry.AddUnassignedDirectory(imFileName, out tmp);
                    }
            }

            // Returns true even when no file matched any intermediary.
            return true;

        }

        private bool openFileSystem(List<IntermediaryEntity> allGateways, List<string> messages)
        {
            try
            {
                string url = RegistryAccessor.CurrentRegistry.Url;

                bool ret = getGatewayDirsFileSystem(url, messages);

                return ret;
            }
            catch (Exception e)
            {
                messages.Add("EXCEPTION in: loadRegistry/openFileSystem >>  " + e.Message);
                return false;
            }
        }


        private bool getGatewayDirsFileSystem(string url, List<string> messages)
        {
            m_imUrls = new SortedDictionary<IntermediaryEntity, string>();

            // Appends "data\\" with exactly one backslash: both "C:\\reg" and "C:\\reg\\" give
            // "C:\\reg\\data\\". The Url is non-blank, as checkRegistryAccess requires.
            var dataDir = url[url.Length - 1] == '\\' ? (url + "data\\") : (url + "\\data\\");

            if (!Directory.Exists(dataDir))
            {
                OutputLog.LOG_NOTIFY(string.Format("Directory does not exist: {0}", url), OutputLog.LOG_TYPE.USER, null);
                return false;
            }
            DirectoryInfo dataDirInfo = new DirectoryInfo(dataDir);
            // Only the immediate subdirectories of data are read; each stands for one
            // intermediary.
            var directories = dataDirInfo.GetDirectories();
            if (directories.Length == 0)
            {
                OutputLog.LOG_NOTIFY(string.Format("Registry is empty: {0}", dataDirInfo), OutputLog.LOG_TYPE.USER, null);
                return false;
            }


            foreach (var d in directories)
            {
                string imDirName = d.Name;

                //find im

                var im = RegistryAccessor.CurrentRegistry.ManagedIntermediaries.Find(i => RegistryAccessor.CurrentRegistry.GetMonitorDirectoryName(i).Equals(imDirName));
                if (im != null)
                {
                    // The gateway root is the "web" subfolder, kept with a trailing backslash, for
                    // example "C:\\reg\\data\\gw1\\web\\"; enumerateFromFiles later checks that it
                    // exists.
                    string gatewayUrl = dataDir + imDirName + "\\web\\";

                    m_imUrls.Add(im, gatewayUrl);


                    if (!m_doNotUpdate) im.SetRegistryTreeUrl(gatewayUrl);

                }
                else
                {
                    messages.Add("Intermediary represented in the subdirectory '" + imDirName +
                                    "' is not known in the SoaBrowser DB and will be ignored.");

                    string tmp;
                    RegistryAccessor.CurrentRegistry.AddUnassignedDirectory(imDirName, out tmp);
                }
            }

            return true;
        }


        private bool openWebDAV(List<IntermediaryEntity> existingGateways, List<string> messages)
        {
            try
            {
                // The client is shared, and HttpHeaders.Add appends another value rather than
                // replacing it, so the header is added only when it is absent.
                if (!HttpClientWebDAV.DefaultRequestHeaders.Contains("Depth"))
                {
                    HttpClientWebDAV.DefaultRequestHeaders.Add("Depth", "1");
                }


                string url = RegistryAccessor.CurrentRegistry.Url[RegistryAccessor.CurrentRegistry.Url.Length - 1] == '/'
                    ? RegistryAccessor.CurrentRegistry.Url
                    : RegistryAccessor.CurrentRegistry.Url + "/";

                bool ret = getGatewayDirsWebDAV(url, messages);

                return ret;
            }
            catch (Exception e)
            {
                messages.Add("EXCEPTION in: loadRegistry/openWebDAV >>  " + e.Message);
                return false;
            }
        }


        private bool getGatewayDirsWebDAV(string url, List<string> messages)
        {
            XmlDocument xml;

            m_imUrls = new SortedDictionary<IntermediaryEntity, string>();


            var upath = url[url.Length - 1] == '/' ? (url + "data/") : (url + "/data/");
            xml = NetUtil.GetDirectoryContents(upath, HttpClientWebDAV);
            // A null document or a document without a root element means the listing request
            // failed.
            if (xml == null || xml.DocumentElement == null)
            {
                OutputLog.LOG_NOTIFY(string.Format("Registry access failed,  url= {0}", url), OutputLog.LOG_TYPE.USER, null);
                return false;
            }

            if (xml.DocumentElement.ChildNodes.Count == 0)
            {
                OutputLog.LOG_NOTIFY(string.Format("Registry is empty,  url= {0}", url), OutputLog.LOG_TYPE.USER, null);
                return false;
            }


            // Each child node is one listed member, and its first child's text is taken as the
            // member's URL. The folder's own entry is skipped, and only URLs ending in '/'
            // (subfolders) are treated as intermediaries.
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                if (node.FirstChild != null)
                {
                    var childUrlStr = node.FirstChild.InnerText;

                    if ((childUrlStr.Equals(upath, StringComparison.OrdinalIgnoreCase) == false) && (childUrlStr[childUrlStr.Length - 1] == '/'))
                    {
                        Uri childUrl = new Uri(childUrlStr);
                        string imDirName = childUrl.Segments[childUrl.Segments.Length - 1];

                        //removing the suffix '/'
                        imDirName = imDirName.Substring(0, imDirName.Length - 1);


                        //find im

                        var im = RegistryAccessor.CurrentRegistry.ManagedIntermediaries.Find(i => RegistryAccessor.CurrentRegistry.GetMonitorDirectoryName(i).Equals(imDirName));
                        if (im != null)
                        {
                            string gatewayUrl = upath + imDirName + "/web/";

                            m_imUrls.Add(im, gatewayUrl);


                            if (!m_doNotUpdate) im.SetRegistryTreeUrl(gatewayUrl);

                        }
                        else
                        {
                            messages.Add("Intermediary represented in the subdirectory '" + imDirName +
                                            "' is not known in the SoaBrowser DB and will be ignored.");

                            string tmp;
                            RegistryAccessor.CurrentRegistry.AddUnassignedDirectory(imDirName, out tmp);
                        }
                    }
                }
            }

            return true;
        }

        //---------- Enumerate
        public bool Enumerate(IntermediaryEntity intermediary, out RegistryEntry rootEntry, out List<string> messages)
        {
            // Needs a prior discovery, because the start location comes from m_imUrls; an
            // intermediary without a non-blank stored location yields false and a message.
            messages = new List<string>();

            // Created with the same flag that readWebDavTree passes for directories, named by the
            // intermediary's monitor directory name.
            rootEntry = new RegistryEntry ( true) {Name =intermediary.GetMonitorDirectoryName()};

            string intStartUrl;
            if (!m_imUrls.TryGetValue(intermediary, out intStartUrl) || string.IsNullOrWhiteSpace(intStartUrl))
            {
                messages.Add("Missing Intermediary: " + intermediary.Name);
                return false;
            }

            rootEntry.Link = intStartUrl;

            switch (RegistryAccessor.AccessType)
            {
                case RegistryAccessType.Network:
                    if (!enumerateFromWebDAV(rootEntry, messages))
                    {
                        return false;
                    }

                    break;

                case RegistryAccessType.FileSystem:
                    if (!enumerateFromFiles(rootEntry, messages))
                    {
                        return false;
                    }

                    break;
                case RegistryAccessType.DownloadedFiles:
                    if (!enumerateFromZipped(rootEntry, messages))
                    {
                        return false;
                    }

                    break;

                default:
                    return false;
            }

            // Each entry in the root's DirChildren is taken as one endpoint of the intermediary.
            foreach (var r in rootEntry.DirChildren )
            {
                string epName;
                if (RegistryAccessor.AccessType == RegistryAccessType.DownloadedFiles)
                { 
                    // Zip children carry entry paths rather than URIs, so the Link is used as is.
                    epName = r.Link;
                }
                else
                {
                    var epUri = new Uri(r.Link);
                    epName = epUri.Segments[epUri.Segments.Length - 1];
                }

                if (!m_doNotUpdate) RegistryAccessor.CurrentRegistry.AddSkeletalEndpoint(intermediary, epName);

            }

            return true;
        }


        private bool enumerateFromZipped(RegistryEntry rootEntry, List<string> messages)
        {
            // The zip path stored during discovery must still exist when enumeration runs.
            if (!File.Exists(rootEntry.Link))
            {
                OutputLog.LOG_NOTIFY(string.Format("File does not exist: {0}", rootEntry.Link), OutputLog.LOG_TYPE.USER, null);
                return false;
            }

            readZippedTree(rootEntry, messages);
            return true;
        }

        void readZippedTree(RegistryEntry rootEntry, List<string> messages)
        {
            // UtilZip.GetAllEntries fills rootEntry from the archive's entries, using
            // Password4Zips for protected archives.
            UtilZip .GetAllEntries(rootEntry.Link, rootEntry, RegistryAccessor.Password4Zips);

        }



        private bool enumerateFromFiles(RegistryEntry rootEntry, List<string> messages)
        {
            // The "web" directory found during discovery must still exist.
            if (!Directory.Exists(rootEntry.Link))
            {
                OutputLog.LOG_NOTIFY(string.Format("Directory does not exist: {0}", rootEntry.Link), OutputLog.LOG_TYPE.USER, null);
                return false;
            }


            readFilesTree(rootEntry, messages);
            return true;

        }


        /// <summary>
        /// Adds directories first, then files, each in the order DirectoryInfo returns them.
        /// Directory links gain a trailing backslash to match the gateway path format, and
        /// subdirectories are read recursively only when m_shallow is false.
        /// </summary>
        void readFilesTree(RegistryEntry startEntry, List<string> messages)
        {
            DirectoryInfo di = new DirectoryInfo(startEntry.Link);

            var dirs = di.GetDirectories();
            var files = di.GetFiles();

            foreach (var d in dirs)
            {
                // DirectoryInfo.FullName normally has no trailing separator, so "...\\web\\ep1"
                // becomes "...\\web\\ep1\\".
                string dirPath = d.FullName[d.FullName.Length - 1] == '\\' ? d.FullName : d.FullName + "\\";

                var child = new RegistryEntry(true ) {Name = d.Name, Link = dirPath};
                startEntry.AddChild(child);


                if (!m_shallow)
                {
                    readFilesTree(child, messages);
                }
            }

            foreach (var f in files)
            {
                var child = new RegistryEntry(false ) { Name = f.Name, Link = f.FullName};
                startEntry.AddChild(child);
            }

        }



        private bool enumerateFromWebDAV(RegistryEntry rootEntry, List<string> messages)
        {
            // A failed listing is only logged inside readWebDavTree, so this always returns true
            // and the root keeps whatever children were added.
            readWebDavTree(rootEntry, messages);

            return true;
        }


        /// <summary>
        /// A listing that fails or comes back empty is logged and leaves startEntry without
        /// children, without failing the caller.
        /// </summary>
        void readWebDavTree(RegistryEntry startEntry, List<string> messages)
        {
            XmlDocument xml;

            xml = NetUtil.GetDirectoryContents(startEntry.Link, HttpClientWebDAV);
            if (xml == null || xml.DocumentElement == null)
            {
                OutputLog.LOG_NOTIFY(string.Format("Registry access failed,  url= {0}", startEntry.Link), OutputLog.LOG_TYPE.USER, null);
                return;
            }

            if (xml.DocumentElement.ChildNodes.Count == 0)
            {
                OutputLog.LOG_NOTIFY(string.Format("Gateway directory is empty,  url= {0}", startEntry.Link), OutputLog.LOG_TYPE.USER, null);
                return;
            }


            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                if (node.FirstChild != null)
                {
                    var linkValue = node.FirstChild.InnerText;

                    // A URL ending in '/' marks a folder; anything else is treated as a file.
                    bool dir = linkValue[linkValue.Length - 1] == '/';
                    // The listing includes the requested folder itself, so an entry equal to
                    // startEntry.Link (ignoring case) is skipped to avoid adding the folder as its
                    // own child and recursing forever.
                    if (false == linkValue.Equals(startEntry.Link, StringComparison.OrdinalIgnoreCase))
                    {
                        Uri childUri = new Uri(linkValue);

                        RegistryEntry child = new RegistryEntry(dir) { Link = linkValue };
                        // The name is the last URI segment, so folders keep their trailing slash,
                        // for example "ep1/".
                        child.Name = childUri.Segments[ childUri.Segments.Length - 1];
                        startEntry.AddChild(child);

                        if (dir && (!m_shallow))
                        {
                            readWebDavTree(child, messages);
                        }
                    }
                }
            }
        }


        string hostPrefixFromUrl(string url)
        {
            char[] ch = new char[] { '/' };
            string[] parts = url.Split(ch);
            if (parts.Length < 3)
            {
                return "";
            }
            return parts[0] + "//" + parts[2];

        }

    }
}
