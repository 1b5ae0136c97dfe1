/*
 * Fills and manages the group and user check lists of the LDAP import settings form. Directory
 * entries come from `_ad`, are sorted, and are either added straight to the lists or handed to a
 * BackgroundWorker one by one through progress reports. The import modes and stored IDs on
 * `SelectedObject` are mapped onto radio buttons and check marks, and the OK button writes them
 * back through `FillControlsToItem`. Bulk check buttons raise the `_ignoreUpdateUI` flag around
 * their loops, and choosing a directory type loads its default attribute names into the edit
 * fields. The Load handler fills the lists before the Shown handler copies the item into the
 * controls.
 */
using DevExpress.XtraEditors;
using ExtendedControlsLibrary;
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.LdapServices;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.UserManagement
{
    public partial class LdapImportConfigurationEditForm : ExtendedFormBase
    {
        #region Private functions

        /// <summary>
        /// Moves the stored import choices onto the controls: each mode picks one radio button,
        /// then every list item is checked only if its PartialDN matches one of the stored ID
        /// strings. For example, with SelectedGroupIDs ["x", "y"], an item whose PartialDN is "y"
        /// gets index 1 and is checked, while one with "z" gets -1 and is unchecked. Existing
        /// checks are overwritten, and every item's Value must be an LdapGroupInfo or LdapUserInfo
        /// or the cast throws.
        /// </summary>
        private void applyUserAndGroupListSelections()
        {
            // A mode other than the three cases shown leaves all three group radio buttons as they
            // were.
            switch (SelectedObject.ImportGroupMode)
            {
                case UserLdapImportMode.All:
                    radioButtonAllGroups.Checked = true;
                    break;

                case UserLdapImportMode.Exclude:
                    radioButtonExcludeGroups.Checked = true;
                    break;

                case UserLdapImportMode.Include:
                    radioButtonIncludeGroups.Checked = true;
                    break;
            }
            foreach (CheckedListBoxItem group in groupsListView.Items)
            {
                LdapGroupInfo ldapGroup = (LdapGroupInfo)group.Value;
                // The stored list is searched once per item, so the cost grows with list items
                // times stored IDs.
                int index = SelectedObject.SelectedGroupIDs.FindIndex(delegate(string guid)
                {
                    return ldapGroup.PartialDN == guid;
                });
                group.CheckState = index >= 0 ? CheckState.Checked : CheckState.Unchecked;
            }

            // Users.
            switch (SelectedObject.ImportUserMode)
            {
                case UserLdapImportMode.All:
                    radioButtonAllUsers.Checked = true;
                    break;

                case UserLdapImportMode.Exclude:
                    radioButtonExcludeUsers.Checked = true;
                    break;

                case UserLdapImportMode.Include:
                    radioButtonIncludeUsers.Checked = true;
                    break;
            }
            foreach (CheckedListBoxItem user in usersListView.Items)
            {
                LdapUserInfo ldapUser = (LdapUserInfo)user.Value;
                int index = SelectedObject.SelectedUserIDs.FindIndex(delegate(string guid)
                {
                    return ldapUser.PartialDN == guid;
                });
                user.CheckState = index >= 0 ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Loads all groups and users from the directory and sorts each set by the ordinal order of
        /// their ToString text. With no worker, entries go straight into the list controls. With a
        /// worker, each entry is passed as the progress UserState (percentage always 0), and a
        /// cancellation check runs before each report. A null array from either query skips that
        /// set but not the other.
        /// </summary>
        private void fillUserListsAndGroupLists(BackgroundWorker bw, Cancelable cancelable)
        {
            // Both directory queries finish before either list gets its first entry.
            LdapGroupInfo[] la = _ad.GetGroupInfos(cancelable);
            LdapUserInfo[] lau = _ad.GetUserInfos(cancelable);

            if (la != null)
            {
                List<LdapGroupInfo> ld = new List<LdapGroupInfo>(la);
                // Ordinal comparison sorts by character code, so it is case-sensitive: "Zeta"
                // comes before "alpha" because 'Z' (0x5A) is below 'a' (0x61).
                ld.Sort(delegate (LdapGroupInfo x, LdapGroupInfo y)
                {
                    return string.CompareOrdinal(x.ToString(), y.ToString());
                });
                foreach (LdapGroupInfo entry in ld)
                {
                    // The direct add path touches the controls, so it belongs on the UI thread.
                    // The worker path leaves adding to whoever handles the progress event.
                    if (bw == null)
                    {
                        groupsListView.Items.Add(entry);
                    }
                    else
                    {
                        CancelHelper.CheckThrowCancel(bw);
                        bw.ReportProgress(0, entry);
                    }
                }
            }

            if (lau != null)
            {
                List<LdapUserInfo> ld = new List<LdapUserInfo>(lau);
                ld.Sort(delegate (LdapUserInfo x, LdapUserInfo y)
                {
                    return string.CompareOrdinal(x.ToString(), y.ToString());
                });
                foreach (LdapUserInfo entry in ld)
                {
                    if (bw == null)
                    {
                        usersListView.Items.Add(entry);
                    }
                    else
                    {
                        CancelHelper.CheckThrowCancel(bw);
                        bw.ReportProgress(0, entry);
                    }
                }
            }
        }

        #region Form events

        /// <summary>
        /// The order matters here: window state is restored and centered, controls are refreshed,
        /// the directory-specific controls are shown or hidden, and the lists are filled. UpdateUI
        /// then runs a second time so the refresh sees the filled lists.
        /// </summary>
        private void ImportLdapUsersAndGroupsForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            this.CenterToParent();

            UpdateUI();
            checkShowHideSpecificControl();
            InitiallyFillLists();
            UpdateUI();
        }

        /// <summary>
        /// Runs after Load, so the item's values are copied into controls only once the lists
        /// exist. Focus is then moved to the name field.
        /// </summary>
        private void ImportLdapUsersAndGroupsForm_Shown(object sender, EventArgs e)
        {
            FillItemToControls();
            UpdateUI();

            this.nameTextBox.Focus();
        }

        /// <summary>
        /// Saves the window state that the Load handler restores on the next open.
        /// </summary>
        private void ImportLdapsersAndGroupsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Reloads both lists from the directory on demand.
        /// </summary>
        private void buttonFillTree_Click(object sender, EventArgs e)
        {
            visualFillUserListsAndGroupLists();
        }

        /// <summary>
        /// Saves the flag, sets it for the loop, and restores the saved value in finally. An
        /// exception cannot leave it set, and a caller that already had it set keeps it. UpdateUI
        /// runs once after the loop, not once per item.
        /// </summary>
        private void buttonCheckAllGroups_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in groupsListView.Items)
                {
                    item.CheckState = CheckState.Checked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Same guarded pattern as above, clearing every group check.
        /// </summary>
        private void buttonCheckNoneGroups_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in groupsListView.Items)
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Same guarded pattern, checking every user.
        /// </summary>
        private void buttonCheckAllUsers_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in usersListView.Items)
                {
                    item.CheckState = CheckState.Checked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Same guarded pattern, clearing every user check.
        /// </summary>
        private void buttonCheckNoneUsers_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in usersListView.Items)
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Each radio button, text field and option handler below only refreshes the controls, so
        /// they stay in step with the current input.
        /// </summary>
        private void radioButtonAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonDiscreteGroups_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonDiscreteUsers_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ldapServerTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ldapBaseDNTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ldapUserNameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ldapPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Copies the control values back into the edited item when OK is clicked.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonExcludeUsers_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void radioButtonExcludeGroups_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        #endregion

        /// <summary>
        /// Single check changes from the user refresh the controls directly.
        /// </summary>
        private void groupsListView_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        private void usersListView_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Flips each user check. Any state other than Unchecked, including Indeterminate, becomes
        /// Unchecked, and Unchecked becomes Checked.
        /// </summary>
        private void buttonCheckInvertUsers_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in usersListView.Items)
                {
                    item.CheckState = item.CheckState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Same inversion for groups, with the same guarded flag and a single refresh at the end.
        /// </summary>
        private void buttonCheckInvertGroups_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                foreach (CheckedListBoxItem item in groupsListView.Items)
                {
                    item.CheckState = item.CheckState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        private void usePagesResultsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// When the flag is clear and an entry is selected, copies that directory type's defaults
        /// into the user, group and membership attribute fields and the authentication choice. The
        /// impersonation visibility is updated before its check box is set. The else branch also
        /// runs while the flag is raised or when nothing is selected, and in both cases it clears
        /// impersonation. For example, a programmatic change under the flag leaves the attribute
        /// fields untouched but unchecks impersonation.
        /// </summary>
        private void ldapDirectoryTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreUpdateUI && ldapDirectoryTypeComboBox.SelectedIndex >= 0)
            {
                DirectoryDefaultInformation configuration = (DirectoryDefaultInformation)ldapDirectoryTypeComboBox.SelectedItem;
                authenticationTypeComboBoxEdit.SetEditValue(configuration.AuthenticationType);
                userObjectClassTextExit.Text = configuration.UserObjectClass;
                userObjectFilterTextEdit.Text = configuration.UserObjectFilter;
                userNameAttributeTextEdit.Text = configuration.UserNameAttribute;
                userNameRdnAttributeTextEdit.Text = configuration.UserNameRdnAttribute;
                userFirstNameAttributeTextEdit.Text = configuration.UserFirstNameAttribute;
                userLastNameAttributeTextEdit.Text = configuration.UserLastNameAttribute;
                userDisplayNameAttributeTextEdit.Text = configuration.UserDisplayNameAttribute;
                userEMailAttributeTextEdit.Text = configuration.UserEMailAttribute;
                userPasswordAttributeTextEdit.Text = configuration.UserPasswordAttribute;

                groupObjectClassTextEdit.Text = configuration.GroupObjectClass;
                groupObjectFilterTextEdit.Text = configuration.GroupObjectFilter;
                groupNameAttributeTextEdit.Text = configuration.GroupNameAttribute;
                groupDescriptionAttributeTextEdit.Text = configuration.GroupDescriptionAttribute;
                groupMembersAttributeTextEdit.Text = configuration.GroupMembersAttribute;

                userMembershipAttributeTextEdit.Text = configuration.UserMembershipAttribute;
                userMembershipLookupKindComboBoxEdit.SelectedValue = configuration.UserMembershipLookupKind;

                checkShowHideSpecificControl();

                useADImpersonationCheckEdit.Checked = configuration.UseADImpersonation;
            }
            else
            {
                useADImpersonationCheckEdit.Checked = false;
            }

            UpdateUI();
        }

        /// <summary>
        /// Shows the impersonation check box and domain field only when the selected directory type
        /// is ActiveDirectory. With no selection, the configuration is null and both are hidden.
        /// </summary>
        private void checkShowHideSpecificControl()
        {
            DirectoryDefaultInformation configuration = ldapDirectoryTypeComboBox.SelectedIndex >= 0 ? (DirectoryDefaultInformation)ldapDirectoryTypeComboBox.SelectedItem : null;

            useADImpersonationCheckEdit.Visible = configuration != null && configuration.DirectoryType == DirectoryType.ActiveDirectory;
            adImpersonationDomainTextEdit.Visible = configuration != null && configuration.DirectoryType == DirectoryType.ActiveDirectory;
        }

        private void useADImpersonationCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void adImpersonationDomainTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Checks exactly those groups that already exist in the current project, unchecking the
        /// rest. Each item makes its own controller and lookup, which is why a wait cursor covers
        /// the loop.
        /// </summary>
        private void buttonSelectAllImportedUserGroups_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                using (new WaitCursor(this))
                {
                    foreach (CheckedListBoxItem item in groupsListView.Items)
                    {
                        item.CheckState = isGroupImported((LdapGroupInfo)item.Value) ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// Same as above for users, checking only those already imported into the current project.
        /// </summary>
        private void buttonSelectAllImportedUsers_Click(object sender, EventArgs e)
        {
            bool previousIgnoreUpdateUI = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try
            {
                using (new WaitCursor(this))
                {
                    foreach (CheckedListBoxItem item in usersListView.Items)
                    {
                        item.CheckState = isUserImported((LdapUserInfo)item.Value) ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
            finally
            {
                _ignoreUpdateUI = previousIgnoreUpdateUI;
            }

            UpdateUI();
        }

        /// <summary>
        /// A group counts as imported when the project's user manager returns a non-null group for
        /// this directory entry.
        /// </summary>
        private static bool isGroupImported(LdapGroupInfo value)
        {
            return !(new UserLdapImportController(MainHost.Current.CurrentProject.UserManager).GetUserGroupBySource(value) is null);
        }

        /// <summary>
        /// A user counts as imported only when the lookup returns neither null nor the
        /// User.NullElement placeholder. Both of those results mean no match.
        /// </summary>
        private static bool isUserImported(LdapUserInfo value)
        {
            User user = new UserLdapImportController(MainHost.Current.CurrentProject.UserManager).GetUserBySource(value);
            return !(user is null) && !Equals(user, User.NullElement);
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
