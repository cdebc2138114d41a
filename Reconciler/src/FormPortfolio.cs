/*
 * Shows the portfolio held by SoaBrowser in grids and trees, and merges an Excel application
 * portfolio into it. getBusinessUnits lists the internal units and then the external ones.
 * getApplications, getServices and getApplVersions flatten those units into entity lists, skipping
 * infrastructure units, and the redisplay methods load the lists into grids. Each redisplay method
 * detaches dataGrid_CellValueChanged while it fills a grid and reattaches it afterwards. Excel
 * data must be loaded with toolLoadExcel_Click before toolMerge_Click can run: the merge reads the
 * table back from dataGridExcel's DataSource, asks the user how to merge, flags composites found
 * in the sheet and opens FormMergePortfolio.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using ArchiMateExchange;
using PluginHandler;
using SoaGui;
using SoaScapeLib;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormPortfolio : FormRoot
    {
        private bool m_activated = false;
        private ModelEvent? m_onActivated = null;
        private TabPage? m_redisplayRequestingTab = null;
        private bool m_enforcedDomainChange = false;

        /// <summary>
        /// Designer-managed controls. The handlers below read their state directly: for example,
        /// the checkNewLine boxes are passed as the layout flag to the grid fill calls, and
        /// toolRealm's text picks the realm for the interconnections tree.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolLoadExcel;
        private System.Windows.Forms.ToolStripButton toolSaveExcel;
        private System.Windows.Forms.ToolStripDropDownButton menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuExportDir;
        private System.Windows.Forms.ToolStripMenuItem menuMute;
        private System.Windows.Forms.ToolStripMenuItem menuInfo;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelMute;
        private System.Windows.Forms.ToolStripStatusLabel labelDbName;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel labelExcelName;
        private System.Windows.Forms.ToolStripButton toolSaveDB;
        private System.Windows.Forms.ToolStripDropDownButton soascapeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuApplications;
        private System.Windows.Forms.ToolStripMenuItem menuAddNewAppl;
        private System.Windows.Forms.ToolStripMenuItem menuAddNewApplVersion;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteAppl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControlPortfolio;
        private System.Windows.Forms.TabPage tabApplications;
        private System.Windows.Forms.DataGridView dataGridApplications;
        private System.Windows.Forms.TabPage tabApplVersions;
        private System.Windows.Forms.DataGridView dataGridApplVersions;
        private System.Windows.Forms.TabPage tabExcel;
        private System.Windows.Forms.TabPage tabHints;
        private System.Windows.Forms.RichTextBox richTextBoxHints;
        private System.Windows.Forms.TabControl tabControlDisplay;
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.TextBox textOutput;
        private System.Windows.Forms.TabPage tabTree;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ContextMenuStrip contextMenuAssets;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuExpandAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridView gridSelectedEntity;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuAdOrganization;
        private System.Windows.Forms.Button buttonTree1Layout;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSpacer;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuMove2New;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuMove;
        private System.Windows.Forms.ToolStripMenuItem dummyMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolStripMenuItem menuSelectApps;
        private System.Windows.Forms.ToolStripMenuItem menuSelectUndeployed;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuShowContacts;
        private System.Windows.Forms.Button buttonRefresh1;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuPopupContacts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuOwnContacts;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuConsumersContacts;
        private System.Windows.Forms.DataGridView dataGridExcel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button toolMerge;
        private System.Windows.Forms.ToolStripButton toolArchimate;
        private System.Windows.Forms.ToolStripMenuItem menuSelectOtherSource;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuCondense;
        private System.Windows.Forms.ToolStripMenuItem menuDependencies;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuDependencies;
        private System.Windows.Forms.ToolStripDropDownButton menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuRemoveProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuSeparateExternal;
        private System.Windows.Forms.CheckBox checkPolicy;
        private System.Windows.Forms.ToolStripMenuItem menuFindAppl;
        private System.Windows.Forms.ToolStripMenuItem menuDeselectApps;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuSearch;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuClearRes;
        private System.Windows.Forms.ContextMenuStrip contextMenuFindOnly;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAllsearchResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuRemoveFromComp;
        private System.Windows.Forms.ToolStripMenuItem dummyToolStripMenuItem;
        private System.Windows.Forms.TabPage tabComposites;
        private System.Windows.Forms.DataGridView dataGridComposites;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton togglePropComp;
        private System.Windows.Forms.ImageList imgListToggle;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton togglePropAppl;
        private System.Windows.Forms.ToolStripMenuItem menuAppsWithoutComp;
        private System.Windows.Forms.ToolStripMenuItem menuAlignNames;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuSelectAgents;
        private System.Windows.Forms.CheckBox checkNewLineApps;
        private System.Windows.Forms.ComboBox comboViewOptions;
        private System.Windows.Forms.TabPage tabServices;
        private System.Windows.Forms.CheckBox checkNewLineS;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton toolSaveSrvExcel;
        private System.Windows.Forms.CheckBox checkGeneric;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuAddSrv2App;
        private System.Windows.Forms.TabPage tabConns;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Panel panelConnLeftTop;
        private System.Windows.Forms.DataGridView gridSelEntity2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ToolStrip toolsIccTree;
        /// <summary>
        /// These realm controls are protected rather than private, so classes derived from this
        /// form can reach them as well.
        /// </summary>
        protected System.Windows.Forms.ToolStripSplitButton toolRealm;
        protected System.Windows.Forms.ToolStripMenuItem toolRealmOutline;
        protected System.Windows.Forms.ToolStripMenuItem toolRealmRuntime;
        protected System.Windows.Forms.ToolStripComboBox comboServiceDomains;
        private System.Windows.Forms.ToolStripMenuItem toolRealmReal;
        private System.Windows.Forms.Label labelInterconnectionsDisplay;
        private System.Windows.Forms.Button buttonTree2Layout;
        private System.Windows.Forms.ComboBox comboDisplayChoice;
        private System.Windows.Forms.ToolStripDropDownButton menuVerify;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteDettached;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem menuRemoveAliases;
        private System.Windows.Forms.ToolStripMenuItem menuTest;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel labelRegLoaded;
        private System.Windows.Forms.ToolStripButton buttonRefresh2;
        private System.Windows.Forms.Panel panelCLT_Left;
        private System.Windows.Forms.Panel panelCLT_Right;
        private System.Windows.Forms.ToolStripMenuItem assetsMenuAddComp;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton buttonRefresh4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton buttonRefresh5;
        private System.Windows.Forms.ToolStripButton buttonRefresh6;
        private System.Windows.Forms.CheckBox checkNewLineComp;
        private System.Windows.Forms.ToolStripButton buttonRefresh3;
        private System.Windows.Forms.ToolStripButton buttonGridColumnsApps;
        private System.Windows.Forms.ToolStripButton buttonGridColumnsVers;
        private System.Windows.Forms.ToolStripButton buttonGridColumnsComps;
        private System.Windows.Forms.ToolStripButton buttonGridColumnsApis;
        private System.Windows.Forms.DataGridView dataGridServices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem menuNoName;
        private System.Windows.Forms.ToolStripMenuItem menuAnonServices;
        #region Initialization

        /// <summary>
        /// Each of these three overrides returns a constant true, telling FormRoot that this form
        /// needs service domains, registry access and a loaded registry.
        /// </summary>
        public override bool RequiresServiceDomains { get { return true; } }
        public override bool RequiresRegistryAccess { get { return true; } }
        public override bool RequiresRegistryLoaded { get { return true; } }

        /// <summary>
        /// Only builds the controls. Setup that depends on loaded data or on FsB.MasterForm waits
        /// for FormPortfolio_Load.
        /// </summary>
        public FormPortfolio()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hands this form's own save button to the caller, so code outside the form can work with
        /// the database-save control shown here.
        /// </summary>
        public override ToolStripItem GetDbSaveButton()
        {
            return toolSaveDB;
        }

        /// <summary>
        /// Appends the text as a new line in the output box. The status label shows the text only
        /// when warning is true; any other call clears the label, so a normal message removes a
        /// stale warning.
        /// </summary>
        private void showInOutput(string text, bool warning = false)
        {
            textOutput.AppendText(text);
            textOutput.AppendText(Environment.NewLine);
            if (warning)
                statusLabel.Text = text;
            else
                statusLabel.Text = "";
        }

        private void clearWarningLabel()
        {
            statusLabel.Text = "";
        }

        /// <summary>
        /// Runs once when the form loads. It restores the last connector display choice and the
        /// realm, fills the service-domain combo, gives both trees the master form's image list and
        /// copies the SoaScape menu entries into soascapeButton.
        /// </summary>
        private void FormPortfolio_Load(object sender, EventArgs e)
        //===================================================
        {
            // Adds vertical padding and 5 extra pixels to each row's height in the selected-entity
            // grid.
            gridSelectedEntity.Padding = new Padding(0, 1, 0, 5);
            gridSelectedEntity.RowTemplate.Height += 5;
            // Add-on properties start hidden. The two toggle buttons set further down are drawn
            // from this same flag, so they start in the "off" state.
            ApplEntity.DisplayAddOnProperties = false;
            comboDisplayChoice.Enabled = false;
            comboDisplayChoice.SelectedIndex = ConnectorDisplayChoice.LastUsed.GetChoiceIndex();
            comboDisplayChoice.Enabled = true;
            changeRealmForInterconnections(toolRealmRuntime.Text);
            comboServiceDomains.Visible = true;
            labelInterconnectionsDisplay.Text = ConnectorDisplayChoice.LastUsed.VerboseChoice();
            // The SelectedIndexChanged handler is detached while the combo is filled and set to
            // its first entry, so this initial selection does not run the domain-change logic. It
            // is attached again afterwards, leaving exactly one subscription.
            comboServiceDomains.SelectedIndexChanged -= comboServiceDomains_SelectedIndexChanged;
            initializeServiceDomainsCombo(comboServiceDomains);
            comboServiceDomains.SelectedIndex = 0;
            comboServiceDomains.SelectedIndexChanged += new System.EventHandler(comboServiceDomains_SelectedIndexChanged);
            treeView1.ImageList = FsB.MasterForm.TreeImageListOne();
            treeView2.ImageList = FsB.MasterForm.TreeImageListOne();
            treeView1.TreeViewNodeSorter = new AssetsHierarchyTreeSorter();
            FsB.SetButtonToggle(togglePropAppl, ApplEntity.DisplayAddOnProperties, imgListToggle);
            FsB.SetButtonToggle(togglePropComp, ApplEntity.DisplayAddOnProperties, imgListToggle);
            ((FormRoot)FsB.MasterForm).CopySoaScapeMenuItems(this, soascapeButton, menuSoaScape_Click, true);
            // The test menu entry is only shown when a debugger is attached to the process.
            if(!Debugger.IsAttached)
            {
                menuTest.Visible = false;
            }
        }
        /// <summary>
        /// Shows the loaded database's name in the status strip, with a "DB: " prefix.
        /// </summary>
        public void ProcessSoaBrowserDbLoad()
        {
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;
        }

        #endregion
        /// <summary>
        /// Redraws the given asset tree from the current display choice and the policy checkbox.
        /// The view-options combo is updated first without raising its event, so the redraw does
        /// not trigger a second redraw through comboViewOptions_SelectedIndexChanged.
        /// </summary>
        private void redisplayAssetsTree(TreeView tree)
        //=====================================================
        {
            AssetTreeDisplayChoice dc = AssetTreeDisplayChoice.GetCurrentChoice();
            updateComboViewOptionsWithoutEvent(dc);
            bool policy = checkPolicy.Checked;
            DisplayAssetTree(tree, dc, policy, true);
        }
        /// <summary>
        /// The realm is parsed from toolRealm's caption. A service domain is passed only for
        /// RUNTIME_USAGE; every other realm gets null, so in those realms the tree is not limited
        /// to a domain.
        /// </summary>
        private void redisplayInterconnectionsTree()
        //==========================================
        {
            Realm realm = getRealm(toolRealm.Text);
            ServiceDomainEntity? serviceDomain = (realm == Realm.RUNTIME_USAGE)?
                getCurrentDomain() : null;
            DisplayInterconnectionsTree(treeView2, 
                ConnectorDisplayChoice.LastUsed, realm, serviceDomain);
        }

        /// <summary>
        /// Detaches the handler, selects the item and reattaches the handler, so code can move the
        /// combo without it behaving like a user choice.
        /// </summary>
        private void updateComboViewOptionsWithoutEvent(AssetTreeDisplayChoice dc)
        {
            comboViewOptions.SelectedIndexChanged -= comboViewOptions_SelectedIndexChanged;
            comboViewOptions.SelectedItem = dc;
            comboViewOptions.SelectedIndexChanged += new System.EventHandler(comboViewOptions_SelectedIndexChanged);
        }

        /// <summary>
        /// Refills the applications grid from getApplications. CellValueChanged is unhooked during
        /// the load so that values written by the program are not handled as user edits. Removing a
        /// freshly created delegate still works, because delegates compare equal when their target
        /// and method match.
        /// </summary>
        private void redisplayApplGrid()
        //================================
        {
            List<Entity> allApplications = getApplications();

            dataGridApplications.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            UtilGrid.RedisplayGridVerbose(dataGridApplications, allApplications, checkNewLineApps.Checked);
            ReApplyColumnsFiltering(dataGridApplications);
            dataGridApplications.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
        }
        private void redisplayServiceGrid()
        //==========================================
        {
            List<Entity> allServices = getServices();

            dataGridServices.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            UtilGrid.RedisplayGridVerbose(dataGridServices, allServices, checkNewLineS.Checked);
            ReApplyColumnsFiltering(dataGridServices);
            dataGridServices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
        }

        /// <summary>
        /// Fills the versions grid row by row. The first version's GetGridFieldsDeplVers result
        /// defines the columns for every row, and each row is passed to HighlightVerGridRow. Errors
        /// are logged through OutputLog rather than thrown, and the finally block always completes
        /// the grid load and restores the cursor.
        /// </summary>
        private void redisplayApplVerGrid(bool extended = true)
        //=====================================================
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                List<ApplEntity> allApplVersions = getApplVersions(extended);
                // With no versions at all, indexing [0] throws; the exception is caught and
                // logged, and the grid is not prepared.
                List<GridEntry> columnSpec = allApplVersions[0].GetGridFieldsDeplVers(false, checkNewLineApps.Checked);

                dataGridApplVersions.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                // Integer share of the width per column: 7 columns give 100 / 7 = 14 each. A spec
                // with zero columns would throw a division by zero, which is caught below.
                int percentage = 100 / columnSpec.Count;
                UtilGrid.PrepareGridForLoad(dataGridApplVersions, allApplVersions.Count,
                    columnSpec, percentage, 999);

                DataGridViewRow? gridRow = UtilGrid.PopulateGridRow(dataGridApplVersions,
                    allApplVersions[0], 0, columnSpec);
                HighlightVerGridRow(allApplVersions[0], gridRow);
                for (int index = 1; index < allApplVersions.Count; index++)
                {
                    // The return value is discarded. Rows are populated with the first entry's
                    // columnSpec, so every row uses the same column layout.
                    allApplVersions[index].GetGridFieldsDeplVers(false, checkNewLineApps.Checked);
                    gridRow = UtilGrid.PopulateGridRow(dataGridApplVersions,
                        allApplVersions[index], index, columnSpec);
                    HighlightVerGridRow(allApplVersions[index], gridRow);
                }
                ReApplyColumnsFiltering(dataGridApplVersions);
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Grid", e, false);
            }
            finally
            {
                UtilGrid.GridLoadCompleted(dataGridApplVersions);
                dataGridApplVersions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Lists composites with non-redundant ones first: OrderBy on a bool puts false before true
        /// and keeps the original order within each group. When there are none, the user is told so
        /// and the grid keeps whatever it showed before.
        /// </summary>
        private void redisplayCompositeGrid()
        //===================================
        {
            List<CompositeApplEntity> composites = (SoaBrowser.AllComposites.OrderBy(c => c.IsRedundant)).ToList();
            if (composites.Count == 0)
            {
                FsB.INFORM("No Composite Applications found", null, this);
                return;
            }
            List<Entity> allComposites = composites.Cast<Entity>().ToList();
            dataGridComposites.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            UtilGrid.RedisplayGridVerbose(dataGridComposites, allComposites, checkNewLineS.Checked);
            ReApplyColumnsFiltering(dataGridComposites);
            dataGridComposites.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_CellValueChanged);
        }

        /// <summary>
        /// Collects applications unit by unit, in getBusinessUnits order. Each unit's list is
        /// sorted with its own comparison before it is appended, so the result is grouped by unit
        /// and sorted within each group.
        /// </summary>
        private List<Entity> getApplications()
        //====================================
        {
            List<Entity> allApplications = [];

            foreach(BusinessUnitEntity busUnit in getBusinessUnits())
            {
                if (busUnit.Infrastructure) continue;
                List<ApplEntity> applications = busUnit.Applications;
                applications.Sort();
                allApplications.AddRange(applications);
            }
            return allApplications;
        }
        /// <summary>
        /// Same walk as getApplications, but it collects each non-infrastructure unit's service
        /// versions.
        /// </summary>
        private List<Entity> getServices()
        //================================
        {
            List<Entity> allServices = [];

            foreach (BusinessUnitEntity busUnit in getBusinessUnits())
            {
                if (busUnit.Infrastructure) continue;
                List<ServiceEntity> services = busUnit.ServiceVersions;
                services.Sort();
                allServices.AddRange(services);
            }
            return allServices;
        }

        /// <summary>
        /// Adds every entry in each application's Originated list. When extended is true, it also
        /// looks at that entry's own Originated list, and appends the whole list ordered by domain
        /// name when any ServiceDomain occurs more than once in it.
        /// </summary>
        private List<ApplEntity> getApplVersions(bool extended)
        //=====================================================
        {
            List<ApplEntity> allApplVersions = [];

            foreach (BusinessUnitEntity busUnit in getBusinessUnits())
            {
                if (busUnit.Infrastructure) continue;
                foreach (var application in busUnit.Applications)
                {
                    foreach (var appl in application.Originated)
                    {
                        allApplVersions.Add(appl);
                        if(extended)
                        {
                            List<ApplEntity> vers = appl.Originated;
                            // Compares the total count with the count of distinct domains. For
                            // example, domains A, B, A give 3 against 2, so the list is appended;
                            // A, B, C give 3 against 3 and are skipped. An empty list gives 0
                            // against 0 and is skipped as well.
                            if (vers.ConvertAll(a => a.ServiceDomain).Count() !=
                                vers.ConvertAll(a => a.ServiceDomain).ToHashSet().Count)
                            {
                                allApplVersions.AddRange(
                                    vers.OrderBy(a => a.ServiceDomain.Name)
                                    );
                            }
                        }
                    }
                }
            }
            return allApplVersions;
        }
        /// <summary>
        /// Internal units are sorted, then external units are sorted separately and appended after
        /// them, so every internal unit comes before any external one.
        /// </summary>
        private List<BusinessUnitEntity> getBusinessUnits()
        //=================================================
        {
            List<BusinessUnitEntity> allBusinessUnits = SoaBrowser.AllInternalBusinessUnits.ToList();
            allBusinessUnits.Sort();
            List<BusinessUnitEntity> externalBusinessUnits = SoaBrowser.AllExternalBusinessUnits.ToList();
            externalBusinessUnits.Sort();
            allBusinessUnits.AddRange(externalBusinessUnits);
            return allBusinessUnits;
        }
        #region Merge Portfolio

        /// <summary>
        /// Opens FormExchange modally and returns its MergeInfo. It returns null if the dialog ends
        /// with anything other than OK, and also if showing it throws, in which case the exception
        /// message is shown to the user.
        /// </summary>
        private Dictionary<string, string>? promptMergeInformation(
            Dictionary<string, string> properties, DataTable excelData)
        //=======================================================================
        {
            FormExchange formEx = new FormExchange(properties, excelData);
            try
            {
                DialogResult result = formEx.ShowDialog();
                if (result != DialogResult.OK)
                    return null;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            return formEx.MergeInfo;
        }
        /// <summary>
        /// Merge flow: it needs a loaded sheet, builds an XML schema from the sheet's DataSet, asks
        /// for merge settings, confirms before replacing an existing portfolio, converts the table
        /// to an XmlDocument, flags matching composites and opens the merge window.
        /// </summary>
        private void toolMerge_Click(object sender, EventArgs e)
        //======================================================
        {
            if(dataGridExcel.DataSource == null)
            {
                MessageBox.Show("No EXCEL has been loaded!");
                return;
            }
            // The DataSource is the DataView that toolLoadExcel_Click assigns, so the cast
            // recovers the underlying Excel table.
            DataTable excelData = ((DataView)(dataGridExcel.DataSource)).Table;
            XmlSchema schema = XmlUtil.LoadXmlSchema(excelData.DataSet.GetXmlSchema());
            Dictionary<string, string> properties = new Dictionary<string, string>(),
                mergkInfo = new Dictionary<string, string>();
            XmlUtil.ExtractPropertyInfoFromSchema(schema, properties, mergkInfo);

            // The dictionary filled by ExtractPropertyInfoFromSchema is replaced here by the
            // dialog's result. A cancelled or failed dialog returns null and ends the merge.
            mergkInfo = promptMergeInformation(properties, excelData);
            if (mergkInfo == null) return;
            ExcelReconciler.InitializeAndEnrichSchema(schema, mergkInfo);
            // Add-on properties mean a portfolio has already been merged, so the user has to
            // confirm before a new one is loaded over it.
            if (ApplEntity.HasAddOnProperties == true)
            {
                DialogResult result = MessageBox.Show("A portfolio exists. Load new?", "Portfolio update",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No) return;
            }
            XmlDocument applDoc = ExcelReconciler.GetXmlDocument(excelData, schema);
            if (applDoc == null)
            {
                MessageBox.Show("WRONG!");
                return;
            }
            // Makes DataTable.Select compare strings without regard to case, so composite names
            // match sheet values that differ only in case.
            excelData.CaseSensitive = false;
            foreach(CompositeApplEntity compAppl in SoaBrowser.AllComposites)
            {
                // Builds a filter of the form "<column> = '<name>'", where the column is the one
                // mapped to soascape:Name. Single quotes are doubled so a name like O'Neil becomes
                // 'O''Neil' and does not break the expression. The mapping must contain that key,
                // or the indexer throws.
                string sel = mergkInfo["soascape:Name"] + " = '" + compAppl.Name?.Replace("'", "''") + "'";
                DataRow[] applFound = excelData.Select(sel);
                // A composite is marked as matched when at least one sheet row has its name.
                compAppl.MatchedInExcel = (applFound.Count() > 0);
            }
            // The merge window is opened without blocking, and the database is flagged as needing
            // a save immediately, without waiting for that window to close.
            FormMergePortfolio form = new FormMergePortfolio(excelData, applDoc, schema, imageList1);
            form.Show();
            databaseSaveNeeded(true);
        }
        #endregion
        /// <summary>
        /// Switches to the Excel tab before asking for a file, then reads the sheet named
        /// "Application" and binds the grid to the table's DefaultView, which toolMerge_Click
        /// relies on. The label is set before reading, so it names the file even if loading fails.
        /// Read errors are shown in a message box.
        /// </summary>
        private void toolLoadExcel_Click(object sender, EventArgs e)
        //===========================================================
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel Files (*.xlsx, *.xls) | *.xls*";
            if (tabControlPortfolio.SelectedTab != tabExcel)
                tabControlPortfolio.SelectedTab = tabExcel;
            fileDialog.Title = "Select portfolio excel file";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            labelExcelName.Text = "Excel Application Portfolio: " + fileDialog.FileName;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                UtilExcel excelReader = new UtilExcel(fileDialog.FileName);
                DataTable excelData = excelReader.GetData("Application");
                dataGridExcel.DataSource = excelData.DefaultView;
                tabExcel.Visible = true;
                excelReader.CloseExcel();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error occured: " + exception.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
