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
    public class IntermediaryExceptions
    {
        public void ProcessPolicyInferred(out bool p0, out string p1) { throw new NotImplementedException("gap"); }
        public void SetAddPolicyInferredRouting(EndpointRegistry p0, string p1) { throw new NotImplementedException("gap"); }
        public bool TryGetUserRouting(EndpointRegistry p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool VerifyMultipleRoutings(EndpointRegistry p0, List<string> p1, out bool p2) { throw new NotImplementedException("gap"); }
    }
}
