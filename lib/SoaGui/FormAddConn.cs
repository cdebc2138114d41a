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
    public partial class FormAddConn : Form
    {
        public FormAddConn(ConnType p0, object p1, object p2) { throw new NotImplementedException("gap"); }
        public FormAddConn(ConnectorEntity p0, object p1) { throw new NotImplementedException("gap"); }
        public SoaEntity Connector { get; set; }
    }
}
