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
    public class EndpointAccessInfo
    {
        public bool HasRestrictions { get; set; }
        public string InferredProtectedEndpoint { get; set; }
        public List<string> MultipleHttpRoutings { get; set; }
        public string RuleDef() { throw new NotImplementedException("gap"); }
        public string Verbose() { throw new NotImplementedException("gap"); }
        public List<string> Warnings { get; set; }
    }
}
