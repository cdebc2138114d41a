using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Chooses a hosting environment filter: the checked environments, either the only ones shown
    /// or the ones left out. OK with nothing checked, or "NO FILTER", gives a null Selection.
    /// </summary>
    public partial class FormFilter : Form
    {
        public FormFilter(List<object> selectables, Filter current)
        {
            InitializeComponent();
            Selection = current;
            foreach (object item in selectables)
            {
                checkedListItems.Items.Add(item, current != null && current.Selection.Contains(item as HostingEntity));
            }
            radioInclude.Checked = (current == null || current.Inclusion);
            radioExclude.Checked = !radioInclude.Checked;
        }

        public Filter Selection { get; set; }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (checkedListItems.CheckedItems.Count == 0)
            {
                Selection = null;
            }
            else
            {
                Selection = new Filter
                {
                    Inclusion = radioInclude.Checked,
                    Selection = checkedListItems.CheckedItems.Cast<HostingEntity>().ToList()
                };
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonNoFilter_Click(object sender, EventArgs e)
        {
            Selection = null;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
