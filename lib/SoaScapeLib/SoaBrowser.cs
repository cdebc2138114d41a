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
    public static class SoaBrowser
    {
        public static AdministratorEntity AddAdministrator(BusinessUnitEntity p0, string p1) { throw new NotImplementedException("gap"); }
        public static ApplEntity AddApplication(BusinessUnitEntity p0, string p1, bool p2) { throw new NotImplementedException("gap"); }
        public static ApplEntity AddApplicationVersion(ApplEntity p0, string p1, bool p2) { throw new NotImplementedException("gap"); }
        public static SoaEntity AddBusinessUnit(OrgEntity p0, string p1, bool p2, bool p3) { throw new NotImplementedException("gap"); }
        public static CompositeApplEntity AddCompositeAppl(string p0, string p1, BusinessUnitEntity p2, ApplEntity p3) { throw new NotImplementedException("gap"); }
        public static ApplEntity AddDeployedApplication(ApplEntity p0, ServiceDomainEntity p1, string p2, bool p3 = false) { throw new NotImplementedException("gap"); }
        public static LinkEntity AddDesignTimeUse(ApplEntity p0, ServiceEntity p1) { throw new NotImplementedException("gap"); }
        public static HostingEntity AddHostingEnv(string p0, HostingEntity.Env p1) { throw new NotImplementedException("gap"); }
        public static IntermediaryEntity AddIntermediary(string p0, ServiceDomainEntity p1, string p2, string p3) { throw new NotImplementedException("gap"); }
        public static SoaEntity AddOrganization(string p0) { throw new NotImplementedException("gap"); }
        public static void AddRegistryEntity(string p0, string p1, string p2, string p3, string p4, string p5) { throw new NotImplementedException("gap"); }
        public static LinkEntity AddRuntimeUse(ApplEntity p0, EndpointDB p1, SourcePolicy p2, SourceLog p3 = SourceLog.CUSTOM_ACTION) { throw new NotImplementedException("gap"); }
        public static SoaEntity AddService(ApplEntity p0, string p1) { throw new NotImplementedException("gap"); }
        public static ServiceDomainEntity AddServiceDomain(string p0) { throw new NotImplementedException("gap"); }
        public static SoaEntity AddServiceVersion(ServiceEntity p0, ApplEntity p1, string p2) { throw new NotImplementedException("gap"); }
        public static List<AddressEntity> AllAddresses { get; set; }
        public static List<AdministratorEntity> AllAdministrators { get; set; }
        public static List<ApplEntity> AllApplications { get; set; }
        public static List<ApplEntity> AllApplVersions { get; set; }
        public static List<CompositeApplEntity> AllComposites { get; set; }
        public static List<ConnectorEntity> AllConnectors { get; set; }
        public static List<ApplEntity> AllDeployedApplications { get; set; }
        public static List<ServiceEntity> AllDeployedServices { get; set; }
        public static List<LinkEntity> AllDesignTimeLinks { get; set; }
        public static IEnumerable<BusinessUnitEntity> AllExternalBusinessUnits { get; set; }
        public static List<HostingEntity> AllHostingEnvs { get; set; }
        public static List<IntermediaryEntity> AllIntermediaries { get; set; }
        public static IEnumerable<BusinessUnitEntity> AllInternalBusinessUnits { get; set; }
        public static List<EndpointDB> AllMediatedEndpointsDB { get; set; }
        public static List<OrgEntity> AllOrganizations { get; set; }
        public static List<PolicyKey> AllPolicyKeys { get; set; }
        public static List<LinkEntity> AllRuntimeLinks { get; set; }
        public static List<ServiceDomainEntity> AllServiceDomains { get; set; }
        public static List<ServiceEntity> AllServices { get; set; }
        public static List<ServiceEntity> AllServiceVersions { get; set; }
        public static void Anonymize() { throw new NotImplementedException("gap"); }
        public static void AnonymizeInfra() { throw new NotImplementedException("gap"); }
        public static string ConnectionString { get; set; }
        public static RegistryEntity CurrentRegistryEntity { get; set; }
        public static string DatabaseName { get; set; }
        public static HostingEntity DefaultHostingEnv { get; set; }
        public static List<LinkEntity> DetectPureDesignLinks() { throw new NotImplementedException("gap"); }
        public static List<LinkEntity> DetectRuntimeDirectLinks() { throw new NotImplementedException("gap"); }
        public static List<HostEntity> GetHostsFor(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public static List<IntermediaryEntity> GetIntermediariesFor(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public static HostEntity GetOrCreateHost(ServiceDomainEntity p0, string p1, string p2, out AddressEntity p3) { throw new NotImplementedException("gap"); }
        public static ServiceDomainEntity GetServiceDomain(string p0) { throw new NotImplementedException("gap"); }
        public static OrgEntity HomeOrganization { get; set; }
        public static bool IsLoaded() { throw new NotImplementedException("gap"); }
        public static bool IsRegistryLoaded { get; set; }
        public static string LastError { get; set; }
        public static void MoveDeployedApplication(ApplEntity p0, ApplEntity p1) { throw new NotImplementedException("gap"); }
        public static Dictionary<ServiceDomainEntity, List<EndpointPolicy>> PoliciesDictionary { get; set; }
        public static void ProcessHostAddresses() { throw new NotImplementedException("gap"); }
        public static Dictionary<ServiceDomainEntity, List<LinkEntity>> PureDesignLinks(out Dictionary<ServiceDomainEntity, List<ApplEntity>> p0, out List<string> p1) { throw new NotImplementedException("gap"); }
        public static void SetDbName(string p0) { throw new NotImplementedException("gap"); }
        public static void SetValuesForUpgrade() { throw new NotImplementedException("gap"); }
        public static List<string> VerifyDB(bool p0, out bool p1, out bool p2) { throw new NotImplementedException("gap"); }
        public static List<string> VerifyDeployedAppsXML(out bool p0) { throw new NotImplementedException("gap"); }
        public static List<string> VerifyDeploymentInfo() { throw new NotImplementedException("gap"); }
        public static List<string> VerifyEndpointsAndConsumers() { throw new NotImplementedException("gap"); }
        public static List<string> VerifyServiceVersions() { throw new NotImplementedException("gap"); }
    }
}
