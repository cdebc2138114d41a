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
    /// Helpers shared by the forms: messages and prompts, opening forms, form layouts, menus,
    /// toggle buttons, tree highlighting and Find/browse, grid rows and drag targets.
    /// </summary>
    public static class FsB
    {
        private const string c_caption = "Reconciler";
        private static readonly Color c_highlight = Color.Yellow;
        private static FormSearch c_search;
        private static FormHints c_hints;
        public static string WebDirectoryPath { get; private set; }

        public static DataGridViewRow GetDestinationRow(DataGridView p0, DragEventArgs p1)
        {
            return GetDestinationRow(p0, p1, out _);
        }

        /// <summary>
        /// A node of the endpoint's access policy (Tag: the EndpointPolicy, whose whitelist the
        /// property grids show) under the parent.
        /// </summary>
        public static void AddPolicyNode(EndpointEntity p0, TreeNode p1)
        {
            EndpointPolicy policy = p0.Policy ?? p0.Tag as EndpointPolicy;
            string text = policy == null ? "NO ACCESS POLICY" : "ACCESS POLICY: " + policy.RuleText();
            p1.Nodes.Add(new TreeNode(text) { Tag = policy, ImageKey = "policy", SelectedImageKey = "policy" });
        }
        public static Color BackColorInactive { get; set; } = Color.LightGray;
        public static Color BackColorOrange { get; set; } = Color.DarkOrange;

        public static void BEEP()
        {
            System.Media.SystemSounds.Beep.Play();
        }

        public static List<Entity> BrowsedEntities()
        {
            if (c_search == null || c_search.IsDisposed)
                return new List<Entity>();
            return highlightedNodes(c_search.Tree).Select(n => n.Tag as Entity).Where(e => e != null).Distinct().ToList();
        }

        public static string BrowsingCaption { get; set; }

        public static bool CheckFile(string p0)
        {
            if (!string.IsNullOrWhiteSpace(p0) && File.Exists(p0))
                return true;
            INFORM_WARNING("File does not exist!\r\n" + p0);
            return false;
        }

        public static void ClearHighlight(TreeView p0)
        {
            if (p0 == null)
                return;
            foreach (TreeNode node in allNodes(p0.Nodes).Where(n => n.BackColor == c_highlight))
                node.BackColor = Color.Empty;
            p0.Tag = null;
        }

        /// <summary>
        /// A new control of the same type beside the original (same parent), with its text,
        /// position, size, anchors, font and colours.
        /// </summary>
        public static Control CloneControl(Control p0)
        {
            Control clone = (Control)Activator.CreateInstance(p0.GetType());
            clone.Text = p0.Text;
            clone.Bounds = p0.Bounds;
            clone.Anchor = p0.Anchor;
            clone.Font = p0.Font;
            clone.ForeColor = p0.ForeColor;
            clone.BackColor = p0.BackColor;
            clone.Enabled = p0.Enabled;
            clone.Visible = p0.Visible;
            if (p0 is CheckBox check && clone is CheckBox checkClone)
                checkClone.Checked = check.Checked;
            p0.Parent?.Controls.Add(clone);
            return clone;
        }

        public static ToolStripMenuItem CloneMenuItem(ToolStripMenuItem p0, EventHandler p1)
        {
            ToolStripMenuItem clone = new ToolStripMenuItem(p0.Text, p0.Image)
            {
                Name = p0.Name,
                Tag = p0.Tag,
                Enabled = p0.Enabled,
                Available = p0.Available,
                ToolTipText = p0.ToolTipText,
                Font = p0.Font,
                ForeColor = p0.ForeColor,
                DisplayStyle = p0.DisplayStyle,
            };
            if (p1 != null)
                clone.Click += p1;
            return clone;
        }

        /// <summary>
        /// The text that ToolStripItemCollection.Add turns into a separator.
        /// </summary>
        public static string CloneMenuSeparator(ToolStripSeparator p0)
        {
            return "-";
        }

        /// <summary>
        /// Closes the hints window when it belongs to the form (any form when null).
        /// </summary>
        public static void CloseHintsIfActive(Form p0 = null)
        {
            if (c_hints != null && !c_hints.IsDisposed && (p0 == null || c_hints.Owner == p0))
                c_hints.Close();
            if (c_hints != null && c_hints.IsDisposed)
                c_hints = null;
        }

        /// <summary>
        /// Closes the browsing window when it belongs to the form (any form when null).
        /// </summary>
        public static void CloseSearchIfActive(Form p0)
        {
            if (c_search != null && !c_search.IsDisposed && (p0 == null || c_search.Owner == p0))
                c_search.Close();
            if (c_search != null && c_search.IsDisposed)
                c_search = null;
        }

        public static ServiceDomainEntity CurrentServiceDomain { get; set; }

        /// <summary>
        /// A little inside the form's top left corner; for a hidden form, near the top left of
        /// the primary screen.
        /// </summary>
        public static Point DefaultPopupLocation(Form p0)
        {
            if (p0 == null || !p0.Visible)
                return new Point(Screen.PrimaryScreen.WorkingArea.Left + 100, Screen.PrimaryScreen.WorkingArea.Top + 100);
            return new Point(p0.Left + 60, p0.Top + 90);
        }

        /// <summary>
        /// Deletes the entities (with what depends on them), logging each; true when any was
        /// deleted. A failure is logged and the others are still deleted.
        /// </summary>
        public static bool DeleteAll(List<Entity> p0)
        {
            bool deleted = false;
            foreach (Entity entity in p0)
            {
                try
                {
                    string text = (entity as SoaEntity)?.VerboseName ?? entity.Name;
                    entity.Delete();
                    deleted = true;
                    OutputLog.LOG("Deleted " + entity.EntityClassName + ": " + text, OutputLog.LOG_TYPE.INFO);
                }
                catch (Exception x)
                {
                    OutputLog.PROCESS_EXCEPTION("Could not delete " + entity.Name, x, false);
                }
            }
            return deleted;
        }
        /// <summary>
        /// Shows the text in the hints window of the form: an open one keeps its place, a new one
        /// opens at the offset from the form's top left corner; width -1 (or 0) is the default
        /// width. With p4 the hints window takes the focus, otherwise the form keeps it.
        /// </summary>
        public static FormHints DoHints(Form p0, string p1, Point p2, int p3, bool p4 = false)
        {
            if (c_hints == null || c_hints.IsDisposed || c_hints.Owner != p0)
            {
                CloseHintsIfActive(null);
                c_hints = new FormHints
                {
                    Text = "Hints",
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    Location = p0 == null ? p2 : new Point(p0.Left + p2.X, p0.Top + p2.Y),
                    Size = new Size(500, 400),
                };
                c_hints.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, BackColor = SystemColors.Info });
            }
            if (p3 > 0)
                c_hints.Width = p3;
            c_hints.Controls.OfType<TextBox>().First().Text = p1;
            if (!c_hints.Visible)
            {
                if (p0 != null && p0.Visible)
                    c_hints.Show(p0);
                else
                    c_hints.Show();
            }
            if (p4)
                c_hints.Activate();
            else
                p0?.Activate();
            return c_hints;
        }

        /// <summary>
        /// Removes the highlighting (and a selection in a grid) of the context menu's control.
        /// </summary>
        public static void DoMenuDeselect(object p0)
        {
            Control control = sourceControl(p0);
            if (control is TreeView tree)
            {
                ClearHighlight(tree);
                if (c_search != null && c_search.Tree == tree)
                    CloseSearchIfActive(null);
            }
            else if (control is DataGridView grid)
            {
                grid.ClearSelection();
            }
        }

        /// <summary>
        /// Asks for a text and highlights the nodes of the context menu's tree whose text holds
        /// it (ignoring case), then opens the browsing window on them.
        /// </summary>
        public static void DoMenuFind(object sender, Form form)
        {
            if (!(sourceControl(sender) is TreeView tree))
                return;
            string text;
            using (FormTextInput input = new FormTextInput("Find the nodes whose name contains:"))
            {
                if (input.ShowDialog(form) != DialogResult.OK || string.IsNullOrWhiteSpace(input.TextInput))
                    return;
                text = input.TextInput.Trim();
            }
            ClearHighlight(tree);
            List<TreeNode> found = allNodes(tree.Nodes).Where(n => n.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (found.Count == 0)
            {
                INFORM("Not found: " + text, null, form);
                return;
            }
            foreach (TreeNode node in found)
                HightlightNode(node, true);
            tree.Tag = found.Select(n => n.Tag as Entity).Where(e => e != null).Distinct().ToList();
            DoMenuFindBrowse(tree, form, "Find: '" + text + "'");
        }

        /// <summary>
        /// Opens the browsing window that steps through the highlighted nodes of the tree.
        /// </summary>
        public static void DoMenuFindBrowse(TreeView p0, Form p1, string p2 = null)
        {
            CloseSearchIfActive(null);
            if (!highlightedNodes(p0).Any())
                return;
            BrowsingCaption = p2 ?? "Highlighted";
            c_search = new FormSearch(p0, BrowsingCaption);
            c_search.StartPosition = FormStartPosition.Manual;
            c_search.Location = DefaultPopupLocation(p1);
            if (p1 != null)
                c_search.Show(p1);
            else
                c_search.Show();
        }

        /// <summary>
        /// Inverts the selected rows of a grid, or the checked nodes of a tree with check boxes.
        /// </summary>
        public static void DoMenuInvert(object p0)
        {
            Control control = sourceControl(p0);
            if (control is DataGridView grid)
            {
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = !row.Selected;
            }
            else if (control is TreeView tree && tree.CheckBoxes)
            {
                foreach (TreeNode node in allNodes(tree.Nodes))
                    node.Checked = !node.Checked;
            }
        }

        /// <summary>
        /// "Advanced Dependencies": a list of the agents around the one the menu was opened on
        /// (an application with the applications it is connected with, a composite with its
        /// applications, otherwise every application); the ticked ones are shown together in
        /// FormGraphic2. The caller shows the returned list.
        /// </summary>
        public static Form DoMenuSelectAgents(object sender, Form p1)
        {
            Entity selected = GetNodeOnMenuClick(sender, null)?.Tag as Entity;
            List<Entity> agents;
            if (selected is ApplEntity appl)
            {
                agents = new List<Entity> { appl };
                List<ApplEntity> connected = appl.ConnectedApps();
                connected.Sort();
                agents.AddRange(connected);
            }
            else if (selected is CompositeApplEntity comp)
                agents = comp.Applications.Cast<Entity>().ToList();
            else
            {
                List<ApplEntity> all = SoaBrowser.AllApplications;
                all.Sort();
                agents = all.Cast<Entity>().ToList();
            }
            FormList list = new FormList(null, agents, "ADVANCED DEPENDENCIES", true, true, null);
            list.InfoText = "Tick the applications whose dependencies are to be shown together.";
            list.Owner = p1;
            list.FormClosed += (s, e) =>
            {
                List<AgentEntity> chosen = list.SelectedEntities.OfType<AgentEntity>().ToList();
                if (list.DialogResult != DialogResult.OK || chosen.Count == 0)
                    return;
                ServiceDomainEntity dom = chosen[0].EntityRealm == Realm.Deployed ? chosen[0].ServiceDomain : null;
                new FormGraphic2(chosen, chosen[0].EntityRealm, dom) { Owner = p1 }.Show();
            };
            return list;
        }

        /// <summary>
        /// Brings the open form of the type to the front, or opens a new one. Null, with the
        /// reason in p1, when the type is not a form of the program or the form cannot be opened.
        /// </summary>
        public static FormRoot EnforceForm(Type p0, out string p1)
        {
            p1 = "";
            if (p0 == null || !typeof(FormRoot).IsAssignableFrom(p0))
            {
                p1 = (p0 == null ? "(none)" : p0.Name) + " is not a window of " + c_caption;
                return null;
            }
            FormRoot form = Application.OpenForms.OfType<FormRoot>().FirstOrDefault(f => f.GetType() == p0 && !f.IsDisposed);
            bool created = form == null;
            try
            {
                if (created)
                    form = (FormRoot)Activator.CreateInstance(p0);
                if (created && form.RequiresServiceDomains && SoaBrowser.AllServiceDomains.Count == 0)
                {
                    p1 = p0.Name + " needs a service domain: add one with Registry > Configure Infrastructure";
                    form.Dispose();
                    return null;
                }
                if (form.WindowState == FormWindowState.Minimized)
                    form.WindowState = FormWindowState.Normal;
                form.Show();
                form.Activate();
                return form;
            }
            catch (Exception x)
            {
                Exception inner = x.InnerException ?? x;
                p1 = p0.Name + ": " + inner.Message;
                OutputLog.PROCESS_EXCEPTION("Cannot open " + p0.Name, inner);
                if (created && form != null && !form.IsDisposed)
                    form.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Creates the missing subdirectories of an existing work directory. False, with the
        /// reasons in p2, when the work directory is missing or a subdirectory cannot be made; on
        /// the final attempt (p3) the reasons are also logged.
        /// </summary>
        public static bool EnsureWorkSubdirectories(string p0, List<string> p1, out string p2, bool p3)
        {
            p2 = "";
            if (string.IsNullOrWhiteSpace(p0) || !Directory.Exists(p0))
            {
                p2 = "The work directory does not exist: " + p0;
            }
            else
            {
                foreach (string subdir in p1)
                {
                    string path = Path.Combine(p0, subdir);
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception x)
                    {
                        p2 += "Cannot create " + path + ": " + x.Message + " ";
                    }
                }
            }
            if (p2.Length == 0)
                return true;
            if (p3)
                OutputLog.LOG(p2, OutputLog.LOG_TYPE.ERROR);
            return false;
        }

        public static void ExecuteShell(string p0)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(p0) { UseShellExecute = true });
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Cannot open " + p0, x);
            }
        }

        public static void ExpandGrid(DataGridView p0, object p1)
        {
            p0.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// The row under the drop point; p2 holds the column index (X) and row index (Y).
        /// </summary>
        public static DataGridViewRow GetDestinationRow(DataGridView p0, DragEventArgs p1, out Point p2)
        {
            Point client = p0.PointToClient(new Point(p1.X, p1.Y));
            DataGridView.HitTestInfo hit = p0.HitTest(client.X, client.Y);
            p2 = new Point(hit.ColumnIndex, hit.RowIndex);
            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
                return null;
            return p0.Rows[hit.RowIndex];
        }

        public static ConnectorDisplayChoice GetDisplayChoiceApi() => new ConnectorDisplayChoice { ShowingAllInterconnections = false, ShowingApiInterconnections = true };

        public static Icon GetIcon()
        {
            return MasterForm?.Icon ?? SystemIcons.Application;
        }

        /// <summary>
        /// The tree node the context menu was opened on (the selected node); with p3, the nearest
        /// node up the branch holding an object of that type. p2 also selects the node found.
        /// </summary>
        public static TreeNode GetNodeOnMenuClick(object p0, EventArgs p1, bool p2 = false, Type p3 = null)
        {
            TreeView tree = sourceControl(p0) as TreeView;
            TreeNode node = tree?.SelectedNode;
            while (node != null && p3 != null && !p3.IsInstanceOfType(node.Tag))
                node = node.Parent;
            if (node != null && p2)
                tree.SelectedNode = node;
            return node;
        }

        public static DataGridViewRow GetRowOfEntity(DataGridView p0, HostEntity p1)
        {
            return p0.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == p1);
        }

        /// <summary>
        /// The entities selected in the control the menu or button acts on: the selected rows of
        /// a grid, the checked (else the selected) nodes of a tree; null when there is none.
        /// </summary>
        public static List<Entity> GetSelectedEntites(object p0)
        {
            Control control = sourceControl(p0);
            if (control is DataGridView grid)
                return selectedRows(grid).Select(r => r.Tag as Entity).Where(e => e != null).ToList();
            if (control is TreeView tree)
            {
                List<TreeNode> nodes = tree.CheckBoxes ? allNodes(tree.Nodes).Where(n => n.Checked).ToList() : new List<TreeNode>();
                if (nodes.Count == 0 && tree.SelectedNode != null)
                    nodes.Add(tree.SelectedNode);
                return nodes.Select(n => n.Tag as Entity).Where(e => e != null).ToList();
            }
            return null;
        }

        /// <summary>
        /// The entity of the one selected row; null when none or several rows are selected.
        /// </summary>
        public static Entity GetSingleSelectedEntity(DataGridView p0)
        {
            List<DataGridViewRow> rows = selectedRows(p0);
            return rows.Count == 1 ? rows[0].Tag as Entity : null;
        }

        /// <summary>
        /// The first node holding an entity of the type.
        /// </summary>
        public static TreeNode GetSoaEntityClass(TreeView p0, Type p1)
        {
            return allNodes(p0.Nodes).FirstOrDefault(n => n.Tag != null && n.Tag.GetType() == p1);
        }

        public static TreeNode GetSoaEntityNode(TreeView p0, Entity p1)
        {
            if (p0 == null || p1 == null)
                return null;
            return allNodes(p0.Nodes).FirstOrDefault(n => n.Tag != null && (ReferenceEquals(n.Tag, p1) || n.Tag.Equals(p1)));
        }

        public static void GetTreeChoicesFromSettings() => AssetTreeDisplayChoice.UserChoicesFromSettings(MasterForm.GetTreeDisplayChoices2());

        /// <summary>
        /// Marks every node of the entities; p2 makes them visible, p3 selects the first, p4 also
        /// expands them. The entities are kept on the tree (Tag) for Find/browse and
        /// RecoverHighlighted.
        /// </summary>
        public static void HightlightEntities(List<Entity> p0, TreeView p1, bool p2 = false, bool p3 = false, bool p4 = false, bool doNotDoBrowsingHints = false)
        {
            if (p0 == null || p1 == null)
                return;
            TreeNode first = null;
            foreach (TreeNode node in allNodes(p1.Nodes).Where(n => n.Tag != null && p0.Contains(n.Tag as Entity)).ToList())
            {
                HightlightNode(node, p2);
                if (p4)
                    node.Expand();
                first ??= node;
            }
            p1.Tag = new List<Entity>(p0);
            if (p3 && first != null)
                p1.SelectedNode = first;
        }

        public static void HightlightNode(TreeNode p0, bool p1 = false)
        {
            p0.BackColor = c_highlight;
            if (p1)
                p0.EnsureVisible();
        }

        public static void INFORM(string text, string caption = null, Form owner = null)
        {
            showMessage(text, caption, owner, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// For errors that stop what the user is doing.
        /// </summary>
        public static void INFORM_BLOCK(string text, string caption = null, Form owner = null)
        {
            showMessage(text, caption, owner, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void INFORM_WARNING(string text, string caption = null, Form owner = null)
        {
            showMessage(text, caption, owner, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void InitializeToggle(ToolStripButton p0, bool p1)
        {
            SetButtonToggle(p0, p1, null);
        }

        /// <summary>
        /// The policy keys identifying the application under its node; under each key, the
        /// registry endpoints whose policies name it, each with its policy (so the policy's
        /// great-grandparent is the key).
        /// </summary>
        public static void InsertPolicyKeyNodes(ApplEntity p0, TreeNode p1)
        {
            foreach (PolicyKey key in p0.PolicyKeys)
            {
                TreeNode keyNode = TreeNodeSoaAsset(p1.Nodes, key, key.VerboseName, key.DisplayImageKey());
                List<EndpointRegistry> sources = key.Sources ?? new List<EndpointRegistry>();
                if (sources.Count == 0)
                    continue;
                TreeNode sourcesNode = keyNode.Nodes.Add("NAMED BY THE POLICIES OF (" + sources.Count + ")");
                foreach (EndpointRegistry ep in sources)
                    AddPolicyNode(ep, TreeNodeSoaAsset(sourcesNode.Nodes, ep, ep.LongName, ep.DisplayImageKey()));
            }
        }

        public static bool IsBrowsingActive(Form p0, TreeView p1)
        {
            return c_search != null && !c_search.IsDisposed && c_search.Owner == p0 && c_search.Tree == p1;
        }

        public static bool IsButtonEnabled(ToolStripButton p0)
        {
            return p0.Enabled;
        }

        public static bool IsButtonToggleOn(ToolStripButton p0)
        {
            return p0.Checked;
        }

        public static bool IsTabPageVisible(TabPage p0)
        {
            return p0.Parent is TabControl tabs && tabs.SelectedTab == p0;
        }

        /// <summary>
        /// Restores the layout SaveFormLayout kept for the form (p1 as there); only the size when
        /// p2 is set. A layout that would be off every screen is ignored.
        /// </summary>
        public static void LoadFormLayoutFromSettings(Form p0, string p1 = null, bool p2 = false)
        {
            StringCollection layouts = MasterForm?.GetAllFormsLayouts();
            if (layouts == null)
                return;
            string prefix = layoutName(p0, p1) + "|";
            string layout = layouts.Cast<string>().LastOrDefault(l => l != null && l.StartsWith(prefix));
            if (layout == null)
                return;
            string[] parts = layout.Split('|');
            if (parts.Length < 6 || !int.TryParse(parts[1], out int x) || !int.TryParse(parts[2], out int y) ||
                !int.TryParse(parts[3], out int width) || !int.TryParse(parts[4], out int height) ||
                !Enum.TryParse(parts[5], out FormWindowState state))
                return;
            Rectangle bounds = new Rectangle(x, y, width, height);
            if (width <= 0 || height <= 0 || !Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
                return;
            if (p2)
            {
                p0.Size = bounds.Size;
                return;
            }
            p0.StartPosition = FormStartPosition.Manual;
            p0.Bounds = bounds;
            if (state == FormWindowState.Maximized)
                p0.WindowState = state;
        }

        public static void LoadLastUsedTreeChoice() => AssetTreeDisplayChoice.SetLastUsed(Reconciler.Form1.GetLastUsedTreeChoice());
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

        public static DialogResult PROMPT(string text, MessageBoxButtons buttons, string caption = null, Form owner = null)
        {
            return showMessage(text, caption, owner, buttons, MessageBoxIcon.Question);
        }

        public static DialogResult PROMPT_WARNING(string text, MessageBoxButtons buttons, string caption = null, Form owner = null)
        {
            return showMessage(text, caption, owner, buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The domain chosen in one window becomes the current domain and is shown in the other
        /// open windows that have a domain choice.
        /// </summary>
        public static void PropagateSelectedDomainChange(Form p0, ServiceDomainEntity p1)
        {
            if (p1 == null)
                return;
            CurrentServiceDomain = p1;
            foreach (FormRoot form in Application.OpenForms.OfType<FormRoot>().ToList())
            {
                if (form != p0 && !form.IsDisposed)
                    form.ForceDomainToShow(p1);
            }
        }
        /// <summary>
        /// Lays the property grid out for an entity: a read-only Property and a Value column.
        /// </summary>
        public static void RebuildPropGridForAsset(DataGridView p0)
        {
            p0.Rows.Clear();
            p0.Columns.Clear();
            p0.Columns.Add("property", "Property");
            p0.Columns.Add("value", "Value");
            p0.Columns[0].ReadOnly = true;
        }
        /// <summary>
        /// Empties the property grid for a policy, which UtilGrid.PopulateWhitelistDataGrid lays out.
        /// </summary>
        public static void RebuildPropGridForPolicy(DataGridView p0)
        {
            p0.Rows.Clear();
            p0.Columns.Clear();
        }

        /// <summary>
        /// Highlights the entities kept on the tree again after it was rebuilt, or the given ones;
        /// with a caption the browsing window is opened on them.
        /// </summary>
        public static void RecoverHighlighted(TreeView p0, List<Entity> p1 = null, string p2 = null)
        {
            List<Entity> entities = p1 ?? p0.Tag as List<Entity>;
            if (entities == null || entities.Count == 0)
                return;
            HightlightEntities(entities, p0);
            if (p2 != null)
                DoMenuFindBrowse(p0, p0.FindForm(), p2);
        }

        /// <summary>
        /// Sets the doc pane width: the side panels take what is left of the page, at least 20
        /// pixels each.
        /// </summary>
        public static void ResizeDocPane(FormMaster p0, WebView2 p1, Panel p2, Panel p3, int p4)
        {
            Control page = p1.Parent ?? p0;
            int side = Math.Max(20, (page.ClientSize.Width - p4) / 2);
            p2.Width = side;
            p3.Width = side;
        }

        /// <summary>
        /// Keeps the form's bounds and window state among the master form's layouts, under the
        /// form's type name followed by p1 (forms with several layouts pass a key).
        /// </summary>
        public static void SaveFormLayout(Form p0, string p1 = null)
        {
            if (MasterForm == null)
                return;
            StringCollection layouts = MasterForm.GetAllFormsLayouts() ?? new StringCollection();
            string name = layoutName(p0, p1);
            removeLayout(layouts, name);
            Rectangle bounds = p0.WindowState == FormWindowState.Normal ? p0.Bounds : p0.RestoreBounds;
            FormWindowState state = p0.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            layouts.Add(string.Join("|", name, bounds.X, bounds.Y, bounds.Width, bounds.Height, state));
            MasterForm.SaveAllFormsLayouts(layouts);
        }

        public static void SaveLastUsedTreeChoice() => Reconciler.Form1.SaveLastUsedTreeChoice(AssetTreeDisplayChoice.LastUsed);
        public static void SaveTreeDisplayChoices() => Reconciler.Form1.SaveTreeDisplayChoices(AssetTreeDisplayChoice.UserChoicesToSettings());

        /// <summary>
        /// Selects and shows the entity's node; p2 also expands it, p3 gives the tree the focus.
        /// Null when the entity is not in the tree.
        /// </summary>
        public static TreeNode SelectNodeForEntity(TreeView p0, Entity p1, bool p2 = false, bool p3 = false)
        {
            TreeNode node = GetSoaEntityNode(p0, p1);
            if (node == null)
                return null;
            p0.SelectedNode = node;
            node.EnsureVisible();
            if (p2)
                node.Expand();
            if (p3)
                p0.Focus();
            return node;
        }

        /// <summary>
        /// The browsers keep their data in the temp folder, not beside the program. Without
        /// Windows (Mono) the WebView2 engine is missing and painting its control would call
        /// user32, so the control is hidden.
        /// </summary>
        public static void SetBrowserEnvironment(WebView2 p0)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                p0.Visible = false;
                return;
            }
            try
            {
                if (p0.CoreWebView2 == null)
                    p0.CreationProperties = new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties { UserDataFolder = Path.Combine(Path.GetTempPath(), "_Reconciler", "WebView2") };
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot set the browser environment", x);
            }
        }

        public static void SetButtonEnabled(ToolStripButton p0, bool p1)
        {
            p0.Enabled = p1;
        }

        /// <summary>
        /// A toggle is a checked button; with an image list, image 0 shows off and image 1 on.
        /// </summary>
        public static void SetButtonToggle(ToolStripButton p0, bool p1, ImageList p2)
        {
            p0.Checked = p1;
            if (p2 != null && p2.Images.Count > 1)
                p0.Image = p2.Images[p1 ? 1 : 0];
        }

        /// <summary>
        /// The directory of the local web assets; it ends with a separator.
        /// </summary>
        public static void SetWebDirectoryPath(string p0)
        {
            WebDirectoryPath = p0;
        }

        /// <summary>
        /// The registered consumers (runtime consumes, Tag: the link) of the endpoint under its
        /// node: p2 adds the service domain, p3 the sources of each consume, p4 expands the node;
        /// p5 is put before each consumer's text and p6, when given, is the image.
        /// </summary>
        public static void ShowConsumers(EndpointEntity p0, TreeNode p1, bool p2, bool p3, bool p4, string p5, string p6)
        {
            EndpointEntity endpoint = (p0 as EndpointRegistry)?.AttachedEndpointDB ?? p0;
            foreach (LinkEntity link in endpoint.ConsumedBy)
            {
                string image = string.IsNullOrEmpty(p6) ? link.DisplayImageKey() : p6;
                string text = p5 + link.Consumer?.VerboseNameInDomainExtended + (p2 ? " [" + link.Consumer?.ServiceDomain?.Name + "]" : "")
                    + (p3 ? " (" + link.SourcesString + ")" : "");
                TreeNodeSoaAsset(p1.Nodes, link, text, image);
            }
            if (p4)
                p1.Expand();
        }
        public static void ShowConsumersBranch(EndpointEntity p0, TreeNode p1, bool p2)
        {
            ShowConsumers(p0, p1, p2, true, false, "", "");
        }
        /// <summary>
        /// The consumers of the endpoint as its access policy sees them. The registered consumes
        /// (Tag: the link; image "consumer" when the policy admits the consumer, "consumer_deleted"
        /// when it no longer does, otherwise the link's); the admitted applications that neither
        /// consume nor exclude the endpoint (Tag: the application, "consumer_new"); and what the
        /// whitelist names that
        /// identifies no application: a host without applications, an address without a host, a
        /// policy key without applications (Tag: that entity, to be associated), or an entry the
        /// database does not know (Tag: its text). Addresses of p3 (special consumers) are shown
        /// only when ShowSpecialConsumers is set; infrastructure hosts never.
        /// </summary>
        public static void ShowConsumersBranchFromPolicies(TreeView p0, TreeNode p1, EndpointEntity p2, List<string> p3, bool p4)
        {
            EndpointPolicy policy = p2.Tag as EndpointPolicy ?? p2.Policy;
            if (policy == null)
            {
                ShowConsumersBranch(p2, p1, p4);
                return;
            }
            string consumerText(ApplEntity consumer) => consumer?.VerboseNameInDomainExtended + (p4 ? " [" + consumer?.ServiceDomain?.Name + "]" : "");
            // whether the application passes the policy by its restriction number i
            bool admitsBy(ApplEntity app, int i)
            {
                EndpointPolicy.MatchAlgorithmAndTrace(policy.AccessInfo, app, out List<Tuple<ApiUseInfo.MatchingCode, string>> trace);
                return i < trace.Count && trace[i].Item1 != ApiUseInfo.MatchingCode.NoMatch;
            }
            List<Entity> shown = new List<Entity>();
            void unrecognised(Entity entity, string text, string image)
            {
                if (shown.Contains(entity))
                    return;
                shown.Add(entity);
                TreeNodeSoaAsset(p1.Nodes, entity, text, image);
            }

            EndpointEntity endpoint = policy.Endpoint ?? (p2 as EndpointRegistry)?.AttachedEndpointDB ?? p2;
            List<ApplEntity> admitted = policy.AllowedRuntimeApps ?? new List<ApplEntity>();
            List<LinkEntity> links = endpoint.ConsumedBy;
            foreach (LinkEntity link in links)
            {
                string image = admitted.Contains(link.Consumer) ? "consumer" : policy.DeletedUse.Contains(link) ? "consumer_deleted" : link.DisplayImageKey();
                TreeNodeSoaAsset(p1.Nodes, link, consumerText(link.Consumer), image);
            }
            // admitted applications that have got the use since, or exclude it, are no candidates
            foreach (LinkEntity use in policy.UnregisteredUse.FindAll(u => !links.Exists(l => l.Consumer == u.Consumer) && !u.Consumer.CheckIsIgnoringConsume(endpoint)))
                TreeNodeSoaAsset(p1.Nodes, use.Consumer, "NEW: " + consumerText(use.Consumer), "consumer_new");
            if (policy.AccessInfo == null)
                return;

            ServiceDomainEntity dom = p2.ServiceDomain;
            string domText = p4 && dom != null ? " [" + dom.Name + "]" : "";
            for (int i = 0; i < policy.AccessInfo.Restrictions.Count; i++)
            {
                var (kind, value) = policy.AccessInfo.Restrictions[i];
                string entryText = kind + ": " + value;
                if (kind == ApiUseInfo.RestrictionType.ipaddr)
                {
                    if (p3.Contains(value))
                    {
                        if (ShowSpecialConsumers)
                            p1.Nodes.Add(new TreeNode("SPECIAL CONSUMER: " + value + domText) { Tag = entryText, ImageKey = "special", SelectedImageKey = "special" });
                        continue;
                    }
                    AddressEntity address = SoaBrowser.AllAddresses.Find(a => a.ServiceDomain == dom && value.Equals(a.Address, StringComparison.OrdinalIgnoreCase));
                    if (address == null)
                        p1.Nodes.Add(new TreeNode("UNKNOWN " + entryText + domText) { Tag = entryText, ImageKey = "ip", SelectedImageKey = "ip" });
                    else if (address.Host == null)
                        unrecognised(address, "UNRECOGNISED ADDRESS: " + address.Address + domText, "ip");
                    else if (!address.Host.IsInfrastructureHost && address.Host.Applications.Count == 0)
                        unrecognised(address.Host, "UNRECOGNISED HOST: " + address.Host.VerboseNameInDomain + domText, "host");
                    continue;
                }
                List<PolicyKey> keys = SoaBrowser.AllPolicyKeys.FindAll(k => (k.ServiceDomain == null || k.ServiceDomain == dom) && k.Kind == kind
                                                                          && value.Equals(k.Identification, StringComparison.OrdinalIgnoreCase));
                foreach (PolicyKey key in keys.FindAll(k => k.Applications.Count == 0))
                    unrecognised(key, "UNASSOCIATED KEY: " + key.VerboseName + domText, key.DisplayImageKey());
                if (keys.Count == 0 && !admitted.Exists(app => admitsBy(app, i)))
                    p1.Nodes.Add(new TreeNode("UNKNOWN " + entryText + domText) { Tag = entryText, ImageKey = "key", SelectedImageKey = "key" });
            }
        }
        public static void ShowConsumersFromPolicies(TreeView p0, TreeNode p1, EndpointEntity p2, List<string> p3)
        {
            ShowConsumersBranchFromPolicies(p0, p1, p2, p3, false);
        }
        /// <summary>
        /// A node for each registry endpoint under the node (sorted; endpoints of another domain
        /// than p3 show their domain); with p2 the endpoint's policy is a node under it. p4
        /// expands the node.
        /// </summary>
        public static void ShowEndpointsRegInTree(TreeNode p0, List<EndpointRegistry> p1, bool p2, ServiceDomainEntity p3, bool p4 = false)
        {
            foreach (EndpointRegistry ep in p1.Distinct().OrderBy(e => e.LongName, StringComparer.OrdinalIgnoreCase))
            {
                string text = ep.LongName + (p3 != null && ep.ServiceDomain != p3 ? " [" + ep.ServiceDomain?.Name + "]" : "");
                TreeNode epNode = TreeNodeSoaAssetAlt(p0, ep, text);
                if (p2 && ep.Policy != null)
                    TreeNodeSoaAssetAlt(epNode, ep.Policy, "Policy: " + UtilString.UpTo(ep.Policy.RuleText(), 120));
            }
            if (p4)
                p0.Expand();
        }

        /// <summary>
        /// Shows the text in a small window at the location; width 0 lets the window take its
        /// default width.
        /// </summary>
        public static void ShowInfoPopup(Form p0, string p1, Point p2, int p3 = 0)
        {
            using (Form popup = new Form())
            {
                TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = p1, BackColor = SystemColors.Info };
                Button close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                popup.Controls.Add(text);
                popup.Controls.Add(close);
                popup.Text = c_caption;
                popup.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                popup.StartPosition = FormStartPosition.Manual;
                popup.Location = p2;
                popup.Size = new Size(p3 > 0 ? p3 : 450, 250);
                popup.AcceptButton = close;
                popup.ShowInTaskbar = false;
                if (p0 != null && p0.Visible)
                    popup.ShowDialog(p0);
                else
                    popup.ShowDialog();
            }
        }

        public static void ShowRegistryLoaded(ToolStripLabel p0, bool p1)
        {
            p0.Enabled = p1;
            p0.ToolTipText = p1 ? "API Registry loaded" : "API Registry not loaded";
        }

        public static bool ShowSpecialConsumers { get; set; }
        public static bool ShowSpecialEndpoints { get; set; }

        /// <summary>
        /// Red when on, light gray when off.
        /// </summary>
        public static void ShowStatus(ToolStripItem p0, bool p1)
        {
            p0.BackColor = p1 ? Color.FromArgb(233, 63, 46) : Color.LightGray;
        }

        public static void TabPageVisible(TabPage p0)
        {
            if (p0.Parent is TabControl tabs)
                tabs.SelectedTab = p0;
        }

        public static void ToggleButton(ToolStripButton p0, ImageList p1 = null)
        {
            SetButtonToggle(p0, !p0.Checked, p1);
        }

        public static TreeNode TreeNodeSoaAsset(TreeNodeCollection p0, Entity p1, string p2, string p3, object p4 = null)
        {
            TreeNode node = new TreeNode(p2) { Tag = p1, ImageKey = p3, SelectedImageKey = p3 };
            decorate(node, p4);
            p0.Add(node);
            return node;
        }

        /// <summary>
        /// A node under the parent; p2 shows the verbose name instead of the name, p3 expands the
        /// parent.
        /// </summary>
        public static TreeNode TreeNodeSoaAsset2(TreeNode p0, Entity p1, bool p2, bool p3, string p4, string p5)
        {
            TreeNode node = new TreeNode(entityText(p1, p2)) { Tag = p1, ImageKey = p4, SelectedImageKey = p5 };
            p0.Nodes.Add(node);
            if (p3)
                p0.Expand();
            return node;
        }

        /// <summary>
        /// A node under a tree node or in a node collection; the image is the entity's own. A
        /// string argument is the text (else the verbose name), a Font the node's font.
        /// </summary>
        public static TreeNode TreeNodeSoaAssetAlt(object parent, Entity entity, object p2 = null, object p3 = null, object p4 = null, object p5 = null)
        {
            string text = new[] { p2, p3, p4, p5 }.OfType<string>().FirstOrDefault() ?? entityText(entity, true);
            string image = (entity as SoaEntity)?.DisplayImageKey();
            TreeNode node = new TreeNode(text) { Tag = entity, ImageKey = image, SelectedImageKey = image };
            foreach (object decoration in new[] { p2, p3, p4, p5 })
                decorate(node, decoration);
            TreeNodeCollection nodes = parent is TreeNode parentNode ? parentNode.Nodes : parent is TreeView tree ? tree.Nodes : (TreeNodeCollection)parent;
            nodes.Add(node);
            return node;
        }

        /// <summary>
        /// A root node of the tree, as TreeNodeSoaAsset2 (p3 expands it).
        /// </summary>
        public static TreeNode TreeNodeSoaAssetRoot(TreeView p0, Entity p1, bool p2, bool p3, string p4, string p5)
        {
            TreeNode node = new TreeNode(entityText(p1, p2)) { Tag = p1, ImageKey = p4, SelectedImageKey = p5 };
            p0.Nodes.Add(node);
            if (p3)
                node.Expand();
            return node;
        }

        /// <summary>
        /// The text cut, ending in "...", so that it fits in the width.
        /// </summary>
        public static string TruncateForLabel(string p0, int p1, int p2, Font p3)
        {
            if (string.IsNullOrEmpty(p0) || TextRenderer.MeasureText(p0, p3).Width <= p1)
                return p0;
            for (int length = p0.Length - 1; length > 0; length--)
            {
                string text = p0.Substring(0, length) + "...";
                if (TextRenderer.MeasureText(text, p3).Width <= p1)
                    return text;
            }
            return "...";
        }

        /// <summary>
        /// The "Find ..." and "Deselect ..." items of the form's context menus (those of its
        /// controls and those it shows itself) get the form's handlers; a tree's context menu
        /// without them gets both items.
        /// </summary>
        public static void UpdateContextMenusNew(Form p0, EventHandler p1, EventHandler p2)
        {
            IEnumerable<ContextMenuStrip> menus = p0.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Where(f => typeof(ContextMenuStrip).IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(p0) as ContextMenuStrip)
                .Concat(allControls(p0).Select(c => c.ContextMenuStrip)).Where(m => m != null).Distinct();
            foreach (ContextMenuStrip menu in menus.ToList())
            {
                bool hasFind = false;
                foreach (ToolStripMenuItem item in menu.Items.OfType<ToolStripMenuItem>())
                {
                    if (item.Text != null && item.Text.StartsWith("Find"))
                    {
                        item.Click += p1;
                        hasFind = true;
                    }
                    else if (item.Text != null && item.Text.StartsWith("Deselect"))
                        item.Click += p2;
                }
                if (hasFind || !allControls(p0).OfType<TreeView>().Any(t => t.ContextMenuStrip == menu))
                    continue;
                if (menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add("Find ...", null, p1);
                menu.Items.Add("Deselect all", null, p2);
            }
        }

        private static DialogResult showMessage(string text, string caption, Form owner, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Message boxes are shown on the master form's thread, also when asked from a worker
            // thread (e.g. the registry pipeline).
            Form master = MasterForm;
            if (master != null && !master.IsDisposed && master.IsHandleCreated && master.InvokeRequired)
                return (DialogResult)master.Invoke(new Func<DialogResult>(() => showMessage(text, caption, owner, buttons, icon)));
            caption ??= c_caption;
            if (owner != null && !owner.IsDisposed && owner.Visible)
                return MessageBox.Show(owner, text, caption, buttons, icon);
            return MessageBox.Show(text, caption, buttons, icon);
        }

        private static string layoutName(Form form, string key)
        {
            return form.GetType().Name + (key ?? "");
        }

        private static void removeLayout(StringCollection layouts, string name)
        {
            for (int i = layouts.Count - 1; i >= 0; i--)
            {
                if (layouts[i] != null && layouts[i].StartsWith(name + "|"))
                    layouts.RemoveAt(i);
            }
        }

        private static string entityText(Entity entity, bool verbose)
        {
            if (verbose && entity is SoaEntity soaEntity && !string.IsNullOrEmpty(soaEntity.VerboseName))
                return soaEntity.VerboseName;
            return entity?.Name ?? "";
        }

        private static void decorate(TreeNode node, object decoration)
        {
            if (decoration is Font font)
                node.NodeFont = font;
        }

        private static IEnumerable<TreeNode> highlightedNodes(TreeView tree)
        {
            return allNodes(tree.Nodes).Where(n => n.BackColor == c_highlight);
        }

        private static IEnumerable<TreeNode> allNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in allNodes(node.Nodes))
                    yield return child;
            }
        }

        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in allControls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// The control a menu item acts on: the control its context menu was opened on, else the
        /// focused control of the item's form.
        /// </summary>
        private static Control sourceControl(object sender)
        {
            if (sender is Control control)
                return control;
            ToolStripItem item = sender as ToolStripItem;
            while (item != null)
            {
                if (item.Owner is ContextMenuStrip menu)
                    return menu.SourceControl;
                if (item.OwnerItem == null)
                {
                    Control active = item.Owner?.FindForm()?.ActiveControl;
                    while (active is ContainerControl container && container.ActiveControl != null)
                        active = container.ActiveControl;
                    return active;
                }
                item = item.OwnerItem;
            }
            return null;
        }

        /// <summary>
        /// The small window that steps through the highlighted nodes of a tree.
        /// </summary>
        private class FormSearch : Form
        {
            private readonly Label m_label = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleCenter };
            private int m_index = -1;

            public TreeView Tree { get; }

            public FormSearch(TreeView tree, string caption)
            {
                Tree = tree;
                Text = caption;
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                ShowInTaskbar = false;
                ClientSize = new Size(300, 70);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.LeftToRight };
                Button previous = new Button { Text = "<", Width = 60 };
                Button next = new Button { Text = ">", Width = 60 };
                Button close = new Button { Text = "CLOSE", Width = 80 };
                previous.Click += (s, e) => step(-1);
                next.Click += (s, e) => step(1);
                close.Click += (s, e) => Close();
                buttons.Controls.AddRange(new Control[] { previous, next, close });
                Controls.Add(buttons);
                Controls.Add(m_label);
                step(1);
            }

            private void step(int direction)
            {
                List<TreeNode> nodes = highlightedNodes(Tree).ToList();
                if (nodes.Count == 0)
                {
                    m_label.Text = "Nothing highlighted";
                    return;
                }
                m_index = ((m_index + direction) % nodes.Count + nodes.Count) % nodes.Count;
                Tree.SelectedNode = nodes[m_index];
                nodes[m_index].EnsureVisible();
                m_label.Text = (m_index + 1) + " of " + nodes.Count + ": " + nodes[m_index].Text;
            }
        }

        private static List<DataGridViewRow> selectedRows(DataGridView grid)
        {
            return grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow)
                .Concat(grid.SelectedRows.Cast<DataGridViewRow>()).Distinct().ToList();
        }
    }
}
