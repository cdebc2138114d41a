/*
 * Every public constructor ends in InitializeComponent and fill, which add one grid row per item
 * and keep the item in the row's Tag. The public setters then adjust buttons, ticks and colours
 * before the dialog is shown. DONE reads the chosen rows back into SelectedObjects and
 * SelectedEntities, and closing in any way sets CancelTheRest.
 */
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
    /// Lists entities (or other objects) with an information text above them. With check boxes
    /// the user ticks entries and DONE returns them (SelectedEntities / SelectedObjects); Cancel
    /// or closing the window returns none.
    /// </summary>
    public partial class FormList : Form
    {
        private PictureBox pictureOwner;
        private TextBox textInfo;
        private DataGridView grid;
        private DataGridViewCheckBoxColumn columnCheck;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnType;
        private FlowLayoutPanel panelButtons;
        private Button buttonDone;
        private Button buttonCancel;
        private Button buttonAll;
        private CheckBox checkCancelAll;

        /// <summary>
        /// Shows the entities of an intermediary (e.g. its contacts) under the heading p3.
        /// </summary>
        public FormList(IntermediaryEntity p0, List<Entity> p1, string p2, string p3, Image p4) : this((object)p0, p1, p2, p3, p4)
        {
        }

        /// <summary>
        /// Shows the entities of an entity (e.g. its contacts) under the heading p3.
        /// </summary>
        public FormList(SoaEntity p0, List<Entity> p1, string p2, string p3, Image p4) : this((object)p0, p1, p2, p3, p4)
        {
        }

        /// <summary>
        /// p3: check boxes, p4: sortable columns; with doDelete DONE says the ticked entries are deleted.
        /// </summary>
        public FormList(object p0, List<Entity> p1, string p2, bool p3, bool p4, bool doDelete) : this(p0, p1, p2, p3, p4, null, false)
        {
            // Runs after the chained constructor has built the form, so this text replaces the
            // default DONE.
            buttonDone.Text = doDelete ? "DONE (delete selected)" : "DONE";
        }

        public FormList(object p0, List<Entity> p1, string p2, bool p3, bool p4, object p5) : this(p0, p1, p2, p3, p4, p5, false)
        {
        }

        public FormList(object p0, List<Entity> p1, string p2, bool hasCheckbox, bool sortable, object p5, bool highlightFirstRow)
        {
            InitializeComponent();
            // fill has just cleared the selection, so this is the only preselected row; without
            // check boxes DONE returns the selected rows.
            fill(p2, p1.Cast<object>(), hasCheckbox, sortable);
            if (highlightFirstRow && grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        /// <summary>
        /// Ticks among objects (e.g. tuples); SelectedObjects holds the ticked ones.
        /// </summary>
        public FormList(string p0, List<object> p1)
        {
            InitializeComponent();
            fill(p0, p1, true, true);
        }

        private FormList(object owner, List<Entity> entities, string caption, string heading, Image image)
        {
            InitializeComponent();
            // No check boxes here, so DONE, relabelled CLOSE, returns whatever rows are selected.
            fill(caption, entities.Cast<object>(), false, true);
            InfoText = heading;
            pictureOwner.Image = image;
            // A hidden picture leaves the whole top strip to the information text.
            pictureOwner.Visible = image != null;
            buttonDone.Text = "CLOSE";
            buttonCancel.Visible = false;
        }

        public bool CancelTheRest { get; set; }

        public string InfoText
        {
            get => textInfo.Text;
            set => textInfo.Text = value;
        }

        /// <summary>
        /// Both lists start empty and only DONE replaces them, so after Cancel a caller reads empty
        /// lists, not null.
        /// </summary>
        public List<Entity> SelectedEntities { get; set; } = new List<Entity>();
        public List<object> SelectedObjects { get; set; } = new List<object>();

        /// <summary>
        /// The texts of the DONE, Cancel and "select all" buttons; an empty text hides the button.
        /// </summary>
        public void SetButtons(string p0, string p1, string p2)
        {
            // A null or empty text hides the button; e.g. ("OK", "", "") leaves only the DONE
            // button, labelled OK.
            foreach (var (button, text) in new[] { (buttonDone, p0), (buttonCancel, p1), (buttonAll, p2) })
            {
                button.Text = text;
                button.Visible = !string.IsNullOrEmpty(text);
            }
        }

        /// <summary>
        /// Whether ticked entries are processed: DONE then carries the text (e.g. "(delete
        /// selected)"); otherwise the ticks cannot be changed.
        /// </summary>
        public void SetProcessSelected(bool p0, string p1)
        {
            columnCheck.ReadOnly = !p0;
            // The (un)check-all button appears only when ticks may change and the check column is
            // shown.
            buttonAll.Visible = p0 && columnCheck.Visible;
            // E.g. p1 "(delete selected)" gives "DONE (delete selected)".
            buttonDone.Text = p0 ? "DONE " + p1 : "DONE";
        }

        /// <summary>
        /// Shows the check box whose tick sets CancelTheRest (skip the remaining steps).
        /// </summary>
        public void ShowCancelAll(string p0)
        {
            checkCancelAll.Text = p0;
            checkCancelAll.Visible = true;
        }

        /// <summary>
        /// Marks the information as alarming.
        /// </summary>
        public void ShowPanic(bool p0)
        {
            textInfo.BackColor = p0 ? Color.FromArgb(233, 63, 46) : SystemColors.Info;
            textInfo.ForeColor = p0 ? Color.White : SystemColors.InfoText;
        }

        private void fill(string caption, IEnumerable<object> items, bool hasCheckbox, bool sortable)
        {
            Text = caption;
            Icon = FsB.GetIcon();
            columnCheck.Visible = hasCheckbox;
            buttonAll.Visible = hasCheckbox;
            foreach (DataGridViewColumn column in grid.Columns)
                column.SortMode = sortable && column != columnCheck ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            foreach (object item in items)
            {
                // Values follow the column order check, name, type: the tick starts false, a null
                // item shows empty, and the type drops "Entity", so a ServiceEntity shows
                // "Service" and non-entities show nothing.
                int index = grid.Rows.Add(false, item?.ToString() ?? "", item is Entity ? item.GetType().Name.Replace("Entity", "") : "");
                // Keeping the item in Tag lets DONE recover it after the user has sorted the rows.
                grid.Rows[index].Tag = item;
            }
            grid.ClearSelection();
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            // Commits a check box still being edited; otherwise the last click may not yet be in
            // the cell value.
            grid.EndEdit();
            // A cell never ticked holds null, which true.Equals counts as unticked.
            IEnumerable<DataGridViewRow> chosen = columnCheck.Visible
                ? grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[columnCheck.Index].Value))
                : grid.SelectedRows.Cast<DataGridViewRow>();
            // Ordering by Index gives the rows as now displayed, not the order in which they were
            // selected.
            SelectedObjects = chosen.OrderBy(r => r.Index).Select(r => r.Tag).ToList();
            // Items that are not entities appear only in SelectedObjects.
            SelectedEntities = SelectedObjects.OfType<Entity>().ToList();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonAll_Click(object sender, EventArgs e)
        {
            // If any row is unticked, all get ticked, else all get unticked; with no rows nothing
            // changes.
            bool check = grid.Rows.Cast<DataGridViewRow>().Any(r => !true.Equals(r.Cells[columnCheck.Index].Value));
            foreach (DataGridViewRow row in grid.Rows)
                row.Cells[columnCheck.Index].Value = check;
        }

        private void FormList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden check box never sets CancelTheRest; this runs on every close, including
            // Cancel.
            CancelTheRest = checkCancelAll.Visible && checkCancelAll.Checked;
        }

        /// <summary>
        /// The grid, added first with Fill, takes the space left by the top panel and the button
        /// row, which runs right to left from Cancel to the cancel-all box.
        /// </summary>
        private void InitializeComponent()
        {
            pictureOwner = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
            textInfo = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText };
            Panel panelTop = new Panel { Dock = DockStyle.Top, Height = 64 };
            panelTop.Controls.Add(textInfo);
            panelTop.Controls.Add(pictureOwner);
            columnCheck = new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 };
            columnName = new DataGridViewTextBoxColumn { HeaderText = "Name", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, ReadOnly = true };
            columnType = new DataGridViewTextBoxColumn { HeaderText = "Type", Width = 120, ReadOnly = true };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = Color.White,
            };
            grid.Columns.AddRange(new DataGridViewColumn[] { columnCheck, columnName, columnType });
            buttonDone = new Button { Text = "DONE", AutoSize = true };
            buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
            buttonAll = new Button { Text = "(UN)CHECK ALL", AutoSize = true };
            checkCancelAll = new CheckBox { AutoSize = true, Visible = false, Margin = new Padding(10, 8, 10, 0) };
            buttonDone.Click += buttonDone_Click;
            buttonAll.Click += buttonAll_Click;
            panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonDone, buttonAll, checkCancelAll });
            SuspendLayout();
            Controls.Add(grid);
            Controls.Add(panelTop);
            Controls.Add(panelButtons);
            ClientSize = new Size(700, 480);
            CancelButton = buttonCancel;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += FormList_FormClosing;
            ResumeLayout(false);
        }
    }
}
