/*
 * Shows the permissions that apply to one permittable object in a grouped, read-only grid, and
 * lets the user create, edit, delete, copy, paste and inspect them from a drop-down menu.
 * Initialize sets the target object, and the grid is first filled when the control becomes
 * visible, from the object's CumulatedEffectivePermissions wrapped as ObjectPermissionWrapper
 * rows. Each action that stores or deletes permissions reloads the grid through fillPermissions
 * and then calls UpdateUI. UpdateUI works out which menu items are enabled from the selection, the
 * AllowNew and AllowEdit flags and the clipboard. Rows whose permission belongs to another object
 * are inherited: they are drawn grey, are skipped by Delete, and editing one stores the change
 * against this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Clipboard;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.UI.Permissions;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using MyMessageBox = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox;

namespace SybeNix.Main.Permissions
{
	/// <summary>
	/// Summary description for ObjectPermissionsControl.
	/// </summary>
	public class ObjectPermissionsControl : ExtendedUserControlBase
	{
		#region Private Fields

		private bool _allowEdit;
		private bool _allowNew;

		/// <summary>
		/// Target object; it is null until Initialize runs. Handlers and UpdateUI read its ID
		/// directly, so Initialize must be called before the user can open the menu.
		/// </summary>
		private IPermittableObject _elementToEdit;
		/// <summary>
		/// Set on the first visible state so that the grid is loaded once from VisibleChanged;
		/// later reloads come only from the action handlers.
		/// </summary>
		private bool _initialized;

		#endregion

		#region Designer

		private IContainer components;
		private MyGridControl permissionGroupsGridControl;
		private MyGridView permissionGroupsGridView;
		private GridColumn categoryGridColumn;
		private GridColumn gridColumn7;
		private GridColumn entailGridColumn;
		private GridColumn gridColumn1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private PopupMenu newPopupMenu;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton buttonOptions;
		private BarButtonItem buttonNew;
		private BarButtonItem buttonEdit;
		private BarButtonItem buttonDelete;
		private BarButtonItem buttonCopy;
		private BarButtonItem buttonPaste;
		private BarButtonItem buttonMembers;
		private BarButtonItem buttonRemoveChildPermissions;
		private GridColumn gridColumn2;

		/// <summary>
		/// The grid is grouped by Category, because GroupCount is 1 and the only sort entry is on
		/// categoryGridColumn. The popup behind buttonOptions holds all seven commands, and
		/// BeforePopup refreshes their enabled state each time it opens.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(ObjectPermissionsControl));
			permissionGroupsGridControl = new MyGridControl();
			permissionGroupsGridView = new MyGridView();
			categoryGridColumn = new GridColumn();
			gridColumn1 = new GridColumn();
			repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			gridColumn7 = new GridColumn();
			gridColumn2 = new GridColumn();
			entailGridColumn = new GridColumn();
			newPopupMenu = new PopupMenu(components);
			buttonNew = new BarButtonItem();
			buttonEdit = new BarButtonItem();
			buttonDelete = new BarButtonItem();
			buttonCopy = new BarButtonItem();
			buttonPaste = new BarButtonItem();
			buttonMembers = new BarButtonItem();
			buttonRemoveChildPermissions = new BarButtonItem();
			barManager = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonOptions = new ExtendedControlsLibrary.Skinning.CustomDropDownButton.MyDropDownButton();
			((System.ComponentModel.ISupportInitialize)permissionGroupsGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)permissionGroupsGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)newPopupMenu).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
			SuspendLayout();
			// 
			// permissionGroupsGridControl
			// 
			resources.ApplyResources(permissionGroupsGridControl, "permissionGroupsGridControl");
			permissionGroupsGridControl.MainView = permissionGroupsGridView;
			permissionGroupsGridControl.Name = "permissionGroupsGridControl";
			permissionGroupsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit1});
			permissionGroupsGridControl.ViewCollection.AddRange(new BaseView[] {
            permissionGroupsGridView});
			// 
			// permissionGroupsGridView
			// 
			permissionGroupsGridView.Columns.AddRange(new[] {
            categoryGridColumn,
            gridColumn1,
            gridColumn7,
            gridColumn2,
            entailGridColumn});
			resources.ApplyResources(permissionGroupsGridView, "permissionGroupsGridView");
			permissionGroupsGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			permissionGroupsGridView.GridControl = permissionGroupsGridControl;
			permissionGroupsGridView.GroupCount = 1;
			permissionGroupsGridView.Name = "permissionGroupsGridView";
			permissionGroupsGridView.OptionsBehavior.AllowIncrementalSearch = true;
			permissionGroupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			permissionGroupsGridView.OptionsBehavior.Editable = false;
			permissionGroupsGridView.OptionsCustomization.AllowFilter = false;
			permissionGroupsGridView.OptionsCustomization.AllowGroup = false;
			permissionGroupsGridView.OptionsDetail.EnableMasterViewMode = false;
			permissionGroupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			permissionGroupsGridView.OptionsSelection.MultiSelect = true;
			permissionGroupsGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
			permissionGroupsGridView.OptionsView.ShowGroupPanel = false;
			permissionGroupsGridView.OptionsView.ShowIndicator = false;
			permissionGroupsGridView.SortInfo.AddRange(new[] {
            new GridColumnSortInfo(categoryGridColumn, ColumnSortOrder.Ascending)});
			permissionGroupsGridView.RowCellStyle += permissionGroupsListView_RowCellStyle;
			permissionGroupsGridView.SelectionChanged += permissionGroupsListView_SelectionChanged;
			permissionGroupsGridView.FocusedRowChanged += permissionGroupsListView_FocusedRowChanged;
			permissionGroupsGridView.DoubleClick += permissionGroupsListView_DoubleClick;
			// 
			// categoryGridColumn
			// 
			resources.ApplyResources(categoryGridColumn, "categoryGridColumn");
			categoryGridColumn.FieldName = "Category";
			categoryGridColumn.Name = "categoryGridColumn";
			// 
			// gridColumn1
			// 
			resources.ApplyResources(gridColumn1, "gridColumn1");
			gridColumn1.ColumnEdit = repositoryItemCheckEdit1;
			gridColumn1.FieldName = "Image";
			gridColumn1.MaxWidth = 20;
			gridColumn1.Name = "gridColumn1";
			gridColumn1.OptionsColumn.FixedWidth = true;
			gridColumn1.OptionsColumn.ReadOnly = true;
			gridColumn1.OptionsColumn.ShowCaption = false;
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			repositoryItemCheckEdit1.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureChecked")));
			repositoryItemCheckEdit1.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureUnchecked")));
			// 
			// gridColumn7
			// 
			resources.ApplyResources(gridColumn7, "gridColumn7");
			gridColumn7.FieldName = "Name";
			gridColumn7.Name = "gridColumn7";
			// 
			// gridColumn2
			// 
			resources.ApplyResources(gridColumn2, "gridColumn2");
			gridColumn2.FieldName = "GrantedPermissions";
			gridColumn2.Name = "gridColumn2";
			// 
			// entailGridColumn
			// 
			entailGridColumn.AppearanceCell.Options.UseTextOptions = true;
			entailGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			entailGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			entailGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			resources.ApplyResources(entailGridColumn, "entailGridColumn");
			entailGridColumn.FieldName = "Entail";
			entailGridColumn.MaxWidth = 75;
			entailGridColumn.MinWidth = 75;
			entailGridColumn.Name = "entailGridColumn";
			entailGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// newPopupMenu
			// 
			newPopupMenu.LinksPersistInfo.AddRange(new[] {
            new LinkPersistInfo(buttonNew),
            new LinkPersistInfo(buttonEdit),
            new LinkPersistInfo(buttonDelete),
            new LinkPersistInfo(buttonCopy, true),
            new LinkPersistInfo(buttonPaste),
            new LinkPersistInfo(buttonMembers, true),
            new LinkPersistInfo(buttonRemoveChildPermissions, true)});
			newPopupMenu.Manager = barManager;
			newPopupMenu.Name = "newPopupMenu";
			newPopupMenu.BeforePopup += newPopupMenu_BeforePopup;
			// 
			// buttonNew
			// 
			resources.ApplyResources(buttonNew, "buttonNew");
			buttonNew.Id = 1;
			buttonNew.Name = "buttonNew";
			buttonNew.ItemClick += buttonNew_ItemClick;
			// 
			// buttonEdit
			// 
			resources.ApplyResources(buttonEdit, "buttonEdit");
			buttonEdit.Id = 2;
			buttonEdit.Name = "buttonEdit";
			buttonEdit.ItemClick += buttonEdit_ItemClick;
			// 
			// buttonDelete
			// 
			resources.ApplyResources(buttonDelete, "buttonDelete");
			buttonDelete.Id = 3;
			buttonDelete.Name = "buttonDelete";
			buttonDelete.ItemClick += buttonDelete_ItemClick;
			// 
			// buttonCopy
			// 
			resources.ApplyResources(buttonCopy, "buttonCopy");
			buttonCopy.Id = 4;
			buttonCopy.Name = "buttonCopy";
			buttonCopy.ItemClick += buttonCopy_ItemClick;
			// 
			// buttonPaste
			// 
			resources.ApplyResources(buttonPaste, "buttonPaste");
			buttonPaste.Id = 5;
			buttonPaste.Name = "buttonPaste";
			buttonPaste.ItemClick += buttonPaste_ItemClick;
			// 
			// buttonMembers
			// 
			resources.ApplyResources(buttonMembers, "buttonMembers");
			buttonMembers.Id = 6;
			buttonMembers.Name = "buttonMembers";
			buttonMembers.ItemClick += buttonMembers_ItemClick;
			// 
			// buttonRemoveChildPermissions
			// 
			resources.ApplyResources(buttonRemoveChildPermissions, "buttonRemoveChildPermissions");
			buttonRemoveChildPermissions.Id = 7;
			buttonRemoveChildPermissions.Name = "buttonRemoveChildPermissions";
			buttonRemoveChildPermissions.ItemClick += buttonRemoveChildPermissions_ItemClick;
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] {
            buttonNew,
            buttonEdit,
            buttonDelete,
            buttonCopy,
            buttonPaste,
            buttonMembers,
            buttonRemoveChildPermissions});
			barManager.MaxItemId = 8;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			// 
			// buttonOptions
			// 
			resources.ApplyResources(buttonOptions, "buttonOptions");
			buttonOptions.Appearance.Font = ((Font)(resources.GetObject("buttonOptions.Appearance.Font")));
			buttonOptions.Appearance.Options.UseFont = true;
			buttonOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.ShowFocusDarkBorder;
			buttonOptions.DropDownControl = newPopupMenu;
			buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
			buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			buttonOptions.MenuManager = barManager;
			buttonOptions.Name = "buttonOptions";
			// 
			// ObjectPermissionsControl
			// 
			Appearance.BackColor = ((Color)(resources.GetObject("ObjectPermissionsControl.Appearance.BackColor")));
			Appearance.Font = ((Font)(resources.GetObject("ObjectPermissionsControl.Appearance.Font")));
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonOptions);
			Controls.Add(permissionGroupsGridControl);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "ObjectPermissionsControl";
			resources.ApplyResources(this, "$this");
			Load += objectPermissionsControl_Load;
			VisibleChanged += pagePermissionsEditUserControl_VisibleChanged;
			((System.ComponentModel.ISupportInitialize)permissionGroupsGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)permissionGroupsGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)newPopupMenu).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager).EndInit();
			ResumeLayout(false);
		}
		#endregion

		#region Constructor / Destructor

		public ObjectPermissionsControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Changing the flag immediately recomputes the enabled menu items, except in design mode.
		/// </summary>
		public bool AllowNew
		{
			get { return _allowNew; }
			set
			{
				_allowNew = value;

				if (!DesignModeHelper.IsDesignMode)
				{
					UpdateUI();
				}
			}
		}

		public bool AllowEdit
		{
			get { return _allowEdit; }
			set
			{
				_allowEdit = value;

				if (!DesignModeHelper.IsDesignMode)
				{
					UpdateUI();
				}
			}
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// False while no object is set. It decides both whether the Entail column survives Load
		/// and the flag passed to each row wrapper.
		/// </summary>
		private bool allowEntail
		{
			get { return (_elementToEdit != null) && _elementToEdit.AllowEntail; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised after the user confirms a new permission and before it is stored. Having any
		/// subscriber also enables New when no object has been set (see UpdateUI).
		/// </summary>
		public event EventHandler BeforeAdd;

		private void onBeforeAdd(EventArgs args)
		{
			if (BeforeAdd != null)
			{
				BeforeAdd(this, args);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Example: with two data rows selected, Edit and Members are off and Copy is on. Delete
		/// stays on only if at least one of the two permissions has this object's ID. Paste depends
		/// only on whether ObjectPermissions are on the clipboard for cut or copy.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			int selectedCount = permissionGroupsGridView.GetSelectedDataRowCount();
			buttonEdit.Enabled = AllowEdit && (selectedCount == 1);
			buttonDelete.Enabled = selectedCount > 0;
			buttonMembers.Enabled = selectedCount == 1;
			buttonNew.Enabled = AllowNew && (!DBObjectBase.IsNullOrEmpty((DBObjectBase)_elementToEdit) || (BeforeAdd != null));

			// getSelectedPermissions drops category group rows, so a selection of only inherited
			// rows or only group rows turns Delete off.
			if (buttonDelete.Enabled && !getSelectedPermissions().Any(permission => permission.ObjectID == _elementToEdit.ID))
			{
				buttonDelete.Enabled = false;
			}

			buttonCopy.Enabled = selectedCount > 0;
			buttonPaste.Enabled = SybeNixClipboard.IsOnClipboard<ObjectPermission>(SybeNixClipboardBase.ForWhat.CutOrCopy);
		}

		/// <summary>
		/// Only stores the target and refreshes the buttons. It does not reload the grid; rows
		/// appear on first visibility or after an action.
		/// </summary>
		public void Initialize(IPermittableObject permittableObject)
		{
			_elementToEdit = permittableObject;

			UpdateUI();
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// If Initialize has not run by Load, allowEntail is false and the Entail column is removed
		/// for good, even if an entail-capable object is set later.
		/// </summary>
		private void objectPermissionsControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				var form = FindForm();
				if (form != null)
				{
					form.Closing += pagePermissionsEditUserControl_Closing;
				}
				if (!allowEntail)
				{
					permissionGroupsGridView.Columns.Remove(entailGridColumn);
				}

				UpdateUI();
			}
		}

		private void pagePermissionsEditUserControl_Closing(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// The state is refreshed first so that Edit's enabled flag matches the row that was just
		/// double-clicked before the click is forwarded.
		/// </summary>
		private void permissionGroupsListView_DoubleClick(object sender, EventArgs e)
		{
			UpdateUI();

			if (permissionGroupsGridView.GetSelectedDataRowCount() > 0)
			{
				buttonEdit.PerformClick();
			}
		}

		private void pagePermissionsEditUserControl_VisibleChanged(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				if (Visible && !_initialized)
				{
					_initialized = true;
					AppHost.MainHost.Current.CurrentProject.UserManager.GetAllUserGroupCount();
					fillPermissions();
					UpdateUI();
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole row list on every call. With no target or no permission collection,
		/// the grid is bound to an empty list.
		/// </summary>
		private void fillPermissions()
		{
			var permWrapperList = new List<ObjectPermissionWrapper>();

			var objectPermissionCollection = _elementToEdit?.CumulatedEffectivePermissions;
			if (objectPermissionCollection != null)
			{
				permWrapperList.AddRange(objectPermissionCollection.Select(permission => new ObjectPermissionWrapper(permission, allowEntail, _elementToEdit.ID)));
			}

			permissionGroupsGridControl.DataSource = permWrapperList;
			permissionGroupsGridView.RefreshData();
		}

		/// <summary>
		/// The permissions of the selected rows; selected category group rows have none.
		/// </summary>
		private IEnumerable<ObjectPermission> getSelectedPermissions()
		{
			return permissionGroupsGridView.GetSelectedRows().Select(item => permissionGroupsGridView.GetRow(item) as ObjectPermissionWrapper).Where(op => op != null).Select(op => op.Permission);
		}

		private bool canAddPermission(ObjectPermission permission)
		{
			// True when no data row in the grid has the same user group. With no rows, All over
			// the empty sequence returns true.
			return Enumerable.Range(0, permissionGroupsGridView.DataRowCount).Select(item => (ObjectPermissionWrapper)permissionGroupsGridView.GetRow(item)).All(op => op.Permission.UserGroupID != permission.UserGroupID);
		}

		/// <summary>
		/// Group rows and this object's own permissions keep the default colour; permissions
		/// inherited from another object are greyed.
		/// </summary>
		private void permissionGroupsListView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			var permWrapper = permissionGroupsGridView.GetRow(e.RowHandle) as ObjectPermissionWrapper;
			if (permWrapper == null || permWrapper.Permission.ObjectID == _elementToEdit.ID)
			{
				e.Appearance.ForeColor = Color.Empty;
			}
			else
			{
				e.Appearance.ForeColor = Color.Gray;
			}
		}

		private void permissionGroupsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!DesignMode)
			{
				UpdateUI();
			}
		}

		private void permissionGroupsListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (!DesignMode)
			{
				UpdateUI();
			}
		}

		/// <summary>
		/// The new permission is created and filled in by the dialog. Nothing is stored unless the
		/// dialog returns OK.
		/// </summary>
		private void buttonNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			var newPermission = AppHost.MainHost.Current.CurrentProject.ObjectPermissionManager.CreateNewObjectPermission();
			newPermission.Object = _elementToEdit;

			using (var editForm = new ObjectPermissionEditForm())
			{
				editForm.Initialize(_elementToEdit, newPermission);
				if (editForm.ShowDialog(this) == DialogResult.OK)
				{
					onBeforeAdd(EventArgs.Empty);
					// Object is assigned again after BeforeAdd, so the stored permission refers to
					// whatever _elementToEdit holds at that moment.
					newPermission.Object = _elementToEdit;
					newPermission.Store();
					fillPermissions();

					UpdateUI();
				}
			}
		}
		
		/// <summary>
		/// Uses the first selected row; Edit is enabled only when exactly one data row is selected
		/// and AllowEdit is set.
		/// </summary>
		private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var selectedPermission = ((ObjectPermissionWrapper)permissionGroupsGridView.GetRow(permissionGroupsGridView.GetSelectedRows()[0])).Permission;
			// The dialog edits a clone, so cancelling or making no change leaves the selected
			// permission untouched.
			var newPermission = (ObjectPermission)selectedPermission.Clone();
			bool isInherited = selectedPermission.ObjectID != _elementToEdit.ID;
			using (var editForm = new ObjectPermissionEditForm())
			{
				editForm.Initialize(_elementToEdit, newPermission);
				if (editForm.ShowDialog(this) == DialogResult.OK)
				{
					// Only a change to Entail or AllowedPermissions is written; any other field
					// changed in the dialog is ignored.
					if (newPermission.Entail != selectedPermission.Entail || 
						newPermission.AllowedPermissions != selectedPermission.AllowedPermissions)
					{
						selectedPermission.CopyFrom(newPermission);
						// For an inherited permission, the IDs are reset and Object is set to this
						// object. The change is then stored against this object instead of the
						// object it came from.
						if (isInherited)
						{
							selectedPermission.ResetID();
							selectedPermission.ResetUniqueID();
							selectedPermission.Object = _elementToEdit;
						}
						selectedPermission.Store();
						fillPermissions();

						UpdateUI();
					}
				}
			}
		}

		/// <summary>
		/// The confirmation defaults to Cancel. Inherited permissions in the selection are skipped
		/// silently, as the message text warns.
		/// </summary>
		private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (MyMessageBox.Show(new MyMessageBoxInformation
			{
				Owner = this,
				Text = Resources.SR_ObjectPermissionsControl_buttonDeletePermissionClick_SelectedPermissionPleaseNoteThatInheritedPermissionsWillNotBeDeleted,
				Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(System.Windows.Forms.DialogResult.Yes, Resources.SR_Delete)
				.SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
			{
				foreach (var selectedPermission in getSelectedPermissions())
				{
					if (selectedPermission.ObjectID == _elementToEdit.ID)
					{
						selectedPermission.Delete();
					}
				}

				fillPermissions();
				UpdateUI();
			}
		}

		/// <summary>
		/// Group rows are excluded, so only real permissions reach the clipboard. UpdateUI
		/// afterwards lets Paste become enabled.
		/// </summary>
		private void buttonCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (new WaitCursor(this))
			{
				var objPermList = new ObjectPermissionCollection();
				objPermList.AddRange(getSelectedPermissions());

				using (new WaitCursor(this, WaitCursorOption.AnimateSilencing))
				{
					SybeNixClipboard.PutOnClipboard(objPermList, true);
				}

				UpdateUI();
			}
		}

		/// <summary>
		/// The clipboard must hold a non-empty collection with at least one non-null element;
		/// otherwise a warning is shown. Content placed there by a cut throws instead of pasting.
		/// </summary>
		private void buttonPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			ObjectPermissionCollection objectsToPaste;
			bool isCopy;

			if (SybeNixClipboard.GetFromClipboard(out objectsToPaste, out isCopy))
			{
				if ((objectsToPaste == null) || (objectsToPaste.Count <= 0) || (!objectsToPaste.ContainsNonNullElements))
				{
					MyMessageBox.Show(new MyMessageBoxInformation
					{
						Owner = this,
						Text = Resources.SR_TestUnitTreeContextMenuStrip_pasteElement_NotFound,
						Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
						Buttons = MessageBoxButtons.OK,
						Icon = MessageBoxIcon.Warning
					});
					return;
				}
				if (!isCopy)
				{
					throw new IndexOutOfRangeException("Only copy is supported.");
				}

				permissionGroupsGridView.ClearSelection();

				int elementsAdded = 0;
				int elementsNotAdded = 0;

				foreach (var objectPermission in objectsToPaste)
				{
					// Null or empty entries, and permissions whose user group already has a row,
					// are counted as not added.
					if (!DBObjectBase.IsNullOrEmpty(objectPermission) && canAddPermission(objectPermission))
					{
						// Each pasted permission is cloned, given fresh IDs and attached to this
						// object, so the copied source permission itself is not changed.
						var newPermission = (ObjectPermission)objectPermission.Clone();
						newPermission.ResetID();
						newPermission.ResetUniqueID();

						newPermission.Object = _elementToEdit;

						newPermission.Store();
						// The grid is reloaded after every store so that canAddPermission, which
						// scans the grid rows, also sees permissions pasted earlier in this loop.
						// Two entries for the same group therefore add only one.
						fillPermissions();

						elementsAdded++;
					}
					else
					{
						elementsNotAdded++;
					}
				}

				UpdateUI();


				// Example: pasting three permissions where one group already exists gives 2 added
				// and 1 not added, so PastResult02 is shown. If all three exist, PastResult01 is
				// shown; if none were skipped, no message appears.
				string resultText = null;
				if (elementsNotAdded > 0 && elementsAdded == 0)
				{
					// all elements have been already on the collection
					resultText = Resources.SR_ObjectPermissionsControl_PastResult01;
				}
				else if (elementsNotAdded > 0)
				{
					// at least one element has been already on the collection
					resultText = Resources.SR_ObjectPermissionsControl_PastResult02;
				}

				if (!string.IsNullOrEmpty(resultText))
				{
					MyMessageBox.Show(new MyMessageBoxInformation
					{
						Owner = this,
						Text = resultText,
						Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
						Buttons = MessageBoxButtons.OK,
						Icon = MessageBoxIcon.Information
					});
				}
			}
		}

		/// <summary>
		/// Opens the member list of the selected row's user group; Members is enabled only with
		/// exactly one data row selected.
		/// </summary>
		private void buttonMembers_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var form = new UserGroupUserListForm())
			{
				var selectedPermission = (ObjectPermissionWrapper)permissionGroupsGridView.GetRow(permissionGroupsGridView.GetSelectedRows()[0]);
				form.Initialize(selectedPermission.Permission.UserGroup);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Deletes permissions recursively below the target, as a non-cancelable job with a
		/// progress window. The grid is not reloaded here; only the button state is refreshed.
		/// </summary>
		private void buttonRemoveChildPermissions_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (MyMessageBox.Show(new MyMessageBoxInformation
			{
				Owner = this,
				Text = Resources.SR_ObjectPermissionsControl_RemoveChildPermissions,
				Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(System.Windows.Forms.DialogResult.Yes, Resources.SR_Remove)
				.SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
			{
				var longBackenWorkerParameter = new BackgroundWorkerLongProgressGuiParameters
				{	
					Worker = (s, a) => new PermittableObjectController(_elementToEdit.Project).DeleteAllPermissionsRecursive(_elementToEdit, true),
					CancellationMode = ProgressCancellationMode.NotCancelable
				};

				using (new BackgroundWorkerLongProgressGui(longBackenWorkerParameter))
				{
				}

				UpdateUI();
			}
		}

		/// <summary>
		/// The clipboard can change outside this control, so the enabled states are recomputed each
		/// time the menu opens.
		/// </summary>
		private void newPopupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			UpdateUI();
		}

		#endregion
	}
}
