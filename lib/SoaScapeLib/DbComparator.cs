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
    public class DbComparator
    {
        public static string GetDefaultDbDirectoryUrl(string p0) { throw new NotImplementedException("gap"); }
        public bool GetPublishedDbInfo(string apiAddress, SoaScapeAuth auth) { throw new NotImplementedException("gap"); }
        public static string ServerDbDate { get; set; }
        public static string ServerDbName { get; set; }
        public bool UploadDatabase(string p0, string p1, bool p2, SoaScapeAuth p3) { throw new NotImplementedException("gap"); }
    }
}
