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
    public class ConnectorDisplayChoice
    {
        public static ConnectorDisplayChoice LastUsed { get; set; }
        public int GetChoiceIndex() { throw new NotImplementedException("gap"); }
        public void SetChoiceFromIndex(int p0) { throw new NotImplementedException("gap"); }
        public bool ShowingAllInterconnections { get; set; }
        public bool ShowingApiInterconnections { get; set; }
        public string VerboseChoice() { throw new NotImplementedException("gap"); }
    }
}
