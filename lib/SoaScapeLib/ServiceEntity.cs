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
    public class ServiceEntity : SoaEntity
    {
        public ApplEntity ApplicationVersion { get; set; }
        public void AutoRename() { throw new NotImplementedException("gap"); }
        public bool CanAddEndpoint(EndpointEntity p0, bool p1, out List<string> p2) { throw new NotImplementedException("gap"); }
        public List<ApplEntity> ConsumedByApplications { get; set; }
        public ApplEntity DeployedApplication { get; set; }
        public List<EndpointEntity> Endpoints { get; set; }
        public bool Infrastructure { get; set; }
        public List<EndpointEntity> MediatedEndpts { get; set; }
        public bool MoveTo(ApplEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public string NameAndVersion { get; set; }
        public new List<ServiceEntity> Originated { get; set; }
        public ServiceEntity OriginService { get; set; }
        public ApplEntity Parent { get; set; }
        public SoaEntity Service { get; set; }
        public string VerboseNameInDomain { get; set; }
        public string Version { get; set; }
        public bool HasMediatedEndpoints { get; set; }
        public string OwnInfoURL { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public List<ServiceEntity> ServiceVersions { get; set; }
        public void UpdateFromEndpoint(EndpointDB p0) { throw new NotImplementedException("gap"); }
    }
}
