using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace SoaScapeRep
{
    public class ReportUtil : ReportUtilCommon
    {
        public ReportUtil(string p0, string p1) { throw new NotImplementedException("gap"); }
        public string RegistryURL { get; set; }
        public void SetBasicAuthentication(string p0, string p1, string p2) { throw new NotImplementedException("gap"); }
        public bool WriteReports(object p0, string p1, object p2, bool p3, bool p4, bool p5, bool p6) { throw new NotImplementedException("gap"); }
    }
}
