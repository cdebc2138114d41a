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
    public partial class FormDlg : Form
    {
        public FormDlg(string caption, object text, string footer, Style style = Style.Info) { throw new NotImplementedException("gap"); }
        public enum Style
        {
            Info,
            Ok,
            YES_NO,
            YesNo,
            stYesNoCancel,
        }
    }
}
