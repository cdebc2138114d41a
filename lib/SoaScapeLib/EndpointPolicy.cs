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
    public class EndpointPolicy : Entity
    {
        public EndpointPolicy(EndpointRegistry p0, ServiceDomainEntity p1) { throw new NotImplementedException("gap"); }
        public EndpointAccessInfo AccessInfo { get; set; }
        public static bool MatchAlgorithm(EndpointAccessInfo p0, ApplEntity p1) { throw new NotImplementedException("gap"); }
        public static void MatchAlgorithmAndTrace(EndpointAccessInfo p0, ApplEntity p1, out List<Tuple<MatchingCode, string>> p2) { throw new NotImplementedException("gap"); }
        public void ProcessRestrictions(List<string> p0, List<string> p1) { throw new NotImplementedException("gap"); }
        public string RuleText() { throw new NotImplementedException("gap"); }
        public void SetRestrictions(EndpointAccessInfo p0) { throw new NotImplementedException("gap"); }
        public static bool TracesEqual(List<Tuple<MatchingCode, string>> p0, List<Tuple<MatchingCode, string>> p1) { throw new NotImplementedException("gap"); }
        public List<ApplEntity> AllowedRuntimeApps { get; set; }
        public List<LinkEntity> DeletedUse { get; set; }
        public EndpointDB Endpoint { get; set; }
        public List<LinkEntity> RegisteredUse { get; set; }
        public List<LinkEntity> UnregisteredUse { get; set; }
    }
}
