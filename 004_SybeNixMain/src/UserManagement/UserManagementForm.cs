/*
 * Manages users, user groups, LDAP import configurations and project user-management options, one
 * tab each, for the project reached through AppHost.MainHost.Current.CurrentProject. Each grid's
 * DataSource is replaced by a fill or filter method after every change rather than being edited in
 * place. UpdateUI recomputes the Enabled state of every menu item from selected row counts, and
 * almost every event calls it. The two filter editors are debounced by 500 ms timers set up in the
 * designer part. The selected group drives the member grid. _currentUser must be set in Load
 * before any delete or remove handler compares SamName against it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.RuntimeWindowsMain.Code.UI;
using ExtendedControlsLibrary.Specialized.MessageBox;

namespace SybeNix.Main.UserManagement
{
    /// <summary>
    /// Verwaltung der Benutzer (UI mit verschiedenen Tabs)
    /// </summary>
    public partial class UserManagementForm : ExtendedFormBase
    {
        #region Member

        /// <summary>
        /// der aktuell angemeldete Benutzer
        /// </summary>
        private User _currentUser;

        #endregion

        #region Constructor

        /// <summary>
        /// Dialog für die Benutzerverwaltung aufbauen
        /// </summary>
        public UserManagementForm()
        {
            // Creates the controls and wires every event handler declared in the designer part; no
            // project data is loaded until the Load event.
            InitializeComponent();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// gibt alle markierten Benutzerkonten aus der Liste zurück
        /// (sortiert entsprechend der Listenreihenfolge)
        /// </summary>
        private UserCollection selectedUsers
        {
            get
            {
                // A new collection is built on each read, in the order GetSelectedRows returns the
                // handles. With no selection it is empty, but projectSettingsToolStripMenuItem is
                // disabled in that case by UpdateUI.
                UserCollection users = new UserCollection();
                users.AddRange(usersListView.GetSelectedRows()
                    .Select(item => (User)usersListView.GetRow(item)));
                return users;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// fillt die Benutzerliste (Tab Benutzer) gefiltert
        /// </summary>
        private void filterUsersList(string filter)
        {
            // The user manager returns a fresh filtered result for the given text, and the grid's
            // DataSource is replaced with it. RefreshData then makes the view redraw from the new
            // source.
            usersGrid.DataSource = AppHost.MainHost.Current.CurrentProject.UserManager.GetUsersFiltered(filter);
            usersListView.RefreshData();
        }

        /// <summary>
        /// fillt die Benutzergruppenliste (Tab Benutzergruppen) gefiltert
        /// </summary>
        private void filterUserGroupsList(string filter)
        {
            // Same pattern as filterUsersList, for groups. The member grid is not touched here, so
            // it keeps its old content until fillGroupMembersList runs, which happens on group
            // focus or selection changes.
            userGroupsGrid.DataSource = AppHost.MainHost.Current.CurrentProject.UserManager.GetUserGroupsFiltered(filter);
            userGroupsListView.RefreshData();
        }

        /// <summary>
        /// fillt die Benutzerliste (Tab Benutzer)
        /// </summary>
        private void fillUserList()
        {
            // The filter text is trimmed, so " smith " filters the same as "smith" and
            // whitespace-only text filters as empty.
            filterUsersList(usersFilterTextBox.Text.Trim());
        }

        /// <summary>
        /// fillt die Benutzergruppenliste (Tab Benutzergruppen)
        /// </summary>
        private void fillUserGroupsList()
        {
            filterUserGroupsList(userGroupsFilterTextBox.Text.Trim());
        }
        
        /// <summary>
        /// Initialisierung aller Listen
        /// </summary>
        protected override void InitiallyFillLists()
        {
            // The base class is called first, then all four tab sources are rebuilt from the
            // current project. The import handler also calls this after an LDAP import, so that
            // users, groups and configurations changed by the import appear.
            base.InitiallyFillLists();

            filterUsersList(usersFilterTextBox.Text.Trim());
            filterUserGroupsList(userGroupsFilterTextBox.Text.Trim());
            fillConfigurationsList();
            // A new provider wrapping the current project is assigned on each call, so the options
            // tab shows the project's settings as they are at that moment.
            propertyGrid.SelectedObject =
                new ProjectUserManagementSettingsPropertyGridProvider(AppHost.MainHost.Current.CurrentProject);
        }

        private void fillConfigurationsList()
        {
            // The configurations grid is bound to the project's LdapImportConfigurations
            // collection itself, with no filter, unlike the user and group grids.
            configurationsGrid.DataSource =
                 AppHost.MainHost.Current.CurrentProject.Settings.LdapImportConfigurations;

            configurationsListView.RefreshData();
        }

        /// <summary>
        /// aktualisiert die Oberfläche anhand der getroffenen Auswahl
        /// </summary>
        public override void UpdateUI()
        {
            // The base UpdateUI runs first; the rules below then set each item from the current
            // row counts. Items for creating new entries are never disabled here.
            base.UpdateUI();

            // Filter Benutzer
            usersFilterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(usersFilterTextBox.Text);

            // Gruppen
            buttonEditGroup.Enabled = userGroupsListView.GetSelectedDataRowCount() == 1;
            buttonDeleteGroup.Enabled = userGroupsListView.GetSelectedDataRowCount() > 0;

            // Filter Benutzergruppe
            userGroupsFilterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(userGroupsFilterTextBox.Text);

            // Mitglieder
            buttonEditGroupMember.Enabled = userGroupMembersListView.GetSelectedDataRowCount() == 1;
            // Both delete and remove-from-group share one rule: at least one member row must be
            // selected. Members are only listed when exactly one group is selected, so both are
            // disabled otherwise.
            buttonDeleteGroupMember.Enabled = buttonRemoveUserFromGroup.Enabled = userGroupMembersListView.GetSelectedDataRowCount() > 0;
            // Adding existing users needs exactly one selected group, the same condition under
            // which fillGroupMembersList shows members.
            buttonAddExistingUser.Enabled = userGroupsListView.GetSelectedDataRowCount() == 1;

            // Benutzer
            buttonEditUser.Enabled = usersListView.GetSelectedDataRowCount() == 1;
            buttonDeleteUser.Enabled = usersListView.GetSelectedDataRowCount() > 0;

            // Active Directory
            bool singleConfigurationSelected = configurationsListView.GetSelectedDataRowCount() == 1;
            // All four configuration actions, including import, need exactly one selected
            // configuration, because each handler reads only the first selected row.
            buttonImport.Enabled = buttonEditConfiguration.Enabled = buttonCloneConfiguration.Enabled =
                buttonDeleteConfiguration.Enabled = singleConfigurationSelected;

           // Benutzer_Optionen
            projectSettingsToolStripMenuItem.Enabled = usersListView.GetSelectedDataRowCount() > 0;
        }

        private void fillGroupMembersList()
        {
            // Mitglieder der Gruppe füllen, wenn genau 1 Gruppe ausgewählt ist
            if (userGroupsListView.GetSelectedDataRowCount() == 1)
            {
                // Exactly one group is selected here, so index 0 of GetSelectedRows is that
                // group's row handle. The grid is bound to that group's Users.
                UserGroup selectedGroup = (UserGroup)userGroupsListView.GetRow(userGroupsListView.GetSelectedRows()[0]);
                userGroupMembersGrid.DataSource = selectedGroup.Users;
                userGroupMembersListView.RefreshData();
            }
            else
            {
                // With zero or several groups selected the member grid is cleared. For example,
                // selecting two groups empties it, which in turn disables the member edit, delete
                // and remove items.
                userGroupMembersGrid.DataSource = null;
                userGroupMembersListView.RefreshData();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Form beim Laden verarbeiten
        /// </summary>
        private void UserManagementFormNew_Load(object sender, EventArgs e)
        {
            // Order matters: the filter editors' state is restored before InitiallyFillLists reads
            // their Text, and _currentUser is set before lists or handlers use it.
            this.RestoreState();
            this.CenterToParent();

            usersFilterTextBox.RestoreState();
            userGroupsFilterTextBox.RestoreState();

            //restore current user from project
            this._currentUser = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser;

            //initial daten und controls
            InitiallyFillLists();
            // FillItemToControls and the matching FillControlsToItem in FormClosing come from the
            // base class; UpdateUI then sets button states for the freshly loaded lists.
            FillItemToControls();

            //update ui
            UpdateUI();
        }

        /// <summary>
        /// Saves Form-State
        /// </summary>
        private void UserManagementFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form state is saved first, then FillControlsToItem runs, and finally the project's
            // query cache is invalidated. The invalidation runs on every close, whether or not
            // anything was changed in this form.
            this.SaveState();
            usersFilterTextBox.RestoreState();
            userGroupsFilterTextBox.RestoreState();

            // Runs before the cache invalidation below, so that whatever it writes back is in
            // place before cached data is dropped.
            FillControlsToItem();

            // Cache nach Änderungen im Benutzer-/Benutzergruppenmodul ungültig machen
            AppHost.MainHost.Current.CurrentProject.DataQuerier.CacheManager.InvalidateData();
        }

        /// <summary>
        /// Aktion Benutzer bearbeiten bei Doppelklick in der Liste
        /// </summary>
        private void usersListView_DoubleClick(object sender, System.EventArgs e)
        {
            // UpdateUI runs first, so that Enabled reflects the selection at the moment of the
            // double click. The edit is performed only when exactly one user is selected.
            UpdateUI();
            if (buttonEditUser.Enabled)
            {
                buttonEditUser.PerformClick();
            }
        }

        /// <summary>
        /// Aktion Gruppe bearbeiten bei Doppelklick in der Liste
        /// </summary>
        private void userGroupsListView_DoubleClick(object sender, System.EventArgs e)
        {
            UpdateUI();
            if (buttonEditGroup.Enabled)
            {
                buttonEditGroup.PerformClick();
            }
        }

        /// <summary>
        /// neuen Benutzer hinzufügen
        /// </summary>
        private void buttonNewUser_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The new user object is created before the dialog opens and is handed to it for
            // editing. On any result other than OK it is not stored and the list is not refreshed.
            User newUser = AppHost.MainHost.Current.CurrentProject.UserManager.CreateNewUser();
            using (UserEditForm dialog = new UserEditForm())
            {
                dialog.User = newUser;

                // wird bearbeitet, dann evtl. speichern
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {                  
                    // Stored only after the dialog returns OK. The user list is then refilled, so
                    // the new user appears under the current filter if it matches.
                    newUser.Store();

                    fillUserList();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// angewählte Benutzer bearbeiten
        /// </summary>
        private void buttonEditUser_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // der erste
            User selectedUser = (User)usersListView.GetRow(usersListView.GetSelectedRows()[0]);
            // Only the first selected row is edited. The button is enabled only when exactly one
            // user is selected, so that row is the whole selection.
            using (UserEditForm dialog = new UserEditForm())
            {
                dialog.User = selectedUser;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    selectedUser.Store();
                    fillUserList();
                    fillGroupMembersList();
                    UpdateUI();
                }
                else
                {
                    // The dialog was handed the same instance that the grid row shows. Reload is
                    // called on every result other than OK, so edits made during a cancelled
                    // dialog are not kept on that instance.
                    selectedUser.Reload();
                }
            }
        }

        /// <summary>
        /// selektierte Benutzer löschen
        /// </summary>
        private void buttonDeleteUser_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter in the confirmation does not delete.
            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.SR_UserManagementForm_ConfirmDeleteUsers,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                // The logged-in user is skipped rather than stopping the loop. Other selected
                // users are still deleted, and one warning is shown afterwards if the current user
                // was among them.
                bool cannotDeleteItself = false;
                foreach (int selectedRowHandle in usersListView.GetSelectedRows())
                {
                    User deleteUser = (User)usersListView.GetRow(selectedRowHandle);

                    // eigenen Benutzer nicht löschen
                    if (String.Compare(_currentUser.SamName, deleteUser.SamName, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        // Each user is deleted while holding a lock from the project's lock
                        // manager. The using block releases the lock right after Delete, one user
                        // at a time.
                        using (IDisposable l = deleteUser.Project.LockManager.Lock(deleteUser))
                        {
                            deleteUser.Delete();
                        }
                    }
                    else
                    {
                        cannotDeleteItself = true;
                    }
                }

                // Liste neu laden
                fillUserList();
                // The member grid is refilled as well, since deleted users may have been listed as
                // members of the selected group.
                fillGroupMembersList();

                // nur ggf. Meldung ausgeben
                if (cannotDeleteItself)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                        Text = Resources.SR_UserManagementForm_CannotRemoveMyself,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Exclamation
                    });
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// neue Benutzergruppe hinzufügen
        /// </summary>
        private void buttonNewUserGroup_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The new group is created before the dialog opens. It is stored only if the dialog
            // returns OK.
            UserGroup newUserGroup = AppHost.MainHost.Current.CurrentProject.UserManager.CreateNewUserGroup();
            // Kategorie auf ausgewählte Kategorie
            int[] selectedGroupHandles = userGroupsListView.GetSelectedRows();


            using (UserGroupEditForm dialog = new UserGroupEditForm())
            {
                dialog.UserGroup = newUserGroup;

                if (selectedGroupHandles.Length > 0)
                {
                    // The new group inherits the UICategoryName of the first selected group, so it
                    // lands in the same category group of the grid. For example, with a group in
                    // category "Admins" selected, the dialog opens with "Admins" preset.
                    dialog.UserGroup.UICategoryName =
                        ((UserGroup)userGroupsListView.GetRow(selectedGroupHandles[0])).UICategoryName;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {                    
                    newUserGroup.Store();

                    // Liste neu laden
                    fillUserGroupsList();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// selektierte Benutzergruppen bearbeiten
        /// </summary>
        private void buttonEditUserGroup_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // der erste
            UserGroup selectedGroup = (UserGroup)userGroupsListView.GetRow(userGroupsListView.GetSelectedRows()[0]);
            using (UserGroupEditForm dialog = new UserGroupEditForm())
            {
                dialog.UserGroup = selectedGroup;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {                    
                    selectedGroup.Store();

                    // Liste neu laden
                    fillUserGroupsList();
                    UpdateUI();
                }
                else
                {
                    // As with users, the dialog edited the same instance the grid shows, so Reload
                    // is called when the result is not OK.
                    selectedGroup.Reload();
                }
            }
        }

        /// <summary>
        /// selektierte Benutzergruppen löschen
        /// </summary>
        private void buttonDeleteUserGroup_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The wait cursor covers the pre-check, both message boxes and the deletions, and is
            // reset when the using block ends, including on the early return.
            using (WaitCursor wait = new WaitCursor(this))
            {
                bool atLeastOneUserGroupContainsUsers = false;
                // Pre-scan: if any selected group has users, nothing is deleted at all. For
                // example, selecting three groups where only the second has members blocks all
                // three.
                foreach (int selectedRowHandle in userGroupsListView.GetSelectedRows())
                {
                    UserGroup deleteUserGroup = (UserGroup)userGroupsListView.GetRow(selectedRowHandle);

                    // zuerst wird geprüft, ob mindestens eine selektierte Gruppe Mitglieder enthält
                    // dann kann überhaupt nicht gelöscht werden
                    if (deleteUserGroup.HasUsers)
                    {
                        atLeastOneUserGroupContainsUsers = true;
                    }

                    // abbrechen, wenn mindestens 1 Gruppe Mitglieder hat
                    if (atLeastOneUserGroupContainsUsers)
                    {
                        // Scanning stops at the first group with users, since one is enough to
                        // block the whole operation.
                        break;
                    }
                }

                // Mitglieder vorhanden?
                if (atLeastOneUserGroupContainsUsers)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                        Text =
                            Resources.SR_UserManagementForm_CannotDeleteGroups,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Exclamation
                    });

                    return;
                }

                DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = Resources.SR_UserManagementForm_ConfirmDeleteUserGroups,
                    Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel));

                if (result == DialogResult.Yes)
                {
                    // Reached only when no selected group has users and the user confirmed. Each
                    // group is locked and deleted in turn.
                    foreach (int selectedRowHandle in userGroupsListView.GetSelectedRows())
                    {
                        UserGroup deleteUserGroup = (UserGroup)userGroupsListView.GetRow(selectedRowHandle);

                        using (IDisposable l = deleteUserGroup.Project.LockManager.Lock(deleteUserGroup))
                        {
                            deleteUserGroup.Delete();
                        }
                    }

                    // Liste neu laden
                    fillUserGroupsList();

                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Benutzer eines Mitglied der selektierten Gruppe bearbeiten
        /// </summary>
        private void buttonEditGroupMember_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // der erste
            User selectedUser = (User)userGroupMembersListView.GetRow(userGroupMembersListView.GetSelectedRows()[0]);
            using (UserEditForm dialog = new UserEditForm())
            {
                dialog.User = selectedUser;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    selectedUser.Store();
                    fillUserList();
                    fillGroupMembersList();
                    UpdateUI();
                }
                else
                {
                    selectedUser.Reload();
                }
            }
        }

        /// <summary>
        /// Benutzer eines Mitglied der selektierten Gruppe löschen
        /// </summary>
        private void buttonDeleteGroupMember_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first selected member is handled, even though the member grid allows
            // several selected rows.
            User deleteUser = (User)userGroupMembersListView.GetRow(userGroupMembersListView.GetSelectedRows()[0]);

            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.SR_UserManagementForm_ConfirmDeleteUser,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                // eigenen Benutzer nicht löschen
                if (String.Compare(_currentUser.SamName, deleteUser.SamName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    MyMessageBox.Show(new MyMessageBoxInformation
                    {
                        Owner = this,
                        Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                        Text = Resources.SR_UserManagementForm_CannotRemoveMyself,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Exclamation
                    });
                    return;
                }

                // Delete is called on the User itself, so the account is removed entirely, not
                // just its membership. Removing only the membership is what
                // buttonRemoveUserFromGroup does through RemoveUser.
                using (IDisposable l = deleteUser.Project.LockManager.Lock(deleteUser))
                {
                    deleteUser.Delete();
                }

                fillUserList();
                fillGroupMembersList();
                UpdateUI();
            }
        }

        /// <summary>
        /// UpdateUI runs first so the edit item's Enabled matches the current member selection; the
        /// edit is performed only when exactly one member is selected.
        /// </summary>
        private void userGroupMembersListView_DoubleClick(object sender, System.EventArgs e)
        {
            UpdateUI();
            if (buttonEditGroupMember.Enabled)
            {
                buttonEditGroupMember.PerformClick();
            }
        }

        /// <summary>
        /// Benutzer eines existierenden Benutzers der selektierten Gruppe hinzufügen
        /// </summary>
        private void buttonAddExistingUser_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // auswählen
            using (UserSelectionForm dialog = new UserSelectionForm())
            {
                // The selected groups are collected both to initialise the selection dialog and as
                // targets for the additions. Because the item is enabled only for exactly one
                // group, this normally holds one group.
                UserGroupCollection selectedGroups = new UserGroupCollection();
                selectedGroups.AddRange(
                    userGroupsListView.GetSelectedRows().Select(item => (UserGroup)userGroupsListView.GetRow(item)));

                // Userfilter initialisieren
                dialog.Initialize(selectedGroups);

                // Dialog öffnen
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // neue ausgewählte Benutzer hinzufügen
                    UserCollection users = dialog.SelectedUsers;
                    if (users.Count > 0)
                    {
                        foreach (User u in users)
                        {
                            foreach (UserGroup g in selectedGroups)
                            {
                                // Every chosen user is added to every collected group through the
                                // static UserManager.AddUserToGroup. For example, two users and
                                // one group give two calls.
                                UserManager.AddUserToGroup(u, g);
                            }
                        }
                    }

                    fillGroupMembersList();
                    this.Update();
                }
            }
        }

        /// <summary>
        /// selektierte Benutzer aus der Gruppe herauslösen
        /// </summary>
        private void buttonRemoveUserFromGroup_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Asks for confirmation first; Button2 (Cancel) is the default, so pressing Enter does
            // not remove anything.
            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.SR_UserManagementForm_ConfirmRemoveUsers,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Remove)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                // ausgewählte Gruppen
                using (WaitCursor wait = new WaitCursor(this))
                {
                    bool cannotDisconnectFromGroupItself = false;
                    // Each selected group is paired with each selected member. Members are listed
                    // only when exactly one group is selected, so in practice this removes the
                    // selected members from that one group.
                    foreach (int selectedGroupRowHandle in userGroupsListView.GetSelectedRows())
                    {
                        UserGroup selectedGroup = (UserGroup)userGroupsListView.GetRow(selectedGroupRowHandle);

                        // ausgewählte Benutzer
                        foreach (int selectedUserRowHandle in userGroupMembersListView.GetSelectedRows())
                        {
                            User selectedUser = (User)userGroupMembersListView.GetRow(selectedUserRowHandle);

                            // eigenen Benutzer nicht löschen
                            if (String.Compare(_currentUser.SamName, selectedUser.SamName, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                selectedGroup.RemoveUser(selectedUser);
                            }
                            else
                            {
                                cannotDisconnectFromGroupItself = true;
                            }
                        }
                    }

                    // Listen neu laden
                    fillUserGroupsList();
                    // Both grids are refilled, because group membership feeds the member grid and
                    // can also affect what the group list shows.
                    fillGroupMembersList();

                    // können nicht aus Gruppe entfernt werden?
                    if (cannotDisconnectFromGroupItself)
                    {
                        MyMessageBox.Show(new MyMessageBoxInformation
                        {
                            Owner = this,
                            Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                            Text = Resources.SR_UserManagementForm_CannotRemoveMyself,
                            Buttons = MessageBoxButtons.OK,
                            Icon = MessageBoxIcon.Exclamation
                        });
                    }

                }

                // Runs only when the user confirmed; after a cancelled confirmation the button
                // states are left as they were.
                UpdateUI();
            }
        }

        /// <summary>
        /// eine neue Verbindungskonfiguration für den Import von Benutzer- und Gruppendaten erstellen
        /// </summary>
        private void buttonNewConfiguration_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (LdapImportConfigurationEditForm dialog = new LdapImportConfigurationEditForm())
            {
                // The configuration is created by the collection's factory but is not added to the
                // collection yet, so cancelling the dialog leaves the collection unchanged.
                dialog.SelectedObject = AppHost.MainHost.Current.CurrentProject.Settings.LdapImportConfigurations.FactoryNewConfiguration();

                // wird bearbeitet, dann evtl. speichern
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the object is added to its owning collection, and the settings that
                    // own that collection are stored as a whole.
                    dialog.SelectedObject.OwningCollection.Add(dialog.SelectedObject);
                    dialog.SelectedObject.OwningCollection.Settings.Store();

                    // Liste neu laden
                    fillConfigurationsList();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// eine vorhandene Verbindungskonfiguration für den Import von Benutzer-/Gruppendaten bearbeiten
        /// </summary>
        private void buttonEditConfiguration_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // der erste
            UserLdapImportConfiguration selectedConfiguration = (UserLdapImportConfiguration)configurationsListView.GetRow(configurationsListView.GetSelectedRows()[0]);

            // The configuration is locked for as long as the dialog is open and released after it
            // closes. Settings are stored only on OK; on any other result nothing is reloaded
            // here.
            using (AppHost.MainHost.Current.CurrentProject.LockManager.Lock(selectedConfiguration))
            {
                using (LdapImportConfigurationEditForm dialog = new LdapImportConfigurationEditForm())
                {
                    dialog.SelectedObject = selectedConfiguration;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        selectedConfiguration.OwningCollection.Settings.Store();

                        // Liste neu laden
                        fillConfigurationsList();
                        UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// eine vorhandene Verbindungskonfiguration für den Import von Benutzer-/Gruppendaten klonen
        /// </summary>
        private void buttonCloneConfiguration_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Cloning needs no dialog: the copy is renamed through the
            // SR_UserManagementForm_CopyOf format applied to the cloned name, added next to the
            // original, and stored at once.
            UserLdapImportConfiguration selectedConfiguration = (UserLdapImportConfiguration)configurationsListView.GetRow(configurationsListView.GetSelectedRows()[0]);
            UserLdapImportConfiguration cloneConfiguration = (UserLdapImportConfiguration)selectedConfiguration.Clone();
            cloneConfiguration.Name = string.Format(Resources.SR_UserManagementForm_CopyOf, cloneConfiguration.Name);

            selectedConfiguration.OwningCollection.Add(cloneConfiguration);
            // Stored through the clone's OwningCollection, which refers to the collection it was
            // just added to, so the original and the copy are saved together.
            cloneConfiguration.OwningCollection.Settings.Store();

            // Liste neu laden
            fillConfigurationsList();
            UpdateUI();
        }

        /// <summary>
        /// selektierte Verbindungskonfiguration für den Import von Benutzerdaten löschen
        /// </summary>
        private void buttonDeleteConfiguration_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // der erste
            UserLdapImportConfiguration selectedConfiguration = (UserLdapImportConfiguration)configurationsListView.GetRow(configurationsListView.GetSelectedRows()[0]);

            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.SR_UserManagementForm_ConfirmDeleteConfiguration,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                // The delete and the grid refill both happen while the lock is held; UpdateUI runs
                // after the lock is released.
                using (AppHost.MainHost.Current.CurrentProject.LockManager.Lock(selectedConfiguration))
                {
                    selectedConfiguration.Delete();

                    // Liste neu laden
                    fillConfigurationsList();
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// selektierte Verbindungskonfigurationen für den Import von Benutzerdaten importieren
        /// </summary>
        private void buttonImport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Import starts only after confirmation. Button2 (Cancel) is the default, so pressing
            // Enter does not start an import.
            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.ConfirmImportLdap,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Import)
                .SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (result == DialogResult.Yes)
            {
                var configuration = (UserLdapImportConfiguration)configurationsListView.GetRow(
                        configurationsListView.GetSelectedRows()[0]);

                UserLdapImportResultInfo result1 = null;
                // The worker delegate runs the import for the one selected configuration. Its
                // Cancelable callback maps a pending cancellation to CancelMode.NextPart and
                // otherwise returns Undefined. CancellationMode is set to NotCancelable for this
                // progress display.
                var progressParams = new BackgroundWorkerLongProgressGuiParameters
                {
                    Worker = (s, args) =>
                    {
                        var bw = (BackgroundWorkerLongProgress)s;
                        // result1 is written by the worker delegate and read by the completion
                        // delegate, which uses it only when the work ended with no error and
                        // without cancellation.
                        result1 = new UserLdapImportController(
                            AppHost.MainHost.Current.CurrentProject.UserManager).ImportFromLdap(
                            configuration,
                            new Cancelable(userState =>
                                bw.CancellationPending
                                    ? Ralvenor.VoyagerLibrary.Common.IO.CancelMode.NextPart
                                    : Ralvenor.VoyagerLibrary.Common.IO.CancelMode.Undefined));
                    },
                    RunWorkerCompleted = (s, args) =>
                    {
                        // On success the seven counters from result1 are formatted into the import
                        // summary; on error without cancellation the exception is passed to
                        // NotifyAboutException. A cancelled run shows nothing.
                        if (args.Error == null && !args.Cancelled)
                        {
                            string importResultInfo = string.Format(Resources.SR_UserManagementForm_ImportInfo,
                                result1.NewImportedGroupCount,
                                result1.UpdatedGroupCount,
                                result1.NewImportedUserCount,
                                result1.UpdatedUserCount,
                                result1.ConnectUsersWithGroupCount,
                                result1.DeactivateNotFoundUserCount,
                                result1.DisconnectUsersFromNonMemberGroupsCount);

                            MyMessageBox.Show(new MyMessageBoxInformation
                            {
                                Owner = this,
                                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}",
                                Text =
                                    Resources.SR_UserManagementForm_SuccessfullyImported
                                    + Environment.NewLine + Environment.NewLine +
                                    importResultInfo,
                                Buttons = MessageBoxButtons.OK,
                                Icon = MessageBoxIcon.Asterisk
                            });
                        }
                        else if (!args.Cancelled && args.Error != null)
                        {
                            AppHost.MainHost.Current.NotifyAboutException(args.Error);
                        }
                    },
                    CancellationMode = ProgressCancellationMode.NotCancelable
                };

                // Only construction and disposal of the progress object happen here; the work
                // itself is supplied through the Worker and RunWorkerCompleted delegates above.
                // The lists are then refilled via InitiallyFillLists and button states updated.
                using (new BackgroundWorkerLongProgressGui(progressParams))
                {
                }

                // Liste neu laden
                InitiallyFillLists();
                UpdateUI();
            }
        }

        /// <summary>
        /// UpdateUI runs first; the edit is performed only when exactly one configuration is
        /// selected.
        /// </summary>
        private void configurationsListView_DoubleClick(object sender, System.EventArgs e)
        {
            UpdateUI();
            if (buttonEditConfiguration.Enabled)
            {
                buttonEditConfiguration.PerformClick();
            }
        }

        /// <summary>
        /// die Benutzerprojekteinstellungen öffnen
        /// </summary>
        private void projectSettingsToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog receives all currently selected users, in grid order, through the
            // selectedUsers property. Its result is not checked and no list is refreshed
            // afterwards.
            using (UserProjectSettingsForm dialog = new UserProjectSettingsForm())
            {
                // Zu bearbeitende Benutzer werden geholt
                UserCollection selectedUsers = this.selectedUsers;
                dialog.Fill(selectedUsers);
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Timer für Correctionsperiode Filter Benutzerliste
        /// </summary>
        private void usersFilterTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each burst of typing filters once. The Enter and
            // clear-button handlers call this method directly, which also cancels any tick still
            // pending.
            usersFilterTimer.Stop();
            filterUsersList(usersFilterTextBox.Text.Trim());
            UpdateUI();
        }

        /// <summary>
        /// Timer für Correctionsperiode Filter Benutzergruppenliste
        /// </summary>
        private void userGroupsFilterTimer_Tick(object sender, EventArgs e)
        {
            userGroupsFilterTimer.Stop();
            filterUserGroupsList(userGroupsFilterTextBox.Text.Trim());
            UpdateUI();
        }

        /// <summary>
        /// Filter im Benutzergruppenfilter: Enter
        /// </summary>
        private void userGroupsFilterTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
                // Enter is marked as an input key and the filter is applied at once instead of
                // waiting for the 500 ms timer.
                userGroupsFilterTimer_Tick(null, null);
                UpdateUI();
            }
        }

        /// <summary>
        /// Filter im Benutzergruppenfilter: Textänderung
        /// </summary>
        private void userGroupsFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            // Stop followed by Start restarts the 500 ms interval on each keystroke, so filtering
            // happens 500 ms after the last change. UpdateUI runs now so the clear button shows or
            // hides immediately.
            userGroupsFilterTimer.Stop();
            userGroupsFilterTimer.Start();
            UpdateUI();
        }

        /// <summary>
        /// Filter im Benutzerfilter: Enter
        /// </summary>
        private void usersFilterTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
                usersFilterTimer_Tick(null, null);
                UpdateUI();
            }
        }

        /// <summary>
        /// Filter im Benutzerfilter: Textänderung
        /// </summary>
        private void usersFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            usersFilterTimer.Stop();
            usersFilterTimer.Start();
            UpdateUI();
        }

        /// <summary>
        /// Each popup handler refreshes Enabled states just before its menu opens, so the items
        /// reflect the selection at that moment.
        /// </summary>
        private void userGroupsPopupMenu_Popup(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void userGroupMembersPopupMenu_Popup(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void activeDirectoryPopupMenu_Popup(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void optionsPopupMenu_Popup(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Any change of focus or selection in the user or member grids only recomputes button
        /// states.
        /// </summary>
        private void usersListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void usersListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.UpdateUI();
        }

        /// <summary>
        /// A change in the group grid also refills the member grid, which shows members only when
        /// exactly one group is selected.
        /// </summary>
        private void userGroupsListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.UpdateUI();
            this.fillGroupMembersList();
        }

        private void userGroupsListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.UpdateUI();
            this.fillGroupMembersList();
        }

        private void userGroupMembersListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void userGroupMembersListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void configurationsListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void configurationsListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void buttonGeneratePermissionsReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The permissions report is built from the current project, and UIExport is given this
            // form as its owner.
            var reportGenerator =
                    new UserManagementPermissionsReportExcelExporter(AppHost.MainHost.Current.CurrentProject);
            reportGenerator.UIExport(this);
        }

        private void usersListView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // The same handler colours rows in both the users grid and the group members grid, so
            // the row is read through the sender view rather than a fixed grid.
            if (!this.DesignMode)
            {
                // The as-cast yields null for rows that are not a User, such as group rows; the
                // null check below skips those. Rows of inactive users are drawn in red.
                User transaction = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as User;

                if (transaction != null && !transaction.IsActive)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void userGroupsListView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Same rule as for users: inactive groups are drawn in red, and rows that are not
                // a UserGroup are skipped.
                UserGroup transaction = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as UserGroup;

                if (transaction != null && !transaction.IsActive)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void usersFilterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
            {
                // Button 0 is the clear button, visible only when the text is not whitespace.
                // Setting Text raises TextChanged, which restarts the timer; calling the tick
                // handler right after stops it again and filters once with empty text.
                usersFilterTextBox.Text = String.Empty;

                usersFilterTimer_Tick(null, null);
                UpdateUI();
            }
        }

        private void userGroupsFilterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
            {
                // Same clearing sequence as for the users filter: the text is emptied and the tick
                // handler applies the empty filter at once.
                userGroupsFilterTextBox.Text = String.Empty;

                userGroupsFilterTimer_Tick(null, null);
                UpdateUI();
            }
        }

        #endregion
    }
}
