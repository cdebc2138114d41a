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
    public class RegistryEntity : SoaEntity
    {
        public List<IntermediaryEntity> AllIntermediaries { get; set; }
        public string SecurityDomain { get; set; }
        public string URL { get; set; }
        public string URL2 { get; set; }
        public string User { get; set; }
        public void SetValues(string p0, string p1, string p2, string p3, string p4, string p5) { throw new NotImplementedException("gap"); }
    }
}
