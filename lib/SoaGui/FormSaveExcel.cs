using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Options of "SAVE APPLICATIONS": all applications and/or those of chosen service domains,
    /// with or without composites and add-on properties, lists separated by new lines or commas.
    /// </summary>
    public partial class FormSaveExcel : Form
    {
        public FormSaveExcel()
        {
            InitializeComponent();
            foreach (ServiceDomainEntity domain in SoaBrowser.AllServiceDomains)
            {
                checkedListDomains.Items.Add(domain);
            }
        }

        public IEnumerable<ServiceDomainEntity> DomainsToSave { get; set; } = new List<ServiceDomainEntity>();
        public bool IncludeProperties { get; set; }
        public bool SaveAll { get; set; }
        public bool SaveComposites { get; set; }
        public bool UseNewLine { get; set; }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveAll = checkSaveAll.Checked;
            SaveComposites = checkComposites.Checked;
            IncludeProperties = checkProperties.Checked;
            UseNewLine = checkNewLine.Checked;
            DomainsToSave = checkedListDomains.CheckedItems.Cast<ServiceDomainEntity>().ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
