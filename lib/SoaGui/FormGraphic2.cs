using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    public partial class FormGraphic2 : Form
    {
        public FormGraphic2(List<AgentEntity> p0, object p1, ServiceDomainEntity p2) { throw new NotImplementedException("gap"); }
    }
}
