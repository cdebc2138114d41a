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
    public partial class FormMaster : FormRoot
    {
        public virtual void VisualizeNeedsConfiguration() { throw new NotImplementedException("gap"); }
        public virtual string GetWorkDirectory() { throw new NotImplementedException("gap"); }
        protected virtual void SetWorkDirectory(string path) { throw new NotImplementedException("gap"); }
        public virtual bool DoOnFormClosing(Form otherForm, FormClosingEventArgs e) { throw new NotImplementedException("gap"); }
        public virtual void DoOnFormActivated(TextBox textOutput, ToolStripItem dbStatus = null, ToolStripItem muteStatus = null, ToolStripMenuItem menuMute = null) { throw new NotImplementedException("gap"); }
        public virtual void DoOnDatabaseSaveNeeded(ToolStripItem visualizingItem, bool needed) { throw new NotImplementedException("gap"); }
        public virtual void SaveDatabaseInForm(Form activeForm, ToolStripItem visualisingItem = null) { throw new NotImplementedException("gap"); }
        public virtual StringCollection GetAgentSelections() { throw new NotImplementedException("gap"); }
        public virtual void SaveAgentSelections(StringCollection json) { throw new NotImplementedException("gap"); }
        public virtual StringCollection GetAllFormsLayouts() { throw new NotImplementedException("gap"); }
        public virtual void SaveAllFormsLayouts(StringCollection layouts) { throw new NotImplementedException("gap"); }
        public virtual StringCollection GetTreeDisplayChoices2() { throw new NotImplementedException("gap"); }
        public virtual FormRoot EnforceFormWithPortfolio(out string err) { throw new NotImplementedException("gap"); }
        public ImageList ImageListDiv { get; set; }
        public ImageList ImageListTree { get; set; }
        public ImageList ImageListTree2 { get; set; }
        public ImageList TreeImageListOne() { throw new NotImplementedException("gap"); }
        public BaseSettings UserSettings { get; set; }
    }
}
