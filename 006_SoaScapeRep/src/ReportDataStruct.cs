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
    public class ReportDataStruct
    {
        public ReportDataStruct(string p0) { throw new NotImplementedException("gap"); }
        public string LastError { get; set; }
        public bool WriteDependencies() { throw new NotImplementedException("gap"); }
        public bool WriteDescriptions(object p0, bool p1, bool p2) { throw new NotImplementedException("gap"); }
        public bool WriteProperties() { throw new NotImplementedException("gap"); }
    }
}
