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
using Reconciler;

namespace ArchiMateExchange
{
    public partial class FormExchange : Form
    {
        public FormExchange(Dictionary<string, string> p0, DataTable p1) { throw new NotImplementedException("gap"); }
        public Dictionary<string, string> MergeInfo { get; set; }
    }
}
