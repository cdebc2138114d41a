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
    public partial class FormRoot : Form
    {
        protected void initializeServiceDomainsCombo(ToolStripComboBox combo) { throw new NotImplementedException("gap"); }
        /// <summary>
        /// A SoaScape menu item holds the type of the form it opens in its Tag (see
        /// Form1.initSoaScapeMenu); an item without one (a submenu's parent) opens nothing.
        /// </summary>
        protected void MenuSoaScapeClick(object sender, EventArgs e)
        {
            Type formType = (sender as ToolStripItem)?.Tag as Type;
            if (formType == null)
                return;
            if (FsB.EnforceForm(formType, out string err) == null)
                FsB.INFORM_WARNING("Cannot open: " + err);
        }

        /// <summary>
        /// The master form holds the SoaScape menu (and overrides this); other forms get it from there.
        /// </summary>
        public virtual void CopySoaScapeMenuItems(Form destinationForm, ToolStripDropDownButton targetButton, EventHandler handler, bool removeFirst)
        {
            if (FsB.MasterForm != null && FsB.MasterForm != this)
                FsB.MasterForm.CopySoaScapeMenuItems(destinationForm, targetButton, handler, removeFirst);
        }
        protected void ReApplyColumnsFiltering(DataGridView grid) { throw new NotImplementedException("gap"); }
        protected void DisplayAssetTree(TreeView tree, AssetTreeDisplayChoice choice, bool p2, bool p3) { throw new NotImplementedException("gap"); }
        protected void DisplayInterconnectionsTree(TreeView tree, ConnectorDisplayChoice choice, Realm realm, ServiceDomainEntity dom) { throw new NotImplementedException("gap"); }
        protected void DisplayApiDrillInTree(TreeView tree, ServiceDomainEntity dom, bool p2, Filter filter) { throw new NotImplementedException("gap"); }
        protected void RedisplayDrillInAppNode(TreeNode node, ApplEntity appl, ServiceDomainEntity dom, Filter filter) { throw new NotImplementedException("gap"); }
        protected TreeNode ApplBranch(ApplEntity appl, AssetTreeDisplayChoice choice, TreeNode node, bool p3, bool p4) { throw new NotImplementedException("gap"); }
        protected void DeployedSvcsBranch(TreeNode node, AssetTreeDisplayChoice choice, ApplEntity appl, bool p3, bool p4) { throw new NotImplementedException("gap"); }
        protected void checkAllSpan(TreeView tree, TreeNode node, bool check) { throw new NotImplementedException("gap"); }
        protected Realm getRealm(string text) { throw new NotImplementedException("gap"); }
        protected void HideCheckBox(TreeNode node) { throw new NotImplementedException("gap"); }

        /// <summary>
        /// The tree of a registry command shows the whole runtime: versions, deployments, their
        /// APIs, endpoints and consumes, in every domain.
        /// </summary>
        protected AssetTreeDisplayChoice GetDisplayChoice4Commands()
        {
            AssetTreeDisplayChoice choice = new AssetTreeDisplayChoice("commands");
            choice.EntitiesToShow.Add(Tuple.Create(Realm.Outline, typeof(ApplEntity)));
            choice.EntitiesToShow.Add(Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)));
            choice.EntitiesToShow.AddRange(AssetTreeDisplayChoice.SelectableEntities.FindAll(e => e.Item1 == Realm.RUNTIME));
            choice.PathSwitch = Realm.RUNTIME;
            return choice;
        }
        protected Point HintsOffset { get; set; }
        protected void HighlightVerGridRow(ApplEntity appl, DataGridViewRow row) { throw new NotImplementedException("gap"); }
        protected void processGridValueChanged(DataGridView grid, DataGridViewCellEventArgs e) { throw new NotImplementedException("gap"); }
        protected virtual void clearWarning() { throw new NotImplementedException("gap"); }
        public virtual void UpdateClipboardDisplay(bool notEmpty) { throw new NotImplementedException("gap"); }
        public virtual bool RequiresRegistryLoaded { get; }
        public virtual bool UseHintsWindow { get; set; }
        public virtual bool RequiresServiceDomains { get; }
        public virtual bool RequiresRegistryAccess { get; }
        public virtual ToolStripItem GetDbSaveButton() => null;
        public virtual void ForceDomainToShow(ServiceDomainEntity dom) { throw new NotImplementedException("gap"); }
        protected virtual void dataGridViewAny_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("gap"); }
        protected virtual void dataGridViewAny_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("gap"); }
        protected virtual void dataGridViewAny_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException("gap"); }
        public virtual void InformSomeChangeApplied() { throw new NotImplementedException("gap"); }
        public virtual void EnforceTree(Realm realm, ServiceDomainEntity dom = null, List<Entity> bucket = null, string searchCaption = "") { throw new NotImplementedException("gap"); }
        public void buttonFilterGridColumnsAny_Click(object p0, EventArgs p1) { throw new NotImplementedException("gap"); }
        public SoaEntity GetTreeContextMenuEntity(object sender, out TreeView tree) { throw new NotImplementedException("gap"); }
        public void menuShowPolicy_Click(object p0, EventArgs p1, out string p2) { throw new NotImplementedException("gap"); }
        public void propertyGrid_CellClick(object p0, DataGridViewCellEventArgs p1) { throw new NotImplementedException("gap"); }
        public void realmChanged(string p0, ToolStripSplitButton p1, ToolStripComboBox p2) { throw new NotImplementedException("gap"); }
        public void tabControl_DragDrop(object p0, DragEventArgs p1) { throw new NotImplementedException("gap"); }
        public void tabControl_DragEnter(object p0, DragEventArgs p1) { throw new NotImplementedException("gap"); }
        public void tabControl_MouseDown(object p0, MouseEventArgs p1) { throw new NotImplementedException("gap"); }
        public void tabControl_MouseMove(object p0, MouseEventArgs p1) { throw new NotImplementedException("gap"); }
        public void tabControl_MouseUp(object p0, MouseEventArgs p1) { throw new NotImplementedException("gap"); }
        public void treeAny_AfterCheck(object p0, TreeViewEventArgs p1) { throw new NotImplementedException("gap"); }
        public void treeAny_BeforeCheck(object p0, TreeViewCancelEventArgs p1) { throw new NotImplementedException("gap"); }
        public bool treeAnyMenuMouseUp(object p0, MouseEventArgs p1, out Entity p2) { throw new NotImplementedException("gap"); }
    }
}
