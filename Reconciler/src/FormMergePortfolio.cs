/*
 * Lets the user match applications of the home organization against rows of a spreadsheet held in
 * a DataTable, and group them into composite applications. On the first activation it builds
 * arrays of (name, second text, row index) tuples from the table, one per business unit or one for
 * the whole home organization, and then fills the trees and grids. The merge step stores a list of
 * (array index, distance, table row) candidates in each application's Tag. The trees, the Best
 * Match grid and the threshold association all read that Tag, so they show nothing useful until a
 * merge has run. Double-clicking a spreadsheet row attaches the selected application to an
 * existing composite or creates a new one, and closing the form writes property data back into the
 * XML document using the schema.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using SoaScapeLib;
using System.Runtime.Versioning;
using SoaGui;
using System.Drawing.Text;
using System.Windows.Forms.VisualStyles;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormMergePortfolio : SoaGui.FormRoot
    {
        /// <summary>
        /// Set on the first Activated event so that the one-time setup does not run again when the
        /// form regains focus.
        /// </summary>
        bool m_activated;
        /// <summary>
        /// When true, business unit nodes of a non-home organization are folded into their
        /// organization node. Both tree builders only enter the home organization.
        /// </summary>
        bool m_hideExtBusinessUnits;
        /// <summary>
        /// Number of candidates requested from GetSimilarLevenshtein for an application that has no
        /// exact name match.
        /// </summary>
        int m_defaultCount = 10;
        /// <summary>
        /// Spreadsheet rows. gridAll binds to this table, and the Item3 of each candidate tuple is
        /// a row index into it.
        /// </summary>
        DataTable m_dataTable;
        /// <summary>
        /// The XML document and schema are not used for matching; they are only handed to
        /// MergePropertyData when the form closes.
        /// </summary>
        XmlDocument m_Xmldoc;
        XmlSchema m_schema;
        /// <summary>
        /// Column ordinals in m_dataTable, set by getSignificantColumns. m_buColumn is -1 when
        /// business units are not identified.
        /// </summary>
        int m_nameColumn, m_buColumn, m_descColumn;
        /// <summary>
        /// Per business unit arrays of (name, second text, table row). The tree labels and
        /// associateByDistance index into these with Item1 of the candidate tuples.
        /// </summary>
        Dictionary<BusinessUnitEntity, Tuple<string, string, int>[]> m_mergeDict = new Dictionary<BusinessUnitEntity, Tuple<string, string, int>[]>();
        /// <summary>
        /// Used instead of m_mergeDict when ExcelReconciler.IdentifyBusinessUnits is false; it
        /// holds the single entry for the home organization.
        /// </summary>
        Dictionary<OrgEntity, Tuple<string, string, int> []> m_mergeDictOrg = new Dictionary<OrgEntity, Tuple<string, string, int>[]>();

        /// <summary>
        /// When an image list is passed, it replaces imageList1 on both trees. This must come after
        /// InitializeComponent, which assigns imageList1 itself.
        /// </summary>
        public FormMergePortfolio(DataTable dt, XmlDocument doc, XmlSchema schema, ImageList parentImageList=null) {
            m_dataTable = dt;
            m_Xmldoc = doc;
            m_schema = schema;
            InitializeComponent();
            if (parentImageList != null) {
                treeViewApps.ImageList = parentImageList;
                treeViewComposites.ImageList = parentImageList;
            }
        }
        private void FormMergePortfolio_Load(object sender, EventArgs e) {
            this.Icon = FsB.GetIcon();
        }
        /// <summary>
        /// The call order matters. Logging is pointed at textOutput first. The merge arrays must
        /// exist before the trees read them. gridAll must be bound before prepareGridBest clones
        /// its columns, because before binding it has none.
        /// </summary>
        void FormMergePortfolio_Activated(object sender, EventArgs e) {
            if (m_activated) {
                return;
            }
            OutputLog.SET_TEXTBOX(textOutput);
            m_activated = true;
            buildMergeDict();
            redisplayTrees();
            redisplayGridAll(); // must appear before
            prepareGridBest(); 
            getSignificantColumns();
        }
        /// <summary>
        /// Copies only the text box columns of gridAll, so column i of gridBest lines up with
        /// column i of the table. redisplayGridBest relies on this when it copies ItemArray[i].
        /// </summary>
        void prepareGridBest()
        {
            gridBest.Columns.Clear();
            foreach (DataGridViewColumn col in gridAll.Columns)
            {
                if(col.GetType()==typeof(DataGridViewTextBoxColumn))
                {
                    gridBest.Columns.Add(col.Clone() as DataGridViewTextBoxColumn);
                }
            }
        }
        void redisplayTrees() {
            redisplayTreeApps();
            redisplayTreeComposites();
        }
        /// <summary>
        /// Rebuilds the home organization's tree as organization, business unit, application. Each
        /// application gets a child node for its composite, or else a node for its best candidate.
        /// The previously selected entity is reselected afterwards.
        /// </summary>
        void redisplayTreeApps() {
            try {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The entity is captured before Nodes.Clear, so the selection can be restored by
                // entity rather than by node.
                SoaEntity oldSelected = treeViewApps.SelectedNode == null ? null : (SoaEntity)treeViewApps.SelectedNode.Tag;
                treeViewApps.Visible = false;
                treeViewApps.Nodes.Clear();
                foreach (OrgEntity org in SoaBrowser.AllOrganizations) {
                    bool isHome = org.IsHomeOrganization;
                    if (isHome) { // drowns in details anyway
                        TreeNode nodeOrg = FsB.TreeNodeSoaAssetRoot(treeViewApps, org, false, false, "", "");
                        string applImage = isHome ? "appl" : "appl_external";
                        string applImageSelected = isHome ? "appl" : "appl_external";
                        string buImage = isHome ? "bu" : "bu_external";
                        string buImageSelected = isHome ? "bu" : "bu_external";
                        foreach (BusinessUnitEntity bu in org.BusinessUnits) {
                            // Chooses the array that the candidates' Item1 indices refer to. When
                            // business units are identified, a business unit missing from
                            // m_mergeDict throws here, and the catch below reports it.
                            Tuple<string, string, int>[] appDisplayList = ExcelReconciler.IdentifyBusinessUnits ? m_mergeDict[bu] : m_mergeDictOrg[org];
                            TreeNode nodeBu = org.IsHomeOrganization || !m_hideExtBusinessUnits ? FsB.TreeNodeSoaAsset2(nodeOrg, bu, false, false, buImage, buImageSelected) : nodeOrg;
                            foreach (ApplEntity appl in bu.Applications) {
                                TreeNode nodeAppl = FsB.TreeNodeSoaAsset2(nodeBu, appl, false, false, applImage, applImageSelected);
                                if (appl.Composite != null) {
                                    string image = appl.Composite.IsRedundant ? "cmpg" : "cmp";
                                    TreeNode nodeComp = FsB.TreeNodeSoaAsset2(nodeAppl, appl.Composite, false, false, image, image);
                                }
                                else if (appl.Tag != null && appl.Tag.GetType() == typeof(List<Tuple<int, int, int>>)) {
                                    List<Tuple<int, int, int>> l = appl.Tag as List<Tuple<int, int, int>>;
                                    if (l.Count > 0) {
                                        // A distance of 0, which is an exact name match, gets the
                                        // "appl_frame" image; any other distance gets "empty".
                                        string decoratedImage = l[0].Item2 == 0 ? "appl_frame" : "empty";
                                        // The label shows the candidate's name and 100 minus its
                                        // distance; for example, a distance of 12 gives "Name 88%
                                        // ". Only the first list entry is shown.
                                        TreeNode nodeAssoc = new TreeNode(appDisplayList[l[0].Item1].Item1 + " " + (100-l[0].Item2).ToString() + "% ");
                                        nodeAssoc.ImageKey = decoratedImage;
                                        nodeAssoc.SelectedImageKey = decoratedImage;
                                        nodeAppl.Nodes.Add(nodeAssoc);
                                    }
                                }
                            }
                        }
                        nodeOrg.ExpandAll();
                    }
                }
                if (oldSelected != null) {
                    FsB.SelectNodeForEntity(treeViewApps, oldSelected);
                }
            }
            catch (Exception ex) {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal Error (re)displaying treeViewApps", ex);
            }
            finally {
                treeViewApps.Visible = true;
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds the composites tree as organization, business unit, composite, member
        /// application. For each business unit it takes from SoaBrowser.AllComposites the
        /// composites that belong to that unit.
        /// </summary>
        void redisplayTreeComposites() {
            try {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                SoaEntity oldSelected = treeViewComposites.SelectedNode == null ? null : (SoaEntity)treeViewComposites.SelectedNode.Tag;
                treeViewComposites.Visible = false;
                treeViewComposites.Nodes.Clear();
                foreach (OrgEntity org in SoaBrowser.AllOrganizations) {
                    bool isHome = org.IsHomeOrganization;
                    if (isHome) { // at the moment, drowns in details
                        TreeNode nodeOrg = FsB.TreeNodeSoaAssetRoot(treeViewComposites, org, false, false, "", "");
                        string applImage = isHome ? "appl" : "appl_external";
                        string applImageSelected = isHome ? "appl" : "appl_external";
                        string buImage = isHome ? "bu" : "bu_external";
                        string buImageSelected = isHome ? "bu" : "bu_external";
                        string compImage = "cmp";
                        foreach (BusinessUnitEntity bu in org.BusinessUnits) {
                            List<CompositeApplEntity> composites = SoaBrowser.AllComposites.FindAll(c => c.BusinessUnit == bu);
                            TreeNode nodeBu = org.IsHomeOrganization || !m_hideExtBusinessUnits ? FsB.TreeNodeSoaAsset2(nodeOrg, bu, false, false, buImage, buImageSelected) : nodeOrg;
                            foreach (CompositeApplEntity composite in composites) {
                                // Redundant composites get the "cmpg" image key; all others get
                                // "cmp".
                                compImage = composite.IsRedundant ? "cmpg" : "cmp";
                                TreeNode nodeComp = FsB.TreeNodeSoaAsset2(nodeBu, composite, false, false, compImage, compImage);
                                foreach (ApplEntity appl in composite.Applications) {
                                    TreeNode nodeAppl = FsB.TreeNodeSoaAsset2(nodeComp, appl, false, false, applImage, applImageSelected);
                                }
                            }
                        }
                        nodeOrg.ExpandAll();
                    }
                }
                if (oldSelected != null) {
                    FsB.SelectNodeForEntity(treeViewComposites, oldSelected);
                }
            }
            catch (Exception ex) {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal Error (re)displaying treeViewComposites", ex);
            }
            finally {
                treeViewComposites.Visible = true;
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Binding to the table creates gridAll's columns, and each added column fires
        /// gridAll_ColumnAdded.
        /// </summary>
        void redisplayGridAll() {
            gridAll.DataSource = m_dataTable;
            FsB.ExpandGrid(gridAll, null);
        }
        /// <summary>
        /// Fills gridBest from raw rows on a lavender background, column by column through
        /// Field&lt;string&gt;, so every column has to hold strings. An empty array leaves the grid
        /// cleared.
        /// </summary>
        void redisplayGridBest(DataRow[] selectedRows) {
            gridBest.Rows.Clear();
            gridBest.DefaultCellStyle.BackColor = Color.Lavender;
            if (selectedRows.Length == 0) {
                return;
            }
            gridBest.Rows.Add(selectedRows.Length);
            int k = 0;
            foreach (DataRow row in selectedRows) {
                DataGridViewRow gridRow = gridBest.Rows[k];
                for (int i = 0; i < gridBest.Columns.Count; i++) {
                    gridRow.Cells[i].Value = row.Field<string>(i);
                }
                k++;
            }
        }
        /// <summary>
        /// Shows an application's candidates on a yellow background. Each candidate becomes one
        /// row, copied from the table row at Item3. Without a candidate list in the Tag, or with an
        /// empty one, the grid is only cleared.
        /// </summary>
        void redisplayGridBest(ApplEntity appl) {
            gridBest.Rows.Clear();
            gridBest.DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
            if (appl.Tag == null || appl.Tag.GetType() != typeof(List<Tuple<int, int, int>>)) {
                return;
            }
            List<Tuple<int, int, int>> l = appl.Tag as List<Tuple<int, int, int>>;
            if (l.Count == 0) {
                return;
            }
            gridBest.Rows.Add(l.Count);
            int k = 0;
            foreach (Tuple<int, int, int> t in l) {
                DataGridViewRow gridRow = gridBest.Rows[k];
                for (int i = 0; i < gridBest.Columns.Count; i++) {
                    gridRow.Cells[i].Value = m_dataTable.Rows[t.Item3].ItemArray[i];
                }
                k++;
            }
            FsB.ExpandGrid(gridBest, null);
        }
        /// <summary>
        /// Runs once per form, from the guarded Activated handler, so each Add meets an empty
        /// dictionary. m_mergeDict gets one entry per home business unit, and m_mergeDictOrg gets
        /// one entry for the home organization.
        /// </summary>
        void buildMergeDict() {
            OrgEntity orgHome = SoaBrowser.HomeOrganization;
            m_mergeDict.Clear();
            if(ExcelReconciler.IdentifyBusinessUnits) {
                foreach (BusinessUnitEntity bue in orgHome.BusinessUnits) {
                    Tuple<string, string,int >[] lhs = ExcelReconciler.CreateApplArray(bue, m_dataTable);
                    m_mergeDict.Add(bue, lhs);
                }
            }
            else {
                Tuple<string, string, int>[] lhs = ExcelReconciler.CreateApplArray(orgHome, m_dataTable);
                m_mergeDictOrg.Add(orgHome, lhs);
            }
        }
        /// <summary>
        /// Maps the schema property names through ApplEntity.MergeProperties to spreadsheet column
        /// names, then to ordinals. If a column name is missing from the table, Columns[name]
        /// returns null and reading Ordinal throws.
        /// </summary>
        void getSignificantColumns() {
            Dictionary<string,string> lhs = ApplEntity.MergeProperties;
            string name = lhs["soascape:Name"];
            string bu = lhs["soascape:BusinessUnit"];
            string description = lhs["soascape:Description"];
            m_nameColumn = m_dataTable.Columns[name].Ordinal;
            // Excel column name is in English! Potential problems if Excel is not English without the Archimate SDEF match.
            m_buColumn = ExcelReconciler.IdentifyBusinessUnits ? m_dataTable.Columns[bu].Ordinal : -1;
            m_descColumn = m_dataTable.Columns[description].Ordinal;
        }
        /// <summary>
        /// Works on the same scope as buildMergeDict. For each array it builds "chopped", a copy
        /// with names reduced by ToSignificant(excludes). The copy is filled index for index, so a
        /// candidate index found in the chopped copy also points at the same entry of the original
        /// array.
        /// </summary>
        void mergeFromScratch(List<string> excludes, bool deleteUnmatched) {
            bool displayWarning = false;
            try {
                OutputLog.OPEN_LOG("ExcelMerge", null, null);
                if (ExcelReconciler.IdentifyBusinessUnits) {
                    foreach (BusinessUnitEntity bue in SoaBrowser.HomeOrganization.BusinessUnits) {
                        Tuple<string, string, int>[] origList = m_mergeDict[bue];
                        Tuple<string, string, int>[] chopped = new Tuple<string, string, int>[origList.Count()];
                        for (int k = 0; k < origList.Count(); k++) {
                            chopped[k] = new Tuple<string, string, int>(origList[k].Item1.ToSignificant(excludes), origList[k].Item2, origList[k].Item3);
                        }
                        displayWarning = doMergeFromScratch(bue.Applications, excludes, deleteUnmatched, origList, chopped);
                    }
                }
                else {
                    Tuple<string, string, int>[] origList = m_mergeDictOrg[SoaBrowser.HomeOrganization];
                    Tuple<string, string, int>[] chopped = new Tuple<string, string, int>[origList.Count()];
                    for (int k = 0; k < origList.Count(); k++) {
                        chopped[k] = new Tuple<string, string, int>(origList[k].Item1.ToSignificant(excludes), origList[k].Item2, origList[k].Item3);
                    }
                    displayWarning = doMergeFromScratch(SoaBrowser.HomeOrganization.Applications, excludes, deleteUnmatched, origList, chopped);
                }
            }
            catch (Exception ex) {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Excel Merge Error", ex);
            }
            finally {
                // The log is closed even after an error. The warning popup depends on
                // displayWarning, which holds the value returned by the last doMergeFromScratch
                // call.
                OutputLog.CLOSE_LOG();
                if (displayWarning) FsB.INFORM_WARNING("Check warnings on the Dashboard!");
            }
        }
        /// <summary>
        /// returns true if there is a need for user attention
        /// </summary>
        bool doMergeFromScratch(List<ApplEntity> apps, List<string> excludes, bool deleteUnmatched, Tuple<string,string,int>[] appTuplesIn, Tuple<string, string, int>[] appTuples) {
            // An application already in a composite whose name still appears in the spreadsheet is
            // skipped, so its association is kept. If the name is gone, the composite is either
            // deleted or reported, and the application is then matched again.
            bool displayWarning = false;
            foreach (ApplEntity appl in apps) {
                int foundAppl;
                if (appl.Composite != null) { // exists already; is renamed or removed from Excel
                    // Compares against the original names without case sensitivity, not against
                    // the names reduced by the excludes.
                    foundAppl = Array.FindIndex(appTuplesIn, element => element.Item1.Equals((appl.Composite as SoaScapeLib.Entity).Name, StringComparison.OrdinalIgnoreCase));
                    if (foundAppl >= 0) {
                        continue;
                    }
                    displayWarning = true;
                    if (deleteUnmatched) {
                        OutputLog.LOG("Existing Composite " + appl.Composite.VerboseName + " is removed", OutputLog.LOG_TYPE.ERROR);
                        appl.Composite.Delete();
                    }
                    else {
                        OutputLog.LOG("Association: Application " + appl.VerboseName + " to Excel name '" + appl.Composite.Name + "' broken -- remained in SoaScape DB. Rename or remove it, or edit the Excel file!", OutputLog.LOG_TYPE.ERROR);
                    }
                }
                // An exact, case-insensitive name match on the original list wins over any fuzzy
                // match.
                foundAppl = Array.FindIndex(appTuplesIn, element => element.Item1.Equals((appl as SoaScapeLib.Entity).Name, StringComparison.OrdinalIgnoreCase));
                if (foundAppl >= 0) { // exact match
                    List<Tuple<int, int, int>> l = new List<Tuple<int, int, int>>();
                    // The tuple holds the array index, distance 0, and the table row taken from
                    // the array's Item3.
                    l.Add(new Tuple<int, int, int>(foundAppl, 0, appTuplesIn[foundAppl].Item3));
                    appl.Tag = l;
                }
                else { // find the 10 best matches with a distance. There can be more than 10 at the same distance though
                    // The application's own name is reduced with the same excludes as the list, so
                    // both sides of the Levenshtein comparison are treated alike. The returned
                    // list replaces any earlier Tag.
                    List<Tuple<int, int, int>> l = UtilString.GetSimilarLevenshtein(appl.Name.ToSignificant(excludes), appTuples, m_defaultCount);
                    appl.Tag = l;
                }
            }
            return displayWarning;
        }
        /// <summary>
        /// If the Dashboard tab is hidden, the first click only shows it and beeps; the merge runs
        /// on the next click. Composites not matched in the spreadsheet trigger a Yes/No dialog.
        /// When there are none, deleteUnmatched stays true.
        /// </summary>
        void toolMerge_Click(object sender, EventArgs e) {
            if (!FsB.IsTabPageVisible(tabPageDashboard)) {
                FsB.TabPageVisible(tabPageDashboard);
                FsB.BEEP();
                return;
            }
            List<CompositeApplEntity> noMatch = SoaBrowser.AllComposites.FindAll(c => c.MatchedInExcel == false);
            bool deleteUnmatched = true;
            if (noMatch.Count > 0) {
                string vnames = "";
                foreach (CompositeApplEntity c in noMatch) {
                    vnames+=c.VerboseName+"\r\n";
                }
                using (FormDlg f = new FormDlg("The following previously matched entries are not any more in Excel! Remove?", vnames, "Resolve by either by renaming these (potential) Composite Applications, or by removing them later.", FormDlg.Style.YES_NO)) {
                    f.ShowDialog();
                    deleteUnmatched = f.DialogResult == DialogResult.Yes;
                }
            }
            List<string> excludes = new List<string>();
            // Only checked entries are used as excludes; unchecked ones stay in the list but are
            // ignored.
            foreach (string s in listBoxExcludes.CheckedItems) {
                excludes.Add(s);
            }
            mergeFromScratch(excludes, deleteUnmatched);
            // The threshold menu is enabled only after a merge, because associateByDistance reads
            // the candidate lists that the merge stores in the Tags.
            toolAssocSimilar.Enabled = true;
            redisplayTrees();
        }

        /// <summary>
        /// Also switches to the Best Match tab. The property grid is filled for any SoaEntity
        /// subclass, but the candidate grid is filled only for nodes whose type is exactly
        /// ApplEntity.
        /// </summary>
        void treeView_AfterSelect(object sender, TreeViewEventArgs e) {        
            TreeView tv = sender as TreeView;
            if (tv == null) return;
            TreeNode node = tv.SelectedNode;
            FsB.TabPageVisible(tabPageSimilar);
            if(node == null || node.Tag == null) {
                return;
            }
            // IsSubclassOf is strict, so a tag whose type is exactly SoaEntity is not shown.
            if(node.Tag.GetType().IsSubclassOf(typeof(SoaEntity))) {
                SoaEntity se = node.Tag as SoaEntity;
                UtilGrid.PopulatePropertyGrid(gridSelectedEntity, se);
                if(se.GetType()==typeof(ApplEntity)) {
                    redisplayGridBest(se as ApplEntity);
                }
            }
        }
        /// <summary>
        /// The context menu is shared by both trees, but this handler only acts on the selection in
        /// treeViewApps. Only an ApplEntity is detached; both trees are redrawn in every other case
        /// too.
        /// </summary>
        void menuRemoveAssoc_Click(object sender, EventArgs e) {
            if (treeViewApps.SelectedNode == null)return;
            object o = treeViewApps.SelectedNode.Tag;
            if (o == null) { return; }
            if (o.GetType() == typeof(ApplEntity)) {
                (o as ApplEntity).DettachFromComposite();
            }
            redisplayTrees();
        }
        /// <summary>
        /// Shared by gridAll and gridBest. Both use the table's column order, so m_nameColumn,
        /// m_buColumn and m_descColumn are valid in either grid. Header clicks, where the row index
        /// is negative, are ignored after the tree selection check.
        /// </summary>
        void grid_CellDoubleClick(object sender,DataGridViewCellEventArgs e) {
            if (treeViewApps.SelectedNode == null  || treeViewApps.SelectedNode.Tag == null|| treeViewApps.SelectedNode.Tag.GetType() != typeof(ApplEntity)) {
                MessageBox.Show("Select an Application in the tree view first! (and not something else)");
                return;
            }
            ApplEntity selectedAppl = treeViewApps.SelectedNode.Tag as ApplEntity; 
            DataGridView g = sender as DataGridView;
            if (e.RowIndex < 0) return;
            string selectedComposite = g.Rows[e.RowIndex].Cells[m_nameColumn].Value as string;
            string selectedBU = "";
            if (ExcelReconciler.IdentifyBusinessUnits) {
                selectedBU = g.Rows[e.RowIndex].Cells[m_buColumn].Value as string;
                if (string.IsNullOrWhiteSpace(selectedComposite) || string.IsNullOrWhiteSpace(selectedBU)) {
                    MessageBox.Show("Double click on a non-empty row!");
                    return;
                }
            } else {
                if (string.IsNullOrWhiteSpace(selectedComposite)) {
                    MessageBox.Show("Double click on a non-empty row!");
                    return;
                }
                // Without business unit identification, the application's own business unit is
                // used, so the equality check below always finds the units equal.
                selectedBU = (selectedAppl.BusinessUnit as Entity).Name;
            }
            // The business unit must be known in the home organization and be the application's
            // own; either failure ends with a message and nothing changes.
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.GetBusinessUnit(selectedBU);
            if(bu==null){
                MessageBox.Show("Business Unit '" + selectedBU + "' is not known in SoaScape. Cannot create this Composite Application");
                return;
            }
            if(bu!=(selectedAppl.BusinessUnit))
            {
                MessageBox.Show("Business Units differ; the Application: '" +selectedAppl.VerboseName2 + " cannot be associated to " + selectedBU + "::"+selectedComposite);
                return;
            }
            string descr = Convert.ToString(g.Rows[e.RowIndex].Cells[m_descColumn].Value);
            // Asking again for the same association only shows a message. Otherwise the user
            // confirms, and the application is detached before being attached elsewhere.
            if (selectedAppl.Composite != null) { // was already a part
                string msg = "Application "+selectedAppl.VerboseName + "is already a part of the composite application: '" + selectedAppl.Composite.VerboseName+"'.";
                if (((Entity)selectedAppl.BusinessUnit).Name.Equals(selectedBU) && selectedAppl.Name.Equals(selectedComposite, StringComparison.OrdinalIgnoreCase)) {
                    MessageBox.Show(msg);
                    return;
                }
                if (MessageBox.Show(msg + " Do you want to dissociate it and become a part of the composite " + selectedBU + "::"+selectedComposite, "Please confirm", MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No) {
                    return;
                }
                selectedAppl.DettachFromComposite();
            }
            // An existing composite with the same name, ignoring case, in the same business unit
            // is reused. Otherwise a new one is created with the row's description and this
            // application.
            CompositeApplEntity composite; 
            // was it matched previously; the user decided to create a new one or to attach to an old one??
            composite = SoaBrowser.AllComposites.Find(c => (c.Name.Equals(selectedComposite, StringComparison.OrdinalIgnoreCase) && (c.BusinessUnit == bu)));
            if (composite != null) { // match
                selectedAppl.AttachToComposite(composite);
            }
            else {
                composite = SoaBrowser.AddCompositeAppl(selectedComposite, descr, bu, selectedAppl);
            }
            redisplayTrees();
        }
        /// <summary>
        /// Blank input and text already in the list are ignored. The Contains check compares
        /// strings exactly, so "Centric" and "centric" can both be added. New entries start
        /// checked, so the next merge uses them.
        /// </summary>
        void buttonAddExclude_Click(object sender, EventArgs e) {
            if (string.IsNullOrWhiteSpace(textExclude.Text)) return;
            string item = textExclude.Text;
            if (listBoxExcludes.Items.Contains(item)) return;
            listBoxExcludes.Items.Add(item, true);
        }
        /// <summary>
        /// Runs on every close, including DONE and the window's close box, so property data is
        /// written back even when no merge was done.
        /// </summary>
        void FormMergePortfolio_FormClosing(object sender, FormClosingEventArgs e) {
            ExcelReconciler.MergePropertyData(m_Xmldoc, m_schema);
        }
        void toolDone_Click(object sender, EventArgs e) {
            Close();
        }
        private void gridAll_ColumnAdded(object sender, DataGridViewColumnEventArgs e) {
            // Gives every bound column the same fill weight.
            e.Column.FillWeight = 10;
        }
        /// <summary>
        /// Passes 1, so candidates with a distance of 0 or 1 are associated.
        /// </summary>
        void toolAssoc100_Click(object sender, EventArgs e) {
            associateByDistance(1);
        }
        /// <summary>
        /// Distance 10 or less; with the 100 minus distance shown in the tree, that is 90% or more.
        /// </summary>
        void toolAssoc90_Click(object sender, EventArgs e) {
            associateByDistance(10);
        }
        void toolAssoc80_Click(object sender, EventArgs e) {
            associateByDistance(20);
        }
        void toolAssoc70_Click(object sender, EventArgs e) {
            associateByDistance(30);
        }
        void buttonRefresh_Click(object sender, EventArgs e) {
            redisplayTrees();
        }
        void toolAssocEqual_Click(object sender, EventArgs e) {
            associateByDistance(1);
        }
        /// <summary>
        /// Only the first candidate of each unassociated application is considered; it is used when
        /// its distance is dist or less. For example, with dist 20 a distance of 15 (shown as 85%)
        /// creates a composite, while 25 does not. Applications that already have a composite are
        /// left alone.
        /// </summary>
        void associateByDistance(int dist) {
            foreach(BusinessUnitEntity bue in SoaBrowser.HomeOrganization.BusinessUnits) {
                // When business units are not identified, every business unit uses the
                // organization array. This matches the array whose chopped copy produced the
                // candidate indices.
                Tuple<string, string, int>[] apps = ExcelReconciler.IdentifyBusinessUnits ? m_mergeDict[bue] : m_mergeDictOrg[SoaBrowser.HomeOrganization];
                foreach (ApplEntity appl in bue.Applications) {
                    if (appl.Composite==null && appl.Tag != null && appl.Tag.GetType() == typeof(List<Tuple<int, int, int>>)) {
                        List<Tuple<int, int, int>> l = appl.Tag as List<Tuple<int, int, int>>;
                        if (l.Count > 0 && l[0].Item2 <= dist) {
                            // The new composite takes the name from the array entry and passes its
                            // second text in the place used for the description.
                            CompositeApplEntity composite = SoaBrowser.AddCompositeAppl(apps[l[0].Item1].Item1, apps[l[0].Item1].Item2, bue, appl);
                        }
                    }
                }
            }
            redisplayTrees();
        }
        private void menuFind_Click(object sender, EventArgs e) {
            // Find and Deselect are shared by both context menus; the sender tells the helper
            // which menu was used.
            FsB.DoMenuFind(sender, this);
        }
        private void menuDeselect_Click(object sender, EventArgs e) {
            FsB.DoMenuDeselect(sender);
        }
        /// <summary>
        /// Works only on an ApplEntity selected in treeViewApps that has consumers or consumed
        /// services. It opens a graph of that one application in a modal dialog, then forces a full
        /// collection, waits for pending finalizers and collects again.
        /// </summary>
        private void menuDependencies_Click(object sender, EventArgs e) {
            TreeView tv = treeViewApps;
            if (tv.SelectedNode == null) {
                return;
            }
            object o = tv.SelectedNode.Tag;
            if (o == null) {
                return;
            }
            Type t = o.GetType();
            if (t != typeof(ApplEntity)) {
                return;
            }
            ApplEntity appl = o as ApplEntity;
            if (appl.ConsumedBy.Count == 0 && appl.ConsumedServices.Count == 0) {
                MessageBox.Show("No dependencies to show!");
                return;
            }
            List<AgentEntity> la = new List<AgentEntity>();
            la.Add(appl);
            using (FormGraphic2 f = new FormGraphic2(la, appl.EntityRealm, appl.ServiceDomain)) {
                f.Icon = (System.Drawing.Icon)this.Icon.Clone();
                f.ShowDialog();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

    }
}
