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
    public class UtilDB : IDisposable
    {
        public void Dispose() { throw new NotImplementedException("gap"); }
        public UtilDB(string connectionString) { throw new NotImplementedException("gap"); }
        public static bool CreateNewDB(string p0, List<string> p1) { throw new NotImplementedException("gap"); }
        public DataSet DataSet { get; set; }
        public bool EraseAllRecords(string p0) { throw new NotImplementedException("gap"); }
        public bool EraseRecords(string p0, string p1) { throw new NotImplementedException("gap"); }
        public string LastError { get; set; }
        public bool Load(string p0, string p1) { throw new NotImplementedException("gap"); }
        public bool Save() { throw new NotImplementedException("gap"); }
    }
}
