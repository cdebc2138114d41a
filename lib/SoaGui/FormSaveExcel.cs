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
    public partial class FormSaveExcel : Form
    {
        public IEnumerable<ServiceDomainEntity> DomainsToSave { get; set; }
        public bool IncludeProperties { get; set; }
        public bool SaveAll { get; set; }
        public bool SaveComposites { get; set; }
        public bool UseNewLine { get; set; }
    }
}
