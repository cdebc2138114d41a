/*
 * Supplies the default behaviour of the master form: the settings getters and setters keep values
 * only in private fields for the session, and the window hooks pass work on to FsB and OutputLog.
 * A derived form can override the virtual members.
 */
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
    /// <summary>
    /// The base of the master form (Form1), which overrides these members with the program's
    /// settings; FsB.MasterForm refers to it.
    /// </summary>
    public partial class FormMaster : FormRoot
    {
        public virtual void VisualizeNeedsConfiguration() { }
        public virtual string GetWorkDirectory() { return m_workDirectory; }
        protected virtual void SetWorkDirectory(string path) { m_workDirectory = path; }
        /// <summary>
        /// By default saves the closing form's layout through FsB and returns true.
        /// </summary>
        public virtual bool DoOnFormClosing(Form otherForm, FormClosingEventArgs e) { FsB.SaveFormLayout(otherForm); return true; }
        /// <summary>
        /// This default uses only the text box, which becomes the target of OutputLog; the status
        /// items and the menu are left alone.
        /// </summary>
        public virtual void DoOnFormActivated(TextBox textOutput, ToolStripItem dbStatus = null, ToolStripItem muteStatus = null, ToolStripMenuItem menuMute = null) { OutputLog.SET_TEXTBOX(textOutput); }
        public virtual void DoOnDatabaseSaveNeeded(ToolStripItem visualizingItem, bool needed) { FsB.ShowStatus(visualizingItem, needed); }
        public virtual void SaveDatabaseInForm(Form activeForm, ToolStripItem visualisingItem = null) { }
        public virtual StringCollection GetAgentSelections() { return m_agentSelections; }
        public virtual void SaveAgentSelections(StringCollection json) { m_agentSelections = json; }
        public virtual StringCollection GetAllFormsLayouts() { return m_layouts; }
        public virtual void SaveAllFormsLayouts(StringCollection layouts) { m_layouts = layouts; }
        public virtual StringCollection GetTreeDisplayChoices2() { return m_treeDisplayChoices; }
        /// <summary>
        /// Without an override no portfolio form exists: err carries the reason and the result is
        /// null, which callers must check.
        /// </summary>
        public virtual FormRoot EnforceFormWithPortfolio(out string err) { err = "No portfolio window"; return null; }
        public ImageList ImageListDiv { get; set; }
        public ImageList ImageListTree { get; set; }
        public ImageList ImageListTree2 { get; set; }
        /// <summary>
        /// The image list of the SoaScape trees (images keyed "appl", "bu", "office", ...).
        /// </summary>
        public ImageList TreeImageListOne() { return ImageListTree; }
        public BaseSettings UserSettings { get; set; }

        private string m_workDirectory;
        private StringCollection m_agentSelections;
        private StringCollection m_layouts;
        /// <summary>
        /// Starts empty, unlike the other collections and the work directory, which stay null until
        /// their setters run.
        /// </summary>
        private StringCollection m_treeDisplayChoices = new StringCollection();
    }
}
