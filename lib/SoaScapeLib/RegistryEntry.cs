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
    public class RegistryEntry
    {
        public RegistryEntry(bool p0) { throw new NotImplementedException("gap"); }
        public void AddChild(RegistryEntry p0) { throw new NotImplementedException("gap"); }
        public List<RegistryEntry> DirChildren { get; set; }
        public List<RegistryEntry> FileChildren { get; set; }
        public string Link { get; set; }
        public string Name { get; set; }
    }
}
