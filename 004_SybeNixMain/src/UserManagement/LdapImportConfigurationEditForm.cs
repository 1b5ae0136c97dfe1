/*
 * Backs a WinForms dialog for editing an LDAP user import configuration. Its controls are spread
 * over tab pages for connection, schema, group selection, user selection, import options and
 * advanced settings. InitiallyFillLists seeds the combo boxes from fixed types and from the
 * current project's user manager. UpdateUI recomputes every enabled, visible and read-only state
 * from the current control values. It uses AreLdapSettingsValid to gate the fill-tree and OK
 * buttons. While _ignoreUpdateUI is true, UpdateUI leaves every control as it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomListBox;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSpinEdit;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Runtime.Code.LdapServices;
using SybeNix.Main.Properties;
using DevExpress.XtraEditors.Controls;
using System.DirectoryServices;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;


namespace SybeNix.Main.UserManagement
{
    public partial class LdapImportConfigurationEditForm : ExtendedFormBase
    {
        /// <summary>
        /// InitializeComponent creates and lays out the controls declared in the Controls region,
        /// so any code that reads those fields has to run after it.
        /// </summary>
        public LdapImportConfigurationEditForm()
        {
            InitializeComponent();
        }

        #region Eigene Variablen

        LdapImportController _ad;

        /// <summary>
        /// The import configuration this dialog edits; it is public and settable.
        /// </summary>
        public UserLdapImportConfiguration SelectedObject { get; set; }

        /// <summary>
        /// When true, UpdateUI returns at once without touching any control, so several controls
        /// can be changed in a row without a refresh after each one.
        /// </summary>
        private bool _ignoreUpdateUI;
        #endregion


        #region Properties

        /// <summary>
        /// True only when a directory type is chosen and every listed connection and schema field
        /// holds more than whitespace. A Base DN of "   " trims to length 0 and makes the whole
        /// result false. Port, bind user name, password and the additional DNs are not checked, so
        /// they may stay empty. The impersonation domain counts only while impersonation is
        /// checked.
        /// </summary>
        private bool AreLdapSettingsValid
        {
            get
            {
                // Only -1 (no selection) is rejected; every directory-type entry, including the
                // first, counts as a valid choice.
                bool returnValue = ldapDirectoryTypeComboBox.SelectedIndex >= 0 &&
                       ldapServerTextBox.Text.Trim().Length > 0 &&
                       ldapBaseDNTextBox.Text.Trim().Length > 0 &&
                       userObjectClassTextExit.Text.Trim().Length > 0 &&
                       userObjectFilterTextEdit.Text.Trim().Length > 0 &&
                       userNameAttributeTextEdit.Text.Trim().Length > 0 &&
                       userNameRdnAttributeTextEdit.Text.Trim().Length > 0 &&
                       userFirstNameAttributeTextEdit.Text.Trim().Length > 0 &&
                       userLastNameAttributeTextEdit.Text.Trim().Length > 0 &&
                       userDisplayNameAttributeTextEdit.Text.Trim().Length > 0 &&
                       userEMailAttributeTextEdit.Text.Trim().Length > 0 && 
                       userPasswordAttributeTextEdit.Text.Trim().Length > 0 &&
                       groupObjectClassTextEdit.Text.Trim().Length > 0 &&
                       groupObjectFilterTextEdit.Text.Trim().Length > 0 &&
                       groupNameAttributeTextEdit.Text.Trim().Length > 0 &&
                       groupDescriptionAttributeTextEdit.Text.Trim().Length > 0 &&
                       groupMembersAttributeTextEdit.Text.Trim().Length > 0 &&
                       userMembershipAttributeTextEdit.Text.Trim().Length > 0 &&
                (!useADImpersonationCheckEdit.Checked ||
                (useADImpersonationCheckEdit.Checked && adImpersonationDomainTextEdit.Text.Trim().Length > 0))
                ;

                return returnValue;
            }
        }

        /// <summary>
        /// Derives control states in a fixed order: base class first, then the group and user
        /// selection areas, then the buttons that depend on validation, then the remaining
        /// dependent controls.
        /// </summary>
        public override void UpdateUI()
        {
            if (!_ignoreUpdateUI)
            {
                base.UpdateUI();

                // Both checked counts are read once, before the branches, and reused for the
                // button states and the count labels.
                int countOfCheckedGroups = groupsListView.CheckedItems.Count;
                int countOfCheckedUsers = usersListView.CheckedItems.Count;

                bool enabled;

                // In the all-groups mode, the list and all its selection buttons are disabled and
                // the count label is hidden. The existing check marks are left unchanged, so they
                // show up again when the mode is switched back.
                if (radioButtonAllGroups.Checked)
                {
                    groupsListView.Enabled = buttonSelectAllImportedUserGroups.Enabled = buttonCheckAllGroups.Enabled = buttonCheckNoneGroups.Enabled = buttonCheckInvertGroups.Enabled = enabled = false;
                    groupsSelectedCountLabel.Visible = false;
                }
                else
                {
                    int countOfAllGroups = groupsListView.Items.Count;

                    groupsListView.Enabled = true;
                    // Check-all needs at least one unchecked item: with 5 items and 5 checked it
                    // is disabled, and with 0 items it is disabled too.
                    buttonCheckAllGroups.Enabled = countOfAllGroups > 0 && countOfCheckedGroups < countOfAllGroups;
                    buttonSelectAllImportedUserGroups.Enabled = countOfAllGroups > 0;
                    // Check-none needs at least one checked item.
                    buttonCheckNoneGroups.Enabled = countOfAllGroups > 0 && countOfCheckedGroups > 0;
                    // Invert and select-all only need the list to be non-empty.
                    buttonCheckInvertGroups.Enabled = countOfAllGroups > 0;

                    // The singular text is used only for exactly one checked item. Zero and every
                    // larger count go through the formatted plural text, so 0 shows as the
                    // formatted "0" variant.
                    groupsSelectedCountLabel.Text = countOfCheckedGroups == 1 ? SybeNix.Main.Properties.Resources.LdapImportConfigurationEditForm_UpdateUI__1_item_selected
                        : string.Format(SybeNix.Main.Properties.Resources.LdapImportConfigurationEditForm_UpdateUI__0__items_selected, countOfCheckedGroups);

                    groupsSelectedCountLabel.Visible = true;
                }

                // The same rules apply to users as to groups above, driven by radioButtonAllUsers
                // and usersListView.
                if (radioButtonAllUsers.Checked)
                {
                    usersListView.Enabled = buttonSelectAllImportedUsers.Enabled = buttonCheckAllUsers.Enabled = buttonCheckNoneUsers.Enabled = buttonCheckInvertUsers.Enabled = enabled = false;
                    usersSelectedCountLabel.Visible = false;
                }
                else
                {
                    int countOfAllUsers = usersListView.Items.Count;

                    usersListView.Enabled = true;
                    // With 3 users and 2 checked, the check-all, check-none and invert buttons are
                    // all enabled, and the label uses the plural format with 2.
                    buttonCheckAllUsers.Enabled = countOfAllUsers > 0 && countOfCheckedUsers < countOfAllUsers;
                    buttonSelectAllImportedUsers.Enabled = countOfAllUsers > 0;
                    buttonCheckNoneUsers.Enabled = countOfAllUsers > 0 && countOfCheckedUsers > 0;
                    buttonCheckInvertUsers.Enabled = countOfAllUsers > 0;

                    usersSelectedCountLabel.Text = countOfCheckedUsers == 1 ? SybeNix.Main.Properties.Resources.LdapImportConfigurationEditForm_UpdateUI__1_item_selected
                        : string.Format(SybeNix.Main.Properties.Resources.LdapImportConfigurationEditForm_UpdateUI__0__items_selected, countOfCheckedUsers);

                    usersSelectedCountLabel.Visible = true;
                }

                // Loading the directory tree needs only valid LDAP settings, while saving also
                // needs a name.
                buttonFillTree.Enabled = AreLdapSettingsValid;

                // The name is trimmed, so a name made only of spaces keeps OK disabled.
                buttonOK.Enabled = nameTextBox.Text.Trim().Length > 0 && AreLdapSettingsValid;

                // The page size stays editable only while paged results are switched on.
                pagedResultsCountSpinEdit.Enabled = usePagesResultsCheckEdit.Checked;

                checkShowHideSpecificControl();

                // The domain field is made read-only rather than disabled when impersonation is
                // off. AreLdapSettingsValid then ignores its contents.
                adImpersonationDomainTextEdit.Properties.ReadOnly = !useADImpersonationCheckEdit.Checked;
            }
        }
        #endregion

        #region Initialize


        /// <summary>
        /// Runs the base fill first, then fills this form's combo boxes and sets their starting
        /// selections.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();


            // AuthenticationTypes from System.DirectoryServices is a flags enum, so this checked
            // combo box is filled from a type whose values can be combined.
            authenticationTypeComboBoxEdit.Properties.SetFlags(typeof(AuthenticationTypes));

            // Each DirectoryDefaultInformation object is added itself rather than a string, so the
            // selected item is the object.
            foreach (DirectoryDefaultInformation ddi in DirectoryDefaultInformation.All)
            {
                ldapDirectoryTypeComboBox.Properties.Items.Add(ddi);
            }
            // Index -1 leaves no directory type chosen, which keeps AreLdapSettingsValid false
            // until the user picks one.
            ldapDirectoryTypeComboBox.SelectedIndex = -1;
            userMembershipLookupKindComboBoxEdit.Initialize(typeof(UserMembershipLookupKind), null, new Enum[0]);
            // Starts the membership lookup at StoredInAdditionalUserAttributes.
            userMembershipLookupKindComboBoxEdit.SelectedValue = UserMembershipLookupKind.StoredInAdditionalUserAttributes;


            // Category names already known to the current project's user manager are offered as
            // choices. Each string is cast to object because Items.AddRange takes an object array.
            userCategoryComboBox.Properties.Items.AddRange(
                MainHost.Current.CurrentProject.UserManager.GetAllDistinctUserCategoryNames().Select((x) => (object)x).ToArray());
            // Group category names are loaded the same way as user category names.
            groupCategoryComboBox.Properties.Items.AddRange(
                MainHost.Current.CurrentProject.UserManager.GetAllDistinctUserGroupCategoryNames().Select((x) => (object)x).ToArray());
        }

        #endregion


        #region Controls

        /// <summary>
        /// Container for the designer-created components of this form.
        /// </summary>
        private IContainer components;
        private MyLabelControl label5;
        private MyTextEdit nameTextBox;
        private MySimpleButton buttonFillTree;
        private MyTextEdit ldapPasswordTextBox;
        private MyTextEdit ldapUserNameTextBox;
        private MyTextEdit ldapBaseDNTextBox;
        private MyTextEdit ldapServerTextBox;
        private MyLabelControl label4;
        private MyLabelControl label3;
        private MyLabelControl label2;
        private MyLabelControl label1;
        private MyCheckEdit connectUsersWithGroupsCheckBox;
        private MyCheckEdit disconnectUsersFromNonMemberGroupsCheckBox;
        private MyCheckEdit deactivateNotFoundUsersCheckBox;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyCheckEdit radioButtonExcludeGroups;
        private MyCheckEdit radioButtonIncludeGroups;
        private MySimpleButton buttonCheckNoneGroups;
        private MySimpleButton buttonCheckAllGroups;
        private MyCheckEdit radioButtonAllGroups;
        private MyCheckEdit radioButtonAllUsers;
        private MySimpleButton buttonCheckNoneUsers;
        private MySimpleButton buttonCheckAllUsers;
        private MyCheckEdit radioButtonExcludeUsers;
        private MyCheckEdit radioButtonIncludeUsers;
        private MyPanelControl panelControl1;
        private MyXtraTabControl ldapImportTabControl;
        private MyXtraTabPage ldapSettingsTabPage;
        private MyXtraTabPage ldapGroupsTabPage;
        private MyXtraTabPage ldapUsersTabPage;
        private MyXtraTabPage importOptionsTabPage;
        private MyComboBoxEdit ldapDirectoryTypeComboBox;
        private MyLabelControl labelControl2;
        private MyTextEdit ldapPortTextBox;
        private MyLabelControl labelControl1;
        private LineUserControl lineUserControl3;
        private MyTextEdit ldapAdditionalGroupDNTextBox;
        private MyLabelControl labelControl4;
        private MyTextEdit ldapAdditionalUserDNTextBox;
        private MyLabelControl labelControl3;
        private PictureEdit pictureEdit1;
        private PictureEdit pictureEdit7;
        private PictureEdit pictureEdit6;
        private PictureEdit pictureEdit5;
        private PictureEdit pictureEdit4;
        private PictureEdit pictureEdit3;
        private PictureEdit pictureEdit2;
        private LineUserControl lineUserControl1;
        private MyXtraTabPage advancedSettingsTabPage;
        private MyXtraTabPage ldapSchemaSettingsTabPage;
        private MyLabelControl labelControl6;
        private MyTextEdit userObjectFilterTextEdit;
        private PictureEdit pictureEdit9;
        private PictureEdit pictureEdit8;
        /// <summary>
        /// The user object class field; it is one of the fields AreLdapSettingsValid requires to be
        /// non-blank.
        /// </summary>
        private MyTextEdit userObjectClassTextExit;
        private MyLabelControl labelControl5;
        private LineUserControl lineUserControl4;
        private LineUserControl lineUserControl2;
        private PictureEdit pictureEdit22;
        private PictureEdit pictureEdit20;
        private PictureEdit pictureEdit21;
        private PictureEdit pictureEdit19;
        private PictureEdit pictureEdit17;
        private PictureEdit pictureEdit15;
        private PictureEdit pictureEdit13;
        private PictureEdit pictureEdit11;
        private PictureEdit pictureEdit16;
        private PictureEdit pictureEdit14;
        private PictureEdit pictureEdit12;
        private PictureEdit pictureEdit10;
        private MyTextEdit userMembershipAttributeTextEdit;
        private MyTextEdit groupDescriptionAttributeTextEdit;
        private MyTextEdit groupMembersAttributeTextEdit;
        private MyTextEdit groupNameAttributeTextEdit;
        private MyLabelControl labelControl19;
        private MyLabelControl labelControl17;
        private MyLabelControl labelControl18;
        private MyTextEdit groupObjectClassTextEdit;
        private MyLabelControl labelControl16;
        private MyTextEdit userEMailAttributeTextEdit;
        private MyLabelControl labelControl15;
        private MyTextEdit userLastNameAttributeTextEdit;
        private MyLabelControl labelControl14;
        private MyLabelControl labelControl12;
        private MyLabelControl labelControl10;
        private MyTextEdit userNameRdnAttributeTextEdit;
        private MyTextEdit userPasswordAttributeTextEdit;
        private MyTextEdit userDisplayNameAttributeTextEdit;
        private MyLabelControl labelControl13;
        private MyTextEdit userFirstNameAttributeTextEdit;
        private MyLabelControl labelControl11;
        private MyLabelControl labelControl8;
        private MyLabelControl labelControl9;
        private MyTextEdit userNameAttributeTextEdit;
        private MyLabelControl labelControl7;
        private MyTextEdit groupObjectFilterTextEdit;
        private PictureEdit pictureEdit18;
        private MyLabelControl labelControl20;
        /// <summary>
        /// Page size for paged results; UpdateUI enables it only while usePagesResultsCheckEdit is
        /// checked.
        /// </summary>
        private MySpinEdit pagedResultsCountSpinEdit;
        private MyCheckEdit usePagesResultsCheckEdit;
        /// <summary>
        /// The checked items of this list drive the selected-count label and the check-all,
        /// check-none and invert buttons in UpdateUI.
        /// </summary>
        private MyCheckedListBoxControl groupsListView;
        /// <summary>
        /// The user counterpart of groupsListView, handled by the same rules in UpdateUI.
        /// </summary>
        private MyCheckedListBoxControl usersListView;
        private MyLabelControl groupsSelectedCountLabel;
        private MySimpleButton buttonCheckInvertGroups;
        private MyLabelControl usersSelectedCountLabel;
        private MySimpleButton buttonCheckInvertUsers;
        private MyLabelControl labelControl21;
        /// <summary>
        /// Filled with the AuthenticationTypes flags in InitiallyFillLists.
        /// </summary>
        private MyCheckedComboBoxEdit authenticationTypeComboBoxEdit;
        private MyLabelControl labelControl22;
        /// <summary>
        /// Filled from UserMembershipLookupKind in InitiallyFillLists.
        /// </summary>
        private EnumComboBox userMembershipLookupKindComboBoxEdit;
        private LineUserControl lineUserControl5;
        private MyComboBoxEdit groupCategoryComboBox;
        private MyLabelControl labelControl23;
        private MyComboBoxEdit userCategoryComboBox;
        private MyLabelControl label11;
        private MyLabelControl labelControl24;
        private LineUserControl lineUserControl6;
        private MyCheckEdit defaultForNewUserIsActiveCheckBox;
        private MyCheckEdit defaultForNewUserAllowImplicitWindowsUserLoginCheckBox;
        /// <summary>
        /// Turns on the impersonation domain requirement in AreLdapSettingsValid and makes
        /// adImpersonationDomainTextEdit editable in UpdateUI.
        /// </summary>
        private MyCheckEdit useADImpersonationCheckEdit;
        private MyTextEdit adImpersonationDomainTextEdit;
        /// <summary>
        /// Enabled in UpdateUI whenever the group list has items and the all-groups mode is off.
        /// </summary>
        private MySimpleButton buttonSelectAllImportedUserGroups;
        /// <summary>
        /// Enabled in UpdateUI whenever the user list has items and the all-users mode is off.
        /// </summary>
        private MySimpleButton buttonSelectAllImportedUsers;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;

        #endregion
    }
}
