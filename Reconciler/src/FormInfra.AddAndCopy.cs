/*
 * Handles the infrastructure form's add, copy and endpoints-grid actions. doAddSoaEntity checks
 * the selected tree node and opens the add dialog through promptUserToAdd. It then redraws either
 * the assessed application above the selection or the whole tree, and selects the created entity.
 * The endpoints-grid property toggle keeps its chosen drop-down item in buttonGridEpsProp.Tag. A
 * null Tag means off, so the grid click handlers return early. A non-null Tag tells
 * updatePropertyGridFromEpGrid whether to show the endpoint or its policy.
 */
using SDEF;
using SoaGui;
using SoaScapeLib;
using SoaScapeRep;
using SoaScapeReg;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Reconciler
{
    [SupportedOSPlatform("windows")]
    public partial class FormInfra : FormRoot
    {
        private void doAddSoaEntity()
        {
            if (treeApps.SelectedNode == null || treeApps.SelectedNode.Tag == null)
                return;
            TreeNode node = treeApps.SelectedNode;
            SoaEntity entity = node.Tag as SoaEntity;
            if (entity == null)
                return;
            // Only applications, organizations and business units can receive a new child. Any
            // other entity type stops here with a warning.
            if (!(entity is ApplEntity) && !(entity is OrgEntity) && !(entity is BusinessUnitEntity))
            {
                showWarning("Select an organization, business unity, or application first!");
                return;
            }
            // Applications in the deployed realm are refused even though they pass the type check
            // above.
            if (entity is ApplEntity && (entity as ApplEntity).EntityRealm == Realm.DEPLOYED)
            {
                showWarning("Cannot add to a deployed application");
                return;
            }
            // show dialog with possible fields
            SoaEntity createdEntity = promptUserToAdd(entity, out bool hasChanges);
            if (hasChanges)
            {
                // hasChanges is read from the dialog even when it was cancelled, so changes made
                // before cancelling still cause a redraw.
                if (entity is ApplEntity)
                {
                    // cheat, because dependencies do not have their services loaded --- redraw the top-level node
                    while ((entity as ApplEntity).EntityRealm != Realm.ASSESSED)
                    {
                        entity = (entity as ApplEntity).OriginAppl;
                        node = node.Parent;
                    }
                    RedisplayDrillInAppNode(node, entity as ApplEntity, getCurrentDomain(), null);
                }
                else
                {
                    // no choice but full company ;-(
                    redisplayTreeApps(getCurrentDomain());
                }
                // select the new entity
                if (createdEntity != null)
                    FsB.SelectNodeForEntity(treeApps, createdEntity, false, true);
            }
            this.treeApps.Focus();
        }
        /// <summary>
        /// Shows FormAdd modally, 600 wide, with an undefined action. HasChanges is copied out
        /// before the result is checked, so the caller gets it on both OK and cancel. The form is
        /// disposed when the using block ends.
        /// </summary>
        private SoaEntity promptUserToAdd(SoaEntity parentEntity, out bool hasChanges)
        {
            using (FormAdd formAddEntity = new FormAdd(parentEntity, FormAdd.ACTION.Undefined))
            {
                formAddEntity.SetWidth(600);
                OutputLog.SET_TEXTBOX(this.textOutput);
                DialogResult result = formAddEntity.ShowDialog();
                hasChanges = formAddEntity.HasChanges;
                if (result != System.Windows.Forms.DialogResult.OK)
                    return null;
                return formAddEntity.CreatedEntity;
            }
        }
        private void buttonAddApp_Click(object sender, EventArgs e)
        {
            doAddSoaEntity();
        }
        private void menuUserRoutings_Click(object sender, EventArgs e)
        {
            // Passes the current registry's unresolved routings with an empty endpoint registry
            // list, and this form as the owner.
            RegistryPipeline.AskUserToResolveRoutings(RegistryAccessor.CurrentRegistry.UnresolvedRoutings, new List<EndpointRegistry>(), this);
        }
        private void menuItemInvert_Click(object sender, EventArgs e)
        {
            FsB.DoMenuInvert(sender);
        }
        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            // A null selection means nothing is copied, and the clipboard keeps its previous
            // content.
            List<Entity> selected = FsB.GetSelectedEntites(sender);
            if (selected == null)
                return;
            Unifier.SetClipboard(selected);
        }
        private void toolCopy_Click(object sender, EventArgs e)
        {
            // Same steps as the menu copy, so the toolbar and menu copy behave alike.
            List<Entity> selected = FsB.GetSelectedEntites(sender);
            if (selected == null)
                return;
            Unifier.SetClipboard(selected);
        }
        public override void UpdateClipboardDisplay(bool notEmpty)
        {
            ImageList imgList = FsB.MasterForm.ImageListDiv;
        }

        private void menuHostsClipboard_Click(object sender, EventArgs e)
        {
        }

        private void menuShowPolicy_Click(object sender, EventArgs e)
        {
            string policy;
            // The base handler fills policy through the out parameter, and the text is then shown
            // in a warning box.
            base.menuShowPolicy_Click(sender, e, out policy);
            showWarning(policy);
        }

        private void dataGridHosts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void treeAddresses_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void buttonFilterGridColumnsAny_Click(object sender, EventArgs e)
        {
            base.buttonFilterGridColumnsAny_Click(sender, e);
        }

        private void propertyGridAny_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            propertyGrid_CellClick(sender, e);
        }
        private void dataGridEndpoints_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // An empty grid returns before indexing, so the row lookup below needs at least one
            // row.
            if (dataGridEndpoints.Rows == null || dataGridEndpoints.Rows.Count == 0)
                return;
            DataGridViewRow row = dataGridEndpoints.Rows[e.RowIndex];
            updatePropertyGridFromEpGrid(row);
        }
        private void updatePropertyGridFromEpGrid(DataGridViewRow row)
        {
            if (buttonGridEpsProp.Tag == null)
                return; // endpoints properties for grid not show
            if (row == null)
                return;
            if (row.Tag == null)
                return;
            // The row's Tag must hold an EndpointEntity; the cast accepts null but throws on any
            // other type.
            EndpointEntity ep = (EndpointEntity)row.Tag;
            if (ep == null)
                return;
            // When the Tag is toolEpsGridPropEp, the endpoint itself is shown. Any other non-null
            // Tag shows the EndpointPolicy kept in the endpoint's own Tag.
            if (buttonGridEpsProp.Tag == toolEpsGridPropEp)
            {
                updatePropertyGridCommon(ep, null);
                return;
            }
            EndpointPolicy pol = (EndpointPolicy)ep.Tag;
            updatePropertyGridCommon(pol, null);
        }
        private void dataGridEndpoints_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (buttonGridEpsProp.Tag == null)
                return; // endpoints properties for grid not show
            // A row index of -1 is the column header, and the upper bound excludes indexes past
            // the grid's rows.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridEndpoints.Rows.Count)
                return; // click on "new row"
            DataGridViewRow row = dataGridEndpoints.Rows[e.RowIndex];
            updatePropertyGridFromEpGrid(row);
        }
        private void toolEpsGridChoice_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tool = sender as ToolStripMenuItem;
            if (tool == null)
                return;
            // this event gets called twice for each event, for some reason
            if (!tool.Checked)
                return;
            buttonGridEpsSel.Text = tool.Text;
            // Unchecking every other item makes the drop-down a single choice, whose text is shown
            // on the button.
            foreach (ToolStripMenuItem menuItem in buttonGridEpsSel.DropDownItems)
                if (menuItem != tool && menuItem.Checked)
                    menuItem.Checked = false;
            redisplayEndpointsGrid(getCurrentDomain()); // indirectly handles matching/policy reading
        }

        private void toolEpsGridProp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tool = sender as ToolStripMenuItem;
            if (tool == null)
                return;
            // this event gets called twice for each event, for some reason
            if (!tool.Checked)
                return;
            // Choosing toolEpsGridPropNo shows the "off" image and clears Tag, which turns off
            // property display from the grid. Any other item shows "on" and stores itself in Tag.
            // Every item other than the chosen one is unchecked.
            foreach (ToolStripMenuItem menuItem in buttonGridEpsProp.DropDownItems)
            {
                if (menuItem == tool)
                {
                    if (menuItem == toolEpsGridPropNo)
                    {
                        buttonGridEpsProp.Image = imgListToggle.Images["off"];
                        buttonGridEpsProp.Tag = null;
                    }
                    else
                    {
                        buttonGridEpsProp.Image = imgListToggle.Images["on"];
                        buttonGridEpsProp.Tag = menuItem;
                    }
                }
                else
                {
                    if (menuItem.Checked)
                        menuItem.Checked = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // cleans up.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
