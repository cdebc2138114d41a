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
    public class AdministratorEntity : SoaEntity
    {
        public List<ApplEntity> ManagedApplications { get; set; }
        public List<BusinessUnitEntity> ManagedBusinessUnits { get; set; }
        public List<OrgEntity> ManagedOrganizations { get; set; }
        public bool AddApplication(ApplEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool AddBusinessUnit(BusinessUnitEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool AddOrganization(OrgEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public BusinessUnitEntity BusinessUnit { get; set; }
        public void ChangeName(string p0) { throw new NotImplementedException("gap"); }
        public string Email { get; set; }
        public bool MainContact { get; set; }
        public void Move(BusinessUnitEntity p0) { throw new NotImplementedException("gap"); }
        public string Phone { get; set; }
        public string RebuildSpecificScopeLists() { throw new NotImplementedException("gap"); }
        public bool RemoveFromScopeList(SoaEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool SpecificAppsOnly { get; set; }
        public string UserId { get; set; }
        public void VerifyMajorChanges(BusinessUnitEntity p0, bool p1, out string p2) { throw new NotImplementedException("gap"); }
    }
}
