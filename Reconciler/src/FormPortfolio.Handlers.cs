using SDEF;
using SoaGui;
using SoaScapeLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace Reconciler
{
    public partial class FormPortfolio : FormRoot
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Check whether the item was dropped onto a composite "branch"
            var TargetTree = treeView1;
            var clientPoint = TargetTree.PointToClient(new Point(e.X, e.Y));
            var targetNode = TargetTree.GetNodeAt(clientPoint);

            if (targetNode == null)
            {
                return;
            }

            if ((targetNode.Tag == null) || !(targetNode.Tag is CompositeApplEntity))
            {
                FsB.INFORM("You may drop only on Composite Applications");
                return;
            }

            if (!e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Not appropriate.
                FsB.INFORM("Wrong item dropped");
                return;
            }
            // Retrieve the node linked to the node that was dragged.
            var draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if ((draggedNode.Tag == null) || !(draggedNode.Tag is ApplEntity))
            {
                // Do not allow anything else but applications to be put under composites
                FsB.INFORM("You may only drop Applications on Composite Applications");
                return;
            }
            var appl = draggedNode.Tag as ApplEntity;
            var comp = targetNode.Tag as CompositeApplEntity;
            if (appl.Composite != null)
            {
                FsB.INFORM ( (appl.Composite == comp) 
                    ? appl.Name + " is already a part of " + comp.Name 
                    : appl.Name + " is a part of " + appl.Composite?.ToString() + ". Remove it from there first.");
                return;
            }
            if (!appl.AttachToComposite(comp))
            {
                return;
            }
            // The node itself is left in place. Otherwise, when dragging to a different branch of the SPR tree View1, all parents of the source node have to be
            // destructured, with need to restore the corresponding selection states. Instead, they are just re-created
            databaseSaveNeeded (true);
            redisplayAssetsTree(treeView1);
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            // The TreeView control cannot accept just any type of data that is dragged onto it, you must ensure that the data being dragged is the proper
            // type of data or manually specify manage drop operations. In this code example, the TreeView control only accepts data of type TreeNode.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Retrieve the node that is being dragged.
                var draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if ((draggedNode.Tag != null) && (draggedNode.Tag.GetType() == typeof(ApplEntity)))
                {
                    e.Effect = DragDropEffects.Link;
                }
            }
        }

        #region Window events
        private void buttonRefresh4_Click(object sender, EventArgs e)
        {
            redisplayApplVerGrid(true);
        }

        private void buttonRefresh3_Click(object sender, EventArgs e)
        {
            redisplayApplGrid();
        }

        private void buttonRefresh6_Click(object sender, EventArgs e)
        {
            redisplayServiceGrid();
        }
        private void buttonRefresh5_Click(object sender, EventArgs e)
        {
            redisplayCompositeGrid();
        }
        private void checkNewLineComp_CheckedChanged(object sender, EventArgs e)
        {
            redisplayCompositeGrid();
        }
        private void buttonFilterGridColumnsAny_Click(object sender, EventArgs e)
        {
            base.buttonFilterGridColumnsAny_Click(sender, e);
        }
        #endregion event handling
        #region services
        /// <summary>
        /// Menu: Anonymouses. Converts all Anonymous Services to Class- and interface-specific names 
        /// </summary>
        /// Unlike nearly all other contructors of new API names, it does not contain any code dealing with selection of
        /// subsequent items -  not from SPR, not from Life Cycle. The latter is effectively empty, while the former if fully
        /// consistent and according to developer expectation.
        private void menuAnonServices_Click(object sender, EventArgs e)
        {
            var anonServices = new List<ServiceEntity>();
            foreach (ServiceEntity service in SoaBrowser.AllServices)
            {
                if (string.IsNullOrWhiteSpace(service.Name) && !service.Infrastructure)
                {
                    anonServices.Add(service);
                }
            }
            if (anonServices.Count == 0)
            {
                FsB.INFORM("No such Services");
                return;
            }
            anonServices.Sort();
            List<Entity> list = anonServices.Cast<Entity>().ToList();
            var frm = new FormList
                         ( null,
                          list,
                          "APIs without names", 
                          hasCheckbox: true, sortable: false, null, highlightFirstRow: true)
                {
                    InfoText = " These applications provide APIs with no names. \r\nReconciler will generate service names for services of selected applications"
                };
            frm.ShowDialog();
            if (frm.SelectedEntities.Count == 0)
            {
                return;
            }

            foreach (var item in frm.SelectedEntities)
            {
                (item as ServiceEntity).AutoRename();
            }
            databaseSaveNeeded(true);
            redisplayVisible(); //Dual initialization does not solve the problems with selecting the necessary tab
            m_redisplayRequestingTab=tabControlPortfolio.SelectedTab;
            Unifier.PropagateChange(this, ModelEvent.All, null);
        }
        #endregion services
    }
}
