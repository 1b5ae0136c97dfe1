/*
 * Edits one user group in a dialog, kept in _userGroup, which the caller must set through
 * UserGroup before the form loads. On Load the role, category and LDAP configuration lists are
 * filled first. The group's values are then copied into the controls and the button states are
 * refreshed. OK copies the controls back and validates the group. Adding or removing members
 * changes the group at once, in the click handlers, and then rebinds the users grid.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.Common.Collections;
using DevExpress.XtraGrid.Views.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using Ralvenor.VoyagerLibrary.Tools;
using System.Linq;
using SybeNix.Main.AppHost;
using SybeNix.Main.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement.Import;
using SybeNix.Runtime.Code.Sys;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using System.Collections.Generic;

namespace SybeNix.Main.UI.UserManagement
	{
	public partial class UserGroupEditForm : ExtendedFormBase
		{
		/// <summary>
		/// Dereferenced without a null check by UpdateUI, refillGrid and both fill methods, so it
		/// must be set before Load runs.
		/// </summary>
		private UserGroup _userGroup;

		public UserGroupEditForm()
			{
			InitializeComponent();
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			}

		public UserGroup UserGroup
			{
			get
				{
				return _userGroup;
				}

			set
				{
				_userGroup = value;
				}
			}

		/// <summary>
		/// Recomputes enabled and visible states from current input. For example, a name of "  "
		/// trims to length 0, which disables OK. The LDAP label, line and combo box show only when
		/// the group has a non-empty ImportConfigurationID.
		/// </summary>
		public override void UpdateUI()
			{
			base.UpdateUI();
			this.buttonOK.Enabled = this.nameTextBox.Text.Trim().Length > 0;
			this.buttonRemoveUser.Enabled = this.usersListView.SelectedRowsCount > 0;
			this.buttonAddExistingUser.Enabled = !DBObjectBase.IsNullOrEmpty(_userGroup);
			this.ldapLineControl.Visible =
				this.ldapLabelControl.Visible =
				this.ldapConfigurationComboBoxEdit.Visible = _userGroup.ImportConfigurationID != Guid.Empty;
			}

		/// <summary>
		/// Must run before FillItemToControls, which searches the role and LDAP item lists built
		/// here. Categories are appended without clearing, so each further call would add
		/// duplicates.
		/// </summary>
		protected override void InitiallyFillLists()
			{
			base.InitiallyFillLists();

			this.roleComboBox.Properties.Items.Clear();
			foreach (UserRole value in Enum.GetValues(typeof(UserRole)))
				{
				this.roleComboBox.Properties.Items.Add(
					new MyTuple<string, UserRole>(StringHelper.GetEnumDescription(value), value));
				}
			// Default selection, so SelectedItem is never null in FillControlsToItem.
			// FillItemToControls replaces it when the group's role matches a tuple.
			this.roleComboBox.SelectedIndex = 0;

			refillGrid();

			this.categoryComboBox.Properties.Items.AddRange(
				Array.ConvertAll<string, object>(
					MainHost.Current.CurrentProject.UserManager.GetAllDistinctUserGroupCategoryNames().ToArray(),
					x => x));

			if (CheckHideInformationTabPage(this.informationTabPage))
				{
				BindInformationsToPropertyGrid(_userGroup, this.propertyGrid);
				}

			this.ldapConfigurationComboBoxEdit.Properties.Items.Clear();
			foreach (var config in MainHost.Current.CurrentProject.Settings.LdapImportConfigurations)
				{
				this.ldapConfigurationComboBoxEdit.Properties.Items.Add(config);
				}
			}

		/// <summary>
		/// Rebinding makes added or removed members show in the grid.
		/// </summary>
		private void refillGrid()
			{
			this.usersGrid.DataSource = _userGroup.Users;
			}

		protected override void FillItemToControls()
			{
			base.FillItemToControls();
			this.nameTextBox.Text = _userGroup.Name;
			this.isActiveCheckBox.Checked = _userGroup.IsActive;
			this.categoryComboBox.Text = _userGroup.UICategoryName;
			// Items enumeration gives no index, so a counter tracks the position. If no tuple
			// matches the role, the index-0 default stays.
			int i = 0;
			foreach (MyTuple<string, UserRole> tuple in this.roleComboBox.Properties.Items)
				{
				if (tuple.Item2 == _userGroup.Role)
					{
					this.roleComboBox.SelectedIndex = i;
					break;
					}
				i++;
				}

			// If no configuration's UniqueID matches, the combo keeps no selection.
			foreach (UserLdapImportConfiguration config in this.ldapConfigurationComboBoxEdit.Properties.Items)
				{
				if (config == null)
					continue;
				if (config.UniqueID == _userGroup.ImportConfigurationID)
					{
					this.ldapConfigurationComboBoxEdit.SelectedItem = config;
					break;
					}
				}
			}

		protected override void FillControlsToItem()
			{
			base.FillControlsToItem();
			_userGroup.Name = this.nameTextBox.Text;
			_userGroup.IsActive = this.isActiveCheckBox.Checked;
			_userGroup.UICategoryName = this.categoryComboBox.Text;

			// The cast relies on the default selection set in InitiallyFillLists, since the
			// editor's text input is disabled.
			MyTuple<string, UserRole> tuple = (MyTuple<string, UserRole>)this.roleComboBox.SelectedItem;
			_userGroup.Role = tuple.Item2;

			// With nothing selected, the group keeps its existing ImportConfigurationID.
			if (this.ldapConfigurationComboBoxEdit.SelectedIndex >= 0)
				{
				UserLdapImportConfiguration config = (UserLdapImportConfiguration)this.ldapConfigurationComboBoxEdit.SelectedItem;
				_userGroup.ImportConfigurationID = config.UniqueID;
				}
			}

		private void userGroupEditForm_Load(object sender, EventArgs e)
			{
			// Saved window state is restored before the lists are filled and the values are copied
			// in, and UpdateUI runs last, on the filled controls.
			WinFormsPersistanceHelper.RestoreState(this);
			base.CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			this.UpdateUI();
			}

		private void userGroupEditForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			WinFormsPersistanceHelper.SaveState(this);
			}

		/// <summary>
		/// buttonOK carries DialogResult.OK. If validation fails, resetting DialogResult to None
		/// keeps the dialog open before the exception is rethrown.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
			{
			try
				{
				FillControlsToItem();
				_userGroup.Validate();
				}
			catch (ValidationException)
				{
				this.DialogResult = DialogResult.None;
				throw;
				}
			}

		private void buttonRemoveUser_Click(object sender, EventArgs e)
			{
			// No is the default button, so pressing Enter does not remove anyone.
			var result = MyMessageBox.Show(new MyMessageBoxInformation()
				{
				Owner = this,
				Text = Resources.SR_UserGroupEditForm_buttonRemoveUserClick_RemoveTheSelectedUsersFromThisUserGroup,
				Caption = "SybeNix Management",
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
				}.SetButtonText(DialogResult.Yes, Resources.SR_Remove).SetButtonText(DialogResult.No, Resources.SR_Cancel));
			if (result == DialogResult.Yes)
				{
				// Each selected row handle is mapped back to its User and removed from the group.
				// The grid is rebound only after the loop ends.
				foreach (int rowHandle in this.usersListView.GetSelectedRows())
					{
					var user = (User)this.usersListView.GetRow(rowHandle);
					_userGroup.RemoveUser(user);
					}
				refillGrid();
				this.UpdateUI();
				}
			}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
			{
			this.UpdateUI();
			}

		private void buttonAddExistingUser_Click(object sender, EventArgs e)
			{
			// The selection form is initialized with this group. Each user it returns is added
			// through UserManager.AddUserToGroup.
			using (UserSelectionForm usf = new UserSelectionForm())
				{
				usf.Initialize(_userGroup);
				if (usf.ShowDialog(this) == DialogResult.OK)
					{
					var selectedUsers = usf.SelectedUsers;
					if (selectedUsers.Count > 0)
						{
						foreach (User u in selectedUsers)
							{
							UserManager.AddUserToGroup(u, _userGroup);
							}
						refillGrid();
						}
					this.Update();
					}
				}
			}

		private void userGroupEditForm_Shown(object sender, EventArgs e)
			{
			this.nameTextBox.Focus();
			}

		/// <summary>
		/// Both grid events call UpdateUI so that Remove is enabled only while rows are selected.
		/// </summary>
		private void usersListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
			{
			UpdateUI();
			}

		private void usersListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
			{
			UpdateUI();
			}


		}
	}
