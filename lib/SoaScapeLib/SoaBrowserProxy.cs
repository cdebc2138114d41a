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
    public class SoaBrowserProxy
    {
        public static bool IsDatabaseLocked { get; set; }
        public static bool LockDB(out string p0, bool p1) { throw new NotImplementedException("gap"); }
        public static void ProcessCommandForPreview(ReconcileCommand p0, ApplEntity p1, ServiceEntity p2, out EndpointDB p3) { throw new NotImplementedException("gap"); }
        public static bool SaveEntireDB(UtilDB p0, out string p1) { throw new NotImplementedException("gap"); }
        public static bool UnlockDB(out string p0, bool p1) { throw new NotImplementedException("gap"); }
        public static bool UpgradeDB(string p0, bool p1, out bool p2) { throw new NotImplementedException("gap"); }
    }
}
