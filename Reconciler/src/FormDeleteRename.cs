/*
 * Shows a Windows Forms dialog with a tree of everything that depends on a root entity, before
 * that entity is deleted or changed. On Load, redisplayTree rebuilds the tree from the root's
 * Children and Originated collections and recurses through traverseDependentAssets, adding
 * consumer links under services and endpoints. Both passes set m_endpointsAffected when an
 * endpoint type is reached, which leads to a confirmation prompt when the registry is loaded. Both
 * buttons only close the form, and the caller reads the result from each button's DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SoaScapeLib;
using SoaGui;
using System.Runtime.Versioning;

namespace Reconciler;

[SupportedOSPlatform("windows")]
public class FormDeleteRename : Form
{
    private SoaEntity m_rootEntity;
    private bool m_changing;
    /// <summary>
    /// Set during tree building when the root or any traversed entity is an endpoint type; it is
    /// never reset, so it stays true across rebuilds.
    /// </summary>
    private bool m_endpointsAffected;

    private IContainer components;
    private Panel panel1;
    private Panel panel2;
    private TreeView treeView1;
    private Button buttonCancel;
    private Button buttonDelete;
    private ImageList imageList1;

    public FormDeleteRename(SoaEntity element,
                            string caption = "",
                            ImageList parentImageList = null,
                            bool changing = false)
    {
        m_rootEntity = element;
        m_changing = changing;
        // Required for Windows Form Designer support
        InitializeComponent();

        if (m_changing) buttonDelete.Text = "Change";

        // Runs after InitializeComponent, so a supplied list replaces the designer's imageList1
        // for this tree.
        if (parentImageList != null) treeView1.ImageList = parentImageList;

        if (String.IsNullOrWhiteSpace(caption))
            this.Text = "DELETING ELEMENT: " + m_rootEntity.VerboseName + "";
        else this.Text = caption;
    }

    /// <summary>
    /// Only replaces the field; the tree and caption are not rebuilt until redisplayTree runs
    /// again.
    /// </summary>
    public void SetRootEntity(SoaEntity element)
    {
        m_rootEntity = element;
    }



    private void redisplayTree()
    {

        treeView1.Nodes.Clear();

        TreeNode rootNode =
            FsB.TreeNodeSoaAsset(treeView1.Nodes, m_rootEntity, m_rootEntity.VerboseName,
                                        m_rootEntity.DisplayImageKey(), null);

        bool serviceLineTraversed = false;
        Type t = m_rootEntity.GetType();
        // When changing an application root, its Children are skipped and only Originated entities
        // are listed; the true flag also stops nested applications from expanding their children.
        if (t == typeof(ApplEntity) && m_changing) serviceLineTraversed = true;
        // An endpoint root lists only its consumer links; its Children and Originated collections
        // are not traversed.
        if (t == typeof(EndpointEntity) || t.IsSubclassOf(typeof(EndpointEntity)))
        {
            m_endpointsAffected = true;
            foreach (LinkEntity link in m_rootEntity.ConsumedBy)
            {
                FsB.TreeNodeSoaAsset(rootNode.Nodes, link, link.VerboseName, link.DisplayImageKey(), null);
            }
        }
        else
        {
            if (!serviceLineTraversed)
                foreach (SoaEntity f in m_rootEntity.Children)
                    traverseDependentAssets(f, rootNode.Nodes, serviceLineTraversed);
            foreach (SoaEntity g in m_rootEntity.Originated)
                traverseDependentAssets(g, rootNode.Nodes, serviceLineTraversed);
        }

        rootNode.ExpandAll();

        // Nodes counts only top-level nodes, so dependents nested under rootNode do not change
        // this count.
        if (treeView1.Nodes.Count == 1 && !m_changing)
            buttonDelete.Text = "Delete";

        if (SoaBrowser.IsRegistryLoaded)
        {
            if (m_endpointsAffected)
            {
                if (!m_changing)
                {
                    Invalidate();
                    // Runs during Load; answering No cancels and closes the dialog before it is
                    // used.
                    if (FsB.PROMPT_WARNING("Deleting Endpoints requires reloading of API Registry. \r\n" +
                                "Do you want to proceed?", MessageBoxButtons.YesNo, null, this) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                }
            }
        }
    }

    void traverseDependentAssets(SoaEntity entity, TreeNodeCollection parentNodes, bool serviceLineTraversed)
    {
        if (entity.GetType() == typeof(EndpointEntity) ||
           entity.GetType().IsSubclassOf(typeof(EndpointEntity)))
        {
            // A direct endpoint is dropped together with its whole subtree.
            if (((EndpointEntity)entity).IsDirectEndpoint) return;
        }


        TreeNode node = FsB.TreeNodeSoaAsset(parentNodes, entity, entity.VerboseName, entity.DisplayImageKey(), null);
        if (entity.GetType() == typeof(ApplEntity))
        {
            // The flag is passed by value, so setting it affects only this application's
            // descendants. Example: app A expands its Children with the flag true, so an app B
            // found there is shown but its Children are skipped, while B's Originated entities are
            // still listed.
            if (!serviceLineTraversed)
            {
                serviceLineTraversed = true;
                foreach (SoaEntity f in entity.Children)
                    traverseDependentAssets(f, node.Nodes, serviceLineTraversed);
            }
        }
        else
        {


            if (entity.GetType() == typeof(ServiceEntity) || entity.GetType() == typeof(EndpointEntity) ||
                entity.GetType().IsSubclassOf(typeof(EndpointEntity)))
            {
                if (entity.GetType() == typeof(EndpointEntity) || entity.GetType().IsSubclassOf(typeof(EndpointEntity)))
                    m_endpointsAffected = true;
                foreach (LinkEntity link in entity.ConsumedBy)
                {
                    FsB.TreeNodeSoaAsset(node.Nodes, link, link.VerboseName, link.DisplayImageKey(), null);
                }
            }
            foreach (SoaEntity g in entity.Children)
                traverseDependentAssets(g, node.Nodes, serviceLineTraversed);
        }
        // Originated entities are followed for every type, whatever the flag.
        foreach (SoaEntity h in entity.Originated)
            traverseDependentAssets(h, node.Nodes, serviceLineTraversed);
    }

    private void FormDelete_Load(object sender, EventArgs e)
    {
        redisplayTree();
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The key names set here label the entries of imageList1, which is owned by components and
    /// disposed with it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDeleteRename));
        this.panel1 = new Panel();
        this.buttonCancel = new Button();
        this.buttonDelete = new Button();
        this.panel2 = new Panel();
        this.treeView1 = new TreeView();
        this.imageList1 = new ImageList(this.components);
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.buttonCancel);
        this.panel1.Controls.Add(this.buttonDelete);
        this.panel1.Dock = DockStyle.Bottom;
        this.panel1.Location = new Point(0, 370);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(705, 65);
        this.panel1.TabIndex = 0;
        // 
        // buttonCancel
        // 
        this.buttonCancel.Anchor = AnchorStyles.Bottom;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(350, 9);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(97, 47);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
        // 
        // buttonDelete
        // 
        this.buttonDelete.Anchor = AnchorStyles.Bottom;
        this.buttonDelete.DialogResult = DialogResult.OK;
        this.buttonDelete.Location = new Point(219, 9);
        this.buttonDelete.Name = "buttonDelete";
        this.buttonDelete.Size = new Size(97, 47);
        this.buttonDelete.TabIndex = 0;
        this.buttonDelete.Text = "Delete All";
        this.buttonDelete.UseVisualStyleBackColor = true;
        this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.treeView1);
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Location = new Point(0, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new Size(705, 370);
        this.panel2.TabIndex = 1;
        // 
        // treeView1
        // 
        this.treeView1.Dock = DockStyle.Fill;
        this.treeView1.ImageIndex = 0;
        this.treeView1.ImageList = this.imageList1;
        this.treeView1.Location = new Point(0, 0);
        this.treeView1.Name = "treeView1";
        this.treeView1.SelectedImageIndex = 0;
        this.treeView1.Size = new Size(705, 370);
        this.treeView1.TabIndex = 0;
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
        this.imageList1.TransparentColor = Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "appl");
        this.imageList1.Images.SetKeyName(1, "appl_external");
        this.imageList1.Images.SetKeyName(2, "appl_frame");
        this.imageList1.Images.SetKeyName(3, "appl&serv");
        this.imageList1.Images.SetKeyName(4, "bu");
        this.imageList1.Images.SetKeyName(5, "bu_external");
        this.imageList1.Images.SetKeyName(6, "deleted_app");
        this.imageList1.Images.SetKeyName(7, "empty");
        this.imageList1.Images.SetKeyName(8, "endpoint");
        this.imageList1.Images.SetKeyName(9, "endpoint_external");
        this.imageList1.Images.SetKeyName(10, "gateway");
        this.imageList1.Images.SetKeyName(11, "host");
        this.imageList1.Images.SetKeyName(12, "ip");
        this.imageList1.Images.SetKeyName(13, "link");
        this.imageList1.Images.SetKeyName(14, "office");
        this.imageList1.Images.SetKeyName(15, "office_external");
        this.imageList1.Images.SetKeyName(16, "service");
        this.imageList1.Images.SetKeyName(17, "service_external");
        this.imageList1.Images.SetKeyName(18, "service_frame");
        this.imageList1.Images.SetKeyName(19, "licq");
        // 
        // FormDeleteRename
        // 
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(705, 435);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        this.MinimizeBox = false;
        this.Name = "FormDeleteRename";
        this.Text = "Delete Element";
        this.Load += new EventHandler(this.FormDelete_Load);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
