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
    public class HostingEntity : SoaEntity
    {
        public List<ApplEntity> Applications { get; set; }
        public void BuildAppReferences() { throw new NotImplementedException("gap"); }
        public int HostCount { get; set; }
        public List<HostEntity> Hosts { get; set; }
        public void Rename(string p0) { throw new NotImplementedException("gap"); }
        public enum Env
        {
            Stage,
        }
    }
}
