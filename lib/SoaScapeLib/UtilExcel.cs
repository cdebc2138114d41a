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
    public class UtilExcel
    {
        public bool SaveDataAndExit(string p0, DataTable p1, out string p2) { throw new NotImplementedException("gap"); }
        public UtilExcel() { throw new NotImplementedException("gap"); }
        public UtilExcel(string p0) { throw new NotImplementedException("gap"); }
        public void CloseExcel() { throw new NotImplementedException("gap"); }
        public DataTable GetData(string p0) { throw new NotImplementedException("gap"); }
        public bool SaveDataAndExit(string p0, List<ComponentEntity> p1, bool p2, out string p3) { throw new NotImplementedException("gap"); }
    }
}
