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
    public static class FsB
    {
        public static DataGridViewRow GetDestinationRow(DataGridView p0, DragEventArgs p1) { throw new NotImplementedException("gap"); }
        public static void AddPolicyNode(EndpointEntity p0, TreeNode p1) { throw new NotImplementedException("gap"); }
        public static Color BackColorInactive { get; set; }
        public static Color BackColorOrange { get; set; }
        public static void BEEP() { throw new NotImplementedException("gap"); }
        public static List<Entity> BrowsedEntities() { throw new NotImplementedException("gap"); }
        public static string BrowsingCaption { get; set; }
        public static bool CheckFile(string p0) { throw new NotImplementedException("gap"); }
        public static void ClearHighlight(TreeView p0) { throw new NotImplementedException("gap"); }
        public static Control CloneControl(Control p0) { throw new NotImplementedException("gap"); }
        public static ToolStripMenuItem CloneMenuItem(ToolStripMenuItem p0, EventHandler p1) { throw new NotImplementedException("gap"); }
        public static string CloneMenuSeparator(ToolStripSeparator p0) { throw new NotImplementedException("gap"); }
        public static void CloseHintsIfActive(Form p0 = null) { throw new NotImplementedException("gap"); }
        public static void CloseSearchIfActive(Form p0) { throw new NotImplementedException("gap"); }
        public static ServiceDomainEntity CurrentServiceDomain { get; set; }
        public static Point DefaultPopupLocation(Form p0) { throw new NotImplementedException("gap"); }
        public static bool DeleteAll(List<Entity> p0) { throw new NotImplementedException("gap"); }
        public static FormHints DoHints(Form p0, string p1, Point p2, int p3, bool p4 = false) { throw new NotImplementedException("gap"); }
        public static void DoMenuDeselect(object p0) { throw new NotImplementedException("gap"); }
        public static void DoMenuFind(object sender, Form form) { throw new NotImplementedException("gap"); }
        public static void DoMenuFindBrowse(TreeView p0, Form p1, string p2 = null) { throw new NotImplementedException("gap"); }
        public static void DoMenuInvert(object p0) { throw new NotImplementedException("gap"); }
        public static Form DoMenuSelectAgents(object sender, Form p1) { throw new NotImplementedException("gap"); }
        public static FormRoot EnforceForm(Type p0, out string p1) { throw new NotImplementedException("gap"); }
        public static bool EnsureWorkSubdirectories(string p0, List<string> p1, out string p2, bool p3) { throw new NotImplementedException("gap"); }
        public static void ExecuteShell(string p0) { throw new NotImplementedException("gap"); }
        public static void ExpandGrid(DataGridView p0, object p1) { throw new NotImplementedException("gap"); }
        public static DataGridViewRow GetDestinationRow(DataGridView p0, DragEventArgs p1, out Point p2) { throw new NotImplementedException("gap"); }
        public static ConnectorDisplayChoice GetDisplayChoiceApi() { throw new NotImplementedException("gap"); }
        public static Icon GetIcon() { throw new NotImplementedException("gap"); }
        public static TreeNode GetNodeOnMenuClick(object p0, EventArgs p1, bool p2 = false, Type p3 = null) { throw new NotImplementedException("gap"); }
        public static DataGridViewRow GetRowOfEntity(DataGridView p0, HostEntity p1) { throw new NotImplementedException("gap"); }
        public static List<Entity> GetSelectedEntites(object p0) { throw new NotImplementedException("gap"); }
        public static Entity GetSingleSelectedEntity(DataGridView p0) { throw new NotImplementedException("gap"); }
        public static TreeNode GetSoaEntityClass(TreeView p0, Type p1) { throw new NotImplementedException("gap"); }
        public static TreeNode GetSoaEntityNode(TreeView p0, Entity p1) { throw new NotImplementedException("gap"); }
        public static void GetTreeChoicesFromSettings() { throw new NotImplementedException("gap"); }
        public static void HightlightEntities(List<Entity> p0, TreeView p1, bool p2 = false, bool p3 = false, bool p4 = false, bool doNotDoBrowsingHints = false) { throw new NotImplementedException("gap"); }
        public static void HightlightNode(TreeNode p0, bool p1 = false) { throw new NotImplementedException("gap"); }
        public static void INFORM(string text, string caption = null, Form owner = null) { throw new NotImplementedException("gap"); }
        public static void INFORM_BLOCK(string text, string caption = null, Form owner = null) { throw new NotImplementedException("gap"); }
        public static void INFORM_WARNING(string text, string caption = null, Form owner = null) { throw new NotImplementedException("gap"); }
        public static void InitializeToggle(ToolStripButton p0, bool p1) { throw new NotImplementedException("gap"); }
        public static void InsertPolicyKeyNodes(ApplEntity p0, TreeNode p1) { throw new NotImplementedException("gap"); }
        public static bool IsBrowsingActive(Form p0, TreeView p1) { throw new NotImplementedException("gap"); }
        public static bool IsButtonEnabled(ToolStripButton p0) { throw new NotImplementedException("gap"); }
        public static bool IsButtonToggleOn(ToolStripButton p0) { throw new NotImplementedException("gap"); }
        public static bool IsTabPageVisible(TabPage p0) { throw new NotImplementedException("gap"); }
        public static void LoadFormLayoutFromSettings(Form p0, string p1 = null, bool p2 = false) { throw new NotImplementedException("gap"); }
        public static void LoadLastUsedTreeChoice() { throw new NotImplementedException("gap"); }
        /// <summary>
        /// Loads the database file into SoaBrowser; a failure is logged, and with notify also shown.
        /// </summary>
        public static bool LoadSoabrowserDatabase(bool notify, string path)
        {
            SoaBrowser.SetDbName(path);
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
            {
                if (SoaBrowserProxy.LoadEntireDB(db, out string error))
                {
                    OutputLog.LOG("Database loaded: " + path, OutputLog.LOG_TYPE.INFORM);
                    return true;
                }
                if (notify) OutputLog.LOG_NOTIFY("Unable to load the database " + path + "\r\n" + error, OutputLog.LOG_TYPE.ERROR);
                else OutputLog.LOG("Unable to load the database " + path + ": " + error, OutputLog.LOG_TYPE.ERROR);
                return false;
            }
        }
        public static FormMaster MasterForm { get; set; }
        public static DialogResult PROMPT(string text, MessageBoxButtons buttons, string caption = null, Form owner = null) { throw new NotImplementedException("gap"); }
        public static DialogResult PROMPT_WARNING(string text, MessageBoxButtons buttons, string caption = null, Form owner = null) { throw new NotImplementedException("gap"); }
        public static void PropagateSelectedDomainChange(Form p0, ServiceDomainEntity p1) { throw new NotImplementedException("gap"); }
        public static void RebuildPropGridForAsset(DataGridView p0) { throw new NotImplementedException("gap"); }
        public static void RebuildPropGridForPolicy(DataGridView p0) { throw new NotImplementedException("gap"); }
        public static void RecoverHighlighted(TreeView p0, List<Entity> p1 = null, string p2 = null) { throw new NotImplementedException("gap"); }
        public static void ResizeDocPane(FormMaster p0, WebView2 p1, Panel p2, Panel p3, int p4) { throw new NotImplementedException("gap"); }
        public static void SaveFormLayout(Form p0, string p1 = null) { throw new NotImplementedException("gap"); }
        public static void SaveLastUsedTreeChoice() { throw new NotImplementedException("gap"); }
        public static void SaveTreeDisplayChoices() { throw new NotImplementedException("gap"); }
        public static TreeNode SelectNodeForEntity(TreeView p0, Entity p1, bool p2 = false, bool p3 = false) { throw new NotImplementedException("gap"); }
        public static void SetBrowserEnvironment(WebView2 p0) { throw new NotImplementedException("gap"); }
        public static void SetButtonEnabled(ToolStripButton p0, bool p1) { throw new NotImplementedException("gap"); }
        public static void SetButtonToggle(ToolStripButton p0, bool p1, ImageList p2) { throw new NotImplementedException("gap"); }
        public static void SetWebDirectoryPath(string p0) { throw new NotImplementedException("gap"); }
        public static void ShowConsumers(EndpointEntity p0, TreeNode p1, bool p2, bool p3, bool p4, string p5, string p6) { throw new NotImplementedException("gap"); }
        public static void ShowConsumersBranch(EndpointEntity p0, TreeNode p1, bool p2) { throw new NotImplementedException("gap"); }
        public static void ShowConsumersBranchFromPolicies(TreeView p0, TreeNode p1, EndpointEntity p2, List<string> p3, bool p4) { throw new NotImplementedException("gap"); }
        public static void ShowConsumersFromPolicies(TreeView p0, TreeNode p1, EndpointEntity p2, List<string> p3) { throw new NotImplementedException("gap"); }
        public static void ShowEndpointsRegInTree(TreeNode p0, List<EndpointRegistry> p1, bool p2, ServiceDomainEntity p3, bool p4 = false) { throw new NotImplementedException("gap"); }
        public static void ShowInfoPopup(Form p0, string p1, Point p2, int p3 = 0) { throw new NotImplementedException("gap"); }
        public static void ShowRegistryLoaded(ToolStripLabel p0, bool p1) { throw new NotImplementedException("gap"); }
        public static bool ShowSpecialConsumers { get; set; }
        public static bool ShowSpecialEndpoints { get; set; }
        public static void ShowStatus(ToolStripItem p0, bool p1) { throw new NotImplementedException("gap"); }
        public static void TabPageVisible(TabPage p0) { throw new NotImplementedException("gap"); }
        public static void ToggleButton(ToolStripButton p0, ImageList p1 = null) { throw new NotImplementedException("gap"); }
        public static TreeNode TreeNodeSoaAsset(TreeNodeCollection p0, Entity p1, string p2, string p3, object p4 = null) { throw new NotImplementedException("gap"); }
        public static TreeNode TreeNodeSoaAsset2(TreeNode p0, Entity p1, bool p2, bool p3, string p4, string p5) { throw new NotImplementedException("gap"); }
        public static TreeNode TreeNodeSoaAssetAlt(object parent, Entity entity, object p2 = null, object p3 = null, object p4 = null, object p5 = null) { throw new NotImplementedException("gap"); }
        public static TreeNode TreeNodeSoaAssetRoot(TreeView p0, Entity p1, bool p2, bool p3, string p4, string p5) { throw new NotImplementedException("gap"); }
        public static string TruncateForLabel(string p0, int p1, int p2, Font p3) { throw new NotImplementedException("gap"); }
        public static void UpdateContextMenusNew(Form p0, EventHandler p1, EventHandler p2) { throw new NotImplementedException("gap"); }
    }
}
