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
    public static class Housekeeping
    {
        public static string CurrentProductVersion() { throw new NotImplementedException("gap"); }
        public static string GetHousekeepingXML() { throw new NotImplementedException("gap"); }
        public static void SetBackupPathToDb(string p0) { throw new NotImplementedException("gap"); }
        public static bool VerifyReconcilerVersion(string version, out string buildTag, out string comment) { throw new NotImplementedException("gap"); }
    }
}
