using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Attributes;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Runtime.Code.Sys;
using DevExpress.XtraEditors;
using SybeNix.Main.Modules;
using SybeNix.Main.Helper.ExtendedControl;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;


namespace SybeNix.Main.UserManagement
{
    /// <summary>
    /// Form for editing user.
    /// </summary>
    public partial class UserEditForm : ExtendedFormBase
    {
        #region private fields
        private User _user;
        #endregion

        #region public properties
        /// <summary>
        /// Get or sets the user.
        /// </summary>
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }
        #endregion

        #region private properties
        private readonly GridCheckMarksSelection _selection;
        #endregion

        public UserEditForm()
        {
            _selection = new GridCheckMarksSelection();

            InitializeComponent();

            if (!DesignMode)
            {
                AcceptButton = buttonOK;
                CancelButton = buttonCancel;

                // Subscribed only at run time, not in the designer.
                attributesControl.BeforeNew += attributesControl_BeforeNew;
            }
        }

        /// <summary>
        /// Copies the typed values into the user and stores it if still empty before the attributes
        /// control creates a new entry for it.
        /// </summary>
        void attributesControl_BeforeNew(object sender, EventArgs e)
        {
            FillControlsToItem();
            User.StoreIfEmpty();
        }

        #region public methods
        /// <summary>
        /// Updates the UI according to the checked conditions.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            // For LDAP users the password boxes are disabled but keep their text, and the repeat
            // check below is skipped.
            bool isLDAPusers = isLdapCheckBox.Checked;
            if (isLDAPusers)
            {
                passwordTextBox.Enabled = passwordRepeatTextBox.Enabled = false;
            }
            else
            {
                passwordTextBox.Enabled = passwordRepeatTextBox.Enabled = true;
            }

            // OK stays disabled while the login name is blank or invalid, or, for non-LDAP users,
            // while the two password boxes differ. Both sides are trimmed, so "abc " and "abc"
            // count as equal, matching the trimmed value FillControlsToItem stores.
            if (string.IsNullOrEmpty(samNameTextBox.Text.Trim())
                || !UserController.IsValidUserName(samNameTextBox.Text.Trim())
                || (!isLDAPusers && (passwordTextBox.Text.Trim() != passwordRepeatTextBox.Text.Trim())))

            {
                buttonOK.Enabled = false;
            }
            else
            {
                buttonOK.Enabled = true;
            }

            //the attributes must be valid  enabled
            attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;

            ldapConfigurationComboBoxEdit.Enabled = isLdapCheckBox.Checked;
            // An LDAP user's login name is read-only, and the configuration choice is enabled only
            // for LDAP users.
            samNameTextBox.Properties.ReadOnly = isLdapCheckBox.Checked;
        }

        /// <summary>
        /// Initially fills the lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            //Buttons
            buttonConfigureBugTracker.Enabled = MainHost.Current.BugTrackerModule != null
                && MainHost.Current.BugTrackerModule.IsEnabled 
                && ((BugTrackerModule)MainHost.Current.BugTrackerModule).IsConfigurable(User);
            // With legacy TFS settings off the button is hidden. Otherwise it is enabled only when
            // the plug-in exists, is enabled and is configurable for this user.
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                ITfsConnect tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                buttonConfigureTeamFoundationServer.Enabled = (tfsConnect != null) && tfsConnect.IsEnabled && tfsConnect.IsConfigurable(User);
            }
            else
            {
                buttonConfigureTeamFoundationServer.Visible = false;
            }

            //UserGroups
            userGroupsGrid.DataSource = MainHost.Current.CurrentProject.UserManager.GetAllUserGroups();
            // Must run before FillItemToControls, whose SelectRow calls go through this selection.
            _selection.Attach(userGroupsListView);
            _selection.CheckMarkColumn.VisibleIndex = 0;

            //UICategoryNames
            categoryComboBox.Properties.Items.AddRange(Array.ConvertAll<string, object>(MainHost.Current.CurrentProject.UserManager.GetAllDistinctUserCategoryNames().ToArray(), 
                delegate(string x) { return x; }));

            CheckHideBugTrackerTabPage(xtraTabPage4);
            CheckHideAttributesTabPage(attributesTabPage);
            // Binds the user's information only when CheckHideInformationTabPage returns true.
            if (CheckHideInformationTabPage(informationTabPage)) BindInformationsToPropertyGrid(_user, propertyGrid);

            //Fill ldap configuration combobox
            ldapConfigurationComboBoxEdit.Properties.Items.Clear();
            // Filled here so FillItemToControls can select the entry whose UniqueID matches the
            // user.
            foreach (UserLdapImportConfiguration item in MainHost.Current.CurrentProject.Settings.LdapImportConfigurations)
            {
                ldapConfigurationComboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            samNameTextBox.Text = _user.SamName;
            passwordTextBox.Text = _user.Password;
            passwordRepeatTextBox.Text = _user.Password;
            emailTextBox.Text = _user.EMail;
            nameTextBox.Text = _user.Name;
            categoryComboBox.Text = _user.UICategoryName;
            isActiveCheckBox.Checked = _user.IsActive;
            isLdapCheckBox.Checked = _user.IsLdapUser;
            allowImplicitWindowsUserLoginCheckBox.Checked = _user.AllowImplicitWindowsUserLogin;

            //fill groups
            var userGroups = _user.Groups;
            // With no groups, no check mark is set here. A data row is ticked when the user has a
            // group with its ID, since both lists load their own group objects.
            if (userGroups != null && userGroups.Count > 0)
            {
                for (int i = 0; i < userGroupsListView.DataRowCount; i++)
                {
                    var userGroup = (UserGroup)userGroupsListView.GetRow(i);
                    _selection.SelectRow(i, userGroups.GetByID(userGroup.ID) != null, userGroupsListView);
                }
            }

            //Readonly current user
            if (String.Compare(MainHost.Current.CurrentProject.Settings.CurrentUserSamName, _user.SamName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The logged-in user's login name cannot be edited. The match ignores case, so
                // "Admin" and "admin" both lock the box.
                samNameTextBox.Enabled = false;
            }

            //Ldap-Configurations
            foreach (var item in ldapConfigurationComboBoxEdit.Properties.Items)
            {
                var configuration = item as UserLdapImportConfiguration;
                if (configuration != null)
                {
                    // If no configuration matches, the combo box selection is left unchanged.
                    if (configuration.UniqueID == _user.ImportConfigurationID)
                    {
                        ldapConfigurationComboBoxEdit.SelectedItem = configuration;
                        break;
                    }
                }
            }

            // Initialized after the other fields with the same user instance.
            attributesControl.Initialize(User, null, false);
        }

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Text fields are trimmed before storing. The category is taken as typed.
            _user.SamName = samNameTextBox.Text.Trim();
            _user.Password = passwordTextBox.Text.Trim();
            _user.EMail = emailTextBox.Text.Trim();
            _user.Name = nameTextBox.Text.Trim();
            _user.IsActive = isActiveCheckBox.Checked;
            _user.IsLdapUser = isLdapCheckBox.Checked;
            _user.AllowImplicitWindowsUserLogin = allowImplicitWindowsUserLoginCheckBox.Checked;
            _user.UICategoryName = categoryComboBox.Text;

            // Stores a still-empty user before the group loop, so AddUserToGroup and
            // RemoveUserFromGroup get a stored user.
            if (_user.IsEmpty)
            {
                _user.Store(null);
            }

            //Group
            for (int i = 0; i < userGroupsListView.DataRowCount; i++)
            {
                var userGroup = (UserGroup)userGroupsListView.GetRow(i);

                if (_selection.IsRowSelected(i, userGroupsListView))
                {
                    UserManager.AddUserToGroup(_user, userGroup);
                }
                else
                {
                    UserManager.RemoveUserFromGroup(_user, userGroup);
                }
            }

            //Ldap-Configurations
            if (ldapConfigurationComboBoxEdit.SelectedIndex >= 0)
            {
                var userLdapImportConfiguration = (UserLdapImportConfiguration)ldapConfigurationComboBoxEdit.SelectedItem;
                _user.ImportConfigurationID = userLdapImportConfiguration.UniqueID;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Handles the Load event of the UserEditForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void UserEditForm_Load(object sender, EventArgs e)
        {
            //restore the layout of the form
            WinFormsPersistanceHelper.RestoreState(this);

            // Called after RestoreState so the restored size is used for centering.
            CenterToParent();

            _selection.SelectionChanged += selection_SelectionChanged;

            //fill the lists for comboboxes
            InitiallyFillLists();

            // Lists are filled first because this step selects group rows and the LDAP
            // configuration out of them.
            FillItemToControls();
            // Runs last so enabled states reflect the loaded user.
            UpdateUI();
        }

        /// <summary>
        /// Handles the FormClosing event of the UserEditForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        void UserEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //remember the layout of the form
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the selection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void selection_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Handles the Click event of the buttonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields, group membership and possibly a first store are applied to the user
                // before Validate and the complexity check. If either fails, the user object
                // already carries the edited values.
                FillControlsToItem();

                _user.Validate();

                string password = passwordTextBox.Text.Trim();
                UserManagementPasswordComplexityController passwordComplexityController = new UserManagementPasswordComplexityController(MainHost.Current.CurrentProject);
                string message;
                if (isLdapCheckBox.Checked || passwordComplexityController.DoesFulfillPasswordComplexity(password, out message))
                {
                    _user.Password = passwordTextBox.Text.Trim();

                    _user.Store(null);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // The caption carries only the major version number.
                    MyMessageBox.Show(new MyMessageBoxInformation { Owner = this, Text = message, Caption = String.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Warning, DefaultButton = MessageBoxDefaultButton.Button1 });
                    // Resets the designer's OK result so the form stays open after the complexity
                    // warning.
                    DialogResult = DialogResult.None;
                }
            }
            catch (ValidationException)
            {
                // buttonOK has DialogResult.OK in the designer, so resetting it to None keeps the
                // dialog open before the exception goes on.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the samNameTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void samNameTextBox_TextChanged(object sender, EventArgs e)
        {
            string userName = samNameTextBox.Text.Trim();

            // The warning button appears only for a non-empty invalid name. An empty name hides
            // it, but UpdateUI still disables OK.
            if (String.IsNullOrEmpty(userName) || UserController.IsValidUserName(userName))
            {
                samNameTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                samNameTextBox.Properties.Buttons[0].Visible = true;
                samNameTextBox.Properties.Buttons[0].ToolTip = Resources.InvalidLoginName;
            }

            UpdateUI();
        }

        /// <summary>
        /// Handles the TextChanged event of the passwordTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Handles the TextChanged event of the passwordRepeatTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void passwordRepeatTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Handles the TextChanged event of the emailTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void emailTextBox_TextChanged(object sender, EventArgs e)
        {
            // Also wired to nameTextBox's TextChanged.
            UpdateUI();
        }
        /// <summary>
        /// Handles the CheckedChanged event of the isActiveCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void isActiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the isLdapCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void isLdapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Also wired to allowImplicitWindowsUserLoginCheckBox's CheckedChanged.
            UpdateUI();
        }

        /// <summary>
        /// Handles the Click event of the buttonEditUserProjectSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonEditUserProjectSettings_Click(object sender, EventArgs e)
        {
            // Stores a still-empty user before its project settings are edited in the child form.
            User.StoreIfEmpty();

            using (UserProjectSettingsForm form = new UserProjectSettingsForm())
            {
                form.Fill(_user);
                form.ShowDialog(this);
            } //using
        }

        private void userEditForm_Shown(object sender, System.EventArgs e)
        {
            // Done in Shown, since the form is visible only after Load.
            samNameTextBox.Focus();
        }

        /// <summary>
        /// The cast expects BugTrackerModule. The button is enabled only when the module exists and
        /// is enabled.
        /// </summary>
        private void buttonConfigureBugTracker_Click(object sender, System.EventArgs e)
        {
            ((BugTrackerModule)MainHost.Current.BugTrackerModule).Configure(this, this.User);
        }

        private void buttonConfigureTeamFoundationServer_Click(object sender, System.EventArgs e)
        {
            var tfs = MainHost.Current.PlugInManager.GetTfsConnect();
            if (tfs != null)
            {
                // Configuration is passed the current project, not this user.
                tfs.Configure(this, MainHost.Current.CurrentProject);
            }
        }
        #endregion
    }
}
