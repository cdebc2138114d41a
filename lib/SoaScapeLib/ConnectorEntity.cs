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
    public class ConnectorEntity : SoaEntity
    {
        public bool ConnectApplication(ApplEntity p0, ApplRole p1, out string p2) { throw new NotImplementedException("gap"); }
        public bool DisconnectApplication(ApplEntity p0, ApplRole p1, out string p2) { throw new NotImplementedException("gap"); }
        public ServiceDomainEntity ServiceDomain { get; set; }
        public ConnType Type { get; set; }
    }
}
