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
    public partial class IntermediaryEntity : SoaEntity
    {
        public List<EndpointDB> EndpointsDB { get; set; }
        public IntermediaryExceptions Exceptions { get; set; }
        public List<AdministratorEntity> GetAllConsumerAdmins() { throw new NotImplementedException("gap"); }
        public List<ApplEntity> GetAllConsumers() { throw new NotImplementedException("gap"); }
        public List<AdministratorEntity> GetAllProviderAdmins() { throw new NotImplementedException("gap"); }
        public List<ApplEntity> GetAllProviders() { throw new NotImplementedException("gap"); }
        public string GetMonitorDirectoryName() { throw new NotImplementedException("gap"); }
        public HostEntity Host { get; set; }
        public ApplEntity InfraComponent { get; set; }
        public string IntermediaryType { get; set; }
        public static List<string> IntermediaryTypes { get; set; }
        public static bool IsIntermediaryHostAddress(ServiceDomainEntity p0, string p1) { throw new NotImplementedException("gap"); }
        public string Product { get; set; }
        public void Rename(string p0) { throw new NotImplementedException("gap"); }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public void SetHost(HostEntity p0) { throw new NotImplementedException("gap"); }
        public void SetMonitorDirectoryName(string p0) { throw new NotImplementedException("gap"); }
        public void SetProduct(string p0) { throw new NotImplementedException("gap"); }
        public XmlDocument XmlDefinition { get; set; }
        public bool IsApiGateway { get; set; }
    }
}
