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
using Reconciler;

namespace ApiUseInfo
{
    public class Layer7TraceRecorder
    {
        public static string GetLayer7PolicyTraceHeader(object policyVariables = null) { throw new NotImplementedException("gap"); }
        public object PolicyVariables { get; set; }
        public string TraceInfo { get; set; }
    }
}
