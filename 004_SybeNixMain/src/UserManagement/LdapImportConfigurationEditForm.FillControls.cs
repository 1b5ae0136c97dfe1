/*
 * Moves an LDAP import configuration between this edit form's controls and the selected
 * configuration object, in both directions. FillItemToControls copies each stored setting into its
 * editor and then rebuilds the user and group lists. FillControlsToItem reads the editors back,
 * trimming text, defaulting the port and storing checked list entries as partial DNs.
 * visualFillUserListsAndGroupLists builds a temporary LdapConfiguration from the current editor
 * values, replaces the import controller in _ad, and fills both lists through a cancelable
 * background progress dialog when the settings are valid. Each fill raises _ignoreUpdateUI and
 * restores its earlier value in a finally block.
 */
using System;
using System.DirectoryServices;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Runtime.Code.LdapServices;

namespace SybeNix.Main.UserManagement
{
  public partial class LdapImportConfigurationEditForm : ExtendedFormBase
  {
    /// <summary>
    /// When SelectedObject is null, only the base implementation runs and the editors keep whatever
    /// they showed before.
    /// </summary>
    protected override void FillItemToControls()
    {
      base.FillItemToControls();
      if (SelectedObject != null)
      {
        using (new WaitCursor(this))
        {
          // The previous flag value is saved instead of resetting to false afterwards, so a fill
          // that runs while an outer caller already suppresses UI updates leaves that suppression
          // in place.
          var previousIgnoreUpdateUI = _ignoreUpdateUI;
          _ignoreUpdateUI = true;
          try
          {
            nameTextBox.Text = SelectedObject.Name;
            authenticationTypeComboBoxEdit.SetEditValue(SelectedObject.AuthenticationType);
            ldapServerTextBox.Text = SelectedObject.LdapServer;
            // A port of zero or less is shown as 389, the standard LDAP port. For example, a
            // stored 0 displays "389" and a stored 636 displays "636".
            ldapPortTextBox.Text = SelectedObject.LdapPort <= 0 ? 389.ToString(CultureInfo.InvariantCulture) : SelectedObject.LdapPort.ToString(CultureInfo.InvariantCulture);
            ldapBaseDNTextBox.Text = SelectedObject.LdapBaseDN;
            ldapAdditionalGroupDNTextBox.Text = SelectedObject.LdapAdditionalGroupDN;
            ldapAdditionalUserDNTextBox.Text = SelectedObject.LdapAdditionalUserDN;
            ldapUserNameTextBox.Text = SelectedObject.LdapUserName;
            ldapPasswordTextBox.Text = SelectedObject.LdapPassword;

            connectUsersWithGroupsCheckBox.Checked = SelectedObject.ConnectUsersWithGroups;
            disconnectUsersFromNonMemberGroupsCheckBox.Checked = SelectedObject.DisconnectUsersFromNonMemberGroups;
            deactivateNotFoundUsersCheckBox.Checked = SelectedObject.DeactivateNotFoundUsers;

            usePagesResultsCheckEdit.Checked = SelectedObject.UsePagedResults;
            pagedResultsCountSpinEdit.Value = SelectedObject.PagedResultsSize;
            defaultForNewUserIsActiveCheckBox.Checked = SelectedObject.DefaultForNewUserIsActive;
            defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Checked = SelectedObject.DefaultForNewUserAllowImplicitWindowsUserLogin;

            // The selection is cleared first so that a directory type with no matching entry
            // leaves the combo empty rather than keeping the previous object's choice. The loop
            // selects the first item whose DirectoryType matches.
            ldapDirectoryTypeComboBox.SelectedIndex = -1;
            foreach (DirectoryDefaultInformation item in ldapDirectoryTypeComboBox.Properties.Items)
            {
              if (item.DirectoryType == SelectedObject.DirectoryType)
              {
                ldapDirectoryTypeComboBox.SelectedItem = item;
                break;
              }
            }

            userObjectClassTextExit.Text = SelectedObject.UserObjectClass;
            userObjectFilterTextEdit.Text = SelectedObject.UserObjectFilter;
            userNameAttributeTextEdit.Text = SelectedObject.UserNameAttribute;
            userNameRdnAttributeTextEdit.Text = SelectedObject.UserNameRdnAttribute;
            userFirstNameAttributeTextEdit.Text = SelectedObject.UserFirstNameAttribute;
            userLastNameAttributeTextEdit.Text = SelectedObject.UserLastNameAttribute;
            userDisplayNameAttributeTextEdit.Text = SelectedObject.UserDisplayNameAttribute;
            userEMailAttributeTextEdit.Text = SelectedObject.UserEMailAttribute;
            userPasswordAttributeTextEdit.Text = SelectedObject.UserPasswordAttribute;

            groupObjectClassTextEdit.Text = SelectedObject.GroupObjectClass;
            groupObjectFilterTextEdit.Text = SelectedObject.GroupObjectFilter;
            groupNameAttributeTextEdit.Text = SelectedObject.GroupNameAttribute;
            groupDescriptionAttributeTextEdit.Text = SelectedObject.GroupDescriptionAttribute;
            groupMembersAttributeTextEdit.Text = SelectedObject.GroupMembersAttribute;

            userMembershipAttributeTextEdit.Text = SelectedObject.UserMembershipAttribute;
            userMembershipLookupKindComboBoxEdit.SelectedValue = SelectedObject.UserMembershipLookupKind;
            userCategoryComboBox.Text = SelectedObject.ImportToUserUICategoryName;
            groupCategoryComboBox.Text = SelectedObject.ImportToGroupUICategoryName;
            useADImpersonationCheckEdit.Checked = SelectedObject.UseADImpersonation;
            adImpersonationDomainTextEdit.Text = SelectedObject.ADImpersonationDomain;

            // Rebuilds the user and group lists from the values just written into the editors,
            // while suppression is still active.
            visualFillUserListsAndGroupLists();
          }
          finally
          {
            // Runs even if filling a control throws, so the flag never stays stuck at true.
            _ignoreUpdateUI = previousIgnoreUpdateUI;
          }
        }
      }
    }

    protected override void FillControlsToItem()
    {
      base.FillControlsToItem();
      // No selection (-1) and the first entry (0) both become Custom. Any later entry supplies its
      // own DirectoryType, so index 2 stores that item's type.
      SelectedObject.DirectoryType = ldapDirectoryTypeComboBox.SelectedIndex <= 0 ? DirectoryType.Custom : ((DirectoryDefaultInformation)ldapDirectoryTypeComboBox.SelectedItem).DirectoryType;
      SelectedObject.Name = nameTextBox.Text.Trim();
      // The editor must hold a value, because unboxing a null EditValue to the enum throws.
      SelectedObject.AuthenticationType = (AuthenticationTypes)authenticationTypeComboBoxEdit.EditValue;
      SelectedObject.LdapServer = ldapServerTextBox.Text.Trim();
      // 389 is passed alongside the trimmed text, matching the port that FillItemToControls shows
      // for unset values.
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
      // The spin editor's decimal value is cast to int, which drops any fractional part.
      SelectedObject.PagedResultsSize = (int)pagedResultsCountSpinEdit.Value;
      SelectedObject.DefaultForNewUserIsActive = defaultForNewUserIsActiveCheckBox.Checked;
      SelectedObject.DefaultForNewUserAllowImplicitWindowsUserLogin = defaultForNewUserAllowImplicitWindowsUserLoginCheckBox.Checked;

      // If none of the three group radio buttons is checked, ImportGroupMode keeps its earlier
      // value.
      if (radioButtonAllGroups.Checked)
        SelectedObject.ImportGroupMode = UserLdapImportMode.All;
      else if (radioButtonExcludeGroups.Checked)
        SelectedObject.ImportGroupMode = UserLdapImportMode.Exclude;
      else if (radioButtonIncludeGroups.Checked)
        SelectedObject.ImportGroupMode = UserLdapImportMode.Include;
      // The user mode follows the same rule: with no user radio button checked, ImportUserMode is
      // left unchanged.
      if (radioButtonAllUsers.Checked)
        SelectedObject.ImportUserMode = UserLdapImportMode.All;
      else if (radioButtonExcludeUsers.Checked)
        SelectedObject.ImportUserMode = UserLdapImportMode.Exclude;
      else if (radioButtonIncludeUsers.Checked)
        SelectedObject.ImportUserMode = UserLdapImportMode.Include;

      // übernehme die ausgewählten Benutzer und Gruppen
      SelectedObject.SelectedGroupIDs.Clear();
      // The ID list was cleared just before this loop, so unchecked entries drop out. Each checked
      // item's Value is cast to LdapGroupInfo and only its PartialDN is kept.
      foreach (CheckedListBoxItem item in groupsListView.CheckedItems)
      {
        var groupInfo = (LdapGroupInfo)item.Value;
        SelectedObject.SelectedGroupIDs.Add(groupInfo.PartialDN);
      }
      // Users are handled the same way as groups, storing the PartialDN of each checked
      // LdapUserInfo.
      SelectedObject.SelectedUserIDs.Clear();
      foreach (CheckedListBoxItem item in usersListView.CheckedItems)
      {
        var userInfo = (LdapUserInfo)item.Value;
        SelectedObject.SelectedUserIDs.Add(userInfo.PartialDN);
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

      // Like the authentication type, this cast needs a selected value, because unboxing null
      // throws.
      SelectedObject.UserMembershipLookupKind = (UserMembershipLookupKind)userMembershipLookupKindComboBoxEdit.SelectedValue;
      SelectedObject.ImportToUserUICategoryName = userCategoryComboBox.Text.Trim();
      SelectedObject.ImportToGroupUICategoryName = groupCategoryComboBox.Text.Trim();
    }

    /// <summary>
    /// Queries the directory with the settings currently entered in the form, not the saved ones,
    /// and refills both check lists.
    /// </summary>
    private void visualFillUserListsAndGroupLists()
    {
      // The lists are emptied before suppression begins, so they are empty even when the directory
      // query is skipped.
      groupsListView.Items.Clear();
      usersListView.Items.Clear();

      var previousIgnoreUpdateUI = _ignoreUpdateUI;
      _ignoreUpdateUI = true;
      try
      {
        // Built from the editors without touching SelectedObject, so unsaved edits drive the
        // lookup. Name, sync flags, import modes, selections, lookup kind and categories are left
        // out.
        var newConfig = new LdapConfiguration
        {
          DirectoryType = ldapDirectoryTypeComboBox.SelectedIndex <= 0 ? DirectoryType.Custom : ((DirectoryDefaultInformation) ldapDirectoryTypeComboBox.SelectedItem).DirectoryType,
          AuthenticationType = (AuthenticationTypes)authenticationTypeComboBoxEdit.EditValue,
          LdapServer = ldapServerTextBox.Text.Trim(),
          LdapPort = ConvertHelper.ToInt32(ldapPortTextBox.Text.Trim(), 389),
          LdapBaseDN = ldapBaseDNTextBox.Text.Trim(),
          LdapAdditionalGroupDN = ldapAdditionalGroupDNTextBox.Text.Trim(),
          LdapAdditionalUserDN = ldapAdditionalUserDNTextBox.Text.Trim(),
          LdapUserName = ldapUserNameTextBox.Text.Trim(),
          LdapPassword = ldapPasswordTextBox.Text.Trim(),

          UsePagedResults = usePagesResultsCheckEdit.Checked,
          PagedResultsSize = (int)pagedResultsCountSpinEdit.Value,

          // übernehme auch die Benutzerabfrage-Parameter
          UserObjectClass = userObjectClassTextExit.Text.Trim(),
          UserObjectFilter = userObjectFilterTextEdit.Text.Trim(),
          UserNameAttribute = userNameAttributeTextEdit.Text.Trim(),
          UserNameRdnAttribute = userNameRdnAttributeTextEdit.Text.Trim(),
          UserFirstNameAttribute = userFirstNameAttributeTextEdit.Text.Trim(),
          UserLastNameAttribute = userLastNameAttributeTextEdit.Text.Trim(),
          UserDisplayNameAttribute = userDisplayNameAttributeTextEdit.Text.Trim(),
          UserEMailAttribute = userEMailAttributeTextEdit.Text.Trim(),
          UserPasswordAttribute = userPasswordAttributeTextEdit.Text.Trim(),

          // übernehme auch die Gruppenabfrage-Parameter
          GroupObjectClass = groupObjectClassTextEdit.Text.Trim(),
          GroupObjectFilter = groupObjectFilterTextEdit.Text.Trim(),
          GroupNameAttribute = groupNameAttributeTextEdit.Text.Trim(),
          GroupDescriptionAttribute = groupDescriptionAttributeTextEdit.Text.Trim(),
          GroupMembersAttribute = groupMembersAttributeTextEdit.Text.Trim(),

          // übernehme auch die Mitgliedschaftsabfrage-Parameter (Benutzer/Gruppen-Beziehung)
          UserMembershipAttribute = userMembershipAttributeTextEdit.Text.Trim(),
          UseADImpersonation = useADImpersonationCheckEdit.Checked,
          ADImpersonationDomain = adImpersonationDomainTextEdit.Text.Trim()
        };
        // A new controller replaces _ad on every call, even when the settings turn out to be
        // invalid.
        _ad = new LdapImportController(newConfig);


        // The background query runs only when AreLdapSettingsValid holds. Otherwise the lists stay
        // empty.
        if (AreLdapSettingsValid)
        {
          // hole dir alle Benutzer und Gruppen, die es im Verzeichnis gibt
          var args = new BackgroundWorkerLongProgressGuiParameters
          {
            Worker = (s, a) =>
            {
              var worker = (BackgroundWorkerLongProgress)s;
              // The Cancelable callback reports Cancel once the worker's CancellationPending is
              // set, which lets fillUserListsAndGroupLists stop part way through.
              fillUserListsAndGroupLists(worker, new Cancelable((userState) => { return worker.CancellationPending ? CancelMode.Cancel : CancelMode.Running; }));
            },
            ProgressChanged = (s, a) =>
            {
              // Each progress report carries one found entry as UserState. An LdapUserInfo goes to
              // the user list, and any other state goes to the group list.
              var group = a.UserState as LdapGroupInfo;
              var user = a.UserState as LdapUserInfo;
              if (user != null)
                usersListView.Items.Add(user);
              else
                groupsListView.Items.Add(group);
            },
            Text = Resources.FillingPleaseWait,
            CancellationMode = ProgressCancellationMode.Cancelable,
            OwnerForm = this
          };
          // The using block has an empty body, so all the work happens when the dialog is created
          // and disposed.
          using (var gui = new BackgroundWorkerLongProgressGui(args))
          {
            // nichts
          }
        }

        // Runs whether or not the directory was queried, so it can also operate on empty lists.
        applyUserAndGroupListSelections();
      }
      finally
      {
        // Restores the caller's suppression state even if the query or selection step throws.
        _ignoreUpdateUI = previousIgnoreUpdateUI;
      }
      // Called after the flag is restored and outside the try block, so it is skipped when an
      // exception escapes.
      UpdateUI();
    }
  }
}
