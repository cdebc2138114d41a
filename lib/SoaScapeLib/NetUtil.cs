/*
 * Builds HttpClient instances that carry the stored credentials and the selected client
 * certificate, and runs blocking GET, download and PROPFIND calls with them. Get and DownloadFile
 * report their outcome through an AsyncStatus, while GetDirectoryContents logs failures and
 * returns null. The registry certificate is a shared static value, chosen from the current user's
 * personal store by thumbprint; only clients created afterwards offer it. Authentications are
 * loaded lazily from an XML file into a static cache, handed out and taken back as clones, and
 * written back in full on every set.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace SoaScapeLib
{
    /// <summary>
    /// HTTP access to the API registry (WebDAV-style listings, files) and to SoaScape Web, with
    /// the credentials of a SoaScapeAuth and the registry client certificate; keeps the
    /// authentications (persisted in the user's application data, kept passwords protected for
    /// the current user).
    /// </summary>
    public static class NetUtil
    {
        /// <summary>
        /// Null until the first GetAuthentications call loads the file; SetAuthentications replaces
        /// it as a whole.
        /// </summary>
        private static Dictionary<string, SoaScapeAuth> c_authentications;
        /// <summary>
        /// Read only when a client is created, so changing it does not affect existing clients.
        /// </summary>
        private static X509Certificate2 c_registryCertificate;

        /// <summary>
        /// The file is stored per Windows user, under the roaming application data folder.
        /// </summary>
        private static string authFilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Reconciler", "authentications.xml");

        /// <summary>
        /// A new client for the url with the credentials of auth: the Windows identity for
        /// integrated authentication, otherwise user, password and domain. The registry
        /// certificate, when set, is offered to the server. Accept is mediaType, or JSON when
        /// json is set.
        /// </summary>
        public static HttpClient GetHttpClient(string url, SoaScapeAuth auth, bool json, string mediaType = null)
        {
            HttpClientHandler handler = new HttpClientHandler();
            if (auth != null)
            {
                // Integrated authentication takes precedence: user, password and domain are
                // ignored then.
                if (auth.IntegratedAuth)
                    handler.UseDefaultCredentials = true;
                else if (!string.IsNullOrWhiteSpace(auth.UserId))
                {
                    handler.Credentials = new NetworkCredential(auth.UserId, auth.GetPassword(out bool stored), auth.Domain);
                    // After the first successful authentication, the Authorization header is sent
                    // with later requests without waiting for a challenge.
                    handler.PreAuthenticate = true;
                }
            }
            if (c_registryCertificate != null)
            {
                handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                handler.ClientCertificates.Add(c_registryCertificate);
            }
            HttpClient client = new HttpClient(handler);
            // A relative or malformed url leaves BaseAddress unset, so the url passed to Get must
            // then be absolute; otherwise the request throws and Get returns false.
            if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(mediaType ?? (json ? "application/json" : "*/*")));
            return client;
        }

        /// <summary>
        /// GET of url; status.Response holds the body, or the failure when false is returned.
        /// </summary>
        public static bool Get(string url, HttpClient client, AsyncStatus status)
        {
            try
            {
                // Running the async call through Task.Run and blocking on Result keeps any UI
                // synchronization context out of the await, avoiding a deadlock. Failures arrive
                // wrapped in AggregateException, which exceptionText unwraps.
                using (HttpResponseMessage response = Task.Run(() => client.GetAsync(url)).Result)
                {
                    string body = Task.Run(() => response.Content.ReadAsStringAsync()).Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        // The body is discarded on failure, and the status line is reported
                        // instead, e.g. "404 Not Found".
                        status.Response = failure(response);
                        return false;
                    }
                    status.Response = body;
                    return true;
                }
            }
            catch (Exception e)
            {
                status.Response = exceptionText(e);
                return false;
            }
        }

        /// <summary>
        /// GET of url into the file at path (replaced only on success).
        /// </summary>
        public static bool DownloadFile(string url, HttpClient client, string path, AsyncStatus status)
        {
            try
            {
                using (HttpResponseMessage response = Task.Run(() => client.GetAsync(url)).Result)
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        status.Response = failure(response);
                        return false;
                    }
                    // The whole body is read into memory before the file is opened, so a failed
                    // status or a read error leaves an existing file at path untouched.
                    byte[] data = Task.Run(() => response.Content.ReadAsByteArrayAsync()).Result;
                    File.WriteAllBytes(path, data);
                    status.Response = path;
                    return true;
                }
            }
            catch (Exception e)
            {
                status.Response = exceptionText(e);
                return false;
            }
        }

        /// <summary>
        /// PROPFIND of a registry folder (the client carries the Depth header); the multistatus
        /// document, or null when the listing failed.
        /// </summary>
        public static XmlDocument GetDirectoryContents(string url, HttpClient client)
        {
            try
            {
                // Content cannot be set on the shared client, so the request object carries the
                // allprop body.
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PROPFIND"), url)
                {
                    Content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:propfind xmlns:D=\"DAV:\"><D:allprop/></D:propfind>", Encoding.UTF8, "text/xml")
                };
                using (HttpResponseMessage response = Task.Run(() => client.SendAsync(request)).Result)
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        OutputLog.LOG("Listing \"" + url + "\" FAILED. " + failure(response), OutputLog.LOG_TYPE.ERROR);
                        return null;
                    }
                    XmlDocument xml = new XmlDocument();
                    // A body that is not XML makes LoadXml throw, which ends in the logged null
                    // result below.
                    xml.LoadXml(Task.Run(() => response.Content.ReadAsStringAsync()).Result);
                    return xml;
                }
            }
            catch (Exception e)
            {
                OutputLog.LOG("Listing \"" + url + "\" FAILED. " + exceptionText(e), OutputLog.LOG_TYPE.ERROR);
                return null;
            }
        }

        private static string failure(HttpResponseMessage response)
        {
            // Numeric code plus reason phrase, e.g. 503 with "Service Unavailable" gives "503
            // Service Unavailable".
            return ((int)response.StatusCode).ToString() + " " + response.ReasonPhrase;
        }

        private static string exceptionText(Exception e)
        {
            // Only AggregateException and HttpRequestException layers are peeled off. For example,
            // AggregateException → HttpRequestException → SocketException yields the socket
            // message, and unwrapping stops at the first exception of any other type.
            while (e.InnerException != null && (e is AggregateException || e is HttpRequestException))
                e = e.InnerException;
            return e.Message;
        }

        // ---- client certificates ----

        /// <summary>
        /// Valid certificates with a private key from the user's personal store, keyed by
        /// "subject &lt;separator&gt; issuer (thumbprint)".
        /// </summary>
        public static Dictionary<string, X509Certificate2> AllEligibleClientCertificates(string separator)
        {
            Dictionary<string, X509Certificate2> certificates = new Dictionary<string, X509Certificate2>();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                // OpenExistingOnly makes a missing store throw; nothing here catches that, so it
                // reaches the caller after the store is closed.
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                foreach (X509Certificate2 c in store.Certificates)
                {
                    // A certificate without a private key cannot authenticate the client, and one
                    // outside its validity window is skipped.
                    if (!c.HasPrivateKey || c.NotAfter < DateTime.Now || c.NotBefore > DateTime.Now)
                        continue;
                    // With separator " / ", a key looks like "client / Issuing CA (thumbprint)". A
                    // repeated key keeps the certificate seen last.
                    certificates[c.GetNameInfo(X509NameType.SimpleName, false) + separator + c.GetNameInfo(X509NameType.SimpleName, true) + " (" + c.Thumbprint + ")"] = c;
                }
            }
            finally
            {
                store.Close();
            }
            return certificates;
        }

        public static X509Certificate2 FindCertificate(string thumbprint)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                // validOnly is false, so expired or untrusted certificates are found as well.
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                return found.Count > 0 ? found[0] : null;
            }
            catch (CryptographicException)
            {
                // A store that cannot be opened counts as no certificate found.
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Makes the certificate with this thumbprint the one offered by clients made from now on.
        /// </summary>
        public static bool SetCertificateFromThumbprint(object thumbprint)
        {
            // A null or unknown thumbprint returns false and keeps the current certificate;
            // ClearRegistryCertificate is the only way to remove it.
            X509Certificate2 certificate = thumbprint == null ? null : FindCertificate(thumbprint.ToString());
            if (certificate == null)
                return false;
            c_registryCertificate = certificate;
            return true;
        }

        public static void ClearRegistryCertificate()
        {
            c_registryCertificate = null;
        }

        // ---- authentications ----

        /// <summary>
        /// Copies of the known authentications by name, read from the file on first use.
        /// </summary>
        public static Dictionary<string, SoaScapeAuth> GetAuthentications()
        {
            // The file is read once per process; later calls use the cache even if the file
            // changes on disk.
            if (c_authentications == null)
                c_authentications = loadAuthentications();
            // Clones are returned so that callers' edits don't reach the cache until they are
            // passed to SetAuthentications.
            return c_authentications.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
        }

        public static void SetAuthentications(Dictionary<string, SoaScapeAuth> authentications)
        {
            // The cache is updated even if the write below fails, because saveAuthentications only
            // logs its errors.
            c_authentications = authentications.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            saveAuthentications();
        }

        // authentications/auth[@name, @integrated, @user, @domain, @keepPassword, @certificate, @password]
        private static Dictionary<string, SoaScapeAuth> loadAuthentications()
        {
            Dictionary<string, SoaScapeAuth> authentications = new Dictionary<string, SoaScapeAuth>();
            try
            {
                // A missing file means no authentications, not an error.
                if (!File.Exists(authFilePath))
                    return authentications;
                XmlDocument xml = new XmlDocument();
                xml.Load(authFilePath);
                // GetAttribute returns "" for a missing attribute. Only the exact text "true"
                // turns on the boolean flags.
                foreach (XmlElement e in xml.DocumentElement.SelectNodes("auth"))
                {
                    SoaScapeAuth auth = new SoaScapeAuth(e.GetAttribute("name"))
                    {
                        IntegratedAuth = e.GetAttribute("integrated") == "true",
                        UserId = e.GetAttribute("user"),
                        Domain = e.GetAttribute("domain"),
                        KeepPassword = e.GetAttribute("keepPassword") == "true",
                        CertThumbPrint = e.HasAttribute("certificate") ? e.GetAttribute("certificate") : null,
                    };
                    // UseCertificate is not stored in the file; it follows from the presence of
                    // the certificate attribute, which saveAuthentications writes only when
                    // UseCertificate is set.
                    auth.UseCertificate = auth.CertThumbPrint != null;
                    if (auth.KeepPassword && e.HasAttribute("password"))
                        auth.SetPassword(Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(e.GetAttribute("password")), null, DataProtectionScope.CurrentUser)));
                    // A repeated name keeps the last entry.
                    authentications[auth.Name] = auth;
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Reading the authentications " + authFilePath, e);
            }
            // After an error, the entries read before it are still returned.
            return authentications;
        }

        private static void saveAuthentications()
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                XmlElement root = xml.CreateElement("authentications");
                xml.AppendChild(root);
                foreach (SoaScapeAuth auth in c_authentications.Values)
                {
                    XmlElement e = xml.CreateElement("auth");
                    e.SetAttribute("name", auth.Name);
                    e.SetAttribute("integrated", auth.IntegratedAuth ? "true" : "false");
                    e.SetAttribute("user", auth.UserId ?? "");
                    e.SetAttribute("domain", auth.Domain ?? "");
                    e.SetAttribute("keepPassword", auth.KeepPassword ? "true" : "false");
                    if (auth.UseCertificate && !string.IsNullOrWhiteSpace(auth.CertThumbPrint))
                        e.SetAttribute("certificate", auth.CertThumbPrint);
                    // A password is written only when it is to be kept and one is stored;
                    // otherwise it is absent from the file and must be supplied again after a
                    // reload.
                    string password = auth.GetPassword(out bool stored);
                    if (auth.KeepPassword && stored)
                        e.SetAttribute("password", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser)));
                    root.AppendChild(e);
                }
                // The Reconciler folder may not exist on first save; xml.Save then overwrites the
                // whole file.
                Directory.CreateDirectory(Path.GetDirectoryName(authFilePath));
                xml.Save(authFilePath);
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Saving the authentications " + authFilePath, e);
            }
        }
    }
}
