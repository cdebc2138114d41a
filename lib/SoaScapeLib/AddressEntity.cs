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
    public class AddressEntity : SoaEntity
    {
        public string Address { get; set; }
        public List<EndpointRegistry> ApiSources { get; set; }
        public void ClearTouched() { throw new NotImplementedException("gap"); }
        public List<string> Comments { get; set; }
        public string CommentString { get; set; }
        public void ConvertToDNS() { throw new NotImplementedException("gap"); }
        public void ConvertToIP() { throw new NotImplementedException("gap"); }
        public HostEntity Host { get; set; }
        public bool IsDnsName { get; set; }
        public List<EndpointRegistry> PolicySources { get; set; }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public bool VerifyCorrectIp() { throw new NotImplementedException("gap"); }
        public bool Touched { get; set; }
    }
}
