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
    public class BusinessUnitEntity : SoaEntity
    {
        public void SetMainContact(AdministratorEntity admin, out string error) { throw new NotImplementedException("gap"); }
        public IEnumerable<AdministratorEntity> Administrators { get; set; }
        public List<ApplEntity> Applications { get; set; }
        public ApplEntity ApplicationWithName(string p0) { throw new NotImplementedException("gap"); }
        public string BusinessOwner { get; set; }
        public List<ApplEntity> DeployedAppsInDomain(ServiceDomainEntity p0, Realm p1 = Realm.ASSESSED) { throw new NotImplementedException("gap"); }
        public string DisplayName { get; set; }
        public bool Infrastructure { get; set; }
        public void MoveTo(OrgEntity p0) { throw new NotImplementedException("gap"); }
        public OrgEntity Organization { get; set; }
        public List<ServiceEntity> ServiceVersions { get; set; }
    }
}
