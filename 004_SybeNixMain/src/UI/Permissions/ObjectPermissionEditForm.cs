/*
 * Shows a modal dialog that edits one ObjectPermission on a permittable object: its user group,
 * its entail flag and its set of allowed-permission flags. A caller first calls the public
 * Initialize, which stores the object, the permission and the names of groups to leave out of the
 * group list. The Load handler then restores saved window state, fills the group list, copies the
 * permission into the controls and refreshes which controls are enabled. OK writes the controls
 * back into the same permission instance and validates it. The handlers share _obj, _permission
 * and _ignoreUserGroupNames, so Initialize must run before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime;
using SybeNix.Runtime.Code;
using SybeNix.Runtime.Code.BusinessObjects;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.Sys;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Main.UserManagement;


namespace SybeNix.Main.UI.Permissions
{
    public class ObjectPermissionEditForm : ExtendedFormBase
    {
        /// <summary>
        /// Group names hidden from the combo box and handed on to the selection dialog; stays null
        /// when no list is given, and then no group is hidden.
        /// </summary>
        private List<string> _ignoreUserGroupNames;
        private IPermittableObject _obj;
        /// <summary>
        /// Edited in place: FillControlsToItem writes into this instance, and its IsEmpty state
        /// decides whether the group may still be changed.
        /// </summary>
        private ObjectPermission _permission;

        private IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit objectTextBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit entailCheckBox;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit userGroupComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl permissionsListView;

        public ObjectPermissionEditForm()
        {		
		    InitializeComponent();
        }

        /// <summary>
        /// Every group in the object's cumulated effective permissions goes on the ignore list
        /// except the group being edited, compared case-insensitively. For example, with effective
        /// groups "Admins" and "Users" and myPermission for "users", only "Admins" is hidden. A
        /// group can appear more than once on the list, which only repeats the same exclusion.
        /// </summary>
        public void Initialize(IPermittableObject obj, ObjectPermission myPermission, bool showUserGroupField = true)
        {
            var myIgnoreIDs = new List<string>();
            var permissions = obj.CumulatedEffectivePermissions;
            foreach (ObjectPermission permission in permissions)
            {
                if (string.Compare(myPermission.UserGroupName, permission.UserGroupName, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    myIgnoreIDs.Add(permission.UserGroupName);
                }
            }
            Initialize(obj, myPermission, myIgnoreIDs.ToArray());
        }

        /// <summary>
        /// OK needs a selected group. Editor button 1 opens the selection dialog and is enabled
        /// only for an empty permission, an enabled combo and more than one group to choose from.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            buttonOK.Enabled = userGroupComboBox.SelectedItem != null;
            userGroupComboBox.Properties.Buttons[1].Enabled = _permission.IsEmpty && userGroupComboBox.Enabled
                                                              && userGroupComboBox.Properties.Items.Count > 1;
        }

        /// <summary>
        /// Groups are sorted by name, case-insensitively, and ignored names are skipped. A null
        /// collection leaves the combo empty, so UpdateUI keeps OK disabled.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            entailCheckBox.Enabled = _obj.AllowEntail;
            userGroupComboBox.Properties.Items.Clear();
            UserGroupCollection allUserGroups = Host.Current.CurrentProject.UserManager.GetAllUserGroups();
            if (allUserGroups != null)
            {
                allUserGroups.Sort((x, y) => string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase));
                foreach (UserGroup userGroup in allUserGroups)
                {
                    bool notInIgnoreList = _ignoreUserGroupNames == null || !_ignoreUserGroupNames.Contains(userGroup.Name);
                    if (notInIgnoreList)
                    {
                        userGroupComboBox.Properties.Items.Add(userGroup);
                    }
                }
            }
            // An existing permission keeps its group; only an empty one lets the user pick.
            userGroupComboBox.Enabled = _permission.IsEmpty;
        }

        /// <summary>
        /// Selects the group whose ID matches the permission's UserGroupID, or the first listed
        /// group when none matches.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            entailCheckBox.Checked = _permission.Entail;
            foreach(UserGroup userGroup in userGroupComboBox.Properties.Items)
            {
                if (userGroup.ID == _permission.UserGroupID)
                {
                    userGroupComboBox.SelectedItem = userGroup;
                    break;
                }
            }
            if (userGroupComboBox.SelectedItem == null && userGroupComboBox.Properties.Items.Count > 0)
            {
                userGroupComboBox.SelectedIndex = 0;
            }
            // Both branches cast _obj to DBObjectBase for its readable type name; the title format
            // is used only when the object also implements ITitle.
            var itf = _obj as ITitle;
            if (itf == null)
            {
                objectTextBox.Text = string.Format(Resources.SR_ObjectPermissionEditForm_FillItemToControls_ID, ((DBObjectBase)_obj).UserReadableObjectType, _obj.ID);    
            }
            else
            {
                objectTextBox.Text = string.Format(Resources.SR_ObjectPermissionEditForm_FillItemToControls_ID2,
                    itf.Title, ((DBObjectBase)_obj).UserReadableObjectType, _obj.ID);
            }
            
            // Lists each enum value marked browsable and checks it when it shares any bit with
            // AllowedPermissions. For example, with AllowedPermissions equal to 5, items with
            // values 1 and 4 are checked and an item with value 2 is not.
            permissionsListView.Items.Clear();
            foreach (AllowedObjectPermissions permission in Enum.GetValues(typeof (AllowedObjectPermissions)))
            {
                if (IsBrowsable(permission))
                {
                    int i = permissionsListView.Items.Add(new AllowedObjectPermissionWrapper(permission));
                    permissionsListView.SetItemChecked(i, (0 != (_permission.AllowedPermissions & permission)));
                }
            }
        }

        /// <summary>
        /// Looks up the BrowsableAttribute on the enum field whose name is value.ToString(); a
        /// value without the attribute counts as hidden. Callers pass values from Enum.GetValues,
        /// so each name matches a declared field.
        /// </summary>
        internal static bool IsBrowsable(object value)
        {
            var fieldInfo = value.GetType().GetField(value.ToString());
            var attributes = (BrowsableAttribute[])fieldInfo.GetCustomAttributes(typeof(BrowsableAttribute), false);
            return (attributes.Length > 0) && attributes[0].Browsable;
        }

        /// <summary>
        /// Rebuilds AllowedPermissions from scratch by OR-ing the value of every checked item, so
        /// unchecked items clear their bits and no checked items gives 0. A missing selection sets
        /// UserGroup to null.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _permission.Entail = entailCheckBox.Checked;
            _permission.UserGroup = userGroupComboBox.SelectedItem as UserGroup;
            AllowedObjectPermissions permissions0 = 0;
            foreach (var obj in permissionsListView.CheckedItems)
            {
                var item = (AllowedObjectPermissionWrapper)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)obj).Value;
                permissions0 |= item.AllowedObjectPermission;
            }
            _permission.AllowedPermissions = permissions0;
        }

        private void Initialize(IPermittableObject obj, ObjectPermission myPermission, IEnumerable<string> myIgnoreIDs)
        {
            _obj = obj;
            _permission = myPermission;
            // The sequence is copied, so later changes to the caller's list do not reach the form.
            if (myIgnoreIDs != null)
            {
                _ignoreUserGroupNames = new List<string>(myIgnoreIDs);
            }
        }

        /// <summary>
        /// The order is required: the lists must be filled before FillItemToControls selects a
        /// group in them, and UpdateUI reads that selection.
        /// </summary>
        private void PagePermissionEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }

        /// <summary>
        /// Stores the window state that Load restores on the next opening.
        /// </summary>
        private void PagePermissionEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// The OK button carries DialogResult.OK. Resetting it to None when validation fails keeps
        /// the dialog open, and the exception is then rethrown to outer handling.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
                _permission.Validate();
            }
            catch (ValidationException)
            {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Enabled states depend on the current selection, so they are recomputed after each
        /// change.
        /// </summary>
        private void permissionsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void ObjectPermissionEditForm_Shown(object sender, EventArgs e)
        {
            userGroupComboBox.Focus();
        }

        private void userGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void permissionsListView_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Index 1 is the second editor button added in InitializeComponent. After the dialog
        /// returns OK, the combo item with the same ID is selected. If that group is not in the
        /// combo, the selection stays as it was.
        /// </summary>
        private void userGroupComboBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                using (var f = new UserGroupSelectionForm())
                {
                    UserGroup userGroup = userGroupComboBox.SelectedItem as UserGroup;
                    f.Initialize(userGroup, _ignoreUserGroupNames);
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        userGroup = f.SelectedUserGroup;
                        foreach (UserGroup userGroup2 in userGroupComboBox.Properties.Items)
                        {
                            if (userGroup2.ID == userGroup.ID)
                            {
                                userGroupComboBox.SelectedItem = userGroup2;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The combo's first button comes from resources, and the second,
        /// plain button is the one at index 1 that UpdateUI and the ButtonClick handler use.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ObjectPermissionEditForm));
            userGroupComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            entailCheckBox = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            objectTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            permissionsListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyCheckedListBoxControl();
            labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            ((ISupportInitialize)userGroupComboBox.Properties).BeginInit();
            ((ISupportInitialize)entailCheckBox.Properties).BeginInit();
            ((ISupportInitialize)objectTextBox.Properties).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)permissionsListView).BeginInit();
            SuspendLayout();
            // 
            // userGroupComboBox
            // 
            resources.ApplyResources(userGroupComboBox, "userGroupComboBox");
            userGroupComboBox.Name = "userGroupComboBox";
            userGroupComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("userGroupComboBox.Properties.Appearance.Font");
            userGroupComboBox.Properties.Appearance.Options.UseFont = true;
            userGroupComboBox.Properties.Buttons.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("userGroupComboBox.Properties.Buttons")),
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            userGroupComboBox.Properties.DropDownRows = 20;
            userGroupComboBox.Properties.NullValuePrompt = resources.GetString("userGroupComboBox.Properties.NullValuePrompt");
            userGroupComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            userGroupComboBox.SelectedIndexChanged += userGroupComboBox_SelectedIndexChanged;
            userGroupComboBox.ButtonClick += userGroupComboBox_ButtonClick;
            // 
            // entailCheckBox
            // 
            resources.ApplyResources(entailCheckBox, "entailCheckBox");
            entailCheckBox.Name = "entailCheckBox";
            entailCheckBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("entailCheckBox.Properties.Appearance.Font");
            entailCheckBox.Properties.Appearance.Options.UseFont = true;
            entailCheckBox.Properties.AutoWidth = true;
            entailCheckBox.Properties.Caption = resources.GetString("entailCheckBox.Properties.Caption");
            // 
            // objectTextBox
            // 
            resources.ApplyResources(objectTextBox, "objectTextBox");
            objectTextBox.Bold = false;
            objectTextBox.Name = "objectTextBox";
            objectTextBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("objectTextBox.Properties.Appearance.Font");
            objectTextBox.Properties.Appearance.Options.UseFont = true;
            objectTextBox.Properties.NullValuePrompt = resources.GetString("objectTextBox.Properties.NullValuePrompt");
            objectTextBox.Properties.ReadOnly = true;
            objectTextBox.TabStop = false;
            // 
            // label2
            // 
            label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            label1.Appearance.Font = (System.Drawing.Font)resources.GetObject("label1.Appearance.Font");
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(permissionsListView);
            panelControl1.Controls.Add(userGroupComboBox);
            panelControl1.Controls.Add(entailCheckBox);
            panelControl1.Controls.Add(objectTextBox);
            panelControl1.Controls.Add(buttonCancel);
            panelControl1.Controls.Add(label2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(label1);
            panelControl1.Controls.Add(buttonOK);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // permissionsListView
            // 
            resources.ApplyResources(permissionsListView, "permissionsListView");
            permissionsListView.Appearance.Font = (System.Drawing.Font)resources.GetObject("permissionsListView.Appearance.Font");
            permissionsListView.Appearance.Options.UseFont = true;
            permissionsListView.CheckOnClick = true;
            permissionsListView.Name = "permissionsListView";
            permissionsListView.ItemCheck += permissionsListView_ItemCheck;
            permissionsListView.SelectedIndexChanged += permissionsListView_SelectedIndexChanged;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // ObjectPermissionEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = (System.Drawing.Font)resources.GetObject("ObjectPermissionEditForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ObjectPermissionEditForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += PagePermissionEditForm_FormClosing;
            Load += PagePermissionEditForm_Load;
            Shown += ObjectPermissionEditForm_Shown;
            ((ISupportInitialize)userGroupComboBox.Properties).EndInit();
            ((ISupportInitialize)entailCheckBox.Properties).EndInit();
            ((ISupportInitialize)objectTextBox.Properties).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)permissionsListView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Wraps an enum value so the checked list shows its description text through ToString, and
        /// FillControlsToItem reads the value back from the checked items.
        /// </summary>
        private class AllowedObjectPermissionWrapper 
        {
            private readonly AllowedObjectPermissions _allowedObjectPermission;

            public AllowedObjectPermissionWrapper(AllowedObjectPermissions allowedObjectPermission) 
            {
                _allowedObjectPermission = allowedObjectPermission;
            }

            public AllowedObjectPermissions AllowedObjectPermission 
            {
                get
                {
                    return _allowedObjectPermission;
                }
            }

            public override string ToString()
            {
                return StringHelper.GetEnumDescription(_allowedObjectPermission);
            }
        }
    }
}
