/*
 * Lists the current project's users for picking, leaving out those already in every given group
 * and, on request, those without an e-mail address. The Initialize overloads only store the groups
 * and options, so they must be called before the form loads. Load then fills the list, sorted
 * case-insensitively by display text, and sets the OK button. OK is enabled only while something
 * is selected, and SelectedUsers gives the picked users afterwards.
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
    /// Picks users of the project to add to user groups: those already in all of the groups are
    /// not offered.
    /// </summary>
    public class UserSelectionForm : ExtendedFormBase
    {
        private readonly MyListBoxControl _usersListBox = new MyListBoxControl { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        private readonly MySimpleButton _buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
        /// <summary>
        /// Empty means no group filter: every user passes the membership test.
        /// </summary>
        private UserGroup[] _groups = new UserGroup[0];
        private bool _onlyUsersWithEMail;

        public UserSelectionForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(360, 420);
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, _buttonOK });
            Controls.Add(_usersListBox);
            Controls.Add(buttons);
            AcceptButton = _buttonOK;
            CancelButton = buttonCancel;
            _usersListBox.SelectedIndexChanged += (sender, e) => UpdateUI();
            // Filled on Load rather than in Initialize, so the list reflects whichever Initialize
            // calls were made before showing.
            Load += (sender, e) =>
            {
                InitiallyFillLists();
                UpdateUI();
            };
        }

        /// <summary>
        /// A new collection on each read, holding the selected items; empty when nothing is picked.
        /// </summary>
        public UserCollection SelectedUsers
        {
            get
            {
                var users = new UserCollection();
                users.AddRange(_usersListBox.SelectedItems.Cast<User>());
                return users;
            }
        }

        public void Initialize(UserGroup group)
        {
            Initialize(new[] { group });
        }

        public void Initialize(IEnumerable<UserGroup> groups)
        {
            _groups = groups.ToArray();
            Text = string.Join(", ", _groups.Select(group => group.Name));
        }

        /// <summary>
        /// Offers all users, one or several to pick, only those with an e-mail address if asked.
        /// </summary>
        public void Initialize(bool multiSelect, bool onlyUsersWithEMail)
        {
            _usersListBox.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            _onlyUsersWithEMail = onlyUsersWithEMail;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // One ID set per group. Example: with groups {1, 2} and {2, 3}, user 1 is offered
            // (missing from the second), user 2 is not, and user 4 is.
            var members = _groups.Select(group => new HashSet<int>(group.Users.Select(user => user.ID))).ToArray();
            _usersListBox.Items.Clear();
            // A user whose e-mail is blank or only whitespace counts as having none.
            _usersListBox.Items.AddRange(MainHost.Current.CurrentProject.UserManager.GetAllUsers()
                .Where(user => members.Length == 0 || members.Any(ids => !ids.Contains(user.ID)))
                .Where(user => !_onlyUsersWithEMail || !string.IsNullOrWhiteSpace(user.EMail))
                .OrderBy(user => user.ToString(), StringComparer.OrdinalIgnoreCase)
                .Cast<object>().ToArray());
        }

        /// <summary>
        /// Runs on Load and on every selection change.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            _buttonOK.Enabled = _usersListBox.SelectedItems.Count > 0;
        }
    }
}
