/*
 * Shows one parent object's attachments in a read-only grid and opens the selected file with the
 * host's shell on double-click. Initialize sets the parent and clears the grid. The grid is filled
 * through checkAndInitialize, which Initialize, Load and VisibleChanged call, so it fills once per
 * parent unless a fill is forced. Each fill reports the count, either to NeedUpdateAttachmentCount
 * subscribers or, when there are none and the flag is set, to the caption of the enclosing tab
 * page. UpdateUI is rerun on load, form activation and focus, entering the control, and every grid
 * selection or focus change.
 */
namespace SybeNix.Main.Attachments 
{
	#region Using
	using System;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.ViewInfo;

	using SybeNix.Runtime.Code.BusinessLogic.Attachments;
	using SybeNix.RuntimeWindowsMain.Code.UI;
	using ZetaLongPaths;
	using SybeNix.Main.Helper.Base;
	using SybeNix.Runtime.Code.AppHost;
	using SybeNix.Runtime.Code.BusinessLogic.Base;
	using SybeNix.Main.AppHost;
	using DevExpress.Data;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Data;
	using System.Collections;
	using SybeNix.Runtime.Code.BusinessObjects.Base;
	#endregion

	#region Class AttachmentsReadOnlyControl
	/// <summary>
	/// Attachments Control (read only)
	/// </summary>
	public class AttachmentsReadOnlyControl : ExtendedUserControlBase 
	{		
		#region Fields

		/// <summary>
		/// Set by Initialize; while null, refillGrid does nothing and the grid stays empty.
		/// </summary>
		private IAttachmentAware _attachmentParent;
		/// <summary>
		/// The same object as _attachmentParent, cast to DBObjectBase so UpdateUI can pass it to
		/// ControlsAreWritable.
		/// </summary>
		private DBObjectBase _elementToEdit;
		/// <summary>
		/// True once the grid has been filled for the current parent; Initialize resets it so the
		/// next check refills.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// Consulted only when NeedUpdateAttachmentCount has no subscribers.
		/// </summary>
		private bool _wantReflectCountToTab;

		#endregion

		#region Construction

		/// <summary>
		/// Standard constructor
		/// </summary>
		public AttachmentsReadOnlyControl()
        {
			InitializeComponent();
		}
		
		#endregion

		#region Public methods
        /// <summary>
        /// The number of attachments
        /// </summary>
        public int AttachmentCount {
            get {
                return attachmentsGridView.RowCount;
            }
        }

		/// <summary>
		/// Set the fields to readonly if the passed object is in readonly mode
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();
			// Before Initialize no element is set, so only the base update runs.
			if(_elementToEdit != null)
			{
				ControlsAreWritable(_elementToEdit);
			}

	        attachmentsGridView.GetSelectedDataRowCount();
		}

        /// <summary>
        /// Initialize the control by assigning the attachment parent and initializes the contents. 
        /// </summary>
        /// <param name="attachmentParent">parent</param>
        /// <param name="forceFill">force fill</param>
	    /// <param name="wantReflectCountToTab">whether the tab of the tabpage should show the attachment count</param>
		public void Initialize(IAttachmentAware attachmentParent, bool forceFill, bool wantReflectCountToTab) {
			// The direct cast throws InvalidCastException if the parent is not a DBObjectBase.
			_elementToEdit = (DBObjectBase) attachmentParent;
			_attachmentParent = attachmentParent;
		    _wantReflectCountToTab = wantReflectCountToTab;
            // The grid is cleared and refilled below for the new parent.
            attachmentsGridControl.DataSource = null;
            _initialized = false;
		    // Because _initialized was just reset, this call refills whatever forceFill is.
		    checkAndInitialize(forceFill);			
			UpdateUI();
		}
        #endregion
			/// <summary>
			/// Called when the control is loaded
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>

        #region Private methods
        private void AttachmentsReadOnlyControl_Load(object sender, EventArgs e) {
			// In the designer no data is loaded and no form events are hooked.
			if(!DesignMode) {
				UpdateUI();

				var parentForm = FindForm();
				if (parentForm != null) {
				    parentForm.Activated += (a, b) => UpdateUI();
				    parentForm.GotFocus += (a, b) => UpdateUI();
				}
			    // Does nothing if Initialize already filled the grid before the control loaded.
			    checkAndInitialize(false);			
			}
		}
        /// <summary>
        /// Finds the parent tab
        /// </summary>
        /// <returns>parent tab or null</returns>
        private Control findParentTab()
        {
            // Walks up the parent chain and returns the nearest XtraTabPage, so nested panels
            // between this control and the tab are skipped.
            for ( Control current = Parent; current != null; current = current.Parent )
            {
                if (current is DevExpress.XtraTab.XtraTabPage)
                    return current;
            }
            return null;
        }

		private void attachmentsGridView_DoubleClick(object sender, System.EventArgs e)
		{
			UpdateUI();

			// Only on double-click on a Data row
			if(attachmentsGridView.GetSelectedDataRowCount() > 0 && attachmentsGridView.CalcHitInfo(attachmentsGridControl.PointToClient(MousePosition)).InDataRow) {
				doOpen();
			}
		}

        /// <summary>
        /// Occurs when the attachment count changes
        /// </summary>
        public event EventHandler NeedUpdateAttachmentCount;

        /// <summary>
	    /// Raises the <see cref="NeedUpdateAttachmentCount"/> event.
	    /// </summary>
	    /// <param name="args">EventArgs</param>
	    private void OnNeedUpdateAttachmentCount(EventArgs args)
	    {
	        // make a copy to be thread safe
	        EventHandler nuac = NeedUpdateAttachmentCount;
	        // Subscribers take precedence; the tab caption is touched only when nobody subscribed.
	        if (nuac != null) {
                // _initialized is already true during a fill, so this call returns without
                // refilling again.
                checkAndInitialize(false);			
	            nuac(this, args);
	        } else if (_wantReflectCountToTab) {
	            Control parent = findParentTab();
                if (parent != null) {
                    checkAndInitialize(false);			
                    // With three rows, the AttachmentCount resource format receives 3 and the
                    // result becomes the tab page's text.
                    parent.Text = String.Format(Properties.Resources.AttachmentCount, AttachmentCount);					
                }
	        }
	    }

		// Functionality
		private void doOpen()
		{
			// With several rows selected, only the first selected row is opened; the caller has
			// already checked that at least one is selected.
			Attachment attachment = (Attachment) attachmentsGridView.GetRow(attachmentsGridView.GetSelectedRows()[0]);
			MainHost.Current.ShellExecute(attachment.FilePath.FullName);
		}

		private void AttachmentsReadOnlyControl_VisibleChanged(object sender, EventArgs e)
		{
			// Becoming hidden does nothing; becoming visible fills the grid only if it has not
			// been filled yet.
			if(!DesignMode && Visible) {
			    checkAndInitialize(false);			
				UpdateUI();
			}
		}

	    /// <summary>
	    /// Check the status and initialize accordingly
	    /// </summary>
	    /// <param name="forceFill">If true force a new filling, else only fill if not previously initialized</param>
	    private void checkAndInitialize(bool forceFill)
	    {
	        // For example, Load fills the grid and a later VisibleChanged finds _initialized true
	        // and skips the refill; Initialize or forceFill true makes it fill again.
	        if (!_initialized || forceFill)
	        {
	            // Set before refillGrid so the checkAndInitialize calls made while raising the
	            // count event do not start a second fill.
	            _initialized = true;
	            refillGrid();					
	        }
	    }
	    private void refillGrid()
	    {
	        if (_attachmentParent != null) {
	            attachmentsGridControl.DataSource = _attachmentParent.Attachments.ToArray();
	            OnNeedUpdateAttachmentCount(EventArgs.Empty);
	        }
	    }

		#endregion

		#region Functions

		private void attributesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
			// When handled, the size column is ordered by the row's FileSize value and not by its
			// formatted PrintableFileSize text; any column other than the two checked here keeps
			// the grid's default sort.
			if (e.Column == sizeGridColumn) {
				DataRowView row1 = ((DataView) attachmentsGridView.DataSource)[e.ListSourceRowIndex1];
				DataRowView row2 = ((DataView) attachmentsGridView.DataSource)[e.ListSourceRowIndex2];
				// sort numerically by size
				e.Handled = true;
				e.Result = Comparer.Default.Compare(row1["FileSize"], row2["FileSize"]);
			} else if (e.Column == modifiedAtGridColumn) {
				// sort by change date
				DataRowView row1 = ((DataView) attachmentsGridView.DataSource)[e.ListSourceRowIndex1];
				DataRowView row2 = ((DataView) attachmentsGridView.DataSource)[e.ListSourceRowIndex2];
				// sort by date
				e.Handled = true;
				e.Result = Comparer.Default.Compare(row1["FileChangeDate"], row2["FileChangeDate"]);
			}
		}

		private void attachmentsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			UpdateUI();
		}

		private void attachmentsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateUI();
		}

		private void AttachmentsReadOnlyControl_Enter(object sender, EventArgs e)
		{
			if(!DesignMode)
				UpdateUI();
		}

		private void attachmentsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
			// Negative row handles are skipped, so only real data rows are cast to Attachment;
			// dynamically linked attachments are drawn in blue.
			if (e.RowHandle >= 0 && ((Attachment) attachmentsGridView.GetRow(e.RowHandle)).IsDynamicallyLinked) {
				e.Appearance.ForeColor = System.Drawing.Color.Blue;
				e.Appearance.Options.UseForeColor = true;
			}

		}
		#endregion
		#region Default implementations needed to make in-line editing work
		/// <summary>
		/// Free any allocated resources used by the control.
		/// </summary>
		/// <param name="disposing">
		/// True if the method is called by the user source code directly or from the Dispose() method.
		/// False if its called by the runtime from inside the finalizer.
		/// </param>
		protected override void Dispose(bool disposing) {
			// use standard .net algorithm (used by auto-generated designer code)
			if(disposing) {
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Layout and texts come from the resource file; the view is non-editable with
		/// multi-select, and the three nonVisible columns bind FileExists, FileSize and
		/// FileChangeDate.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentsReadOnlyControl));
			this.attachmentsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
			this.attachmentsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
			this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.attachmentsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attachmentsGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// attachmentsGridControl
			// 
			resources.ApplyResources(this.attachmentsGridControl, "attachmentsGridControl");
			this.attachmentsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			// 
			// attachmentsGridControl.EmbeddedNavigator
			// 
			this.attachmentsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("attachmentsGridControl.EmbeddedNavigator.AccessibleDescription");
			this.attachmentsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("attachmentsGridControl.EmbeddedNavigator.AccessibleName");
			this.attachmentsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.attachmentsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.Anchor")));
			this.attachmentsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.BackgroundImage")));
			this.attachmentsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.attachmentsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.ImeMode")));
			this.attachmentsGridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.MaximumSize")));
			this.attachmentsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.TextLocation")));
			this.attachmentsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("attachmentsGridControl.EmbeddedNavigator.ToolTip");
			this.attachmentsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("attachmentsGridControl.EmbeddedNavigator.ToolTipIconType")));
			this.attachmentsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("attachmentsGridControl.EmbeddedNavigator.ToolTipTitle");
			this.attachmentsGridControl.MainView = this.attachmentsGridView;
			this.attachmentsGridControl.Name = "attachmentsGridControl";
			this.attachmentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.attachmentsGridView});
			// 
			// attachmentsGridView
			// 
			resources.ApplyResources(this.attachmentsGridView, "attachmentsGridView");
			this.attachmentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.modifiedAtGridColumn,
            this.sizeGridColumn,
            this.gridColumn3,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
			this.attachmentsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.attachmentsGridView.GridControl = this.attachmentsGridControl;
			this.attachmentsGridView.Name = "attachmentsGridView";
			this.attachmentsGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.attachmentsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.attachmentsGridView.OptionsBehavior.Editable = false;
			this.attachmentsGridView.OptionsCustomization.AllowFilter = false;
			this.attachmentsGridView.OptionsCustomization.AllowGroup = false;
			this.attachmentsGridView.OptionsDetail.EnableMasterViewMode = false;
			this.attachmentsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.attachmentsGridView.OptionsSelection.MultiSelect = true;
			this.attachmentsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.attachmentsGridView.OptionsView.ShowGroupPanel = false;
			this.attachmentsGridView.OptionsView.ShowIndicator = false;
			this.attachmentsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.attachmentsGridView_RowCellStyle);
			this.attachmentsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.attachmentsGridView_SelectionChanged);
			this.attachmentsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.attachmentsGridView_FocusedRowChanged);
			this.attachmentsGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.attributesGridView_CustomColumnSort);
			this.attachmentsGridView.DoubleClick += new System.EventHandler(this.attachmentsGridView_DoubleClick);
			// 
			// modifiedAtGridColumn
			// 
			resources.ApplyResources(this.modifiedAtGridColumn, "modifiedAtGridColumn");
			this.modifiedAtGridColumn.FieldName = "UserReadableName";
			this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
			this.modifiedAtGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// sizeGridColumn
			// 
			resources.ApplyResources(this.sizeGridColumn, "sizeGridColumn");
			this.sizeGridColumn.FieldName = "PrintableFileSize";
			this.sizeGridColumn.Name = "sizeGridColumn";
			this.sizeGridColumn.OptionsColumn.FixedWidth = true;
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.FieldName = "FormattedFileChangeDate";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			// 
			// nonVisibleFileExists
			// 
			resources.ApplyResources(this.nonVisibleFileExists, "nonVisibleFileExists");
			this.nonVisibleFileExists.FieldName = "FileExists";
			this.nonVisibleFileExists.Name = "nonVisibleFileExists";
			// 
			// nonVisibleSizeNumeric
			// 
			resources.ApplyResources(this.nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
			this.nonVisibleSizeNumeric.FieldName = "FileSize";
			this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
			// 
			// nonVisibleFileChangeDate
			// 
			resources.ApplyResources(this.nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
			this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
			this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
			// 
			// AttachmentsReadOnlyControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttachmentsReadOnlyControl.Appearance.Font")));
			this.Appearance.FontSizeDelta = ((int)(resources.GetObject("AttachmentsReadOnlyControl.Appearance.FontSizeDelta")));
			this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("AttachmentsReadOnlyControl.Appearance.FontStyleDelta")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttachmentsReadOnlyControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttachmentsReadOnlyControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.attachmentsGridControl);
			this.Name = "AttachmentsReadOnlyControl";
			this.Load += new System.EventHandler(this.AttachmentsReadOnlyControl_Load);
			this.VisibleChanged += new System.EventHandler(this.AttachmentsReadOnlyControl_VisibleChanged);
			this.Enter += new System.EventHandler(this.AttachmentsReadOnlyControl_Enter);
			((System.ComponentModel.ISupportInitialize)(this.attachmentsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attachmentsGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion	

		#region Fields
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl attachmentsGridControl;
		private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView attachmentsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
		private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;

		#endregion
	}
	#endregion
}
