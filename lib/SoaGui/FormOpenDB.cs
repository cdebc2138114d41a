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
    public partial class FormOpenDB : Form
    {
        public FormOpenDB(string lastDatabase, StringCollection previousDatabases, string databaseDirectory) { throw new NotImplementedException("gap"); }
        public bool CheckUpgrade { get; set; }
        public string LastDatabase { get; set; }
        public StringCollection PreviousDatabases { get; set; }
        public string SelectedFile { get; set; }
    }
}
