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
    public class ApplEntity : ComponentEntity
    {
        public void AddIgnoreConsume(EndpointEntity p0) { throw new NotImplementedException("gap"); }
        public static void AdjustToString(bool p0) { throw new NotImplementedException("gap"); }
        public string Alias { get; set; }
        public string AsString() { throw new NotImplementedException("gap"); }
        public bool AttachToComposite(CompositeApplEntity p0) { throw new NotImplementedException("gap"); }
        public string BusinessOwner { get; set; }
        public BusinessUnitEntity BusinessUnit { get; set; }
        public void ChangeAliasName(string p0) { throw new NotImplementedException("gap"); }
        public bool ChangeApplGroupFlag(bool p0) { throw new NotImplementedException("gap"); }
        public bool CheckIsIgnoringConsume(EndpointEntity p0) { throw new NotImplementedException("gap"); }
        public CompositeApplEntity Composite { get; set; }
        public List<ConnectorEntity> Connectors { get; set; }
        public List<ApplEntity> ConsumedByApplications { get; set; }
        public List<EndpointEntity> ConsumedEndpoints { get; set; }
        public List<ServiceEntity> ConsumedServices { get; set; }
        public List<ApplEntity> DeployedInDomain(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public List<ServiceEntity> DeployedServices { get; set; }
        public void DettachFromComposite() { throw new NotImplementedException("gap"); }
        public static bool DisplayAddOnProperties { get; set; }
        public string DisplayName { get; set; }
        public List<ApplEntity> GetAllDeployed() { throw new NotImplementedException("gap"); }
        public List<GridEntry> GetGridFieldsDeplVers(bool p0, bool p1) { throw new NotImplementedException("gap"); }
        public List<Tuple<string, string, string>> GetIgnoredConsumes() { throw new NotImplementedException("gap"); }
        public static bool HasAddOnProperties { get; set; }
        public bool HasHostAddressFromService { get; set; }
        public bool HasServices { get; set; }
        public HostEntity Host { get; set; }
        public bool Infrastructure { get; set; }
        public static void InitializeAddOnProperties() { throw new NotImplementedException("gap"); }
        public bool IsExternal { get; set; }
        public List<LinkEntity> LinksAsConsumer() { throw new NotImplementedException("gap"); }
        public List<ServiceEntity> MediatedDeployedServices { get; set; }
        public static Dictionary<string, string> MergeProperties { get; set; }
        public void MoveTo(BusinessUnitEntity p0) { throw new NotImplementedException("gap"); }
        public ApplEntity OriginAppl { get; set; }
        public new List<ApplEntity> Originated { get; set; }
        public ServiceEntity OutlineServiceWithName(string p0) { throw new NotImplementedException("gap"); }
        public List<PolicyKey> PolicyKeys { get; set; }
        public static bool ProcessPropertySchema(XmlSchema p0) { throw new NotImplementedException("gap"); }
        public void RebuildApiUseArgs() { throw new NotImplementedException("gap"); }
        public void RemoveIgnoreConsume(string p0, string p1, string p2) { throw new NotImplementedException("gap"); }
        public void Rename(string p0) { throw new NotImplementedException("gap"); }
        public void SetAddOnPropertiesXml(XmlDocument p0) { throw new NotImplementedException("gap"); }
        public void SetHost(HostEntity p0, bool p1) { throw new NotImplementedException("gap"); }
        public static bool ShowContactsAsProperties { get; set; }
        public ApplEntity SpawnReplica(SoaEntity p0, SoaEntity p1, out ApplEntity p2, out ServiceEntity p3) { throw new NotImplementedException("gap"); }
        public List<Tuple<int, int, int>> Tag { get; set; }
        public string VerboseName2InDomain { get; set; }
        public string VerboseNameInDomain { get; set; }
        public string VerboseNameInDomainExtended { get; set; }
        public string VerboseTreeName { get; set; }
        public string Version { get; set; }
        public List<ApplEntity> ConnectedApps() { throw new NotImplementedException("gap"); }
        public string GetAdminsList(string separator) { throw new NotImplementedException("gap"); }
        public OrgEntity Organization { get; set; }
    }
}
