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
    public class PolicyKey : SoaEntity
    {
        public bool AddApplication(ApplEntity p0) { throw new NotImplementedException("gap"); }
        public List<ApplEntity> Applications { get; set; }
        public string DisplaySelectedImageKey() { throw new NotImplementedException("gap"); }
        public Dictionary<ApplEntity, string> GetPossibleAssocs(int p0, ServiceDomainEntity p1, string p2) { throw new NotImplementedException("gap"); }
        public string Identification { get; set; }
        public RestrictionType Kind { get; set; }
        public bool RemoveApplication(ApplEntity p0) { throw new NotImplementedException("gap"); }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public List<EndpointRegistry> Sources { get; set; }
        public void PrepareForRebuild() { throw new NotImplementedException("gap"); }
    }
}
