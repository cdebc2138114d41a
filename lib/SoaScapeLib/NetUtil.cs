using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace SoaScapeLib
{
    public static class NetUtil
    {
        public static Dictionary<string, X509Certificate2> AllEligibleClientCertificates(string p0) { throw new NotImplementedException("gap"); }
        public static void ClearRegistryCertificate() { throw new NotImplementedException("gap"); }
        public static bool DownloadFile(string p0, HttpClient p1, string p2, AsyncStatus p3) { throw new NotImplementedException("gap"); }
        public static bool Get(string p0, HttpClient p1, AsyncStatus p2) { throw new NotImplementedException("gap"); }
        public static Dictionary<string, SoaScapeAuth> GetAuthentications() { throw new NotImplementedException("gap"); }
        public static XmlDocument GetDirectoryContents(string p0, HttpClient p1) { throw new NotImplementedException("gap"); }
        public static HttpClient GetHttpClient(string p0, SoaScapeAuth p1, bool p2, string p3 = null) { throw new NotImplementedException("gap"); }
        public static void SetAuthentications(Dictionary<string, SoaScapeAuth> p0) { throw new NotImplementedException("gap"); }
        public static bool SetCertificateFromThumbprint(object p0) { throw new NotImplementedException("gap"); }
    }
}
