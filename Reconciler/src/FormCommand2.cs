/*
 * Shows one AssignEndpoint or AssignService ReconcileCommand in a dialog and lets the user accept
 * it, hold it, exclude the endpoint, or stop the whole run. Load fills the endpoint grid, the API
 * name and version fields, and the Findings text from the command. The first Activated event
 * restores the saved layout, marks the command as needing a user decision, and builds a tree
 * rooted at the provider application. Selecting a tree node fills the lower grid. Each button
 * leaves its outcome on the shared command object or in CancelAll, then closes the form.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using SDEF;
using SoaGui;
using SoaScapeLib;

#endregion

namespace Reconciler;

[SupportedOSPlatform("windows")]
public class FormCommand2 : FormRoot
{
    private const string constructorException = "Constructor without parameters is not allowed.";
    /// <summary>
    /// Activated fires every time the form regains focus, so this flag limits layout loading and
    /// tree building to the first activation.
    /// </summary>
    private bool m_activated;
    private ReconcileCommand m_command;
    /// <summary>
    /// 0, 1 and 2 select Endpoints, Services or Providers, and decide which context menu item is
    /// disabled.
    /// </summary>
    private int m_currentTypeIdx;

    private IContainer components;
    private ToolStrip toolStrip3;
    private ToolStripButton toolCancel;
    private ToolStripButton toolDone;
    private ToolStripTextBox txtCommand;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel labelWarningImg;
    private ToolStripStatusLabel statusLabel;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private ToolStripStatusLabel labelWarningTxt;
    private SplitContainer splitContainer2;
    private DataGridView gridEndpoint;
    private Panel panel1;
    private Label labelServiceDomain;
    private TextBox textVersion;
    private Label labelVersion;
    private TextBox textService;
    private Label labelService;
    private TabControl tabControl1;
    private TabPage tabFindings;
    private TextBox textConflateInfo;
    private TabPage tabDocumentation;
    private RichTextBox txtDoc;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer3;
    private TreeView treeView1;
    private DataGridView propertyGridAny;
    private ImageList imageList1;
    private ToolStripComboBox toolStripComboBox1;
    private ToolStripButton toolIgnore;
    private ContextMenuStrip contextMenuTree;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem assetsMenuEndpoints;
    private ToolStripMenuItem assetsMenuServices;
    private ToolStripMenuItem assetsMenuConsumedApps;
    private DataGridViewTextBoxColumn Property;
    private DataGridViewTextBoxColumn Value;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem assetsMenuFind;
    private ToolStripMenuItem assetsMenuDeselect;
    private ToolStripButton toolCancellAll;

    /// <summary>
    /// Only the Cancel All button sets this; Hold, Accept and Exclude leave it false.
    /// </summary>
    public bool CancelAll { get; private set; }

    /// <summary>
    /// A command is required, so the parameterless constructor always throws.
    /// </summary>
    public FormCommand2()
    {
        throw new Exception(constructorException);
    }

    public FormCommand2(ReconcileCommand command)
    {
        m_command = command;
        // Only the two Assign types pass this check, and it runs before InitializeComponent, so a
        // wrong type throws before any controls are built.
        if (m_command.CommandType != ReconcileCommand.Type.AssignEndpoint &&
            m_command.CommandType != ReconcileCommand.Type.AssignService)
            throw new Exception("Wrong command type: " + m_command.CommandName);

        InitializeComponent();
    }

    private void FormCommand2_Load(object sender, EventArgs e)
    {
        UtilGrid.PopulatePropertyGrid(gridEndpoint, m_command.Endpoint, false);
        labelServiceDomain.Text = m_command.Endpoint.ServiceDomain.Name;
        textConflateInfo.Text = m_command.Rationale();
        textService.Text = m_command.Endpoint.ServiceName;
        textVersion.Text = m_command.Endpoint.Parent.Version;

        // The shared image list replaces the imageList1 assigned in InitializeComponent.
        treeView1.ImageList = FsB.MasterForm.TreeImageListOne();

        // The Exclude button records an ignore-consume entry for the endpoint, so it is hidden for
        // AssignService commands.
        if (m_command.CommandType == ReconcileCommand.Type.AssignService) toolIgnore.Visible = false;
    }

    private void FormCommand2_Activated(object sender, EventArgs e)
    {
        if (m_activated) return;
        m_activated = true;

        FsB.LoadFormLayoutFromSettings(this);
        // Accept and Exclude clear this flag. Hold and Cancel All close with it still true.
        m_command.UserDecisionsRequired = true;
        showCommand();
    }


    private void showCommand()
    {
        var cmdText = m_command.CommandName;

        // For example, a command named Assign with parameters X shows as "Assign >>> X" in both
        // the toolbar and the status bar.
        cmdText += " >>> " + m_command.GetParametersDisplay(true);
        txtCommand.Text = cmdText;
        statusLabel.Text = cmdText;

        populateTreeView();
    }


    private void populateTreeView()
    {
        // The tree stays hidden while it is rebuilt and is shown again only when building
        // succeeds.
        treeView1.Visible = false;

        SoaEntity selectedNode = null;
        // The selected entity is kept so the same node can be reselected after Clear. The cast
        // assumes every node Tag is a SoaEntity.
        if (treeView1.SelectedNode != null) selectedNode = (SoaEntity)treeView1.SelectedNode.Tag;

        treeView1.Nodes.Clear();

        var endpoint = m_command.Endpoint;
        var domain = endpoint.ServiceDomain;

        var hostApplication = m_command.ArgApplication;
        // Without a host, the user is informed and the method returns early, leaving the tree
        // empty and hidden.
        if (hostApplication.Host == null)
        {
            FsB.INFORM_BLOCK("Host not set for: " + hostApplication.VerboseNameInDomain);
            return;
        }

        var providerApp = endpoint.Parent.DeployedApplication;

        var nodeSrvcProvider = FsB.TreeNodeSoaAssetAlt(treeView1.Nodes, providerApp,
            "SERVICE PROVIDER: " + providerApp.VerboseName2InDomain);
        nodeSrvcProvider.ForeColor = Color.DarkSlateBlue;

        var nodeExportedEndpoint = FsB.TreeNodeSoaAssetAlt(nodeSrvcProvider, endpoint, false, false);

        var boldFont = new Font(nodeSrvcProvider.TreeView.Font, FontStyle.Bold);
        // The command's application is the only member of the list passed here, and the bold font
        // is used for highlighted nodes.
        Unifier.DisplayExcludedAccessTree(nodeExportedEndpoint, endpoint, false,
            new List<ApplEntity> { hostApplication }, true, boldFont);

        nodeSrvcProvider.ExpandAll();
        nodeSrvcProvider.EnsureVisible();

        treeView1.Visible = true;

        // Reselects the entity that was selected before the rebuild, when it still appears in the
        // new tree.
        if (selectedNode != null) FsB.SelectNodeForEntity(treeView1, selectedNode, true, false);
    }


    private void toggleDisplayType()
    {
        // Cycles 0 to 1 to 2 and back to 0. At 2 the test 2 > 1 is true, so the index resets.
        if (m_currentTypeIdx > 1)
            m_currentTypeIdx = 0;
        else
            m_currentTypeIdx++;

        processDisplayTypeChange();
    }


    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        var selectedNode = treeView1.SelectedNode;
        if (selectedNode == null || selectedNode.Tag == null) return;
        // IsSubclassOf is false for Entity itself, so only derived types reach the grid.
        if (selectedNode.Tag.GetType().IsSubclassOf(typeof(Entity))) updatePropertyGrid(treeView1, selectedNode);
    }


    private void updatePropertyGrid(TreeView tree, TreeNode node)
    {
        try
        {
            var tagEntity = node.Tag as Entity;

            // This is an exact type test, so a subclass of EndpointPolicy goes to the asset branch
            // instead.
            if (node.Tag.GetType() == typeof(EndpointPolicy))
            {
                var tagPolicy = (EndpointPolicy)node.Tag;

                // A grid with two columns is in asset layout. It is rebuilt only when switching
                // layouts, and the else branch does the same in reverse.
                if (propertyGridAny.Columns.Count == 2) FsB.RebuildPropGridForPolicy(propertyGridAny);

                string srcDetail = null;
                // The node three levels up supplies the source detail: a PolicyKey gives its
                // Identification and an AddressEntity gives its Address. Any other case leaves
                // srcDetail null.
                if (node.Parent != null && node.Parent.Parent != null && node.Parent.Parent.Parent != null &&
                    node.Parent.Parent.Parent.Tag != null)
                {
                    var parentNodeTag = node.Parent.Parent.Parent.Tag;
                    if (parentNodeTag.GetType() == typeof(PolicyKey))
                        srcDetail = (parentNodeTag as PolicyKey).Identification;
                    else if (parentNodeTag.GetType() == typeof(AddressEntity))
                        srcDetail = (parentNodeTag as AddressEntity).Address;
                }

                UtilGrid.PopulateWhitelistDataGrid(propertyGridAny, tagPolicy, srcDetail);
            }
            else
            {
                if (propertyGridAny.Columns.Count != 2) FsB.RebuildPropGridForAsset(propertyGridAny);

                UtilGrid.PopulatePropertyGrid(propertyGridAny, tagEntity, true);
            }
        }
        catch (Exception x)
        {
            // Errors are logged and not rethrown, so a failing node does not break selection
            // handling.
            OutputLog.PROCESS_EXCEPTION("updatePropertyGrid internal error", x);
        }
    }


    private void contextMenuTree_Opening(object sender, CancelEventArgs e)
    {
        // The context menu is always allowed to open.
        e.Cancel = false;
    }


    private void processDisplayTypeChange()
    {
        // All three items are enabled first, then the one matching the current index is disabled,
        // so exactly one is greyed out for indexes 0 to 2.
        assetsMenuEndpoints.Enabled = true;
        assetsMenuServices.Enabled = true;
        assetsMenuConsumedApps.Enabled = true;

        switch (m_currentTypeIdx)
        {
            case 0: // Endpoints
                assetsMenuEndpoints.Enabled = false;
                break;
            case 1: // Services
                assetsMenuServices.Enabled = false;
                break;
            case 2: // Providers (External Aps)
                assetsMenuConsumedApps.Enabled = false;
                break;
        }

        populateTreeView();
    }


    private void assetsMenuEndpoints_Click(object sender, EventArgs e)
    {
        m_currentTypeIdx = 0;
        processDisplayTypeChange();
    }


    private void assetsMenuServices_Click(object sender, EventArgs e)
    {
        m_currentTypeIdx = 1;
        processDisplayTypeChange();
    }


    private void assetsMenuConsumedApps_Click(object sender, EventArgs e)
    {
        m_currentTypeIdx = 2;
        processDisplayTypeChange();
    }


    private void toolIgnore_Click(object sender, EventArgs e)
    {
        // Records the endpoint as ignored for the command's application and sets DoNotExecute, so
        // the command is skipped rather than run.
        m_command.ArgApplication.AddIgnoreConsume(m_command.Endpoint);

        m_command.UserDecisionsRequired = false;
        m_command.DoNotExecute = true;
        Close();
    }


    private void toolDone_Click(object sender, EventArgs e)
    {
        // Accept only clears the decision flag and leaves DoNotExecute as it was.
        m_command.UserDecisionsRequired = false;
        Close();
    }


    private void toolCancel_Click(object sender, EventArgs e)
    {
        // Hold closes the form without touching the command or CancelAll.
        Close();
    }


    private void treeView1_DoubleClick(object sender, EventArgs e)
    {
        toggleDisplayType();
    }


    private void FormCommand2_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The layout is saved on every close, which pairs with the load done on first activation.
        FsB.SaveFormLayout(this);
    }


    private void assetsMenuFind_Click(object sender, EventArgs e)
    {
        FsB.DoMenuFind(sender, this);
    }


    private void assetsMenuDeselect_Click(object sender, EventArgs e)
    {
        FsB.DoMenuDeselect(sender);
    }


    private void toolCancellAll_Click(object sender, EventArgs e)
    {
        CancelAll = true;
        Close();
    }


    protected override void Dispose(bool disposing)
    {
        // Disposes the container that owns the context menu and image list before the base form is
        // disposed.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }


    /// <summary>
    /// Builds and lays out the controls and wires every event handler, including Load, Activated
    /// and FormClosing, that drives this form.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(FormCommand2));
        var dataGridViewCellStyle1 = new DataGridViewCellStyle();
        var dataGridViewCellStyle2 = new DataGridViewCellStyle();
        var dataGridViewCellStyle3 = new DataGridViewCellStyle();
        var dataGridViewCellStyle4 = new DataGridViewCellStyle();
        toolStrip3 = new ToolStrip();
        toolCancellAll = new ToolStripButton();
        toolCancel = new ToolStripButton();
        toolDone = new ToolStripButton();
        txtCommand = new ToolStripTextBox();
        toolIgnore = new ToolStripButton();
        statusStrip = new StatusStrip();
        labelWarningImg = new ToolStripStatusLabel();
        statusLabel = new ToolStripStatusLabel();
        toolStripStatusLabel2 = new ToolStripStatusLabel();
        labelWarningTxt = new ToolStripStatusLabel();
        splitContainer2 = new SplitContainer();
        gridEndpoint = new DataGridView();
        Property = new DataGridViewTextBoxColumn();
        Value = new DataGridViewTextBoxColumn();
        panel1 = new Panel();
        labelServiceDomain = new Label();
        textVersion = new TextBox();
        labelVersion = new Label();
        textService = new TextBox();
        labelService = new Label();
        tabControl1 = new TabControl();
        tabFindings = new TabPage();
        textConflateInfo = new TextBox();
        tabDocumentation = new TabPage();
        txtDoc = new RichTextBox();
        splitContainer1 = new SplitContainer();
        splitContainer3 = new SplitContainer();
        treeView1 = new TreeView();
        contextMenuTree = new ContextMenuStrip(components);
        toolStripSeparator4 = new ToolStripSeparator();
        assetsMenuEndpoints = new ToolStripMenuItem();
        assetsMenuServices = new ToolStripMenuItem();
        assetsMenuConsumedApps = new ToolStripMenuItem();
        toolStripSeparator1 = new ToolStripSeparator();
        assetsMenuFind = new ToolStripMenuItem();
        assetsMenuDeselect = new ToolStripMenuItem();
        imageList1 = new ImageList(components);
        propertyGridAny = new DataGridView();
        dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
        dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
        toolStrip3.SuspendLayout();
        statusStrip.SuspendLayout();
        ((ISupportInitialize)splitContainer2).BeginInit();
        splitContainer2.Panel1.SuspendLayout();
        splitContainer2.Panel2.SuspendLayout();
        splitContainer2.SuspendLayout();
        ((ISupportInitialize)gridEndpoint).BeginInit();
        panel1.SuspendLayout();
        tabControl1.SuspendLayout();
        tabFindings.SuspendLayout();
        tabDocumentation.SuspendLayout();
        ((ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        ((ISupportInitialize)splitContainer3).BeginInit();
        splitContainer3.Panel1.SuspendLayout();
        splitContainer3.Panel2.SuspendLayout();
        splitContainer3.SuspendLayout();
        contextMenuTree.SuspendLayout();
        ((ISupportInitialize)propertyGridAny).BeginInit();
        SuspendLayout();
        // 
        // toolStrip3
        // 
        toolStrip3.BackColor = SystemColors.Control;
        toolStrip3.ImageScalingSize = new Size(24, 24);
        toolStrip3.Items.AddRange(new ToolStripItem[] { toolCancellAll, toolCancel, toolDone, txtCommand, toolIgnore });
        toolStrip3.Location = new Point(0, 0);
        toolStrip3.Name = "toolStrip3";
        toolStrip3.Size = new Size(1675, 51);
        toolStrip3.TabIndex = 6;
        // 
        // toolCancellAll
        // 
        toolCancellAll.Alignment = ToolStripItemAlignment.Right;
        toolCancellAll.BackColor = Color.Gray;
        toolCancellAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
        toolCancellAll.Font = new Font("Segoe UI", 10F);
        toolCancellAll.ForeColor = Color.White;
        toolCancellAll.ImageTransparentColor = Color.Magenta;
        toolCancellAll.Margin = new Padding(2, 10, 6, 2);
        toolCancellAll.Name = "toolCancellAll";
        toolCancellAll.Overflow = ToolStripItemOverflow.Never;
        toolCancellAll.Padding = new Padding(4, 8, 4, 8);
        toolCancellAll.Size = new Size(128, 39);
        toolCancellAll.Text = "Hold && &Cancel All";
        toolCancellAll.ToolTipText = "Keep unchanged";
        toolCancellAll.Click += toolCancellAll_Click;
        // 
        // toolCancel
        // 
        toolCancel.Alignment = ToolStripItemAlignment.Right;
        toolCancel.BackColor = Color.Gray;
        toolCancel.DisplayStyle = ToolStripItemDisplayStyle.Text;
        toolCancel.Font = new Font("Segoe UI", 10F);
        toolCancel.ForeColor = Color.White;
        toolCancel.ImageTransparentColor = Color.Magenta;
        toolCancel.Margin = new Padding(2, 10, 6, 2);
        toolCancel.Name = "toolCancel";
        toolCancel.Overflow = ToolStripItemOverflow.Never;
        toolCancel.Padding = new Padding(4, 8, 4, 8);
        toolCancel.Size = new Size(59, 39);
        toolCancel.Text = "&HOLD";
        toolCancel.ToolTipText = "Keep unchanged";
        toolCancel.Click += toolCancel_Click;
        // 
        // toolDone
        // 
        toolDone.Alignment = ToolStripItemAlignment.Right;
        toolDone.BackColor = Color.FromArgb(233, 63, 46);
        toolDone.DisplayStyle = ToolStripItemDisplayStyle.Text;
        toolDone.Font = new Font("Segoe UI", 10F);
        toolDone.ForeColor = Color.White;
        toolDone.ImageTransparentColor = Color.Magenta;
        toolDone.Margin = new Padding(2, 10, 6, 2);
        toolDone.Name = "toolDone";
        toolDone.Overflow = ToolStripItemOverflow.Never;
        toolDone.Padding = new Padding(4, 8, 4, 8);
        toolDone.Size = new Size(62, 39);
        toolDone.Text = "&Accept";
        toolDone.ToolTipText = "Execute the change";
        toolDone.Click += toolDone_Click;
        // 
        // txtCommand
        // 
        txtCommand.BackColor = Color.Beige;
        txtCommand.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        txtCommand.ForeColor = Color.DarkRed;
        txtCommand.Margin = new Padding(15, 0, 1, 0);
        txtCommand.Name = "txtCommand";
        txtCommand.ReadOnly = true;
        txtCommand.Size = new Size(744, 51);
        // 
        // toolIgnore
        // 
        toolIgnore.Alignment = ToolStripItemAlignment.Right;
        toolIgnore.BackColor = Color.FromArgb(233, 63, 46);
        toolIgnore.DisplayStyle = ToolStripItemDisplayStyle.Text;
        toolIgnore.Font = new Font("Segoe UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
        toolIgnore.ForeColor = Color.White;
        toolIgnore.Image = (Image)resources.GetObject("toolIgnore.Image");
        toolIgnore.ImageTransparentColor = Color.Magenta;
        toolIgnore.Margin = new Padding(2, 10, 6, 2);
        toolIgnore.Name = "toolIgnore";
        toolIgnore.Padding = new Padding(4, 8, 4, 8);
        toolIgnore.Size = new Size(157, 39);
        toolIgnore.Text = "&EXCLUDE (co-hosting)";
        toolIgnore.Click += toolIgnore_Click;
        // 
        // statusStrip
        // 
        statusStrip.ImageScalingSize = new Size(32, 32);
        statusStrip.Items.AddRange(new ToolStripItem[] { labelWarningImg, statusLabel, toolStripStatusLabel2, labelWarningTxt });
        statusStrip.Location = new Point(0, 527);
        statusStrip.Name = "statusStrip";
        statusStrip.Padding = new Padding(1, 0, 12, 0);
        statusStrip.Size = new Size(1675, 22);
        statusStrip.TabIndex = 7;
        // 
        // labelWarningImg
        // 
        labelWarningImg.DisplayStyle = ToolStripItemDisplayStyle.Image;
        labelWarningImg.Image = Properties.Resources.alert_yellow;
        labelWarningImg.Name = "labelWarningImg";
        labelWarningImg.Padding = new Padding(15, 2, 2, 2);
        labelWarningImg.Size = new Size(49, 36);
        labelWarningImg.Visible = false;
        // 
        // statusLabel
        // 
        statusLabel.BackColor = SystemColors.Control;
        statusLabel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
        statusLabel.ForeColor = Color.DarkRed;
        statusLabel.Name = "statusLabel";
        statusLabel.Size = new Size(13, 17);
        statusLabel.Text = "  ";
        // 
        // toolStripStatusLabel2
        // 
        toolStripStatusLabel2.ForeColor = Color.DarkMagenta;
        toolStripStatusLabel2.Name = "toolStripStatusLabel2";
        toolStripStatusLabel2.Size = new Size(13, 17);
        toolStripStatusLabel2.Text = "  ";
        toolStripStatusLabel2.TextAlign = ContentAlignment.TopLeft;
        // 
        // labelWarningTxt
        // 
        labelWarningTxt.BackColor = SystemColors.Control;
        labelWarningTxt.Name = "labelWarningTxt";
        labelWarningTxt.Size = new Size(37, 17);
        labelWarningTxt.Text = "------";
        labelWarningTxt.Visible = false;
        // 
        // splitContainer2
        // 
        splitContainer2.Dock = DockStyle.Fill;
        splitContainer2.Location = new Point(0, 0);
        splitContainer2.Margin = new Padding(2);
        splitContainer2.Name = "splitContainer2";
        splitContainer2.Orientation = Orientation.Horizontal;
        splitContainer2.Panel1.Controls.Add(gridEndpoint);
        splitContainer2.Panel1.Controls.Add(panel1);
        splitContainer2.Panel2.Controls.Add(tabControl1);
        splitContainer2.Size = new Size(984, 476);
        splitContainer2.SplitterDistance = 293;
        splitContainer2.SplitterWidth = 3;
        splitContainer2.TabIndex = 0;
        // 
        // gridEndpoint
        // 
        gridEndpoint.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.GradientActiveCaption;
        dataGridViewCellStyle1.Font = new Font("Segoe UI Semilight", 10.2F, FontStyle.Italic, GraphicsUnit.Point, 0);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.GradientActiveCaption;
        dataGridViewCellStyle1.SelectionForeColor = Color.Navy;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        gridEndpoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        gridEndpoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridEndpoint.Columns.AddRange(new DataGridViewColumn[] { Property, Value });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        gridEndpoint.DefaultCellStyle = dataGridViewCellStyle2;
        gridEndpoint.Dock = DockStyle.Fill;
        gridEndpoint.EnableHeadersVisualStyles = false;
        gridEndpoint.Location = new Point(0, 73);
        gridEndpoint.Margin = new Padding(2);
        gridEndpoint.Name = "gridEndpoint";
        gridEndpoint.RowHeadersWidth = 5;
        gridEndpoint.RowTemplate.Height = 24;
        gridEndpoint.Size = new Size(984, 220);
        gridEndpoint.TabIndex = 1;
        // 
        // Property
        // 
        Property.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Property.HeaderText = "Property";
        Property.Name = "Property";
        Property.ReadOnly = true;
        Property.Width = 82;
        // 
        // Value
        // 
        Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        Value.HeaderText = "Value";
        Value.Name = "Value";
        Value.ReadOnly = true;
        Value.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // panel1
        // 
        panel1.Controls.Add(labelServiceDomain);
        panel1.Controls.Add(textVersion);
        panel1.Controls.Add(labelVersion);
        panel1.Controls.Add(textService);
        panel1.Controls.Add(labelService);
        panel1.Dock = DockStyle.Top;
        panel1.Location = new Point(0, 0);
        panel1.Margin = new Padding(2);
        panel1.Name = "panel1";
        panel1.Size = new Size(984, 73);
        panel1.TabIndex = 0;
        // 
        // labelServiceDomain
        // 
        labelServiceDomain.AutoSize = true;
        labelServiceDomain.BackColor = Color.LemonChiffon;
        labelServiceDomain.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        labelServiceDomain.ForeColor = Color.Crimson;
        labelServiceDomain.Location = new Point(516, 12);
        labelServiceDomain.Margin = new Padding(2, 0, 2, 0);
        labelServiceDomain.Name = "labelServiceDomain";
        labelServiceDomain.Size = new Size(23, 15);
        labelServiceDomain.TabIndex = 6;
        labelServiceDomain.Text = "<>";
        // 
        // textVersion
        // 
        textVersion.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        textVersion.Location = new Point(111, 39);
        textVersion.Margin = new Padding(2);
        textVersion.Name = "textVersion";
        textVersion.Size = new Size(118, 23);
        textVersion.TabIndex = 4;
        textVersion.WordWrap = false;
        // 
        // labelVersion
        // 
        labelVersion.AutoSize = true;
        labelVersion.Font = new Font("Segoe UI", 9F);
        labelVersion.Location = new Point(5, 43);
        labelVersion.Margin = new Padding(2, 0, 2, 0);
        labelVersion.Name = "labelVersion";
        labelVersion.Size = new Size(45, 15);
        labelVersion.TabIndex = 3;
        labelVersion.Text = "Version";
        // 
        // textService
        // 
        textService.Font = new Font("Segoe UI Semibold", 10.2F, FontStyle.Bold);
        textService.Location = new Point(111, 6);
        textService.Margin = new Padding(2);
        textService.Name = "textService";
        textService.ReadOnly = true;
        textService.Size = new Size(314, 26);
        textService.TabIndex = 1;
        textService.WordWrap = false;
        // 
        // labelService
        // 
        labelService.AutoSize = true;
        labelService.Font = new Font("Segoe UI", 9F);
        labelService.Location = new Point(5, 7);
        labelService.Margin = new Padding(2, 0, 2, 0);
        labelService.Name = "labelService";
        labelService.Size = new Size(79, 15);
        labelService.TabIndex = 0;
        labelService.Text = "API Name";
        // 
        // tabControl1
        // 
        tabControl1.Controls.Add(tabFindings);
        tabControl1.Controls.Add(tabDocumentation);
        tabControl1.Dock = DockStyle.Fill;
        tabControl1.Location = new Point(0, 0);
        tabControl1.Margin = new Padding(2);
        tabControl1.Name = "tabControl1";
        tabControl1.SelectedIndex = 0;
        tabControl1.Size = new Size(984, 180);
        tabControl1.TabIndex = 0;
        // 
        // tabFindings
        // 
        tabFindings.Controls.Add(textConflateInfo);
        tabFindings.Location = new Point(4, 24);
        tabFindings.Margin = new Padding(2);
        tabFindings.Name = "tabFindings";
        tabFindings.Padding = new Padding(2);
        tabFindings.Size = new Size(976, 152);
        tabFindings.TabIndex = 0;
        tabFindings.Text = "Findings";
        tabFindings.UseVisualStyleBackColor = true;
        // 
        // textConflateInfo
        // 
        textConflateInfo.BorderStyle = BorderStyle.None;
        textConflateInfo.Dock = DockStyle.Fill;
        textConflateInfo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        textConflateInfo.Location = new Point(2, 2);
        textConflateInfo.Margin = new Padding(6, 7, 6, 7);
        textConflateInfo.Multiline = true;
        textConflateInfo.Name = "textConflateInfo";
        textConflateInfo.ReadOnly = true;
        textConflateInfo.ScrollBars = ScrollBars.Vertical;
        textConflateInfo.Size = new Size(972, 148);
        textConflateInfo.TabIndex = 4;
        // 
        // tabDocumentation
        // 
        tabDocumentation.Controls.Add(txtDoc);
        tabDocumentation.Location = new Point(4, 24);
        tabDocumentation.Margin = new Padding(2);
        tabDocumentation.Name = "tabDocumentation";
        tabDocumentation.Padding = new Padding(2);
        tabDocumentation.Size = new Size(976, 147);
        tabDocumentation.TabIndex = 1;
        tabDocumentation.Text = "Documentation";
        tabDocumentation.UseVisualStyleBackColor = true;
        // 
        // txtDoc
        // 
        txtDoc.BackColor = Color.White;
        txtDoc.Dock = DockStyle.Fill;
        txtDoc.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
        txtDoc.ForeColor = Color.DarkSlateBlue;
        txtDoc.Location = new Point(2, 2);
        txtDoc.Margin = new Padding(2);
        txtDoc.Name = "txtDoc";
        txtDoc.ReadOnly = true;
        txtDoc.Size = new Size(972, 143);
        txtDoc.TabIndex = 0;
        txtDoc.Text = "";
        // 
        // splitContainer1
        // 
        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.Location = new Point(0, 51);
        splitContainer1.Margin = new Padding(2);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Panel1.Controls.Add(splitContainer3);
        splitContainer1.Panel2.Controls.Add(splitContainer2);
        splitContainer1.Size = new Size(1675, 476);
        splitContainer1.SplitterDistance = 687;
        splitContainer1.TabIndex = 8;
        // 
        // splitContainer3
        // 
        splitContainer3.Dock = DockStyle.Fill;
        splitContainer3.Location = new Point(0, 0);
        splitContainer3.Margin = new Padding(2);
        splitContainer3.Name = "splitContainer3";
        splitContainer3.Orientation = Orientation.Horizontal;
        splitContainer3.Panel1.Controls.Add(treeView1);
        splitContainer3.Panel2.Controls.Add(propertyGridAny);
        splitContainer3.Size = new Size(687, 476);
        splitContainer3.SplitterDistance = 276;
        splitContainer3.SplitterWidth = 3;
        splitContainer3.TabIndex = 0;
        // 
        // treeView1
        // 
        treeView1.ContextMenuStrip = contextMenuTree;
        treeView1.Dock = DockStyle.Fill;
        treeView1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        treeView1.HideSelection = false;
        treeView1.ImageIndex = 0;
        treeView1.ImageList = imageList1;
        treeView1.Location = new Point(0, 0);
        treeView1.Margin = new Padding(2);
        treeView1.Name = "treeView1";
        treeView1.SelectedImageIndex = 0;
        treeView1.Size = new Size(687, 276);
        treeView1.TabIndex = 5;
        treeView1.AfterSelect += treeView1_AfterSelect;
        treeView1.DoubleClick += treeView1_DoubleClick;
        // 
        // contextMenuTree
        // 
        contextMenuTree.ImageScalingSize = new Size(20, 20);
        contextMenuTree.Items.AddRange(new ToolStripItem[]
        {
            toolStripSeparator4, assetsMenuEndpoints, assetsMenuServices, assetsMenuConsumedApps,
            toolStripSeparator1, assetsMenuFind, assetsMenuDeselect
        });
        contextMenuTree.Name = "contextMenuHostGrid";
        contextMenuTree.Size = new Size(227, 126);
        contextMenuTree.Opening += contextMenuTree_Opening;
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.Name = "toolStripSeparator4";
        toolStripSeparator4.Size = new Size(223, 6);
        // 
        // assetsMenuEndpoints
        // 
        assetsMenuEndpoints.Name = "assetsMenuEndpoints";
        assetsMenuEndpoints.Size = new Size(226, 22);
        assetsMenuEndpoints.Text = "Show Consumed Endpoints";
        assetsMenuEndpoints.Click += assetsMenuEndpoints_Click;
        // 
        // assetsMenuServices
        // 
        assetsMenuServices.Name = "assetsMenuServices";
        assetsMenuServices.Size = new Size(226, 22);
        assetsMenuServices.Text = "Show Consumed APIs";
        assetsMenuServices.Click += assetsMenuServices_Click;
        // 
        // assetsMenuConsumedApps
        // 
        assetsMenuConsumedApps.Name = "assetsMenuConsumedApps";
        assetsMenuConsumedApps.Size = new Size(226, 22);
        assetsMenuConsumedApps.Text = "Show Providing Applications";
        assetsMenuConsumedApps.Click += assetsMenuConsumedApps_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(223, 6);
        // 
        // assetsMenuFind
        // 
        assetsMenuFind.Name = "assetsMenuFind";
        assetsMenuFind.Size = new Size(226, 22);
        assetsMenuFind.Text = "Find ...";
        assetsMenuFind.Click += assetsMenuFind_Click;
        // 
        // assetsMenuDeselect
        // 
        assetsMenuDeselect.Name = "assetsMenuDeselect";
        assetsMenuDeselect.Size = new Size(226, 22);
        assetsMenuDeselect.Text = "Deselect All (Search Results)";
        assetsMenuDeselect.Click += assetsMenuDeselect_Click;
        // 
        // imageList1
        // 
        imageList1.ColorDepth = ColorDepth.Depth8Bit;
        imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
        imageList1.TransparentColor = Color.Transparent;
        imageList1.Images.SetKeyName(0, "appl");
        imageList1.Images.SetKeyName(1, "appl_external");
        imageList1.Images.SetKeyName(2, "appl_frame");
        imageList1.Images.SetKeyName(3, "endpoint");
        imageList1.Images.SetKeyName(4, "endpoint_external");
        imageList1.Images.SetKeyName(5, "ep-cons");
        imageList1.Images.SetKeyName(6, "ep-cons_ext");
        imageList1.Images.SetKeyName(7, "office_external");
        imageList1.Images.SetKeyName(8, "office");
        imageList1.Images.SetKeyName(9, "service");
        imageList1.Images.SetKeyName(10, "service_external");
        imageList1.Images.SetKeyName(11, "service_frame");
        imageList1.Images.SetKeyName(12, "bu_external");
        imageList1.Images.SetKeyName(13, "bu");
        imageList1.Images.SetKeyName(14, "empty");
        imageList1.Images.SetKeyName(15, "appl&serv");
        imageList1.Images.SetKeyName(16, "ip");
        imageList1.Images.SetKeyName(17, "deleted_app");
        imageList1.Images.SetKeyName(18, "gateway");
        imageList1.Images.SetKeyName(19, "licq");
        imageList1.Images.SetKeyName(20, "link");
        imageList1.Images.SetKeyName(21, "host");
        imageList1.Images.SetKeyName(22, "special");
        imageList1.Images.SetKeyName(23, "disabled");
        imageList1.Images.SetKeyName(24, "appl_other");
        imageList1.Images.SetKeyName(25, "appl_external_other");
        // 
        // propertyGridAny
        // 
        propertyGridAny.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.GradientActiveCaption;
        dataGridViewCellStyle3.Font = new Font("Segoe UI Semilight", 10.2F, FontStyle.Italic, GraphicsUnit.Point, 0);
        dataGridViewCellStyle3.ForeColor = Color.Navy;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.GradientActiveCaption;
        dataGridViewCellStyle3.SelectionForeColor = Color.Navy;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        propertyGridAny.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        propertyGridAny.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        propertyGridAny.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2 });
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle4.BackColor = SystemColors.Window;
        dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
        propertyGridAny.DefaultCellStyle = dataGridViewCellStyle4;
        propertyGridAny.Dock = DockStyle.Fill;
        propertyGridAny.EnableHeadersVisualStyles = false;
        propertyGridAny.Location = new Point(0, 0);
        propertyGridAny.Margin = new Padding(2);
        propertyGridAny.Name = "propertyGridAny";
        propertyGridAny.RowHeadersWidth = 5;
        propertyGridAny.RowTemplate.Height = 24;
        propertyGridAny.Size = new Size(687, 197);
        propertyGridAny.TabIndex = 2;
        // 
        // dataGridViewTextBoxColumn1
        // 
        dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        dataGridViewTextBoxColumn1.HeaderText = "Property";
        dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
        dataGridViewTextBoxColumn1.ReadOnly = true;
        dataGridViewTextBoxColumn1.Width = 82;
        // 
        // dataGridViewTextBoxColumn2
        // 
        dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        dataGridViewTextBoxColumn2.HeaderText = "Value";
        dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
        dataGridViewTextBoxColumn2.ReadOnly = true;
        dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // FormCommand2
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1675, 549);
        Controls.Add(splitContainer1);
        Controls.Add(statusStrip);
        Controls.Add(toolStrip3);
        Margin = new Padding(2);
        Name = "FormCommand2";
        Text = "Multiple Co-hosted Applications";
        Activated += FormCommand2_Activated;
        FormClosing += FormCommand2_FormClosing;
        Load += FormCommand2_Load;
        toolStrip3.ResumeLayout(false);
        toolStrip3.PerformLayout();
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        splitContainer2.Panel1.ResumeLayout(false);
        splitContainer2.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer2).EndInit();
        splitContainer2.ResumeLayout(false);
        ((ISupportInitialize)gridEndpoint).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        tabControl1.ResumeLayout(false);
        tabFindings.ResumeLayout(false);
        tabFindings.PerformLayout();
        tabDocumentation.ResumeLayout(false);
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        splitContainer3.Panel1.ResumeLayout(false);
        splitContainer3.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer3).EndInit();
        splitContainer3.ResumeLayout(false);
        contextMenuTree.ResumeLayout(false);
        ((ISupportInitialize)propertyGridAny).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
