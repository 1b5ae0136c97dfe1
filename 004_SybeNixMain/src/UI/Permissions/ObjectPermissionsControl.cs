/*
 * A WinForms user control that shows the permissions in effect on one permittable object in a
 * DevExpress grid grouped by user-group category, and the individual rights of a single selected
 * row in a side list. The caller hands in the object through Initialize; the grid is filled the
 * first time the control becomes visible. Actions run from the options context menu and usually
 * end with fillPermissions and UpdateUI. UpdateUI recomputes menu enablement from the selection
 * and from whether a row's ObjectID equals the edited object's ID. Rows belonging to another
 * object are drawn grey, are skipped on delete, and become a new local permission when edited. The
 * splitter layout is restored on Load and saved when the host form closes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.Clipboard;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.Progress;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;

#endregion

namespace SybeNix.Main.UI.Permissions {
    /// <summary>
    /// Binds ObjectPermissionWrapper rows to the grid and keeps the options menu in step with the
    /// selection through UpdateUI.
    /// </summary>
    public class ObjectPermissionsControl : ExtendedUserControlBase {
        /// <summary>
        /// Backing flag for AllowEdit; its setter calls UpdateUI so a change takes effect on the
        /// menu at once.
        /// </summary>
        private bool _allowEdit;
        /// <summary>
        /// Backing flag for AllowNew; its setter also calls UpdateUI.
        /// </summary>
        private bool _allowNew;
        /// <summary>
        /// Object whose permissions are shown, set by Initialize; its ID tells local rows (ObjectID
        /// equal) from inherited ones, and handlers that act on rows read that ID.
        /// </summary>
        private IPermittableObject _elementToEdit;
        /// <summary>
        /// Set on the first visible, non-design-time VisibleChanged so the grid is loaded only
        /// once, not on every re-show.
        /// </summary>
        private bool _initialized;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOptions;
        private System.Windows.Forms.ContextMenuStrip optionsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copySelectedPermissionsToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteSelectedPermissionsFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem membersOfSelectedGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem removePermissionsOfAllChildElementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl objectPermissionsSplitContainerExtended;
        private ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl grantedPermissionsListView;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl permissionGroupsGridControl;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView permissionGroupsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn entailGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl myPanelControl3;

        /// <summary>
        /// The context menu font is applied only at run time; the designer skips it through
        /// DesignMode.
        /// </summary>
        public ObjectPermissionsControl() {
            InitializeComponent();
            if (!DesignMode) {
                ExtendedFormBase.ApplyFontToContextMenuStrip(optionsContextMenuStrip);
            }
        }

        /// <summary>
        /// Together with a stored element or a BeforeAdd subscriber, this decides whether New is
        /// enabled.
        /// </summary>
        public bool AllowNew {
            get { return _allowNew; }
            set {
                _allowNew = value;
                UpdateUI();
            }
        }

        public bool AllowEdit {
            get { return _allowEdit; }
            set {
                _allowEdit = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// False while no element is set; decides at Load whether the Entail column stays and, per
        /// row, whether Entail text is shown.
        /// </summary>
        private bool allowEntail {
            get {
                return (_elementToEdit != null) && _elementToEdit.AllowEntail;
            }
        }

        /// <summary>
        /// Raised after the new-permission dialog returns OK and before the permission is stored;
        /// merely having a subscriber enables New even when the element is null or empty.
        /// </summary>
        public event EventHandler BeforeAdd;

        private void onBeforeAdd(EventArgs args) {
            if (BeforeAdd != null) {
                BeforeAdd(this, args);
            }
        }

        /// <summary>
        /// Edit needs AllowEdit and exactly one selected row; Delete starts enabled for any
        /// selection and is then switched off unless at least one selected row is local. Example:
        /// two inherited rows selected disables Delete; one local plus one inherited enables it,
        /// and the delete handler later skips the inherited one.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();
            editToolStripMenuItem.Enabled = AllowEdit && (permissionGroupsGridView.SelectedRowsCount == 1);

            deleteToolStripMenuItem.Enabled = permissionGroupsGridView.SelectedRowsCount > 0;

            membersOfSelectedGroupToolStripMenuItem.Enabled = permissionGroupsGridView.SelectedRowsCount == 1;
            // DBObjectBase.IsNullOrEmpty is checked on the element cast to DBObjectBase, so an
            // unsaved or missing element still allows New when BeforeAdd has a handler.
            newToolStripMenuItem.Enabled = (AllowNew &&
                                            (!DBObjectBase.IsNullOrEmpty((DBObjectBase) _elementToEdit) || (BeforeAdd != null)));
            if (deleteToolStripMenuItem.Enabled) {
                bool hasPermission = false;
                // Stops at the first selected row whose permission belongs to the edited element;
                // rows yielding no wrapper are ignored.
                foreach (int selectedRow in permissionGroupsGridView.GetSelectedRows()) {
                    var wrapper = permissionGroupsGridView.GetRow(selectedRow) as ObjectPermissionWrapper;
                    if ((wrapper != null) && (wrapper.Permission.ObjectID == _elementToEdit.ID)) {
                        hasPermission = true;
                        break;
                    }
                }
                if (!hasPermission) {
                    deleteToolStripMenuItem.Enabled = false;
                }
            }
            copySelectedPermissionsToClipboardToolStripMenuItem.Enabled = permissionGroupsGridView.SelectedRowsCount > 0;
            // Paste depends on the clipboard content, not on the selection, so it can be enabled
            // with no rows selected.
            pasteSelectedPermissionsFromClipboardToolStripMenuItem.Enabled = SybeNixClipboardBase.IsOnClipboard<ObjectPermission>(SybeNixClipboardBase.ForWhat.CutOrCopy);
        }

        /// <summary>
        /// Only stores the element and refreshes menu state; the grid is filled on first
        /// visibility, and the Entail column is decided on Load, so calling this before Load keeps
        /// the column for elements that allow entail.
        /// </summary>
        public void Initialize(IPermittableObject permittableObject) {
            _elementToEdit = permittableObject;
            UpdateUI();
        }

        /// <summary>
        /// Clears the list, then fills it only when exactly one row is selected, adding each
        /// AllowedObjectPermissions value that the edit form marks browsable and that shares a bit
        /// with the row's AllowedPermissions. With flags 1|4 set, values 1 and 4 are listed; a
        /// composite value appears if any one of its bits is set, and a zero value never does. With
        /// two rows selected the list stays empty.
        /// </summary>
        private void fillGrantedPermissions() {
            grantedPermissionsListView.Items.Clear();

            if (permissionGroupsGridView.SelectedRowsCount == 1) {
                ObjectPermissionWrapper permissionWrapper = permissionGroupsGridView.GetRow(
                    permissionGroupsGridView.GetSelectedRows()[0]) as ObjectPermissionWrapper;

                foreach (AllowedObjectPermissions allowedObjectPermission in Enum.GetValues(typeof(AllowedObjectPermissions))) {
                    if ((permissionWrapper != null) && ObjectPermissionEditForm.IsBrowsable(allowedObjectPermission) && ((permissionWrapper.Permission.AllowedPermissions & allowedObjectPermission) != 0)) {
                        grantedPermissionsListView.Items.Add(new AllowedObjectPermissionWrapper(allowedObjectPermission));
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per load; allowEntail is read here, so with no element set yet the Entail
        /// column is removed for the life of the control.
        /// </summary>
        private void objectPermissionsControl_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                ExtendedFormBase.RestoreState(objectPermissionsSplitContainerExtended);
                Form form = FindForm();
                if (form != null) {
                    // The splitter position is saved from the form's Closing event, since the
                    // control itself has no closing notification.
                    form.Closing += pagePermissionsEditUserControl_Closing;
                }

                if (! allowEntail) {
                    permissionGroupsGridView.Columns.Remove(entailGridColumn);
                }

                UpdateUI();
            }
        }

        private void pagePermissionsEditUserControl_Closing(object sender, CancelEventArgs e) {
            ExtendedFormBase.SaveState(objectPermissionsSplitContainerExtended);
        }

        /// <summary>
        /// Creates the permission through the project's ObjectPermissionManager and attaches it to
        /// the element before the dialog so the form sees its target; on OK, BeforeAdd handlers
        /// run, Object is assigned again and the permission is stored, then the grid and menu are
        /// refreshed.
        /// </summary>
        private void buttonNewPermission_Click(object sender, EventArgs e) {
            var permission = Host.Current.CurrentProject.ObjectPermissionManager.CreateNewObjectPermission();
            permission.Object = _elementToEdit;
            using (var objectPermissionEditForm = new ObjectPermissionEditForm()) {
                objectPermissionEditForm.Initialize(_elementToEdit, permission, true);
                if (objectPermissionEditForm.ShowDialog(this) == DialogResult.OK) {
                    onBeforeAdd(EventArgs.Empty);
                    permission.Object = _elementToEdit;
                    permission.Store();
                    fillPermissions();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Edits a clone so that Cancel leaves the row's permission untouched; on OK the clone's
        /// values are copied back only when Entail or AllowedPermissions changed, and only then
        /// stored. Reads the first selected row, matching UpdateUI, which enables Edit for exactly
        /// one row.
        /// </summary>
        private void buttonEditPermission_Click(object sender, EventArgs e) {
            ObjectPermissionWrapper wrapper = permissionGroupsGridView.GetRow(
                permissionGroupsGridView.GetSelectedRows()[0]) as ObjectPermissionWrapper;
            ObjectPermission permission = wrapper.Permission;
            var originalPermission = (ObjectPermission) permission.Clone();
            // A row whose permission belongs to another object is inherited; editing it must not
            // overwrite the source object's permission.
            bool isInheritedPermission = permission.ObjectID != _elementToEdit.ID;

            using (var objectPermissionEditForm = new ObjectPermissionEditForm()) {
                objectPermissionEditForm.Initialize(_elementToEdit, originalPermission, true);
                if (objectPermissionEditForm.ShowDialog(this) == DialogResult.OK) {
                    // Only these two properties decide whether anything is written; other
                    // differences from the dialog are not stored.
                    if ((originalPermission.Entail != permission.Entail) ||
                        (originalPermission.AllowedPermissions != permission.AllowedPermissions)) {
                        // ID and UniqueId are kept, so for a local row Store updates the same
                        // record.
                        permission.CopyFrom(originalPermission, AttributeMaterialization.ExceptFromIdAndUniqueId);
                        if (isInheritedPermission) {
                            // Clearing both identities and retargeting Object makes Store write a
                            // new permission on this element, leaving the inherited source
                            // unchanged.
                            permission.ResetID();
                            permission.ResetUniqueID();
                            permission.Object = _elementToEdit;
                        }
                        permission.Store();
                        fillPermissions();
                        UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with No as default; among the selected rows only permissions whose
        /// ObjectID equals the element's ID are deleted, inherited ones are skipped, then the grid
        /// is reloaded.
        /// </summary>
        private void buttonDeletePermission_Click(object sender, EventArgs e) {
            DialogResult result =
                MyMessageBox.Show(
                        new MyMessageBoxInformation {
                                                        Owner = this,
                                                        Text =
                                                            Resources.
                                                                SR_ObjectPermissionsControl_buttonDeletePermissionClick_SelectedPermissionPleaseNoteThatInheritedPermissionsWillNotBeDeleted,
                                                        Caption = "SybeNix Management",
                                                        Buttons = MessageBoxButtons.YesNo,
                                                        Icon = MessageBoxIcon.Question,
                                                        DefaultButton = MessageBoxDefaultButton.Button2
                                                    }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(
                            DialogResult.No, Resources.SR_Cancel));
            if (result == DialogResult.Yes) {
                foreach (int selectedRow in permissionGroupsGridView.GetSelectedRows()) {
                    var wrapper = permissionGroupsGridView.GetRow(selectedRow) as ObjectPermissionWrapper;
                    if (wrapper != null) {
                        ObjectPermission permission = wrapper.Permission;
                        if (permission.ObjectID == _elementToEdit.ID) {
                            permission.Delete();
                        }
                    }
                }
                fillPermissions();

                UpdateUI();
            }
        }

        /// <summary>
        /// Double-click routes through the Edit menu item, so the same handler handles both paths.
        /// </summary>
        private void permissionGroupsListView_DoubleClick(object sender, EventArgs e) {
            if (permissionGroupsGridView.SelectedRowsCount > 0) {
                editToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// One-time initial fill on first visibility; the return value of GetAllUserGroupCount is
        /// not used, the call just runs ahead of the first fillPermissions.
        /// </summary>
        private void pagePermissionsEditUserControl_VisibleChanged(object sender, EventArgs e) {
            if (!DesignMode && Visible && !_initialized) {
                _initialized = true;
                Host.Current.CurrentProject.UserManager.GetAllUserGroupCount();
                fillPermissions();
                UpdateUI();
            }
        }

        private void grantedPermissionsListView_DoubleClick(object sender, EventArgs e) {
            // Forwards with null arguments; the target handler does not read them.
            permissionGroupsListView_DoubleClick(null, null);
        }

        private void grantedPermissionsListView_SelectedIndexChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                UpdateUI();
            }
        }

        private void optionsContextMenuStrip_Opening(object sender, CancelEventArgs e) {
            // Re-evaluating on open keeps Paste in step with whatever is on the clipboard at that
            // moment.
            UpdateUI();
        }

        private void buttonOptions_Click(object sender, EventArgs e) {
            Control control = sender as Control;
            // Shows the button's own ContextMenuStrip just below it (y equals the button height);
            // InitializeComponent assigns optionsContextMenuStrip to buttonOptions.
            control.ContextMenuStrip.Show(control, new Point(0, control.Height));
        }

        /// <summary>
        /// Builds a fresh list from CumulatedEffectivePermissions and replaces the data source each
        /// call; with no element or a null collection the list is empty and the grid is cleared.
        /// Each wrapper captures allowEntail and the element ID as they are at build time.
        /// </summary>
        private void fillPermissions() {
            var permissions = new List<ObjectPermissionWrapper>();
            if (_elementToEdit != null) {
                var lastPermissions = _elementToEdit.CumulatedEffectivePermissions;
                if (lastPermissions != null) {
                    foreach (var permission in lastPermissions) {
                        permissions.Add(new ObjectPermissionWrapper(permission,allowEntail,_elementToEdit.ID));
                    }
                }
            }
            permissionGroupsGridControl.DataSource = permissions;
            permissionGroupsGridView.RefreshData();
        }

        /// <summary>
        /// Puts the selected permissions, inherited ones included, on the clipboard; rows for which
        /// GetRow yields no wrapper are skipped. UpdateUI afterwards enables Paste.
        /// </summary>
        private void copySelectedPermissionsToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
            using (new WaitCursor(this)) {
                var selected = new ObjectPermissionCollection();
                foreach (var selectedRow in permissionGroupsGridView.GetSelectedRows()) {
                    var wrapper = permissionGroupsGridView.GetRow(selectedRow) as ObjectPermissionWrapper;
                    if (wrapper == null) {
                        continue;
                    }
                    var permission = wrapper.Permission;
                    selected.Add(permission);
                }
                using (new WaitCursor(this, WaitCursorOption.SuppressSplashIcon)) {
                    SybeNixClipboard.PutOnClipboard(selected, true);
                }
                UpdateUI();
            }
        }

        private void pasteSelectedPermissionsFromClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
            ObjectPermissionCollection permissions;
            bool isCut;
            // Nothing happens when GetFromClipboard returns false; a null, empty or all-null
            // collection gets a warning instead.
            if (SybeNixClipboard.GetFromClipboard(out permissions, out isCut)) {
                if ((permissions == null) || (permissions.Count <= 0) || (!permissions.ContainsNonNullElements)) {
                    MyMessageBox.Show(
                            new MyMessageBoxInformation {
                                                            Owner = this,
                                                            Text =
                                                                Resources.
                                                                    SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
                                                            Caption = "SybeNix Management",
                                                            Buttons = MessageBoxButtons.OK,
                                                            Icon = MessageBoxIcon.Warning
                                                        });
                    return;
                }

                // Selection is cleared first because the loop refills the grid.
                permissionGroupsGridView.ClearSelection();
                int ctPasted = 0;
                int ctSkipped = 0;
                // Each non-empty permission whose user group is not yet in the grid is cloned,
                // given fresh ID and UniqueID, attached to the element and stored as a new local
                // permission; everything else counts as skipped.
                foreach (ObjectPermission permission in permissions) {
                    if ((!DBObjectBase.IsNullOrEmpty(permission)) && (canAddPermission(permission))) {
                        var newPermission = (ObjectPermission) permission.Clone();
                        newPermission.ResetID();
                        newPermission.ResetUniqueID();
                        newPermission.Object = _elementToEdit;
                        newPermission.Store();
                        // Refilling after each store lets canAddPermission see the new row, so two
                        // clipboard entries for the same group give one paste and one skip.
                        fillPermissions();
                        ++ctPasted;
                    } else {
                        ++ctSkipped;
                    }
                }

                UpdateUI();

                {
                    string message;
                    // All skipped gives PastResult01, some skipped gives PastResult02, none
                    // skipped gives no message. Example: three entries with one skipped shows
                    // PastResult02.
                    if ((ctSkipped > 0) && (ctPasted == 0)) {
                        message = Resources.SR_ObjectPermissionsControl_PastResult01;
                    } else if (ctSkipped > 0) {
                        message = Resources.SR_ObjectPermissionsControl_PastResult02;
                    } else {
                        message = null;
                    }
                    if (!String.IsNullOrEmpty(message)) {
                        MyMessageBox.Show(
                                new MyMessageBoxInformation {
                                                                Owner = this,
                                                                Text = message,
                                                                Caption = "SybeNix Management",
                                                                Buttons = MessageBoxButtons.OK,
                                                                Icon = MessageBoxIcon.Information
                                                            });
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when a data row in the grid already belongs to the same user group as the
        /// given permission.
        /// </summary>
        private bool canAddPermission(ObjectPermission permission)
        {
            // DevExpress data row handles run from 0 to DataRowCount minus one, so group rows are
            // not visited; inherited rows are, so a group with only an inherited permission here
            // also blocks pasting for that group.
            for (int row = 0; row < permissionGroupsGridView.DataRowCount; row++)
            {
                var wrapper = permissionGroupsGridView.GetRow(row) as ObjectPermissionWrapper;

                if (wrapper.Permission.UserGroupID == permission.UserGroupID)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the member list for the user group of the first selected row; UpdateUI enables
        /// this item only for exactly one selected row.
        /// </summary>
        private void membersOfSelectedGroupToolStripMenuItem_Click(object sender, EventArgs e) {
            using (var userGroupUserListForm = new UserGroupUserListForm()) {
                var permissionWrapper =
                    permissionGroupsGridView.GetRow(
                        permissionGroupsGridView.GetSelectedRows()[0]) as ObjectPermissionWrapper;
                userGroupUserListForm.Initialize(permissionWrapper.Permission.UserGroup);
                userGroupUserListForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// After confirmation, with No as default, DeleteAllPermissionsRecursive runs on the
        /// element through a non-cancelable progress window; only UpdateUI follows, the grid is not
        /// reloaded here.
        /// </summary>
        private void removePermissionsOfAllChildElementsToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult result =
                MyMessageBox.Show(
                        new MyMessageBoxInformation {
                                                        Owner = this,
                                                        Text =
                                                            Resources.
                                                                SR_ObjectPermissionsControl_RemoveChildPermissions,
                                                        Caption = "SybeNix Management",
                                                        Buttons = MessageBoxButtons.YesNo,
                                                        Icon = MessageBoxIcon.Question,
                                                        DefaultButton = MessageBoxDefaultButton.Button2
                                                    }.SetButtonText(DialogResult.Yes, Resources.SR_Remove).SetButtonText(
                            DialogResult.No, Resources.SR_Cancel));
            if (result == DialogResult.Yes) {
                Host host = Host.Current;
                using (new BackgroundWorkerLongProgressGui(host, (s, a) => {
                                                                     new PermittableObjectController(_elementToEdit.Project).
                                                                         DeleteAllPermissionsRecursive(_elementToEdit, true);
                                                                 } , ProgressCancellationMode.NotCancelable)) {
                }
                UpdateUI();
            }
        }

        /// <summary>
        /// Inherited rows are painted gray; local rows and rows yielding no wrapper keep the
        /// default color.
        /// </summary>
        private void permissionGroupsListView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
            var wrapper = permissionGroupsGridView.GetRow(e.RowHandle) as ObjectPermissionWrapper;
            e.Appearance.ForeColor = (wrapper == null || wrapper.Permission.ObjectID == _elementToEdit.ID) ? Color.Empty : Color.Gray;
        }

        /// <summary>
        /// Selection and focus changes both refresh the side list and menu, since either can change
        /// which single row is selected.
        /// </summary>
        private void permissionGroupsListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            if (!DesignMode) {
                fillGrantedPermissions();
                UpdateUI();
            }
        }

        /// <summary>
        /// Same refresh as for selection changes.
        /// </summary>
        private void permissionGroupsListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (!DesignMode) {
                fillGrantedPermissions();
                UpdateUI();
            }
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on explicit disposal; the base class handles
            // the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid groups by Category (GroupCount 1, ascending, groups
        /// auto-expanded), allows multi-select and no editing; column FieldNames Category, Image,
        /// Name and Entail bind to ObjectPermissionWrapper properties, and the Image column uses a
        /// check editor with two pictures for the bool.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectPermissionsControl));
            this.objectPermissionsSplitContainerExtended = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.myPanelControl3 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonOptions = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.optionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copySelectedPermissionsToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteSelectedPermissionsFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.membersOfSelectedGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removePermissionsOfAllChildElementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionGroupsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            this.permissionGroupsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grantedPermissionsListView = new ExtendedControlsLibrary.Skinning.CustomListBox.MyListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.objectPermissionsSplitContainerExtended)).BeginInit();
            this.objectPermissionsSplitContainerExtended.Panel1.SuspendLayout();
            this.objectPermissionsSplitContainerExtended.Panel2.SuspendLayout();
            this.objectPermissionsSplitContainerExtended.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl3)).BeginInit();
            this.myPanelControl3.SuspendLayout();
            this.optionsContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.permissionGroupsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionGroupsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grantedPermissionsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // objectPermissionsSplitContainerExtended
            // 
            resources.ApplyResources(this.objectPermissionsSplitContainerExtended, "objectPermissionsSplitContainerExtended");
            this.objectPermissionsSplitContainerExtended.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.objectPermissionsSplitContainerExtended.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.objectPermissionsSplitContainerExtended.Name = "objectPermissionsSplitContainerExtended";
            // 
            // objectPermissionsSplitContainerExtended.Panel1
            // 
            resources.ApplyResources(this.objectPermissionsSplitContainerExtended.Panel1, "objectPermissionsSplitContainerExtended.Panel1");
            this.objectPermissionsSplitContainerExtended.Panel1.Controls.Add(this.myPanelControl3);
            // 
            // objectPermissionsSplitContainerExtended.Panel2
            // 
            resources.ApplyResources(this.objectPermissionsSplitContainerExtended.Panel2, "objectPermissionsSplitContainerExtended.Panel2");
            this.objectPermissionsSplitContainerExtended.Panel2.Controls.Add(this.grantedPermissionsListView);
            // 
            // myPanelControl3
            // 
            resources.ApplyResources(this.myPanelControl3, "myPanelControl3");
            this.myPanelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myPanelControl3.Appearance.BackColor")));
            this.myPanelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myPanelControl3.Appearance.GradientMode")));
            this.myPanelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myPanelControl3.Appearance.Image")));
            this.myPanelControl3.Appearance.Options.UseBackColor = true;
            this.myPanelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl3.Controls.Add(this.buttonOptions);
            this.myPanelControl3.Controls.Add(this.permissionGroupsGridControl);
            this.myPanelControl3.Name = "myPanelControl3";
            // 
            // buttonOptions
            // 
            resources.ApplyResources(this.buttonOptions, "buttonOptions");
            this.buttonOptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions.Appearance.Font")));
            this.buttonOptions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOptions.Appearance.GradientMode")));
            this.buttonOptions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Appearance.Image")));
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.ContextMenuStrip = this.optionsContextMenuStrip;
            this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.WantDrawFocusRectangle = true;
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // optionsContextMenuStrip
            // 
            resources.ApplyResources(this.optionsContextMenuStrip, "optionsContextMenuStrip");
            this.optionsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newToolStripMenuItem,
                this.editToolStripMenuItem,
                this.deleteToolStripMenuItem,
                this.toolStripSeparator3,
                this.copySelectedPermissionsToClipboardToolStripMenuItem,
                this.pasteSelectedPermissionsFromClipboardToolStripMenuItem,
                this.toolStripSeparator1,
                this.membersOfSelectedGroupToolStripMenuItem,
                this.toolStripSeparator2,
                this.removePermissionsOfAllChildElementsToolStripMenuItem});
            this.optionsContextMenuStrip.Name = "optionsContextMenuStrip";
            this.optionsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.optionsContextMenuStrip_Opening);
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.buttonNewPermission_Click);
            // 
            // editToolStripMenuItem
            // 
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.buttonEditPermission_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.buttonDeletePermission_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // copySelectedPermissionsToClipboardToolStripMenuItem
            // 
            resources.ApplyResources(this.copySelectedPermissionsToClipboardToolStripMenuItem, "copySelectedPermissionsToClipboardToolStripMenuItem");
            this.copySelectedPermissionsToClipboardToolStripMenuItem.Name = "copySelectedPermissionsToClipboardToolStripMenuItem";
            this.copySelectedPermissionsToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copySelectedPermissionsToClipboardToolStripMenuItem_Click);
            // 
            // pasteSelectedPermissionsFromClipboardToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteSelectedPermissionsFromClipboardToolStripMenuItem, "pasteSelectedPermissionsFromClipboardToolStripMenuItem");
            this.pasteSelectedPermissionsFromClipboardToolStripMenuItem.Name = "pasteSelectedPermissionsFromClipboardToolStripMenuItem";
            this.pasteSelectedPermissionsFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pasteSelectedPermissionsFromClipboardToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // membersOfSelectedGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.membersOfSelectedGroupToolStripMenuItem, "membersOfSelectedGroupToolStripMenuItem");
            this.membersOfSelectedGroupToolStripMenuItem.Name = "membersOfSelectedGroupToolStripMenuItem";
            this.membersOfSelectedGroupToolStripMenuItem.Click += new System.EventHandler(this.membersOfSelectedGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // removePermissionsOfAllChildElementsToolStripMenuItem
            // 
            resources.ApplyResources(this.removePermissionsOfAllChildElementsToolStripMenuItem, "removePermissionsOfAllChildElementsToolStripMenuItem");
            this.removePermissionsOfAllChildElementsToolStripMenuItem.Name = "removePermissionsOfAllChildElementsToolStripMenuItem";
            this.removePermissionsOfAllChildElementsToolStripMenuItem.Click += new System.EventHandler(this.removePermissionsOfAllChildElementsToolStripMenuItem_Click);
            // 
            // permissionGroupsGridControl
            // 
            resources.ApplyResources(this.permissionGroupsGridControl, "permissionGroupsGridControl");
            this.permissionGroupsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("permissionGroupsGridControl.EmbeddedNavigator.AccessibleDescription");
            this.permissionGroupsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("permissionGroupsGridControl.EmbeddedNavigator.AccessibleName");
            this.permissionGroupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.permissionGroupsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.Anchor")));
            this.permissionGroupsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.BackgroundImage")));
            this.permissionGroupsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.permissionGroupsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.ImeMode")));
            this.permissionGroupsGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.MaximumSize")));
            this.permissionGroupsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.TextLocation")));
            this.permissionGroupsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("permissionGroupsGridControl.EmbeddedNavigator.ToolTip");
            this.permissionGroupsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("permissionGroupsGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.permissionGroupsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("permissionGroupsGridControl.EmbeddedNavigator.ToolTipTitle");
            this.permissionGroupsGridControl.MainView = this.permissionGroupsGridView;
            this.permissionGroupsGridControl.Name = "permissionGroupsGridControl";
            this.permissionGroupsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit1});
            this.permissionGroupsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.permissionGroupsGridView});
            // 
            // permissionGroupsGridView
            // 
            resources.ApplyResources(this.permissionGroupsGridView, "permissionGroupsGridView");
            this.permissionGroupsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.categoryGridColumn,
                this.gridColumn1,
                this.gridColumn7,
                this.entailGridColumn});
            this.permissionGroupsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.permissionGroupsGridView.GridControl = this.permissionGroupsGridControl;
            this.permissionGroupsGridView.GroupCount = 1;
            this.permissionGroupsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.permissionGroupsGridView.Name = "permissionGroupsGridView";
            this.permissionGroupsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.permissionGroupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.permissionGroupsGridView.OptionsBehavior.Editable = false;
            this.permissionGroupsGridView.OptionsCustomization.AllowFilter = false;
            this.permissionGroupsGridView.OptionsCustomization.AllowGroup = false;
            this.permissionGroupsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.permissionGroupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.permissionGroupsGridView.OptionsSelection.MultiSelect = true;
            this.permissionGroupsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.permissionGroupsGridView.OptionsView.ShowGroupPanel = false;
            this.permissionGroupsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.permissionGroupsGridView.OptionsView.ShowIndicator = false;
            this.permissionGroupsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.permissionGroupsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.permissionGroupsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.permissionGroupsListView_RowCellStyle);
            this.permissionGroupsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.permissionGroupsListView_SelectionChanged);
            this.permissionGroupsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.permissionGroupsListView_FocusedRowChanged);
            this.permissionGroupsGridView.DoubleClick += new System.EventHandler(this.permissionGroupsListView_DoubleClick);
            // 
            // categoryGridColumn
            // 
            resources.ApplyResources(this.categoryGridColumn, "categoryGridColumn");
            this.categoryGridColumn.FieldName = "Category";
            this.categoryGridColumn.Name = "categoryGridColumn";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "Image";
            this.gridColumn1.MaxWidth = 20;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureChecked")));
            this.repositoryItemCheckEdit1.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureUnchecked")));
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "Name";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // entailGridColumn
            // 
            this.entailGridColumn.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("entailGridColumn.AppearanceCell.GradientMode")));
            this.entailGridColumn.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("entailGridColumn.AppearanceCell.Image")));
            this.entailGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.entailGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.entailGridColumn.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("entailGridColumn.AppearanceHeader.GradientMode")));
            this.entailGridColumn.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("entailGridColumn.AppearanceHeader.Image")));
            this.entailGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.entailGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.entailGridColumn, "entailGridColumn");
            this.entailGridColumn.FieldName = "Entail";
            this.entailGridColumn.MaxWidth = 75;
            this.entailGridColumn.MinWidth = 75;
            this.entailGridColumn.Name = "entailGridColumn";
            this.entailGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // grantedPermissionsListView
            // 
            resources.ApplyResources(this.grantedPermissionsListView, "grantedPermissionsListView");
            this.grantedPermissionsListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grantedPermissionsListView.Appearance.Font")));
            this.grantedPermissionsListView.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grantedPermissionsListView.Appearance.GradientMode")));
            this.grantedPermissionsListView.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grantedPermissionsListView.Appearance.Image")));
            this.grantedPermissionsListView.Appearance.Options.UseFont = true;
            this.grantedPermissionsListView.Name = "grantedPermissionsListView";
            this.grantedPermissionsListView.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.grantedPermissionsListView.TabStop = false;
            this.grantedPermissionsListView.SelectedIndexChanged += new System.EventHandler(this.grantedPermissionsListView_SelectedIndexChanged);
            this.grantedPermissionsListView.DoubleClick += new System.EventHandler(this.grantedPermissionsListView_DoubleClick);
            // 
            // ObjectPermissionsControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ObjectPermissionsControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ObjectPermissionsControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ObjectPermissionsControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.objectPermissionsSplitContainerExtended);
            this.Name = "ObjectPermissionsControl";
            this.Load += new System.EventHandler(this.objectPermissionsControl_Load);
            this.VisibleChanged += new System.EventHandler(this.pagePermissionsEditUserControl_VisibleChanged);
            this.objectPermissionsSplitContainerExtended.Panel1.ResumeLayout(false);
            this.objectPermissionsSplitContainerExtended.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectPermissionsSplitContainerExtended)).EndInit();
            this.objectPermissionsSplitContainerExtended.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPanelControl3)).EndInit();
            this.myPanelControl3.ResumeLayout(false);
            this.optionsContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.permissionGroupsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionGroupsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grantedPermissionsListView)).EndInit();
            this.ResumeLayout(false);
        }

        #region Nested Types

        /// <summary>
        /// List item for the side list; the list box shows ToString, which returns the enum value's
        /// description text via StringHelper.
        /// </summary>
        private class AllowedObjectPermissionWrapper {
            private readonly AllowedObjectPermissions _allowedObjectPermission;

            public AllowedObjectPermissionWrapper(AllowedObjectPermissions allowedObjectPermission) {
                _allowedObjectPermission = allowedObjectPermission;
            }

            public override string ToString() {
                return StringHelper.GetEnumDescription(_allowedObjectPermission);
            }
        }

        /// <summary>
        /// Grid row model; its public property names match the column FieldNames, and
        /// Browsable(false) keeps Permission out of the bound columns.
        /// </summary>
        private class ObjectPermissionWrapper {
            private readonly ObjectPermission _permission;
            private readonly bool _allowEntail;
            private readonly int _elementToEditID;

            public ObjectPermissionWrapper(ObjectPermission permission, bool allowEntail, int elementToEditID) {
                _permission = permission;
                _allowEntail = allowEntail;
                _elementToEditID = elementToEditID;
            }

            [Browsable(false)]
            public ObjectPermission Permission {
                get { return _permission; }
            }

            public string Category {
                get { return _permission.UserGroupUICategoryName; }
            }

            /// <summary>
            /// True for a permission on the edited element itself, drawn as the checked picture;
            /// inherited rows show the unchecked one.
            /// </summary>
            public bool Image
            {
                get
                {
                    if (_permission.ObjectID == _elementToEditID)
                        return true;
                    return false;
                }
            }
            
            public string Name {
                get { return _permission.UserGroupName; }
            }

            /// <summary>
            /// Blank unless entail is allowed for the element and set on the permission; otherwise
            /// the localized yes text.
            /// </summary>
            public string Entail
            {
                get
                {
                    if (!_allowEntail || !_permission.Entail)
                        return String.Empty;
                    return Resources.SR___Yes;
                }
            }
        }

        #endregion

    }
}
