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
using SoaGui;
using ApiUseInfo;

namespace Reconciler
{
    public partial class FormServices : FormRoot
    {
        public void ModelChanged(ModelEvent p0, bool p1, ServiceDomainEntity p2) { throw new NotImplementedException("gap"); }
    }
}
