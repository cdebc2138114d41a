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
    public class HostEntity : SoaEntity
    {
        public bool AddAddress(AddressEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool AddDeployedApplication(ApplEntity p0) { throw new NotImplementedException("gap"); }
        public List<AddressEntity> Addresses { get; set; }
        public List<ApplEntity> Applications { get; set; }
        public string CommentString { get; set; }
        public bool DeleteAddress(AddressEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool Deleting { get; set; }
        public HostingEntity HostingEnv { get; set; }
        public bool Infrastructure { get; set; }
        public List<AddressEntity> IpAddresses { get; set; }
        public bool IsHostingDefault { get; set; }
        public bool IsInfrastructureHost { get; set; }
        public bool IsRequired { get; set; }
        public bool JoinHost(HostEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool MayAbsorbHost(HostEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public bool MayBeDeleted(out string p0) { throw new NotImplementedException("gap"); }
        public void MoveTo(HostingEntity p0) { throw new NotImplementedException("gap"); }
        public void RemoveAddress(AddressEntity p0, out string p1) { throw new NotImplementedException("gap"); }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public bool TryAddApplicationClean(ApplEntity p0, out bool p1, out string p2) { throw new NotImplementedException("gap"); }
        public string VerboseNameInDomain { get; set; }
        public string AddressesString(string p0) { throw new NotImplementedException("gap"); }
    }
}
