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
    public class EndpointEntity : SoaEntity
    {
        public List<EndpointEntity> CascadedFrom { get; set; }
        public EndpointEntity CascadedTo { get; set; }
        public string ChosenServiceName { get; set; }
        public string CleanProtectedEndpointButHost { get; set; }
        public string CleanResolutionPath { get; set; }
        public string DisplayName { get; set; }
        public string DisplayName2 { get; set; }
        public static EndpointEntity GetEndpointFromTuple(Tuple<string, string, string> p0, List<EndpointRegistry> p1, out string p2) { throw new NotImplementedException("gap"); }
        public string HostReference { get; set; }
        public bool Infrastructure { get; set; }
        public string InfrastructureDisplayName { get; set; }
        public IntermediaryEntity Intermediary { get; set; }
        public string IntermediaryGivenId { get; set; }
        public string IntermediaryGivenName { get; set; }
        public bool IsDirectEndpoint { get; set; }
        public bool IsEnabled { get; set; }
        public string LongName { get; set; }
        public ServiceEntity Parent { get; set; }
        public EndpointPolicy Policy { get; set; }
        public EndpointAccessInfo PolicyAccessInfo { get; set; }
        public string ProtectedEndpoint { get; set; }
        public string ProtectedEndpointButHost { get; set; }
        public string ProtectedEndpointHost { get; set; }
        public ApplEntity ProvidingApplication { get; set; }
        public string ResolutionPath { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public string ServiceName { get; set; }
        public void SetCascadedTo(EndpointEntity p0) { throw new NotImplementedException("gap"); }
        public object Tag { get; set; }
        public string TargetNamespace { get; set; }
        public string CurrentServiceName { get; set; }
        public bool IsCascaded { get; set; }
        public bool IsServiceNameFromWSDL { get; set; }
        public bool IsSoap { get; set; }
        public List<string> MultipleServiceNames { get; set; }
        public string ServiceNameByUser { get; set; }
        public string ServiceNameFromWSDL { get; set; }
        public enum Markings
        {
            NO_HTTP_ROUTING,
            NO_POLICY,
            NO_PROTECTED_URL,
            NON_STANDARD_HTTP_ROUTING,
        }
    }
}
