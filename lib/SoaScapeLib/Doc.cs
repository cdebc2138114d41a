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
    public static class Doc
    {
        public static void SET_OUTPUT(WebView2 p0, Context p1) { throw new NotImplementedException("gap"); }
        public static void SetDocDirectoryPath(string p0) { throw new NotImplementedException("gap"); }
        public enum Context
        {
            Start,
        }
    }
}
