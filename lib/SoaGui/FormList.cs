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
    public partial class FormList : Form
    {
        public FormList(IntermediaryEntity p0, List<Entity> p1, string p2, string p3, Image p4) { throw new NotImplementedException("gap"); }
        public FormList(SoaEntity p0, List<Entity> p1, string p2, string p3, Image p4) { throw new NotImplementedException("gap"); }
        public FormList(object p0, List<Entity> p1, string p2, bool p3, bool p4, bool doDelete) { throw new NotImplementedException("gap"); }
        public FormList(object p0, List<Entity> p1, string p2, bool p3, bool p4, object p5) { throw new NotImplementedException("gap"); }
        public FormList(object p0, List<Entity> p1, string p2, bool hasCheckbox, bool sortable, object p5, bool highlightFirstRow) { throw new NotImplementedException("gap"); }
        public FormList(string p0, List<object> p1) { throw new NotImplementedException("gap"); }
        public bool CancelTheRest { get; set; }
        public string InfoText { get; set; }
        public List<Entity> SelectedEntities { get; set; }
        public List<object> SelectedObjects { get; set; }
        public void SetButtons(string p0, string p1, string p2) { throw new NotImplementedException("gap"); }
        public void SetProcessSelected(bool p0, string p1) { throw new NotImplementedException("gap"); }
        public void ShowCancelAll(string p0) { throw new NotImplementedException("gap"); }
        public void ShowPanic(bool p0) { throw new NotImplementedException("gap"); }
    }
}
