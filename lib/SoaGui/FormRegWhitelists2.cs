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
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    public partial class FormRegWhitelists2 : Form
    {
        public FormRegWhitelists2(AddressEntity p0, List<EndpointRegistry> p1) { throw new NotImplementedException("gap"); }
        public FormRegWhitelists2(Dictionary<AddressEntity, List<EndpointRegistry>> p0, Dictionary<PolicyKey, List<EndpointRegistry>> p1) { throw new NotImplementedException("gap"); }
        public FormRegWhitelists2(PolicyKey p0, List<EndpointRegistry> p1) { throw new NotImplementedException("gap"); }
        public bool HasChanges { get; set; }
        public List<string> LogLines { get; set; }
    }
}
