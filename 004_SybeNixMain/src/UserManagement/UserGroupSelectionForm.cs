/*
 * Lists the project's user groups, leaving out the ignored names and sorting by name ignoring
 * case, and lets the user pick one. Initialize must be called before the form is shown, because
 * Load fills the list from its values. OK is enabled only while a group is selected; a
 * double-click on a group also confirms the choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomListBox;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.UserManagement
{
    /// <summary>
    /// Picks one user group of the project from a list, by name.
    /// </summary>
    public class UserGroupSelectionForm : ExtendedFormBase
    {
        private readonly MyListBoxControl _groupsListBox = new MyListBoxControl { Dock = DockStyle.Fill };
        private readonly MySimpleButton _buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
        private UserGroup _preselected;
        /// <summary>
        /// Null means no group is left out.
        /// </summary>
        private ICollection<string> _ignoreUserGroupNames;

        public UserGroupSelectionForm()
        {
            Text = Resources.SR_UserGroupSelectionForm_Text;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(360, 420);
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            // RightToLeft places the first button added, Cancel, on the far right, with OK to its
            // left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, _buttonOK });
            Controls.Add(_groupsListBox);
            Controls.Add(buttons);
            AcceptButton = _buttonOK;
            CancelButton = buttonCancel;
            // Each change of the selection re-runs UpdateUI, which enables or disables OK.
            _groupsListBox.SelectedIndexChanged += (sender, e) => UpdateUI();
            // A double-click on empty space selects nothing and leaves the form open.
            _groupsListBox.DoubleClick += (sender, e) =>
            {
                if (SelectedUserGroup != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Load += (sender, e) =>
            {
                InitiallyFillLists();
                UpdateUI();
            };
        }

        /// <summary>
        /// This is null while nothing is selected.
        /// </summary>
        public UserGroup SelectedUserGroup => _groupsListBox.SelectedItem as UserGroup;

        /// <summary>
        /// Groups named in ignoreUserGroupNames are not offered; null offers all.
        /// </summary>
        public void Initialize(UserGroup preselected, ICollection<string> ignoreUserGroupNames)
        {
            _preselected = preselected;
            _ignoreUserGroupNames = ignoreUserGroupNames;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The ignore check uses the collection's own Contains, while the order compares names
            // ordinally ignoring case.
            var groups = MainHost.Current.CurrentProject.UserManager.GetAllUserGroups()
                .Where(group => _ignoreUserGroupNames == null || !_ignoreUserGroupNames.Contains(group.Name))
                .OrderBy(group => group.Name, StringComparer.OrdinalIgnoreCase).ToArray();
            _groupsListBox.Items.Clear();
            _groupsListBox.Items.AddRange(groups.Cast<object>().ToArray());
            // With no preselection, or when the preselected group was filtered out, nothing is
            // selected, so OK starts disabled.
            _groupsListBox.SelectedItem = groups.FirstOrDefault(group => group.ID == _preselected?.ID);
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            _buttonOK.Enabled = SelectedUserGroup != null;
        }
    }
}
