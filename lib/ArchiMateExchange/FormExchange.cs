using System.Data;
using SoaGui;

namespace ArchiMateExchange
{
    /// <summary>
    /// Maps spreadsheet columns to the fields a portfolio merge needs: soascape:Name and
    /// soascape:Description are required, soascape:BusinessUnit is optional (without it rows are
    /// matched by name only). OK gives the mapping in MergeInfo.
    /// </summary>
    public partial class FormExchange : Form
    {
        private const string c_none = "(none)";

        public FormExchange(Dictionary<string, string> properties, DataTable data)
        {
            InitializeComponent();
            foreach (KeyValuePair<string, string> property in properties)
            {
                comboName.Items.Add(property.Key);
                comboDescription.Items.Add(property.Key);
            }
            comboBusinessUnit.Items.Add(c_none);
            comboBusinessUnit.Items.AddRange(properties.Keys.ToArray());
            preselect(comboName, "Name");
            preselect(comboDescription, "Description");
            preselect(comboBusinessUnit, "BusinessUnit");
            if (comboBusinessUnit.SelectedIndex < 0) comboBusinessUnit.SelectedIndex = 0;
            gridData.DataSource = data;
        }

        public Dictionary<string, string> MergeInfo { get; set; }

        // Selects the column named like the field, ignoring case and spaces ("Business Unit").
        private static void preselect(ComboBox combo, string field)
        {
            foreach (object item in combo.Items)
            {
                if (string.Equals(((string)item).Replace(" ", ""), field, StringComparison.OrdinalIgnoreCase))
                {
                    combo.SelectedItem = item;
                    return;
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (comboName.SelectedIndex < 0 || comboDescription.SelectedIndex < 0)
            {
                FsB.INFORM("Choose the columns holding the application name and the description!", null, this);
                return;
            }
            MergeInfo = new Dictionary<string, string>();
            MergeInfo["soascape:Name"] = (string)comboName.SelectedItem;
            MergeInfo["soascape:Description"] = (string)comboDescription.SelectedItem;
            if (comboBusinessUnit.SelectedIndex > 0)
            {
                MergeInfo["soascape:BusinessUnit"] = (string)comboBusinessUnit.SelectedItem;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
