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
    public static class UtilZip
    {
        public static bool CheckExtractFile(string p0, string p1, string p2, string p3, out string p4) { throw new NotImplementedException("gap"); }
        public static void GetAllEntries(string p0, RegistryEntry p1, string p2) { throw new NotImplementedException("gap"); }
        public static string ReadFile(ZipFile p0, string p1, string p2) { throw new NotImplementedException("gap"); }
    }
}
