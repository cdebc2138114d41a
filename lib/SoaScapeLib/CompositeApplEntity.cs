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
    public class CompositeApplEntity : ComponentEntity
    {
        public List<ApplEntity> Applications { get; set; }
        public BusinessUnitEntity BusinessUnit { get; set; }
        public bool IsRedundant { get; set; }
        public bool MatchedInExcel { get; set; }
        public void MoveTo(BusinessUnitEntity p0) { throw new NotImplementedException("gap"); }
        public void SetAddOnPropertiesXml(XmlDocument p0) { throw new NotImplementedException("gap"); }
        public bool IsDeployedInDomain(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public bool ShouldPropagateName { get; set; }
    }
}
