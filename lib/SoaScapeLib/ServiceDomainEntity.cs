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
    public class ServiceDomainEntity : SoaEntity
    {
        public List<EndpointDB> AllMediatedEndpoints { get; set; }
        public void ChangeName(string p0) { throw new NotImplementedException("gap"); }
        public List<ApplEntity> DeployedApplications { get; set; }
        public List<ApplEntity> DeployedRealApplications { get; set; }
        public List<ServiceEntity> DeployedServices { get; set; }
        public List<string> GetAllInfraCertsStr() { throw new NotImplementedException("gap"); }
        public List<HostEntity> Hosts { get; set; }
        public List<IntermediaryEntity> Intermediaries { get; set; }
        public RegistryReconciler Reconciler { get; set; }
        public List<ApplEntity> DeployedConsumers { get; set; }
        public List<EndpointDB> DuplicatedEndpoints { get; set; }
        public EndpointDB EndpointWithId(string p0) { throw new NotImplementedException("gap"); }
        public EndpointDB EndpointWithRegistryUrl(string p0) { throw new NotImplementedException("gap"); }
    }
}
