/*
 * Loads the editor from the selected view option whenever the selection changes, and applyEdits
 * writes the editor back into that option when it is a user option. The working list m_userChoices
 * is handed to AssetTreeDisplayChoice.UserChoices on every fillList, so later adds, renames and
 * deletes reach it without a separate commit. Generic options sit below the user ones in the list
 * and can be viewed or copied but not edited.
 */
using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// "OPTIONS ..." of the assets tree: lists the user's view options and the built-in ones,
    /// creates (as a copy of the selected one), edits, renames and deletes the user's. Changes
    /// apply to AssetTreeDisplayChoice.UserChoices at once; OK also makes the selected option the
    /// last used one. Renaming or deleting the last used option updates LastUsed even on Cancel.
    /// </summary>
    public partial class FormAssetSelectDlg : Form
    {
        private List<AssetTreeDisplayChoice> m_userChoices;

        public FormAssetSelectDlg()
        {
            InitializeComponent();
            // Rows are added in SelectableEntities order, so checked index i always stands for
            // SelectableEntities[i]; listChoices_SelectedIndexChanged and applyEdits both depend
            // on that alignment.
            foreach (Tuple<Realm, Type> entity in AssetTreeDisplayChoice.SelectableEntities)
            {
                checkedListEntities.Items.Add(entity.Item1 + " - " + entity.Item2.Name.Replace("Entity", ""));
            }
            // Distinct puts each realm in the combo once, even when several selectable entities
            // share it.
            foreach (Realm realm in AssetTreeDisplayChoice.SelectableEntities.Select(e => e.Item1).Distinct())
            {
                comboPathSwitch.Items.Add(realm);
            }
            foreach (ServiceDomainEntity domain in SoaBrowser.AllServiceDomains)
            {
                checkedListDomains.Items.Add(domain);
            }
            m_userChoices = AssetTreeDisplayChoice.UserChoices.ToList();
            fillList(AssetTreeDisplayChoice.GetCurrentChoice());
        }

        private AssetTreeDisplayChoice selectedChoice
        {
            get { return listChoices.SelectedItem as AssetTreeDisplayChoice; }
        }

        private void fillList(AssetTreeDisplayChoice toSelect)
        {
            // The working list is handed over before sorting and refilling, so every change made
            // through fillList is immediately visible to AssetTreeDisplayChoice.
            AssetTreeDisplayChoice.UserChoices = m_userChoices;
            m_userChoices.Sort();
            listChoices.Items.Clear();
            listChoices.Items.AddRange(m_userChoices.ToArray());
            listChoices.Items.AddRange(AssetTreeDisplayChoice.GenericChoices.ToArray());
            listChoices.SelectedItem = toSelect;
            // When toSelect is null or not in the list, as after a delete, nothing gets selected
            // and the first row is taken instead.
            if (listChoices.SelectedIndex < 0) listChoices.SelectedIndex = 0;
        }

        private void listChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssetTreeDisplayChoice choice = selectedChoice;
            // Nothing is selected, for example while the list is being cleared and refilled.
            if (choice == null) return;
            textName.Text = choice.ChoiceName;
            for (int i = 0; i < AssetTreeDisplayChoice.SelectableEntities.Count; i++)
            {
                checkedListEntities.SetItemChecked(i, choice.EntitiesToShow.Contains(AssetTreeDisplayChoice.SelectableEntities[i]));
            }
            comboPathSwitch.SelectedItem = choice.PathSwitch;
            for (int i = 0; i < checkedListDomains.Items.Count; i++)
            {
                checkedListDomains.SetItemChecked(i, choice.DomainsChoice.Contains(checkedListDomains.Items[i]));
            }
            checkHideExtApps.Checked = choice.HideExtApps;
            checkHideExtBusinessUnits.Checked = choice.HideExtBusinessUnits;
            checkHideGenericElts.Checked = choice.HideGenericElts;
            checkShowCompositeConsumers.Checked = choice.ShowCompositeConsumers;
            checkShowCompositeOrApps.Checked = choice.ShowCompositeOrApps;
            checkUndefinedUseAsHost.Checked = choice.UndefinedUseAsHost;
            // Generic options keep their values on screen but cannot be edited, saved or deleted.
            bool editable = !choice.IsGeneric;
            panelEdit.Enabled = editable;
            buttonDelete.Enabled = editable;
            buttonSave.Enabled = editable;
        }

        private bool nameInUse(string name, AssetTreeDisplayChoice except)
        {
            // The comparison ignores case in the current culture, so "new view" collides with "New
            // View"; except skips the option being renamed, so it may keep its own name.
            return m_userChoices.Concat(AssetTreeDisplayChoice.GenericChoices)
                .Any(c => c != except && string.Equals(c.ChoiceName, name, StringComparison.CurrentCultureIgnoreCase));
        }

        // Stores the editor into the selected user choice; false if its name is empty or taken.
        private bool applyEdits()
        {
            AssetTreeDisplayChoice choice = selectedChoice;
            if (choice == null || choice.IsGeneric) return true;
            string name = textName.Text.Trim();
            if (name.Length == 0 || nameInUse(name, choice))
            {
                FsB.INFORM("The name of the view options must be given and differ from the others!", null, this);
                return false;
            }
            // The old name is compared before it is overwritten, so the last-used setting follows
            // the option to its new name.
            if (choice.ChoiceName.Equals(AssetTreeDisplayChoice.LastUsed))
            {
                AssetTreeDisplayChoice.SetLastUsed(name);
            }
            choice.ChoiceName = name;
            choice.EntitiesToShow = checkedListEntities.CheckedIndices.Cast<int>()
                .Select(i => AssetTreeDisplayChoice.SelectableEntities[i]).ToList();
            choice.PathSwitch = (Realm)comboPathSwitch.SelectedItem;
            choice.DomainsChoice = checkedListDomains.CheckedItems.Cast<ServiceDomainEntity>().ToList();
            choice.HideExtApps = checkHideExtApps.Checked;
            choice.HideExtBusinessUnits = checkHideExtBusinessUnits.Checked;
            choice.HideGenericElts = checkHideGenericElts.Checked;
            choice.ShowCompositeConsumers = checkShowCompositeConsumers.Checked;
            choice.ShowCompositeOrApps = checkShowCompositeOrApps.Checked;
            choice.UndefinedUseAsHost = checkUndefinedUseAsHost.Checked;
            // Refilling re-sorts by the new name and keeps the edited option selected.
            fillList(choice);
            return true;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            AssetTreeDisplayChoice source = selectedChoice;
            string name = "New View";
            // Tries "New View", then "New View 2", "New View 3" and so on until a name is free
            // among user and generic options.
            for (int n = 2; nameInUse(name, null); n++)
            {
                name = "New View " + n;
            }
            // The source may be a generic option, which makes copying the way to customise a
            // built-in one.
            AssetTreeDisplayChoice choice = source.Copy(name);
            m_userChoices.Add(choice);
            fillList(choice);
            textName.Focus();
            textName.SelectAll();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            AssetTreeDisplayChoice choice = selectedChoice;
            if (choice == null || choice.IsGeneric) return;
            if (FsB.PROMPT("Delete the view options \"" + choice.ChoiceName + "\"?", MessageBoxButtons.YesNo, null, this) != DialogResult.Yes) return;
            m_userChoices.Remove(choice);
            if (choice.ChoiceName.Equals(AssetTreeDisplayChoice.LastUsed))
            {
                // An empty name marks that no option is the last used any more.
                AssetTreeDisplayChoice.SetLastUsed("");
            }
            fillList(null);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // On a bad name applyEdits has already shown the message; the dialog simply stays
            // open.
            applyEdits();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // An invalid name keeps the dialog open; a generic selection passes because applyEdits
            // returns true for it.
            if (!applyEdits()) return;
            AssetTreeDisplayChoice.SetLastUsed(selectedChoice.ChoiceName);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
