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
    public partial class FormConnector : FormRoot
    {
        protected void ConsumersBranch(TreeNode node, ApplEntity appl, Realm realm, bool p3, ServiceDomainEntity dom) { throw new NotImplementedException("gap"); }
        protected void ConnectorsBranch(TreeNode node, ApplEntity appl, Realm realm, ServiceDomainEntity dom) { throw new NotImplementedException("gap"); }
        protected void databaseSaveNeeded(bool needed) { throw new NotImplementedException("gap"); }
        protected void DisplayConnectorsTree(TreeView tree, AssetTreeDisplayChoice choice, bool p2) { throw new NotImplementedException("gap"); }
        protected void formLoad() { throw new NotImplementedException("gap"); }
        protected ServiceDomainEntity getCurrentDomain() { throw new NotImplementedException("gap"); }
        protected void processSuspects(List<Entity> suspects, string p1, string p2, string p3, bool p4, bool p5, bool p6) { throw new NotImplementedException("gap"); }
        protected bool showingRealization() { throw new NotImplementedException("gap"); }
        protected void populateProperties(SoaEntity entity, TreeView tree) { throw new NotImplementedException("gap"); }
        protected DataGridView gridSelectedLeft;
        protected DataGridView gridSelectedRight;
        protected Label labelTitleLeft;
        protected Label labelTitleRight;
        protected ToolStripButton toolFindRelevant;
        protected ToolStripMenuItem menuDataConnCheck;
        protected ToolStripMenuItem menuTools;
        protected ToolStripButton toolAltRoutings;
        protected ToolStripSplitButton toolRealm;
        protected virtual void redisplay() { throw new NotImplementedException("gap"); }
        protected virtual void redisplayTreeLeft(SoaEntity toSelect = null, bool expandAll = false) { throw new NotImplementedException("gap"); }
        protected virtual void redisplayTreeRight() { throw new NotImplementedException("gap"); }
        protected virtual void doDataConnCheck_Click() { throw new NotImplementedException("gap"); }
        protected virtual void doTreeLeftMouseUp(TreeNode node, TreeNode oldSelectNode) { throw new NotImplementedException("gap"); }
        protected virtual void procesDropOnLeftTree(ApplEntity appl, TreeNode destinationNode) { throw new NotImplementedException("gap"); }
        protected virtual void findRelevant(object sender, EventArgs e) { throw new NotImplementedException("gap"); }
        protected virtual void processDoubleClickRight(object sender, TreeNodeMouseClickEventArgs e) { throw new NotImplementedException("gap"); }
        protected virtual void doDelete(object toDelete, TreeView tree) { throw new NotImplementedException("gap"); }
        protected virtual void doRemoveUserDef(object toDelete, TreeView tree) { throw new NotImplementedException("gap"); }
        protected ContextMenuStrip contextMenuFindOnly;
        protected Label labelPropInterconn;
        protected Panel panelTopLeft;
        protected Panel panelTopRight;
        protected SplitContainer splitContainer1;
        protected SplitContainer splitContLeft;
        protected SplitContainer splitContPropLeft;
        protected SplitContainer splitContPropRight;
        protected SplitContainer splitContRight;
        protected TabPage tabInstructions;
        protected TabPage tabOutput;
        protected TabPage tabPropertiesRight;
        protected TabControl tabPropRight;
        protected TextBox textOutput;
        protected TreeView treeLeft;
        protected TreeView treeRight;
        protected TreeView treeSelectedLeft;
        protected TreeView treeSelectedRight;
    }
}
