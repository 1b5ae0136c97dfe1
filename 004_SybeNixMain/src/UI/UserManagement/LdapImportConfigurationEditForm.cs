/*
 * Edits an LDAP import configuration held in SelectedObject: on OK every control value is copied
 * into it, and on request the directory is queried so its groups and users can be ticked for
 * import. visualFillUserListsAndGroupLists builds a throwaway LdapConfiguration from the current
 * controls and stores a new controller in _ad. fillUserListsAndGroupLists then runs under a
 * background worker and reports each group or user back to a progress handler, which adds it to a
 * list. applyUserAndGroupListSelections afterwards ticks the items whose PartialDN is stored in
 * the configuration. The shared _ignoreUpdateUI flag is raised around bulk control changes,
 * restored in a finally block, and followed by a single UpdateUI call.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomForm;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Security;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement.Import;
using SybeNix.Runtime.Code.LdapServices;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.UI.UserManagement
{
    public partial class LdapImportConfigurationEditForm : ExtendedFormBase
    {
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // A SelectedIndex of -1 (nothing chosen) or 0 both give ActiveDirectory. Any higher
            // index takes the DirectoryType carried by the selected DirectoryDefaultInformation
            // item, so index 2 uses that item's type.
            SelectedObject.DirectoryType = ldapDirectoryTypeComboBox.SelectedIndex <= 0 ? DirectoryType.ActiveDirectory : ((DirectoryDefaultInformation)ldapDirectoryTypeComboBox.SelectedItem).DirectoryType;
            SelectedObject.Name = nameTextBox.Text.Trim();
            // EditValue is unboxed straight to the System.DirectoryServices AuthenticationTypes
            // enum, so the editor must hold a value of that enum type.
            SelectedObject.AuthenticationType = (AuthenticationTypes)authenticationTypeComboBoxEdit.EditValue;
            SelectedObject.LdapServer = ldapServerTextBox.Text.Trim();
            // 389, the standard plain LDAP port, is handed to ConvertHelper.ToInt32 as the default
            // for the trimmed port text. The same parse is repeated when the lists are filled, so
            // both paths use the same port.
            SelectedObject.LdapPort = ConvertHelper.ToInt32(ldapPortTextBox.Text.Trim(), 389);
            SelectedObject.LdapBaseDN = ldapBaseDNTextBox.Text.Trim();
            SelectedObject.LdapAdditionalGroupDN = ldapAdditionalGroupDNTextBox.Text.Trim();
            SelectedObject.LdapAdditionalUserDN = ldapAdditionalUserDNTextBox.Text.Trim();
            SelectedObject.LdapUserName = ldapUserNameTextBox.Text.Trim();
            SelectedObject.LdapPassword = ldapPasswordTextBox.Text.Trim();
            SelectedObject.ConnectUsersWithGroups = connectUsersWithGroupsCheckBox.Checked;
            SelectedObject.DisconnectUsersFromNonMemberGroups = disconnectUsersFromNonMemberGroupsCheckBox.Checked;
            SelectedObject.DeactivateNotFoundUsers = deactivateNotFoundUsersCheckBox.Checked;
            SelectedObject.UsePagedResults = usePagesResultsCheckEdit.Checked;
            // SpinEdit.Value is a decimal, and the cast truncates toward zero, so 500.7 is stored
            // as 500.
            SelectedObject.PagedResultsSize = (int)pagedResultsCountSpinEdit.Value;
            SelectedObject.DefaultForNewUserIsActive = defaultForNewUserIsActiveCheckBox.Checked;
            SelectedObject.DefaultForNewUserAllowImplicitWindowsUserLogin = defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Checked;

            // The three radio buttons are tested in order. If none of them is checked,
            // ImportGroupMode keeps its previous value, and the same holds for ImportUserMode
            // below.
            if (radioButtonAllGroups.Checked) SelectedObject.ImportGroupMode = UserLdapImportMode.ImportAllAccessibleObjects;
            else if (radioButtonExcludeGroups.Checked) SelectedObject.ImportGroupMode = UserLdapImportMode.ImportNotSelected;
            else if (radioButtonIncludeGroups.Checked) SelectedObject.ImportGroupMode = UserLdapImportMode.ImportOnlySelected;

            if (radioButtonAllUsers.Checked) SelectedObject.ImportUserMode = UserLdapImportMode.ImportAllAccessibleObjects;
            else if (radioButtonExcludeUsers.Checked) SelectedObject.ImportUserMode = UserLdapImportMode.ImportNotSelected;
            else if (radioButtonIncludeUsers.Checked) SelectedObject.ImportUserMode = UserLdapImportMode.ImportOnlySelected;

            // The selection is rebuilt from scratch out of the checked items. If the lists were
            // never filled, or the query returned nothing, the stored IDs end up empty. PartialDN
            // is stored because applyUserAndGroupListSelections matches on that same key.
            SelectedObject.SelectedGroupIDs.Clear();
            foreach (CheckedListBoxItem item in groupsListView.CheckedItems) {
                // Each item's Value is the LdapGroupInfo object that was passed to Items.Add when
                // the list was filled.
                var group = (LdapGroupInfo)item.Value;
                SelectedObject.SelectedGroupIDs.Add(group.PartialDN);
            }
            SelectedObject.SelectedUserIDs.Clear();
            foreach (CheckedListBoxItem item in usersListView.CheckedItems) {
                var user = (LdapUserInfo)item.Value;
                SelectedObject.SelectedUserIDs.Add(user.PartialDN);
            }
            SelectedObject.UserObjectClass = userObjectClassTextExit.Text.Trim();
            SelectedObject.UserObjectFilter = userObjectFilterTextEdit.Text.Trim();
            SelectedObject.UserNameAttribute = userNameAttributeTextEdit.Text.Trim();
            SelectedObject.UserNameRdnAttribute = userNameRdnAttributeTextEdit.Text.Trim();
            SelectedObject.UserFirstNameAttribute = userFirstNameAttributeTextEdit.Text.Trim();
            SelectedObject.UserLastNameAttribute = userLastNameAttributeTextEdit.Text.Trim();
            SelectedObject.UserDisplayNameAttribute = userDisplayNameAttributeTextEdit.Text.Trim();
            SelectedObject.UserEMailAttribute = userEMailAttributeTextEdit.Text.Trim();
            SelectedObject.UserPasswordAttribute = userPasswordAttributeTextEdit.Text.Trim();
            SelectedObject.GroupObjectClass = groupObjectClassTextEdit.Text.Trim();
            SelectedObject.GroupObjectFilter = groupObjectFilterTextEdit.Text.Trim();
            SelectedObject.GroupNameAttribute = groupNameAttributeTextEdit.Text.Trim();
            SelectedObject.GroupDescriptionAttribute = groupDescriptionAttributeTextEdit.Text.Trim();
            SelectedObject.GroupMembersAttribute = groupMembersAttributeTextEdit.Text.Trim();
            SelectedObject.UserMembershipAttribute = userMembershipAttributeTextEdit.Text.Trim();
            SelectedObject.UseADImpersonation = useADImpersonationCheckEdit.Checked;
            SelectedObject.ADImpersonationDomain = adImpersonationDomainTextEdit.Text.Trim();
            // SelectedValue is cast directly to UserMembershipLookupKind, so the combo's items
            // must carry values of that enum.
            SelectedObject.UserMembershipLookupKind = (UserMembershipLookupKind)userMembershipLookupKindComboBoxEdit.SelectedValue;
            // Combo Text is read rather than the selected item, so a typed category name is stored
            // as it stands.
            SelectedObject.ImportToUserUICategoryName = userCategoryComboBox.Text.Trim();
            SelectedObject.ImportToGroupUICategoryName = groupCategoryComboBox.Text.Trim();
        }

        /// <summary>
        /// Clears both lists and queries the directory using the values now in the controls. It
        /// then re-applies the saved modes and selections and refreshes the UI once at the end.
        /// </summary>
        private void visualFillUserListsAndGroupLists()
        {
            groupsListView.Items.Clear();
            usersListView.Items.Clear();
            // The previous flag value is saved rather than reset to false, so a caller that
            // already suppresses UpdateUI stays suppressed after this method returns.
            bool saveIgnoreFlag = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try {
                // A separate configuration is built so the query uses unsaved edits without
                // changing SelectedObject. Only connection, paging, schema and impersonation
                // settings are copied. Import modes, selections and new-user defaults play no part
                // in the query.
                var cfg = new LdapConfiguration();
                cfg.DirectoryType = ldapDirectoryTypeComboBox.SelectedIndex <= 0 ? DirectoryType.ActiveDirectory : ((DirectoryDefaultInformation)ldapDirectoryTypeComboBox.SelectedItem).DirectoryType;
                cfg.AuthenticationType = (AuthenticationTypes)authenticationTypeComboBoxEdit.EditValue;
                cfg.LdapServer = ldapServerTextBox.Text.Trim();
                cfg.LdapPort = ConvertHelper.ToInt32(ldapPortTextBox.Text.Trim(), 389);
                cfg.LdapBaseDN = ldapBaseDNTextBox.Text.Trim();
                cfg.LdapAdditionalGroupDN = ldapAdditionalGroupDNTextBox.Text.Trim();
                cfg.LdapAdditionalUserDN = ldapAdditionalUserDNTextBox.Text.Trim();
                cfg.LdapUserName = ldapUserNameTextBox.Text.Trim();
                cfg.LdapPassword = ldapPasswordTextBox.Text.Trim();
                cfg.UsePagedResults = usePagesResultsCheckEdit.Checked;
                cfg.PagedResultsSize = (int)pagedResultsCountSpinEdit.Value;
                cfg.UserObjectClass = userObjectClassTextExit.Text.Trim();
                cfg.UserObjectFilter = userObjectFilterTextEdit.Text.Trim();
                cfg.UserNameAttribute = userNameAttributeTextEdit.Text.Trim();
                cfg.UserNameRdnAttribute = userNameRdnAttributeTextEdit.Text.Trim();
                cfg.UserFirstNameAttribute = userFirstNameAttributeTextEdit.Text.Trim();
                cfg.UserLastNameAttribute = userLastNameAttributeTextEdit.Text.Trim();
                cfg.UserDisplayNameAttribute = userDisplayNameAttributeTextEdit.Text.Trim();
                cfg.UserEMailAttribute = userEMailAttributeTextEdit.Text.Trim();
                cfg.UserPasswordAttribute = userPasswordAttributeTextEdit.Text.Trim();
                cfg.GroupObjectClass = groupObjectClassTextEdit.Text.Trim();
                cfg.GroupObjectFilter = groupObjectFilterTextEdit.Text.Trim();
                cfg.GroupNameAttribute = groupNameAttributeTextEdit.Text.Trim();
                cfg.GroupDescriptionAttribute = groupDescriptionAttributeTextEdit.Text.Trim();
                cfg.GroupMembersAttribute = groupMembersAttributeTextEdit.Text.Trim();
                cfg.UserMembershipAttribute = userMembershipAttributeTextEdit.Text.Trim();
                cfg.UseADImpersonation = useADImpersonationCheckEdit.Checked;
                cfg.ADImpersonationDomain = adImpersonationDomainTextEdit.Text.Trim();
                // _ad is replaced on every fill, and fillUserListsAndGroupLists reads it from this
                // field.
                _ad = new LdapImportController(cfg);
                // When the settings are not valid, no query runs. The lists stay empty, but the
                // radio buttons are still set from the saved modes below.
                if (AreLdapSettingsValid) {
                    var host = Host.Current;
                    System.ComponentModel.DoWorkEventHandler doWork = (s, a) => {
                        var bw = (BackgroundWorkerLongProgress)s;
                        // The Cancelable turns the worker's CancellationPending into
                        // CancelMode.CancelRequested, so the controller's group and user queries
                        // can see a cancel from the progress window.
                        fillUserListsAndGroupLists(bw, a,
                            new Cancelable(userState => bw.CancellationPending ? CancelMode.CancelRequested : CancelMode.NotCanceled));
                    };
                    System.ComponentModel.ProgressChangedEventHandler progressChanged = (s, a) => {
                        // Each report carries one object as UserState. A user goes to the users
                        // list, and anything that is not an LdapUserInfo is added to the groups
                        // list.
                        var group = a.UserState as LdapGroupInfo;
                        var user = a.UserState as LdapUserInfo;
                        if (user != null) usersListView.Items.Add(user);
                        else groupsListView.Items.Add(group);
                    };
                    using (new BackgroundWorkerLongProgressGui(host, doWork, progressChanged, Properties.Resources.FillingPleaseWait, ProgressCancellationMode.Cancelable, this)) {
                    }
                }
                // Runs whether or not a query took place, so the saved modes and checked IDs are
                // always shown again after the lists are cleared.
                applyUserAndGroupListSelections();
            } finally {
                _ignoreUpdateUI = saveIgnoreFlag;
            }
            UpdateUI();
        }

        /// <summary>
        /// Pushes SelectedObject's import modes into the radio buttons. It then ticks exactly those
        /// list items whose PartialDN appears in the stored ID lists and unticks all others.
        /// </summary>
        private void applyUserAndGroupListSelections()
        {
            // There is no default branch, so a mode outside the three listed values leaves the
            // radio buttons as they were.
            switch (this.SelectedObject.ImportGroupMode) {
            case UserLdapImportMode.ImportAllAccessibleObjects:
                radioButtonAllGroups.Checked = true;
                break;
            case UserLdapImportMode.ImportNotSelected:
                radioButtonExcludeGroups.Checked = true;
                break;
            case UserLdapImportMode.ImportOnlySelected:
                radioButtonIncludeGroups.Checked = true;
                break;
            }
            foreach (CheckedListBoxItem item in groupsListView.Items) {
                var group = (LdapGroupInfo)item.Value;
                // The match uses string ==, which is ordinal and case-sensitive, so a stored
                // "CN=Admins" does not tick an item whose PartialDN is "cn=admins".
                int index = this.SelectedObject.SelectedGroupIDs.FindIndex(guid => group.PartialDN == guid);
                item.CheckState = (index < 0) ? CheckState.Unchecked : CheckState.Checked;
            }
            switch (this.SelectedObject.ImportUserMode) {
            case UserLdapImportMode.ImportAllAccessibleObjects:
                radioButtonAllUsers.Checked = true;
                break;
            case UserLdapImportMode.ImportNotSelected:
                radioButtonExcludeUsers.Checked = true;
                break;
            case UserLdapImportMode.ImportOnlySelected:
                radioButtonIncludeUsers.Checked = true;
                break;
            }
            foreach (CheckedListBoxItem item in usersListView.Items) {
                var user = (LdapUserInfo)item.Value;
                int index = this.SelectedObject.SelectedUserIDs.FindIndex(guid => user.PartialDN == guid);
                item.CheckState = (index < 0) ? CheckState.Unchecked : CheckState.Checked;
            }
        }

        /// <summary>
        /// Both queries finish before anything is added, and groups are always delivered before
        /// users. With a null bw the items go straight into the lists on the calling thread.
        /// Otherwise each item is sent through ReportProgress so the form's handler adds it.
        /// </summary>
        private void fillUserListsAndGroupLists(System.ComponentModel.BackgroundWorker bw, System.ComponentModel.CancelEventArgs a, Cancelable cancelable)
        {
            var groups = _ad.GetGroupInfos(cancelable);
            var users = _ad.GetUserInfos(cancelable);
            if (groups != null) {
                var loops = new List<LdapGroupInfo>(groups);
                // Ordinal comparison of ToString() sorts by character code, so "Zeta" comes before
                // "alpha" and the order does not depend on the current culture.
                loops.Sort((x, y) => string.CompareOrdinal(x.ToString(), y.ToString()));
                foreach (LdapGroupInfo group in loops)
                    if (bw == null) groupsListView.Items.Add(group);
                    else {
                        // Checked before each report, so a pending cancel request can stop the
                        // loop between items.
                        CancelHelper.CheckThrowCancel(bw);
                        bw.ReportProgress(0, group);
                    }
            }
            if (users != null) {
                var loops = new List<LdapUserInfo>(users);
                loops.Sort((x, y) => string.CompareOrdinal(x.ToString(), y.ToString()));
                foreach (LdapUserInfo user in loops)
                    if (bw == null) usersListView.Items.Add(user);
                    else {
                        CancelHelper.CheckThrowCancel(bw);
                        bw.ReportProgress(0, user);
                    }
            }
        }

        /// <summary>
        /// Restores the persisted window state, centres the form on its parent and fills the lists.
        /// UpdateUI runs again after InitiallyFillLists so the controls reflect the list contents.
        /// </summary>
        private void ImportLdapUsersAndGroupsForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();
            UpdateUI();
            checkShowHideSpecificControl();
            InitiallyFillLists();
            UpdateUI();
        }

        private void ImportLdapUsersAndGroupsForm_Shown(object sender, EventArgs e)
        {
            // The item's values are copied into the controls here, after Load has finished, and
            // then the name field receives focus.
            FillItemToControls();
            UpdateUI();
            nameTextBox.Focus();
        }

        private void ImportLdapsersAndGroupsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window state so the next Load can restore it through RestoreState.
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Runs the full directory query again with whatever connection values are currently
        /// entered.
        /// </summary>
        private void buttonFillTree_Click(object sender, EventArgs e)
        {
            visualFillUserListsAndGroupLists();
        }

        private void buttonCheckAllGroups_Click(object sender, EventArgs e)
        {
            // UpdateUI is suppressed while every item is changed and then called once at the end,
            // instead of once per check-state change. The three handlers below follow the same
            // pattern.
            bool saveFlag = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try {
                foreach (CheckedListBoxItem itm in groupsListView.Items)
                    itm.CheckState = CheckState.Checked;
            } finally {
                _ignoreUpdateUI = saveFlag;
            }
            UpdateUI();
        }

        private void buttonCheckNoneGroups_Click(object sender, EventArgs e)
        {
            bool saveFlag = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try {
                foreach (CheckedListBoxItem itm in groupsListView.Items)
                    itm.CheckState = CheckState.Unchecked;
            } finally {
                _ignoreUpdateUI = saveFlag;
            }
            UpdateUI();
        }

        private void buttonCheckAllUsers_Click(object sender, EventArgs e)
        {
            bool saveFlag = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try {
                foreach (CheckedListBoxItem itm in usersListView.Items)
                    itm.CheckState = CheckState.Checked;
            } finally {
                _ignoreUpdateUI = saveFlag;
            }
            UpdateUI();
        }

        private void buttonCheckNoneUsers_Click(object sender, EventArgs e)
        {
            bool saveFlag = _ignoreUpdateUI;
            _ignoreUpdateUI = true;
            try {
                foreach (CheckedListBoxItem itm in usersListView.Items)
                    itm.CheckState = CheckState.Unchecked;
            } finally {
                _ignoreUpdateUI = saveFlag;
            }
            UpdateUI();
        }

        /// <summary>
        /// Radio changes only trigger UpdateUI. The chosen mode is written to SelectedObject only
        /// when FillControlsToItem runs.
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

        /// <summary>
        /// Each connection field edit refreshes the UI, so controls that depend on these values are
        /// updated as the user types.
        /// </summary>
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
        /// Copies every control value into SelectedObject; this handler does nothing else.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }
    }
}
