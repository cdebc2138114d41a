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
    public class EndpointRegistry : EndpointEntity
    {
        public EndpointRegistry(string p0, IntermediaryEntity p1, bool p2) { throw new NotImplementedException("gap"); }
        public void AddAltRoutingFromPolicy(EndpointAccessInfo p0) { throw new NotImplementedException("gap"); }
        public EndpointDB AttachedEndpointDB { get; set; }
        public void AttachToEndpointDB(EndpointDB p0) { throw new NotImplementedException("gap"); }
        public void BeginServiceNameEdit() { throw new NotImplementedException("gap"); }
        public void CancelServiceNameEdit() { throw new NotImplementedException("gap"); }
        public string Enabled { get; set; }
        public Markings Flags { get; set; }
        public bool InfrastructureService { get; set; }
        public bool IsAttached { get; set; }
        public bool IsGatewayEndpoint { get; set; }
        public bool IsSurrogateEndpoint { get; set; }
        public string LastUpdate { get; set; }
        public bool LoadFromRegistry(IRegistryReader reader, out EndpointError error, bool p2) { throw new NotImplementedException("gap"); }
        public EndpointAccessInfo LoadRestrictionsFromPolicy(IRegistryReader reader, Layer7TraceRecorder traceRecorder) { throw new NotImplementedException("gap"); }
        public void RelinkToDbAndDettach() { throw new NotImplementedException("gap"); }
        public void SetProtectedEndpoint(string p0) { throw new NotImplementedException("gap"); }
        public string UrlRegistryFolder { get; set; }
    }
}
