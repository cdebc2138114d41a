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
    public class LinkEntity : SoaEntity
    {
        public SourcePolicy PolicySource { get; set; }
        public void AddSource(object p0) { throw new NotImplementedException("gap"); }
        public SoaEntity Consumed { get; set; }
        public EndpointEntity ConsumedEndpoint { get; set; }
        public ServiceEntity ConsumedService { get; set; }
        public ApplEntity Consumer { get; set; }
        public string DisplayName { get; set; }
        public SourcePolicy RelationSourcePolicy { get; set; }
        public void RemoveSource(object p0) { throw new NotImplementedException("gap"); }
        public void RemoveSources(object p0) { throw new NotImplementedException("gap"); }
        public string SourcesString { get; set; }
    }
}
