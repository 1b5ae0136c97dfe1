/*
 * Shows the attachments of one IAttachmentAware parent in a grid and lets the user import files
 * (copied or linked), paste a clipboard image, and edit, open, delete or export the selected rows.
 * Initialize binds the parent and clears the _initialized flag, and checkAndInitialize then fills
 * the grid once from the parent's Attachments; load, visibility and count refreshes also call it.
 * After each change the grid is refilled from a fresh array and a count update is raised. That
 * update either goes to NeedUpdateAttachmentCount subscribers or rewrites the caption of the
 * nearest parent tab page. UpdateUI recomputes the button states and runs on most grid, focus and
 * form events.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Progress;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.ThreadPooling;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Main.UI.Attachments;

namespace SybeNix.Main.Attachments {
	/// <summary>
	/// This user control allows importing, editing, deleting, opening and
	/// exporting attachments from and to various data sources.
	/// </summary>
	public class AttachmentsControl : ExtendedUserControlBase {
		/// <summary>
		/// Both flags start true in the constructor; their setters call UpdateUI so the buttons
		/// follow a change at once.
		/// </summary>
		private bool _allowEdit;
		private bool _allowImport;

		/// <summary>
		/// Supplies the grid rows and receives every import; while it is null, refillGrid does
		/// nothing.
		/// </summary>
		private IAttachmentAware _attachmentParent;

		/// <summary>
		/// Is the same object as _attachmentParent, cast to DBObjectBase; it drives the write check
		/// and is passed to the edit form.
		/// </summary>
		private DBObjectBase _elementToEdit;

		public AttachmentsControl() {
			_allowImport = true;
			_allowEdit = true;
			InitializeComponent();
		}

		/// <summary>
		/// Returns the number of attachments in this grid.
		/// </summary>
		public int AttachmentCount => attachmentsGridView.RowCount;

		/// <summary>
		/// Can the user import data for editing?
		/// </summary>
		public bool AllowImport {
			get => _allowImport;
			set {
				_allowImport = value;
				UpdateUI();
			}
		}

		/// <summary>
		/// Can the user edit data?
		/// </summary>
		public bool AllowEdit {
			get => _allowEdit;
			set {
				_allowEdit = value;
				UpdateUI();
			}
		}

		/// <summary>
		/// Edit and Open need exactly one selected row, while Delete and Export need at least one.
		/// Import also needs a non-empty bound element or a BeforeImport subscriber. With no
		/// element bound, writable stays true.
		/// </summary>
		public override void UpdateUI() {
			base.UpdateUI();

			var writable = true;
			if (_elementToEdit != null) {
				writable = ControlsAreWritable(_elementToEdit);
			}

			var selectedCount = attachmentsGridView.GetSelectedDataRowCount();
			buttonEdit.Enabled = writable && AllowEdit && selectedCount == 1;
			buttonOpen.Enabled = selectedCount == 1;
			buttonImport.Enabled = writable && AllowImport && (!DBObjectBase.IsNullOrEmpty(_elementToEdit) || BeforeImport != null);
			// The clipboard button is hidden rather than disabled, and it shows only while the
			// clipboard holds an image.
			buttonImportFromClipboard.Visible = writable && AllowImport && ClipboardExtensions.SafeContainsImage() && (!DBObjectBase.IsNullOrEmpty(_elementToEdit) || BeforeImport != null);
			buttonDelete.Enabled = writable && AllowEdit && selectedCount > 0;
			buttonExport.Enabled = selectedCount > 0;
		}

		public void Initialize(IAttachmentAware attachmentParent) {
			// The cast throws InvalidCastException if the parent is not a DBObjectBase.
			_elementToEdit = (DBObjectBase)attachmentParent;
			_attachmentParent = attachmentParent;
			// Clearing the data source and the flag makes checkAndInitialize refill the grid for
			// the new parent, even if one was already loaded.
			attachmentsGridControl.DataSource = null;
			_initialized = false;
			checkAndInitialize();

			// Without linking, the split button acts as a plain import button, and the Link menu
			// item cannot be reached.
			if (!MainHost.Current.CurrentProject.Settings.AllowAttachmentLinking) {
				// Only use a button without a dropdown arrows and without
				// the dropdown menu.
				buttonImport.DropDownArrowStyle = DropDownArrowStyle.Hide;
				buttonImport.DropDownControl = null;
			}

			UpdateUI();
		}

		private void AttachmentsControl_Load(object sender, EventArgs e) {
			if (!DesignMode) {
				UpdateUI();

				var activeForm = FindForm();
				if (activeForm != null) {
					// These lambdas recompute the buttons, including the clipboard check, whenever
					// the form is activated or focused; they are never unsubscribed.
					activeForm.Activated += (a, b) => { UpdateUI(); };
					activeForm.GotFocus += (a, b) => { UpdateUI(); };
				}

				checkAndInitialize();
			}
		}

		/// <summary>
		/// Walks up the Parent chain and returns the first XtraTabPage, or null if there is none.
		/// </summary>
		private Control findParentTab() {
			for (Control activeControl = Parent; activeControl != null; activeControl = activeControl.Parent) {
				if (activeControl is XtraTabPage) {
					return activeControl;
				}
			}
			return null;
		}

		private void attachmentsGridView_DoubleClick(object sender, EventArgs e) {
			// Refreshes the button states first so the Open click matches the current selection.
			UpdateUI();
			if (attachmentsGridView.GetSelectedDataRowCount() > 0) {
				buttonOpen.PerformClick();
			}
		}

		private void buttonImport_Click(object sender, EventArgs e) {
			coreDoImport(false);
		}

		private void buttonMenuImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			buttonImport_Click(sender, e);
		}

		private void buttonMenuLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			coreDoImport(true);
		}

		/// <summary>
		/// Reopens the last import folder, or the Personal folder if the stored path is empty or no
		/// longer exists. It imports every chosen file, with linkDynamically deciding between
		/// linking and copying, and then remembers the folder.
		/// </summary>
		private void coreDoImport(bool linkDynamically) {
			var fallbackImportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string importFolder = (string)PersistanceHelper.RestoreValue("AttachmentImportFolderPath", fallbackImportFolder);

			if (string.IsNullOrEmpty(importFolder) || !Directory.Exists(importFolder)) {
				// Remembered folder was invalid, use a new one
				importFolder = fallbackImportFolder;
			}

			using (var dialog = new OpenFileDialog()) {
				dialog.Filter = new AttachmentLimitController(MainHost.Current.CurrentProject).GetOpenFilter()
					?? Resources.SR_AttachmentsControl_buttonImportClick_AllFiles + "|" + "*.*";
				dialog.FilterIndex = 0;
				dialog.InitialDirectory = importFolder;
				dialog.CheckFileExists = true;
				dialog.Multiselect = true;

				if (dialog.ShowDialog(this) == DialogResult.OK) {
					// The limit check runs before BeforeImport is raised and before any file is
					// imported.
					new AttachmentLimitController(MainHost.Current.CurrentProject).CheckAllowed(dialog.FileNames);

					OnBeforeImport(EventArgs.Empty);
					var fileNames = dialog.FileNames;

					// Speed is nice, but order is more nice ;) Thus, we import
					// the files sequentially.
					using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters {
						ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,

						Worker = (s, a) => {
							var bglp = (BackgroundWorkerLongProgress)s;
							var files = fileNames;
							foreach (var fileName in files) {
								// Cancellation is checked before each file, so a cancel stops
								// between files and keeps those already imported.
								CancelHelper.CheckThrowCancel(bglp);

								MainHost.Current.CurrentProject.AttachmentManager
									.ImportFile(new FileInfo(fileName), linkDynamically, _attachmentParent);
							}
						},

						CancellationMode = ProgressCancellationMode.Cancelable
					})) {
					}

					// FileName is the first selected file; all selected files share its folder.
					PersistanceHelper.SaveValue("AttachmentImportFolderPath", Path.GetDirectoryName(dialog.FileName));

					// The count update raised here still reads the old rows, because
					// checkAndInitialize does not refill an initialized grid; refillGrid raises
					// the update again once the new rows are bound.
					onAfterImport(EventArgs.Empty);
					refillGrid();
				}
			}
		}

		/// <summary>
		/// Gets called before an import is done.
		/// </summary>
		public event EventHandler BeforeImport;

		private void OnBeforeImport(EventArgs args) {
			BeforeImport?.Invoke(this, args);
		}

		/// <summary>
		/// In cases where the parent tab page does not hold a direct reference
		/// to this control the control assumes that the first parent tab
		/// contains the counter. Thus, very complicated cases require this
		/// event to work well.
		/// </summary>
		public event EventHandler NeedUpdateAttachmentCount;

		/// <summary>
		/// With no subscribers, the first ancestor tab gets the formatted count, and nothing
		/// happens if there is none. checkAndInitialize makes sure the grid was filled once before
		/// AttachmentCount is read.
		/// </summary>
		private void OnNeedUpdateAttachmentCount(EventArgs args) {
			var handler = NeedUpdateAttachmentCount;
			if (handler == null) {
				var parentTab = findParentTab();
				if (parentTab != null) {
					checkAndInitialize();
					parentTab.Text = string.Format(Resources.AttachmentCount, AttachmentCount);
				}
			}
			else {
				checkAndInitialize();
				handler(this, args);
			}
		}

		/// <summary>
		/// Gets called after an import is done.
		/// </summary>
		public event EventHandler AfterImport;

		private void onAfterImport(EventArgs args) {
			OnNeedUpdateAttachmentCount(EventArgs.Empty);
			AfterImport?.Invoke(this, args);
		}

		/// <summary>
		/// Force the control to re-evaluate the attachment count.
		/// </summary>
		/// <param name="force"></param>
		public void UpdateAttachmentCount(bool force) {
			// Clearing the flag makes the following checkAndInitialize rebuild the grid from the
			// parent before the count is taken.
			if (force) {
				_initialized = false;
			}

			UpdateAttachmentCount();
		}

		public void UpdateAttachmentCount() {
			OnNeedUpdateAttachmentCount(EventArgs.Empty);
		}

		private void buttonEdit_Click(object sender, EventArgs e) {
			// Takes the first selected row; UpdateUI enables Edit only when exactly one row is
			// selected.
			var attachment = (Attachment)attachmentsGridView.GetRow(attachmentsGridView.GetSelectedRows()[0]);
			var attachmentClone = attachment.Clone() as Attachment;
			using (var form = new AttachmentEditForm()) {
				form.Initialize(_elementToEdit, attachmentClone);
				if (form.ShowDialog(this) == DialogResult.OK) {
					// The form edits a clone, and only OK copies the changes back and stores them,
					// so Cancel leaves the row unchanged.
					attachment.CopyFrom(attachmentClone);
					attachment.Store();

					refillGrid();
					UpdateUI();
				}
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e) {
			// The confirmation defaults to the second button (No), so pressing Enter does not
			// delete.
			var result = new MyMessageBoxInformation {
				Owner = this,
				Text = Resources.SR_AttachmentsControl_buttonDeleteClick_DoYouReallyWantToDeleteTheSelectedAttachments,
				Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel);

			if (MyMessageBox.Show(result) == DialogResult.Yes) {
				// The row handles are read before any delete, and the grid is rebuilt only after
				// the loop, so the handles stay tied to the same rows.
				var attachments = attachmentsGridView.GetSelectedRows();
				foreach (var attachmentInternal in attachments) {
					((Attachment)attachmentsGridView.GetRow(attachmentInternal)).Delete();
					OnNeedUpdateAttachmentCount(EventArgs.Empty);
				}

				refillGrid();
				UpdateUI();
			}
		}

		private void buttonOpen_Click(object sender, EventArgs e) {
			var attachment = (Attachment)attachmentsGridView.GetRow(attachmentsGridView.GetSelectedRows()[0]);
			// Hands the file's full path to the shell, which opens it with its associated program.
			MainHost.Current.ShellExecute(attachment.FilePath.FullName);
		}

		private void AttachmentsControl_VisibleChanged(object sender, EventArgs e) {
			if (!DesignMode && Visible) {
				checkAndInitialize();
				UpdateUI();
			}
		}

		/// <summary>
		/// Turns the first grid fill into a lazy, one-time step; Initialize and
		/// UpdateAttachmentCount(true) reset it.
		/// </summary>
		private bool _initialized;

		private void checkAndInitialize() {
			if (!_initialized) {
				_initialized = true;
				refillGrid();
			}
		}

		private void refillGrid() {
			if (_attachmentParent != null) {
				// Binds a snapshot array, so later changes to the parent's collection show up only
				// after the next refill.
				attachmentsGridControl.DataSource = _attachmentParent.Attachments.ToArray();
				OnNeedUpdateAttachmentCount(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Sorts the size and date columns by their raw FileSize and FileChangeDate values instead
		/// of their display text. Comparing text would put "10 …" before "9 …". Comparer.Default
		/// orders null before any value.
		/// </summary>
		private void attributesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
			if (e.Column == sizeGridColumn) {
				object value1 = attachmentsGridView.GetListSourceRowCellValue(e.ListSourceRowIndex1, "FileSize");
				object value2 = attachmentsGridView.GetListSourceRowCellValue(e.ListSourceRowIndex2, "FileSize");
				e.Handled = true;

				e.Result = Comparer.Default.Compare(value1, value2);
			}
			else if (e.Column == fileChangeDateGridColumn) {
				object value1 = attachmentsGridView.GetListSourceRowCellValue(e.ListSourceRowIndex1, "FileChangeDate");
				object value2 = attachmentsGridView.GetListSourceRowCellValue(e.ListSourceRowIndex2, "FileChangeDate");
				e.Handled = true;

				e.Result = Comparer.Default.Compare(value1, value2);
			}
		}

		private void attachmentsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
			UpdateUI();
		}

		private void attachmentsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			UpdateUI();
		}

		private void buttonImportFromClipboard_Click(object sender, EventArgs e) {
			// The grid and counter are refreshed only when the clipboard import reports success.
			if (AttachmentImportController.ImportImageFromClipboard(_attachmentParent)) {
				onAfterImport(EventArgs.Empty);
				refillGrid();
			}
		}

		private void AttachmentsControl_Enter(object sender, EventArgs e) {
			if (!DesignMode) {
				UpdateUI();
			}
		}

		private void buttonExport_Click(object sender, EventArgs e) {
			// Starts in the last export folder, and only after the user confirms does it store the
			// newly chosen folder.
			using (var fd = new FolderBrowserDialog()) {
				string fallbackImportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				var exportFolder = PersistanceHelper.RestoreValue("LastAttachmentExportFolderPath", fallbackImportFolder) as string;

				fd.SelectedPath = exportFolder;
				if (fd.ShowDialog(this) == DialogResult.OK) {
					PersistanceHelper.SaveValue("LastAttachmentExportFolderPath", fd.SelectedPath);

					using (new WaitCursor(this)) {
						var rowHandles = attachmentsGridView.GetSelectedRows();
						var attachments = rowHandles.Select(item => ((Attachment)attachmentsGridView.GetRow(item)));
						foreach (var attachment in attachments) {
							var filename = attachment.GetExportFileName();
							// Existing files are overwritten, so two attachments with the same
							// export name leave only the later one's copy.
							attachment.FilePath.CopyTo(Path.Combine(fd.SelectedPath, filename), true);
						}
					}
				}
			}
		}

		private void attachmentsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
			// Negative handles are not data rows, and only data rows are cast to Attachment;
			// linked attachments are drawn in blue.
			if (e.RowHandle >= 0) {
				if (((Attachment)attachmentsGridView.GetRow(e.RowHandle)).IsDynamicallyLinked) {
					e.Appearance.ForeColor = Color.Blue;
					e.Appearance.Options.UseForeColor = true;
				}
			}
		}

		private System.ComponentModel.IContainer components;
		private MySimpleButton buttonEdit;
		private MySimpleButton buttonDelete;
		private MySimpleButton buttonOpen;
		private MyGridControl attachmentsGridControl;
		private MyGridView attachmentsGridView;
		private GridColumn modifiedAtGridColumn;
		private GridColumn sizeGridColumn;
		private GridColumn fileChangeDateGridColumn;
		/// <summary>
		/// These hidden columns bind the raw FileExists, FileSize and FileChangeDate values next to
		/// the formatted display columns.
		/// </summary>
		private GridColumn nonVisibleFileExists;
		private GridColumn nonVisibleSizeNumeric;
		private GridColumn nonVisibleFileChangeDate;
		private MySimpleButton buttonImportFromClipboard;
		private MySimpleButton buttonExport;
		private DevExpress.XtraBars.PopupMenu newPopupMenu;
		private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private MyDropDownButton buttonImport;
		private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

		/// <summary>
		/// Disposes the component container, which owns the popup menu and bar manager, before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the child controls and wires every handler used above. buttonImport is a split
		/// button whose menu holds the Import and Link items, both managed by barManager.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentsControl));
			buttonEdit = new MySimpleButton();
			buttonDelete = new MySimpleButton();
			buttonOpen = new MySimpleButton();
			attachmentsGridControl = new MyGridControl();
			attachmentsGridView = new MyGridView();
			modifiedAtGridColumn = new GridColumn();
			sizeGridColumn = new GridColumn();
			fileChangeDateGridColumn = new GridColumn();
			nonVisibleFileExists = new GridColumn();
			nonVisibleSizeNumeric = new GridColumn();
			nonVisibleFileChangeDate = new GridColumn();
			buttonImportFromClipboard = new MySimpleButton();
			buttonExport = new MySimpleButton();
			newPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
			buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
			buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
			barManager = new DevExpress.XtraBars.BarManager(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			buttonImport = new MyDropDownButton();
			((System.ComponentModel.ISupportInitialize)attachmentsGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)attachmentsGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)newPopupMenu).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
			SuspendLayout();
			// 
			// buttonEdit
			// 
			resources.ApplyResources(buttonEdit, "buttonEdit");
			buttonEdit.Appearance.Font = (Font)resources.GetObject("buttonEdit.Appearance.Font");
			buttonEdit.Appearance.Options.UseFont = true;
			buttonEdit.Name = "buttonEdit";
			buttonEdit.WantDrawFocusRectangle = true;
			buttonEdit.Click += buttonEdit_Click;
			// 
			// buttonDelete
			// 
			resources.ApplyResources(buttonDelete, "buttonDelete");
			buttonDelete.Appearance.Font = (Font)resources.GetObject("buttonDelete.Appearance.Font");
			buttonDelete.Appearance.Options.UseFont = true;
			buttonDelete.Name = "buttonDelete";
			buttonDelete.WantDrawFocusRectangle = true;
			buttonDelete.Click += buttonDelete_Click;
			// 
			// buttonOpen
			// 
			resources.ApplyResources(buttonOpen, "buttonOpen");
			buttonOpen.Appearance.Font = (Font)resources.GetObject("buttonOpen.Appearance.Font");
			buttonOpen.Appearance.Options.UseFont = true;
			buttonOpen.Name = "buttonOpen";
			buttonOpen.WantDrawFocusRectangle = true;
			buttonOpen.Click += buttonOpen_Click;
			// 
			// attachmentsGridControl
			// 
			resources.ApplyResources(attachmentsGridControl, "attachmentsGridControl");
			attachmentsGridControl.Cursor = Cursors.Default;
			attachmentsGridControl.MainView = attachmentsGridView;
			attachmentsGridControl.Name = "attachmentsGridControl";
			attachmentsGridControl.ViewCollection.AddRange(new BaseView[] { attachmentsGridView });
			// 
			// attachmentsGridView
			// 
			attachmentsGridView.Columns.AddRange(new GridColumn[] {
				modifiedAtGridColumn,
				sizeGridColumn,
				fileChangeDateGridColumn,
				nonVisibleFileExists,
				nonVisibleSizeNumeric,
				nonVisibleFileChangeDate
			});
			resources.ApplyResources(attachmentsGridView, "attachmentsGridView");
			attachmentsGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			attachmentsGridView.GridControl = attachmentsGridControl;
			attachmentsGridView.Name = "attachmentsGridView";
			attachmentsGridView.OptionsBehavior.AllowIncrementalSearch = true;
			attachmentsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			attachmentsGridView.OptionsBehavior.Editable = false;
			attachmentsGridView.OptionsCustomization.AllowFilter = false;
			attachmentsGridView.OptionsCustomization.AllowGroup = false;
			attachmentsGridView.OptionsDetail.EnableMasterViewMode = false;
			attachmentsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			attachmentsGridView.OptionsSelection.MultiSelect = true;
			attachmentsGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
			attachmentsGridView.OptionsView.ShowGroupPanel = false;
			attachmentsGridView.OptionsView.ShowIndicator = false;
			attachmentsGridView.RowCellStyle += attachmentsGridView_RowCellStyle;
			attachmentsGridView.SelectionChanged += attachmentsGridView_SelectionChanged;
			attachmentsGridView.FocusedRowChanged += attachmentsGridView_FocusedRowChanged;
			attachmentsGridView.CustomColumnSort += attributesGridView_CustomColumnSort;
			attachmentsGridView.DoubleClick += attachmentsGridView_DoubleClick;
			// 
			// modifiedAtGridColumn
			// 
			resources.ApplyResources(modifiedAtGridColumn, "modifiedAtGridColumn");
			modifiedAtGridColumn.FieldName = "UserReadableName";
			modifiedAtGridColumn.Name = "modifiedAtGridColumn";
			// 
			// sizeGridColumn
			// 
			resources.ApplyResources(sizeGridColumn, "sizeGridColumn");
			sizeGridColumn.FieldName = "PrintableFileSize";
			sizeGridColumn.Name = "sizeGridColumn";
			sizeGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// fileChangeDateGridColumn
			// 
			resources.ApplyResources(fileChangeDateGridColumn, "gridColumn3");
			fileChangeDateGridColumn.FieldName = "FormattedFileChangeDate";
			fileChangeDateGridColumn.Name = "gridColumn3";
			fileChangeDateGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// nonVisibleFileExists
			// 
			resources.ApplyResources(nonVisibleFileExists, "nonVisibleFileExists");
			nonVisibleFileExists.FieldName = "FileExists";
			nonVisibleFileExists.Name = "nonVisibleFileExists";
			// 
			// nonVisibleSizeNumeric
			// 
			resources.ApplyResources(nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
			nonVisibleSizeNumeric.FieldName = "FileSize";
			nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
			// 
			// nonVisibleFileChangeDate
			// 
			resources.ApplyResources(nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
			nonVisibleFileChangeDate.FieldName = "FileChangeDate";
			nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
			// 
			// buttonImportFromClipboard
			// 
			resources.ApplyResources(buttonImportFromClipboard, "buttonImportFromClipboard");
			buttonImportFromClipboard.Appearance.Font = (Font)resources.GetObject("buttonImportFromClipboard.Appearance.Font");
			buttonImportFromClipboard.Appearance.Options.UseFont = true;
			buttonImportFromClipboard.Name = "buttonImportFromClipboard";
			buttonImportFromClipboard.WantDrawFocusRectangle = true;
			buttonImportFromClipboard.Click += buttonImportFromClipboard_Click;
			// 
			// buttonExport
			// 
			resources.ApplyResources(buttonExport, "buttonExport");
			buttonExport.Appearance.Font = (Font)resources.GetObject("buttonExport.Appearance.Font");
			buttonExport.Appearance.Options.UseFont = true;
			buttonExport.Name = "buttonExport";
			buttonExport.WantDrawFocusRectangle = true;
			buttonExport.Click += buttonExport_Click;
			// 
			// newPopupMenu
			// 
			newPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(buttonMenuImport),
				new DevExpress.XtraBars.LinkPersistInfo(buttonMenuLink)
			});
			newPopupMenu.Manager = barManager;
			newPopupMenu.Name = "newPopupMenu";
			// 
			// buttonMenuImport
			// 
			resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
			buttonMenuImport.Id = 0;
			buttonMenuImport.Name = "buttonMenuImport";
			buttonMenuImport.ItemClick += buttonMenuImport_ItemClick;
			// 
			// buttonMenuLink
			// 
			resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
			buttonMenuLink.Id = 1;
			buttonMenuLink.Name = "buttonMenuLink";
			buttonMenuLink.ItemClick += buttonMenuLink_ItemClick;
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { buttonMenuImport, buttonMenuLink });
			barManager.MaxItemId = 2;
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
			// buttonImport
			// 
			resources.ApplyResources(buttonImport, "buttonImport");
			buttonImport.Appearance.Font = (Font)resources.GetObject("buttonImport.Appearance.Font");
			buttonImport.Appearance.Options.UseFont = true;
			buttonImport.DropDownArrowStyle = DropDownArrowStyle.SplitButton;
			buttonImport.DropDownControl = newPopupMenu;
			buttonImport.MenuManager = barManager;
			buttonImport.Name = "buttonImport";
			buttonImport.Click += buttonImport_Click;
			// 
			// AttachmentsControl
			// 
			Appearance.Font = (Font)resources.GetObject("AttachmentsControl.Appearance.Font");
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonImport);
			Controls.Add(attachmentsGridControl);
			Controls.Add(buttonEdit);
			Controls.Add(buttonImportFromClipboard);
			Controls.Add(buttonExport);
			Controls.Add(buttonOpen);
			Controls.Add(buttonDelete);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "AttachmentsControl";
			resources.ApplyResources(this, "$this");
			Load += AttachmentsControl_Load;
			VisibleChanged += AttachmentsControl_VisibleChanged;
			Enter += AttachmentsControl_Enter;
			((System.ComponentModel.ISupportInitialize)attachmentsGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)attachmentsGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)newPopupMenu).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager).EndInit();
			ResumeLayout(false);
		}
	}
}
