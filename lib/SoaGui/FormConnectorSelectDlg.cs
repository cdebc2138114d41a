namespace SoaGui
{
    /// <summary>
    /// "OPTIONS ..." of the interconnections tree: chooses what ConnectorDisplayChoice.LastUsed
    /// shows. OK stores the choice; Cancel leaves it as it was.
    /// </summary>
    public partial class FormConnectorSelectDlg : Form
    {
        public FormConnectorSelectDlg()
        {
            InitializeComponent();
            RadioButton[] radios = { radioAll, radioApi, radioNonApi };
            radios[ConnectorDisplayChoice.LastUsed.GetChoiceIndex()].Checked = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int index = radioAll.Checked ? 0 : (radioApi.Checked ? 1 : 2);
            ConnectorDisplayChoice.LastUsed.SetChoiceFromIndex(index);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
