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
    public class EndpointDB : EndpointEntity
    {
        public EndpointRegistry AttachedEndpointRegistry { get; set; }
        public List<ApplEntity> ConsumedByApplications { get; set; }
        public Markings Flags { get; set; }
        public bool InfrastructureService { get; set; }
        public bool IsGatewayEndpoint { get; set; }
        public bool IsAttached { get; set; }
    }
}
