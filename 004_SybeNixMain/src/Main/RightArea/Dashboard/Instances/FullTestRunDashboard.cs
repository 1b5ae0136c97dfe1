/*
 * Shows a test run dashboard with a title, a summary grid, a doughnut chart of distinct results
 * (plus a distinct-results grid that is bound only when its layout item is shown), and a cumulated
 * results grid with an optional details panel. FillItemToControls fills every part from
 * FillInformation inside one batched grid update and then restores the stored grid layout. The
 * _canSaveGridLayout flag decides whether grid events write the cumulated layout under the key
 * "dashboardGrid"; it is cleared during filling, restoring, importing and clearing so those
 * changes are not saved. Selection changes restart a 400 ms timer whose tick loads the selected
 * row's result item into the details panel. The popup menu and double click map grid rows to
 * RowInformation through FillInformation.Grid.CumulatedRowInfo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomDropDownButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Print;
using SybeNix.Main.Properties;
using SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard;
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Runtime.Code.Helper;
using DateTime = System.DateTime;

namespace SybeNix.Main.Main.RightArea.Dashboard.Instances
{
	public class FullTestRunDashboard : MainWindowRightAreaDashboardBase
	{
		/// <summary>
		/// Gate for saveGridLayout and the reset button. It stays false until the first
		/// FillItemToControls completes, and code that changes the layout on its own saves the
		/// value, clears it and puts it back.
		/// </summary>
		private bool _canSaveGridLayout = false;
		/// <summary>
		/// Set while putFilterSettingsToControl restores the check item, so its CheckedChanged
		/// handler neither rebuilds the panel nor persists the value being restored.
		/// </summary>
		private bool _ignoreShowDetailsCheckItem = false;
		/// <summary>
		/// Set while restoreDetails applies stored splitter state, so SplitterMoved does not write
		/// that same state back.
		/// </summary>
		private bool _ignoreSplitterMove = false;

		public FullTestRunDashboard()
		{
			InitializeComponent();

			// Skin fonts and narrow padding are applied only when DesignMode is false; otherwise
			// the resource values from InitializeComponent stay in place.
			if (!DesignMode)
			{
				titleLabel.Text = string.Empty;

				summaryNameGridColumn.AppearanceCell.Font = SkinHelper.StandardFont;
				summaryValueGridColumn.AppearanceCell.Font = SkinHelper.StandardFontBold;

				distinctTestResultsChartControl.Font = SkinHelper.StandardFont;

				summaryGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingNarrow;
				distinctTestResultsGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingNarrow;
			}
		}

		#region create/destroy

		#region protected override void Dispose(bool disposing)
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region public override void FillItemToControls()
		/// <summary>
		/// Order matters: fillCumulated binds the table and builds columns, fixIt needs those
		/// columns, and restoreGridLayout runs last so the stored layout is applied to columns that
		/// already exist.
		/// </summary>
		public override void FillItemToControls()
		{
			base.FillItemToControls();

			// Populating columns raises column and layout events; with the flag off they cannot
			// persist a half-built layout.
			_canSaveGridLayout = false;

			// The three Begin calls are closed in reverse order by the End calls below, so the
			// cumulated grid redraws once after all fills.
			cumulatedTestResultsGridControl.BeginUpdate();
			cumulatedTestResultsGridView.BeginUpdate();
			cumulatedTestResultsGridView.BeginDataUpdate();

			fillCommon();
			fillSummary();
			fillDistinct();
			fillCumulated();
			fixIt();

			// Net effect: EndUpdate runs with the flag false, and the flag ends up true. Traced:
			// set true, saved as true, cleared, the End calls run, then restored to true.
			_canSaveGridLayout = true;
			bool oldCanSaveGridLayoutValue = _canSaveGridLayout;
			_canSaveGridLayout = false;
			cumulatedTestResultsGridView.EndDataUpdate();
			cumulatedTestResultsGridView.EndUpdate();
			cumulatedTestResultsGridControl.EndUpdate();
			_canSaveGridLayout = oldCanSaveGridLayoutValue;

			restoreGridLayout();
		}
		#endregion

		/// <summary>
		/// Gives the cumulated grid three read-only editors (text, memo, hyperlink) and assigns one
		/// per column from the DataTable column's extended properties. Clearing the repository
		/// first stops repeated fills from piling up editors.
		/// </summary>
		private void postpareStructure()
		{
			// Schritt 1: Flags
			cumulatedTestResultsGridControl.RepositoryItems.Clear();

			RepositoryItemTextEdit textItem = new RepositoryItemTextEdit()
			{
				ReadOnly = true,
				AutoHeight = true
			};
			cumulatedTestResultsGridControl.RepositoryItems.Add(textItem);

			RepositoryItemMemoEdit memoItem = new RepositoryItemMemoEdit()
			{
				ReadOnly = true,
				AutoHeight = true,
				AcceptsReturn = false,
				AcceptsTab = false
			};
			cumulatedTestResultsGridControl.RepositoryItems.Add(memoItem);

			RepositoryItemHyperLinkEdit hypLinkItem = new RepositoryItemHyperLinkEdit()
			{
				ReadOnly = true,
				AutoHeight = true,
				SingleClick = true
			};
			// Converts the cell value with CheckMakeUrl and opens it through the shell only when
			// the result is non-empty. Handled is set in every case, so the grid's own link
			// opening never runs.
			hypLinkItem.OpenLink += (sender, e) =>
			{
				string url = TestUnitSelectListControl.CheckMakeUrl(e.EditValue as string);
				if (!string.IsNullOrEmpty(url))
				{
					MainHost.Current.ShellExecute(url);
				}
				e.Handled = true;
			};
			cumulatedTestResultsGridControl.RepositoryItems.Add(hypLinkItem);

			// Schritt 2: Columns, Flags zuordnen
			var t = (DataTable)cumulatedTestResultsGridControl.DataSource;
			// Counts every view column, hidden ones included, so view column i is paired with
			// table column i. That holds because PopulateColumns builds the columns in table
			// order.
			int index = 0;
			foreach (GridColumn col in cumulatedTestResultsGridView.Columns)
			{
				// Only visible columns that have a matching table column are styled. A column
				// hidden by "INV" still gets its editor in the same pass.
				if ((col.Visible) && (index < t.Columns.Count))
				{
					DataColumn dc = t.Columns[index];
					bool isMemoField = ConvertHelper.ToBoolean(dc.ExtendedProperties["ML"]);
					if (ConvertHelper.ToBoolean(dc.ExtendedProperties["INV"]))
					{
						col.Visible = false;
					}
					// When both flags are set, "ML" wins over "HLE", because the memo branch is
					// tested first.
					if (isMemoField)
					{
						col.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
						col.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
						col.ColumnEdit = memoItem;
						col.OptionsColumn.AllowEdit = false;
						col.AppearanceCell.Options.UseTextOptions = true;
					}
					else if (ConvertHelper.ToBoolean(dc.ExtendedProperties["HLE"]))
					{
						col.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
						col.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
						col.ColumnEdit = hypLinkItem;
					}
					else
					{
						col.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
						col.ColumnEdit = textItem;
						col.OptionsColumn.AllowEdit = false;
						col.AppearanceCell.Options.UseTextOptions = true;
					}
				}
				index++;
			}
		}

		/// <summary>
		/// Widens the first column by one after the columns have been rebuilt. With no columns
		/// nothing happens.
		/// </summary>
		private void fixIt()
		{
			if (cumulatedTestResultsGridView.Columns.Count > 0)
			{
				cumulatedTestResultsGridView.Columns[0].Width++;
			}
		}

		private void fillCommon()
		{
			titleLabel.Text = this.FillInformation.Title;
		}

		#region private void fillSummary()
		private void fillSummary()
		{
			summaryGridControl.DataSource = this.FillInformation.SummaryAsTable;
		}
		#endregion

		/// <summary>
		/// Adds one condition per test result known to the project. Each colors the whole row
		/// (ApplyToRow) with the result's text color when the "Result" cell equals the result's
		/// name. Clearing first stops the conditions from doubling on each fill.
		/// </summary>
		private void buildCumulatedTestResultsFormatConditions()
		{
			cumulatedTestResultsGridView.FormatConditions.Clear();
			foreach (TestResult tr in MainHost.Current.CurrentProject.TestRunManager.GetAllTestResults())
			{
				StyleFormatCondition t = new StyleFormatCondition();
				t.Appearance.ForeColor = tr.TextColorInfo.Color;
				t.Appearance.Options.UseForeColor = true;
				t.Condition = FormatConditionEnum.Equal;
				t.Column = cumulatedTestResultsGridView.Columns["Result"];
				t.Value1 = tr.Name;
				t.ApplyToRow = true;
				cumulatedTestResultsGridView.FormatConditions.Add(t);
			}
		}

		#region private void fillDistinct()
		private void fillDistinct()
		{
			// The same table feeds both the grid and the chart.
			DataTable t = this.FillInformation.Grid.DistinctTestResultsTable;

			fillDistinctGrid(t);
			fillDistinctChart(t);
		}
		#endregion

		#region private void fillDistinctGrid()
		private void fillDistinctGrid(DataTable t)
		{
			// InitializeComponent sets this layout item to Never, so unless that is changed the
			// grid stays unbound and only the chart shows the table.
			if (layoutControlItem2.Visibility != LayoutVisibility.Never)
			{
				distinctTestResultsGridControl.DataSource = t;
			}
		}
		#endregion

		#region private void fillDistinctChart()
		/// <summary>
		/// Rebuilds the doughnut from scratch each call: one point per row with the percent as
		/// value, plus one palette entry per row in the same order, so each slice gets its result's
		/// chart color. Labels use the pattern "{A}", which shows the point argument, i.e. the
		/// composed key.
		/// </summary>
		private void fillDistinctChart(DataTable t)
		{
			ChartControl chartControl = distinctTestResultsChartControl;
			Series r = new Series(Resources.TestRunDashboard_fillDistinctChart_Results, ViewType.Doughnut);
			Palette customPalette = new Palette("CustomPalette");

			r.LabelsVisibility = DefaultBoolean.True;
			r.Label.Border.Visibility = DefaultBoolean.False;
			r.Label.MaxWidth = 100;
			r.Label.TextPattern = "{A}";
			r.Label.Font = SkinHelper.StandardFont;
			r.Label.EnableAntialiasing = DefaultBoolean.True;
			r.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;

			int cnt = 0;
			foreach (DataRow dr in t.AsEnumerable())
			{
				// The check runs at rows 100, 200, 300 and so on, so a table with fewer than 100
				// rows is never checked for cancellation.
				if (++cnt%100 == 0)
				{
					ThreadPoolManager.CheckWantCancel();
				}
				string result = dr["Result"] as string;
				int count = ConvertHelper.ToInt32(dr["Count"]);
				// The percent is parsed with signs, white space, thousands separators, decimals
				// and exponents allowed, so text like " 12.5 " is accepted as well as a stored
				// number.
				double percent = ConvertHelper.ToDouble(dr["Percent"],
					NumberStyles.AllowDecimalPoint | NumberStyles.AllowTrailingWhite | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowExponent);
				// The key joins the percent, the result name after MakeMaxLength with 25, and the
				// count. It serves as the point argument, the label text (via "{A}") and the tag.
				string key = string.Format("{0}% {1} {2:,0}", percent, SybeNixStringHelper.MakeMaxLength(result, 25), count);
				var p = new SeriesPoint(key, percent) {Tag = key};
				r.Points.Add(p);

				var pc = new PaletteEntry(
					MainHost.Current.CurrentProject.TestRunManager.GetTestResultByName(dr["Result"] as string).ChartColorInfo.NormalizedColor);
				customPalette.Add(pc);
			}

			// Any earlier series is removed, so a refill replaces the doughnut instead of adding a
			// second one.
			chartControl.Series.Clear();
			chartControl.Series.Add(r);

			chartControl.Legend.Visibility = DefaultBoolean.False;
			// The repository is cleared before "CustomPalette" is registered again, so the name
			// resolves to this fill's colors.
			chartControl.PaletteRepository.Clear();
			chartControl.PaletteRepository.RegisterPalette(customPalette);
			chartControl.PaletteName = "CustomPalette";

			// The cast holds because the series was created with ViewType.Doughnut.
			// HoleRadiusPercent 85 leaves a thin ring.
			var dsv = (DoughnutSeriesView)r.View;
			dsv.FillStyle.FillMode = FillMode.Solid;
			dsv.HoleRadiusPercent = 85;
		}
		#endregion

		#region private void fillCumulated()
		/// <summary>
		/// Binding must come before PopulateColumns, format conditions need the "Result" column
		/// that PopulateColumns creates, and postpareStructure reads DataSource back as a
		/// DataTable.
		/// </summary>
		private void fillCumulated()
		{
			var t = this.FillInformation.Grid.CumulatedTable;

			cumulatedTestResultsGridControl.DataSource = t;
			cumulatedTestResultsGridView.PopulateColumns();
			// Editable is set to true here, overriding the designer's false; each column's editor
			// is read-only.
			cumulatedTestResultsGridView.OptionsBehavior.Editable = true;

			buildCumulatedTestResultsFormatConditions();

			postpareStructure();
		}
		#endregion

		#region private void distinctTestResultsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		private void distinctTestResultsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// After ClearFast the data source is null and no row can be read, so coloring is
			// skipped.
			if (distinctTestResultsGridControl.DataSource != null)
			{
				adjustTestResultsGridCellColor(e);
			}
		}
		#endregion

		#region private void adjustTestResultsGridCellColor(RowCellStyleEventArgs e)
		/// <summary>
		/// Colors each cell with the result's chart color, the same color its doughnut slice uses.
		/// </summary>
		private void adjustTestResultsGridCellColor(RowCellStyleEventArgs e)
		{
			DataRowView dr = (DataRowView) distinctTestResultsGridView.GetRow(e.RowHandle);
			TestResult tr = MainHost.Current.CurrentProject.TestRunManager.GetTestResultByName(dr["Result"] as string);

			e.Appearance.ForeColor = tr.ChartColorInfo.NormalizedColor;
		}
		#endregion

		/// <summary>
		/// Both menu entries start disabled. Only a right click on a data cell focuses that row and
		/// shows the custom menu; elsewhere this handler shows nothing.
		/// </summary>
		private void cumulatedTestResultsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			UpdateUI();

			buttonOpen.Enabled = false;
			buttonLocateInTree.Enabled = false;

			MyGridView v = cumulatedTestResultsGridView;
			GridHitInfo hi = v.CalcHitInfo(e.Point);
			if ((hi.InRow) && (hi.InRowCell))
			{
				v.GridControl.Focus();
				v.GridControl.Select();
				v.FocusedRowHandle = hi.RowHandle;
				cumulatedTestResultGridPopupMenu.ShowPopup(barManager, v.GridControl.PointToScreen(e.Point));

				// Locate is offered only when the user's project settings show test run children
				// in the tree.
				buttonLocateInTree.Enabled = MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestRunChildren;

				if (getSelectedRowInformation().HasDoubleClickHandler)
				{
					buttonOpen.Enabled = true;
				}
			}
		}

		#region private RowInformation getSelectedRowInformation()
		/// <summary>
		/// The information of the row the menu was opened over, which is focused before the menu
		/// shows; the mouse may be over the menu by the time an entry is clicked.
		/// </summary>
		private RowInformation getSelectedRowInformation()
		{
			// Takes the first selected row. The menu handlers rely on the popup having focused a
			// row first.
			var dr = (DataRowView) cumulatedTestResultsGridView.GetRow(cumulatedTestResultsGridView.GetSelectedRows()[0]);
			return FillInformation.Grid.CumulatedRowInfo[dr.Row];
		}
		#endregion

		#region private void buttonLocateInTree_ItemClick(object sender, ItemClickEventArgs e)
		private void buttonLocateInTree_ItemClick(object sender, ItemClickEventArgs e)
		{
			RowInformation ri = getSelectedRowInformation();
			// Rows without a result item are ignored; otherwise the planned test case of the real
			// result item is selected in the main tree.
			if (ri.ResultItem != null)
			{
				MainHost.Current.MainForm.MainTree.TreeView.SelectOneObjectIntelligent(ri.ResultItem.RealResultItem.PlannedTestCase, MainHost.Current.MainForm.MainTree.TreeView.SelectedNodes);
			}
		}
		#endregion

		#region private void buttonOpen_ItemClick(object sender, ItemClickEventArgs e)
		private void buttonOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			RowInformation ri = getSelectedRowInformation();
			if (ri.ResultItem != null)
			{
				ri.RaiseDoubleClickEvent();
			}
		}
		#endregion

		#region private void cumulatedTestResultsGridView_DoubleClick(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_DoubleClick(object sender, EventArgs e)
		{
			// The event carries no position, so the current mouse position is converted to grid
			// coordinates. The row's handler is raised only when the click hit a cell,
			// FillInformation is set, and the row has both a handler and a result item.
			GridHitInfo hi = cumulatedTestResultsGridView.CalcHitInfo(cumulatedTestResultsGridControl.PointToClient(MousePosition));
			if ((hi.InRow) && (hi.InRowCell) && FillInformation != null)
			{
				var dr = (DataRowView) cumulatedTestResultsGridView.GetRow(hi.RowHandle);
				RowInformation ri = FillInformation.Grid.CumulatedRowInfo[dr.Row];
				if (ri.HasDoubleClickHandler)
				{
					if (ri.ResultItem != null)
					{
						ri.RaiseDoubleClickEvent();
					}
				}
			}
		}
		#endregion

		#region private void buttonResetLayout_ItemClick(object sender, ItemClickEventArgs e)
		private void buttonResetLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Ignored until the first fill has completed. Otherwise "dashboardGrid" is handed to
			// ResetState with data settings included.
			if (_canSaveGridLayout)
			{
				var gridState = new XtraGridState(cumulatedTestResultsGridView);
				gridState.SetStoreDataSettings(true);
				gridState.ResetState("dashboardGrid");
			}
		}
		#endregion

		private void buttonExportGridLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The default name is the current date plus ".gridlayout". The folder is shared
			// through InitialStoreFolderPath with layout import and the XLS export.
			var saveFileDialog1 = new SaveFileDialog
			{
				AddExtension = true,
				DefaultExt = ".gridlayout",
				DereferenceLinks = true,
				FileName = PrintWithInternetExplorerForm.CurrentDateAsFileName + ".gridlayout",
				ValidateNames = true,
				OverwritePrompt = true
			};
			try
			{
				string p = PrintWithInternetExplorerForm.InitialStoreFolderPath;
				if (!string.IsNullOrEmpty(p) && Directory.Exists(p))
				{
					saveFileDialog1.InitialDirectory = p;
				}
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					PrintWithInternetExplorerForm.InitialStoreFolderPath = Path.GetDirectoryName(saveFileDialog1.FileName);
					var gridState = new XtraGridState(cumulatedTestResultsGridView);
					gridState.SetStoreDataSettings(true);
					gridState.PersistsStateToFile(saveFileDialog1.FileName);
				}
			}
			finally
			{
				if (saveFileDialog1 != null)
				{
					((IDisposable)(saveFileDialog1)).Dispose();
				}
			}
		}

		private void buttonImportGridLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			var openFileDialog1 = new OpenFileDialog
			{
				AddExtension = true,
				DereferenceLinks = true,
				ValidateNames = true,
				Filter = Resources.GridLayoutFiles + "|*.gridlayout",
				FilterIndex = 0,
				CheckFileExists = true,
				CheckPathExists = true
			};
			try
			{
				string p = PrintWithInternetExplorerForm.InitialStoreFolderPath;
				if (!string.IsNullOrEmpty(p) && Directory.Exists(p))
				{
					openFileDialog1.InitialDirectory = p;
				}
				if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					PrintWithInternetExplorerForm.InitialStoreFolderPath = Path.GetDirectoryName(openFileDialog1.FileName);
					// Saving is off during the restore, so the imported layout is written under
					// "dashboardGrid" only by a later grouping, sorting, column, filter or layout
					// event.
					bool oldCanSaveGridLayoutValue = _canSaveGridLayout;
					_canSaveGridLayout = false;
					var gridState = new XtraGridState(cumulatedTestResultsGridView);
					gridState.SetStoreDataSettings(true);
					gridState.RestoreStateFromFile(openFileDialog1.FileName);
					_canSaveGridLayout = oldCanSaveGridLayoutValue;
				}
			}
			finally
			{
				if (openFileDialog1 != null)
				{
					((IDisposable)(openFileDialog1)).Dispose();
				}
			}
		}

		#region private void saveGridLayout()
		/// <summary>
		/// Called from grid events. It does nothing while the flag is false or no project is open,
		/// and otherwise persists the full view state, data settings included, under
		/// "dashboardGrid".
		/// </summary>
		private void saveGridLayout()
		{
			if (_canSaveGridLayout)
			{
				if (MainHost.Current.CurrentProject != null)
				{
					var gridState = new XtraGridState(cumulatedTestResultsGridView);
					gridState.SetStoreDataSettings(true);
					gridState.PersistsState("dashboardGrid");
					LogCentral.Current.Info("Saved dashboard grid layout.");
				}
			}
		}
		#endregion

		#region private void restoreGridLayout()
		/// <summary>
		/// Does not check the flag itself, but turns it off during the restore so the events the
		/// restore raises do not save what is being read.
		/// </summary>
		private void restoreGridLayout()
		{
			if (MainHost.Current.CurrentProject != null)
			{
				bool oldCanSaveGridLayoutValue = _canSaveGridLayout;
				_canSaveGridLayout = false;
				var gridState = new XtraGridState(cumulatedTestResultsGridView);
				gridState.SetStoreDataSettings(true);
				gridState.RestoreState("dashboardGrid");
				_canSaveGridLayout = oldCanSaveGridLayoutValue;

				LogCentral.Current.Info("Restored dashboard grid layout.");
			}
		}
		#endregion

		#region private void cumulatedTestResultsGridView_EndGrouping(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_EndGrouping(object sender, EventArgs e)
		{
			saveGridLayout();
		}
		#endregion

		#region private void cumulatedTestResultsGridView_EndSorting(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_EndSorting(object sender, EventArgs e)
		{
			saveGridLayout();
		}
		#endregion

		#region private void cumulatedTestResultsGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
		private void cumulatedTestResultsGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
		}
		#endregion

		#region private void cumulatedTestResultsGridView_ColumnChanged(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_ColumnChanged(object sender, EventArgs e)
		{
			saveGridLayout();
		}
		#endregion

		#region private void cumulatedTestResultsGridView_ColumnFilterChanged(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_ColumnFilterChanged(object sender, EventArgs e)
		{
			saveGridLayout();
		}
		#endregion

		#region private void cumulatedTestResultsGridView_Layout(object sender, EventArgs e)
		private void cumulatedTestResultsGridView_Layout(object sender, EventArgs e)
		{
			// Layout events while the control is hidden do not persist the layout.
			if (Visible)
			{
				saveGridLayout();
			}
		}
		#endregion

		/// <summary>
		/// The try/finally puts the flag back even if base.ClearFast or a control throws, and
		/// clearing the data sources meanwhile cannot overwrite the stored layout.
		/// </summary>
		public override void ClearFast()
		{
			bool oldCanSaveGridLayoutValue = _canSaveGridLayout;
			_canSaveGridLayout = false;

			try
			{
				base.ClearFast();

				titleLabel.Text = null;
				if (mainTestResultGridSplitContainer.Panel2.Controls.Count > 0)
				{
					// Only the edit control is cleared; checkCreateRemoveShowHideDetailsPanel puts
					// it at index 0 when the panel is built.
					var ti = mainTestResultGridSplitContainer.Panel2.Controls[0] as PlannedTestCaseResultItemEditControl;
					if (ti != null)
					{
						ti.Clear();
					}
				}

				distinctTestResultsChartControl.ClearCache();
				distinctTestResultsChartControl.Series.Clear();

				distinctTestResultsGridControl.DataSource = null;
				cumulatedTestResultsGridControl.DataSource = null;
				summaryGridControl.DataSource = null;
			}
			finally
			{
				_canSaveGridLayout = oldCanSaveGridLayoutValue;
			}
		}

		#region private static void storeDetails(MySimpleSplitContainerControl splitContainer)
		/// <summary>
		/// Stores the splitter state and, separately, Panel2Collapsed under the container's name,
		/// e.g. "mainTestResultGridSplitContainer.Panel2Collapsed".
		/// </summary>
		private static void storeDetails(MySimpleSplitContainerControl splitContainer)
		{
			ExtendedFormBase.SaveState(splitContainer);
			PersistanceHelper.SaveValue(splitContainer.Name + ".Panel2Collapsed", splitContainer.Panel2Collapsed);
		}
		#endregion

		#region private void restoreDetails(MySimpleSplitContainerControl splitContainer)
		private void restoreDetails(MySimpleSplitContainerControl splitContainer)
		{
			_ignoreSplitterMove = true;

			ExtendedFormBase.RestoreState(splitContainer);
			// The current collapsed value is the default, so it stays unchanged when nothing is
			// stored.
			bool p2Collapsed = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(splitContainer.Name + ".Panel2Collapsed", splitContainer.Panel2Collapsed));
			splitContainer.Panel2Collapsed = p2Collapsed;

			_ignoreSplitterMove = false;
		}
		#endregion

		#region private void showDetailsCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		private void showDetailsCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// A user toggle refreshes the UI (which collapses or expands Panel2), builds or
			// removes the details controls, and persists the new state.
			if (!_ignoreShowDetailsCheckItem)
			{
				UpdateUI();
				checkCreateRemoveShowHideDetailsPanel();
				persistFilterSettingsFromControl();
			}
		}
		#endregion

		#region private void TestRunDashboard_Load(object sender, EventArgs e)
		private void TestRunDashboard_Load(object sender, EventArgs e)
		{
			// Stored settings are applied first, with both ignore flags set; then the details
			// controls are built, filled, and Panel2 is collapsed to match the check item.
			if (!DesignMode)
			{
				putFilterSettingsToControl();
				checkCreateRemoveShowHideDetailsPanel();
				refreshDetails();
				UpdateUI();
			}
		}
		#endregion

		#region private void persistFilterSettingsFromControl()
		private void persistFilterSettingsFromControl()
		{
			PersistanceHelper.SaveValue("FullTestRunDashboard.showDetailsCheckItem.Checked", showDetailsCheckItem.Checked);
			storeDetails(mainTestResultGridSplitContainer);
		}
		#endregion

		#region private void putFilterSettingsToControl()
		private void putFilterSettingsToControl()
		{
			_ignoreShowDetailsCheckItem = true;
			// With no stored value, the check item keeps its current state.
			showDetailsCheckItem.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("FullTestRunDashboard.showDetailsCheckItem.Checked"), showDetailsCheckItem.Checked);
			restoreDetails(mainTestResultGridSplitContainer);
			_ignoreShowDetailsCheckItem = false;
		}
		#endregion

		#region private void checkCreateRemoveShowHideDetailsPanel()
		/// <summary>
		/// When checked and the panel is empty, adds the edit control at index 0 and the label at
		/// index 1, both hidden. refreshDetails depends on exactly these two controls in that
		/// order. The call with nulls restarts the details timer. When unchecked, the panel's
		/// controls are removed.
		/// </summary>
		private void checkCreateRemoveShowHideDetailsPanel()
		{
			if (showDetailsCheckItem.Checked)
			{
				if (mainTestResultGridSplitContainer.Panel2.Controls.Count <= 0)
				{
					var p = new PlannedTestCaseResultItemEditControl { IsReadOnly = true, Dock = DockStyle.Fill, Visible = false };
					mainTestResultGridSplitContainer.Panel2.Controls.Add(p);
					var noItemSelected = new MyLabelControl { Dock = DockStyle.Fill, Visible = false, Text = Resources.SR_CumulatedTestResultsGrid_checkCreateRemoveShowHideDetailsPanel_NoItemSelected };
					noItemSelected.AutoSizeMode = LabelAutoSizeMode.None;
					noItemSelected.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
					noItemSelected.Appearance.TextOptions.VAlignment = VertAlignment.Center;
					noItemSelected.Appearance.Options.UseTextOptions = true;
					mainTestResultGridSplitContainer.Panel2.Controls.Add(noItemSelected);

					cumulatedTestResultsGridView_FocusedRowChanged(null, null);

					UpdateUI();
				}
			}
			else
			{
				mainTestResultGridSplitContainer.Panel2.Controls.Clear();
			}
		}
		#endregion
		#region private void refreshDetails()
		/// <summary>
		/// Shows the edit control loaded with the first selected row's result item. The label is
		/// shown instead when nothing is selected, the row is null, or the row has no
		/// RowInformation or result item. It does nothing unless the panel holds exactly the two
		/// controls built above.
		/// </summary>
		private void refreshDetails()
		{
			if (showDetailsCheckItem.Checked)
			{
				if (mainTestResultGridSplitContainer.Panel2.Controls.Count == 2)
				{
					var p = (PlannedTestCaseResultItemEditControl) mainTestResultGridSplitContainer.Panel2.Controls[0];
					var noItemSelected = (MyLabelControl)mainTestResultGridSplitContainer.Panel2.Controls[1];
					int[] selIdxArray = cumulatedTestResultsGridView.GetSelectedRows();
					if (selIdxArray.Length > 0)
					{
						var dr = (DataRowView) cumulatedTestResultsGridView.GetRow(selIdxArray[0]);
						if (dr != null)
						{
							RowInformation ri = FillInformation.Grid.CumulatedRowInfo[dr.Row];
							if (ri?.ResultItem != null)
							{
								p.CoreLoad(ri.ResultItem.RealResultItem);
								p.AttachmentsControl.UpdateAttachmentCount(true);
								p.UpdateUI();
								p.Visible = true;
								noItemSelected.Visible = false;
							}
							else
							{
								p.Visible = false;
								noItemSelected.Visible = true;
							}
						}
						else
						{
							p.Visible = false;
							noItemSelected.Visible = true;
						}
					}
					else
					{
						p.Visible = false;
						noItemSelected.Visible = true;
					}
				}
			}
		}
		#endregion

		private void detailsUpdateTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes each Start fire a single tick. The details are refreshed only
			// while a project is loaded.
			detailsUpdateTimer.Stop();
			if ((MainHost.Current.CurrentProject != null) && (MainHost.Current.CurrentProject.IsLoaded))
			{
				UpdateUI();
				refreshDetails();
			}
		}

		private void exportCurrentListContentToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// After the XLS export the file is opened through the shell, but only if it exists on
			// disk.
			var saveFileDialog = new SaveFileDialog
			{
				AddExtension = true,
				DefaultExt = ".xls",
				DereferenceLinks = true,
				FileName = PrintWithInternetExplorerForm.CurrentDateAsFileName + ".xls",
				ValidateNames = true,
				OverwritePrompt = true
			};
			try
			{
				string path = PrintWithInternetExplorerForm.InitialStoreFolderPath;

				if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
				{
					saveFileDialog.InitialDirectory = path;
				}
				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					using (new WaitCursor(this))
					{
						var os = new XlsExportOptions();
						cumulatedTestResultsGridView.ExportToXls(saveFileDialog.FileName, os);

						if (File.Exists(saveFileDialog.FileName))
						{
							MainHost.Current.ShellExecute(saveFileDialog.FileName);
						}
					}
				}
			}
			finally
			{
				if (saveFileDialog != null)
				{
					((IDisposable) (saveFileDialog)).Dispose();
				}
			}
		}

		private void cumulatedTestResultsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			UpdateUI();
			checkStartDoUpdateDetails();
		}

		private void cumulatedTestResultsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateUI();
			checkStartDoUpdateDetails();
		}

		#region private void checkStartDoUpdateDetails()
		/// <summary>
		/// Restarting the timer on every change debounces the details refresh. Traced: changes at
		/// 0, 100 and 200 ms cause one tick near 600 ms. With details hidden there is no timer and
		/// only the UI is updated.
		/// </summary>
		private void checkStartDoUpdateDetails()
		{
			detailsUpdateTimer.Stop();

			if (showDetailsCheckItem.Checked)
			{
				detailsUpdateTimer.Start();
			}
			else
			{
				UpdateUI();
			}
		}
		#endregion

		public override void UpdateUI()
		{
			base.UpdateUI();

			// Panel2 is collapsed exactly when details are turned off, so every UpdateUI call
			// keeps the splitter in step with the check item.
			mainTestResultGridSplitContainer.Panel2Collapsed = !showDetailsCheckItem.Checked;
		}

		private void mainTestResultGridSplitContainer_SplitterMoved(object sender, EventArgs e)
		{
			// Splitter moves made by the user are persisted together with the check item state.
			if (!_ignoreSplitterMove)
			{
				persistFilterSettingsFromControl();
			}
		}

		/// <summary>
		/// Can only disable Open further. When the current mouse position is over a row with no
		/// result item, Open is turned off even if the row has a handler.
		/// </summary>
		private void cumulatedTestResultGridPopupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			if (buttonOpen.Enabled)
			{
				Point pMouse = cumulatedTestResultsGridControl.PointToClient(MousePosition);
				GridHitInfo hi = cumulatedTestResultsGridView.CalcHitInfo(pMouse);
				if ((hi.InRow) && (hi.InRowCell) && FillInformation != null)
				{
					var dr = (DataRowView) cumulatedTestResultsGridView.GetRow(hi.RowHandle);
					RowInformation ri = FillInformation.Grid.CumulatedRowInfo[dr.Row];
					if (ri.ResultItem == null)
					{
						buttonOpen.Enabled = false;
					}
				}
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the controls: layoutControlItem2 hidden (Never), the cumulated view not editable
		/// with all layout options stored and row auto height, the distinct view locked against
		/// customization, and the details timer at 400 ms. It also wires the options menu (details,
		/// XLS export, layout export, import and reset) and the row menu (open, locate).
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(FullTestRunDashboard));
			var pieSeriesView1 = new PieSeriesView();
			mainTestResultGridSplitContainer = new MySimpleSplitContainerControl();
			cumulatedTestResultsGridControl = new MyGridControl();
			cumulatedTestResultsGridView = new MyGridView();
			layoutControl1 = new LayoutControl();
			distinctTestResultsChartControl = new ChartControl();
			summaryGridControl = new MyGridControl();
			summaryGridView = new MyGridView();
			summaryNameGridColumn = new GridColumn();
			summaryValueGridColumn = new GridColumn();
			distinctTestResultsGridControl = new MyGridControl();
			distinctTestResultsGridView = new MyGridView();
			resultDistinctGridColumn = new GridColumn();
			percentDistinctGridColumn = new GridColumn();
			countDistinctGridColumn = new GridColumn();
			layoutControlGroup1 = new LayoutControlGroup();
			layoutControlGroup2 = new LayoutControlGroup();
			layoutControlItem3 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			layoutControlGroup3 = new LayoutControlGroup();
			layoutControlItem5 = new LayoutControlItem();
			emptySpaceItem2 = new EmptySpaceItem();
			layoutControlGroup4 = new LayoutControlGroup();
			layoutControlItem4 = new LayoutControlItem();
			emptySpaceItem1 = new EmptySpaceItem();
			tableLayoutPanel1 = new TableLayoutPanel();
			panel1 = new Panel();
			titleLabel = new MyLabelBoldControl();
			buttonOptions = new MyDropDownButton();
			optionsPopupMenu = new PopupMenu(components);
			buttonResetLayout = new BarButtonItem();
			showDetailsCheckItem = new BarCheckItem();
			exportCurrentListContentToolStripMenuItem = new BarButtonItem();
			buttonExportGridLayout = new BarButtonItem();
			buttonImportGridLayout = new BarButtonItem();
			barManager = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonOpen = new BarButtonItem();
			buttonLocateInTree = new BarButtonItem();
			barButtonItem1 = new BarButtonItem();
			cumulatedTestResultGridPopupMenu = new PopupMenu(components);
			detailsUpdateTimer = new System.Windows.Forms.Timer(components);
			((ISupportInitialize)mainTestResultGridSplitContainer).BeginInit();
			mainTestResultGridSplitContainer.Panel1.SuspendLayout();
			mainTestResultGridSplitContainer.SuspendLayout();
			((ISupportInitialize)cumulatedTestResultsGridControl).BeginInit();
			((ISupportInitialize)cumulatedTestResultsGridView).BeginInit();
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)distinctTestResultsChartControl).BeginInit();
			((ISupportInitialize)pieSeriesView1).BeginInit();
			((ISupportInitialize)summaryGridControl).BeginInit();
			((ISupportInitialize)summaryGridView).BeginInit();
			((ISupportInitialize)distinctTestResultsGridControl).BeginInit();
			((ISupportInitialize)distinctTestResultsGridView).BeginInit();
			((ISupportInitialize)layoutControlGroup1).BeginInit();
			((ISupportInitialize)layoutControlGroup2).BeginInit();
			((ISupportInitialize)layoutControlItem3).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlGroup3).BeginInit();
			((ISupportInitialize)layoutControlItem5).BeginInit();
			((ISupportInitialize)emptySpaceItem2).BeginInit();
			((ISupportInitialize)layoutControlGroup4).BeginInit();
			((ISupportInitialize)layoutControlItem4).BeginInit();
			((ISupportInitialize)emptySpaceItem1).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			((ISupportInitialize)optionsPopupMenu).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)cumulatedTestResultGridPopupMenu).BeginInit();
			SuspendLayout();
			//
			// mainTestResultGridSplitContainer
			//
			mainTestResultGridSplitContainer.BackColor = Color.FromArgb(235, 236, 239);
			mainTestResultGridSplitContainer.FixedPanel = FixedPanel.Panel2;
			resources.ApplyResources(mainTestResultGridSplitContainer, "mainTestResultGridSplitContainer");
			mainTestResultGridSplitContainer.Name = "mainTestResultGridSplitContainer";
			mainTestResultGridSplitContainer.Panel1.Controls.Add(cumulatedTestResultsGridControl);
			resources.ApplyResources(mainTestResultGridSplitContainer.Panel1, "mainTestResultGridSplitContainer.Panel1");
			resources.ApplyResources(mainTestResultGridSplitContainer.Panel2, "mainTestResultGridSplitContainer.Panel2");
			mainTestResultGridSplitContainer.SplitterMoved += mainTestResultGridSplitContainer_SplitterMoved;
			//
			// cumulatedTestResultsGridControl
			//
			resources.ApplyResources(cumulatedTestResultsGridControl, "cumulatedTestResultsGridControl");
			cumulatedTestResultsGridControl.MainView = cumulatedTestResultsGridView;
			cumulatedTestResultsGridControl.Name = "cumulatedTestResultsGridControl";
			cumulatedTestResultsGridControl.ViewCollection.AddRange(new BaseView[] { cumulatedTestResultsGridView });
			//
			// cumulatedTestResultsGridView
			//
			resources.ApplyResources(cumulatedTestResultsGridView, "cumulatedTestResultsGridView");
			cumulatedTestResultsGridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
			cumulatedTestResultsGridView.GridControl = cumulatedTestResultsGridControl;
			cumulatedTestResultsGridView.Name = "cumulatedTestResultsGridView";
			cumulatedTestResultsGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
			cumulatedTestResultsGridView.OptionsBehavior.AutoExpandAllGroups = true;
			cumulatedTestResultsGridView.OptionsBehavior.Editable = false;
			cumulatedTestResultsGridView.OptionsLayout.StoreAllOptions = true;
			cumulatedTestResultsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			cumulatedTestResultsGridView.OptionsView.RowAutoHeight = true;
			cumulatedTestResultsGridView.OptionsView.ShowGroupPanel = false;
			cumulatedTestResultsGridView.OptionsView.ShowIndicator = false;
			cumulatedTestResultsGridView.PopupMenuShowing += cumulatedTestResultsGridView_PopupMenuShowing;
			cumulatedTestResultsGridView.SelectionChanged += cumulatedTestResultsGridView_SelectionChanged;
			cumulatedTestResultsGridView.EndSorting += cumulatedTestResultsGridView_EndSorting;
			cumulatedTestResultsGridView.EndGrouping += cumulatedTestResultsGridView_EndGrouping;
			cumulatedTestResultsGridView.ColumnChanged += cumulatedTestResultsGridView_ColumnChanged;
			cumulatedTestResultsGridView.FocusedRowChanged += cumulatedTestResultsGridView_FocusedRowChanged;
			cumulatedTestResultsGridView.ColumnFilterChanged += cumulatedTestResultsGridView_ColumnFilterChanged;
			cumulatedTestResultsGridView.CustomRowFilter += cumulatedTestResultsGridView_CustomRowFilter;
			cumulatedTestResultsGridView.DoubleClick += cumulatedTestResultsGridView_DoubleClick;
			cumulatedTestResultsGridView.Layout += cumulatedTestResultsGridView_Layout;
			//
			// layoutControl1
			//
			layoutControl1.Controls.Add(mainTestResultGridSplitContainer);
			layoutControl1.Controls.Add(distinctTestResultsChartControl);
			layoutControl1.Controls.Add(summaryGridControl);
			layoutControl1.Controls.Add(distinctTestResultsGridControl);
			resources.ApplyResources(layoutControl1, "layoutControl1");
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(865, 249, 250, 350);
			layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			layoutControl1.Root = layoutControlGroup1;
			//
			// distinctTestResultsChartControl
			//
			distinctTestResultsChartControl.BorderOptions.Visibility = DefaultBoolean.False;
			distinctTestResultsChartControl.Legend.Name = "Default Legend";
			resources.ApplyResources(distinctTestResultsChartControl, "distinctTestResultsChartControl");
			distinctTestResultsChartControl.Name = "distinctTestResultsChartControl";
			distinctTestResultsChartControl.SeriesSerializable = new Series[0];
			distinctTestResultsChartControl.SeriesTemplate.View = pieSeriesView1;
			//
			// summaryGridControl
			//
			summaryGridControl.Cursor = Cursors.Default;
			resources.ApplyResources(summaryGridControl, "summaryGridControl");
			summaryGridControl.MainView = summaryGridView;
			summaryGridControl.Name = "summaryGridControl";
			summaryGridControl.ViewCollection.AddRange(new BaseView[] { summaryGridView });
			//
			// summaryGridView
			//
			summaryGridView.BorderStyle = BorderStyles.NoBorder;
			summaryGridView.Columns.AddRange(new GridColumn[] { summaryNameGridColumn, summaryValueGridColumn });
			resources.ApplyResources(summaryGridView, "summaryGridView");
			summaryGridView.FocusRectStyle = DrawFocusRectStyle.None;
			summaryGridView.GridControl = summaryGridControl;
			summaryGridView.Name = "summaryGridView";
			summaryGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
			summaryGridView.OptionsBehavior.Editable = false;
			summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			summaryGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			summaryGridView.OptionsView.RowAutoHeight = true;
			summaryGridView.OptionsView.ShowColumnHeaders = false;
			summaryGridView.OptionsView.ShowGroupPanel = false;
			summaryGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
			summaryGridView.OptionsView.ShowIndicator = false;
			summaryGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
			//
			// summaryNameGridColumn
			//
			resources.ApplyResources(summaryNameGridColumn, "summaryNameGridColumn");
			summaryNameGridColumn.FieldName = "Name";
			summaryNameGridColumn.MaxWidth = 160;
			summaryNameGridColumn.MinWidth = 160;
			summaryNameGridColumn.Name = "summaryNameGridColumn";
			//
			// summaryValueGridColumn
			//
			summaryValueGridColumn.AppearanceCell.Font = (Font)resources.GetObject("summaryValueGridColumn.AppearanceCell.Font");
			summaryValueGridColumn.AppearanceCell.Options.UseFont = true;
			resources.ApplyResources(summaryValueGridColumn, "summaryValueGridColumn");
			summaryValueGridColumn.FieldName = "Value";
			summaryValueGridColumn.Name = "summaryValueGridColumn";
			//
			// distinctTestResultsGridControl
			//
			resources.ApplyResources(distinctTestResultsGridControl, "distinctTestResultsGridControl");
			distinctTestResultsGridControl.MainView = distinctTestResultsGridView;
			distinctTestResultsGridControl.Name = "distinctTestResultsGridControl";
			distinctTestResultsGridControl.ViewCollection.AddRange(new BaseView[] { distinctTestResultsGridView });
			//
			// distinctTestResultsGridView
			//
			distinctTestResultsGridView.Columns.AddRange(new GridColumn[] { resultDistinctGridColumn, percentDistinctGridColumn, countDistinctGridColumn });
			resources.ApplyResources(distinctTestResultsGridView, "distinctTestResultsGridView");
			distinctTestResultsGridView.FocusRectStyle = DrawFocusRectStyle.None;
			distinctTestResultsGridView.GridControl = distinctTestResultsGridControl;
			distinctTestResultsGridView.Name = "distinctTestResultsGridView";
			distinctTestResultsGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
			distinctTestResultsGridView.OptionsBehavior.Editable = false;
			distinctTestResultsGridView.OptionsCustomization.AllowColumnMoving = false;
			distinctTestResultsGridView.OptionsCustomization.AllowColumnResizing = false;
			distinctTestResultsGridView.OptionsCustomization.AllowFilter = false;
			distinctTestResultsGridView.OptionsCustomization.AllowGroup = false;
			distinctTestResultsGridView.OptionsCustomization.AllowQuickHideColumns = false;
			distinctTestResultsGridView.OptionsMenu.EnableColumnMenu = false;
			distinctTestResultsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			distinctTestResultsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			distinctTestResultsGridView.OptionsView.RowAutoHeight = true;
			distinctTestResultsGridView.OptionsView.ShowGroupPanel = false;
			distinctTestResultsGridView.OptionsView.ShowIndicator = false;
			distinctTestResultsGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
			distinctTestResultsGridView.RowCellStyle += distinctTestResultsGridView_RowCellStyle;
			//
			// resultDistinctGridColumn
			//
			resources.ApplyResources(resultDistinctGridColumn, "resultDistinctGridColumn");
			resultDistinctGridColumn.FieldName = "Result";
			resultDistinctGridColumn.Name = "resultDistinctGridColumn";
			//
			// percentDistinctGridColumn
			//
			percentDistinctGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			percentDistinctGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			resources.ApplyResources(percentDistinctGridColumn, "percentDistinctGridColumn");
			percentDistinctGridColumn.DisplayFormat.FormatString = "{0:F2} %";
			percentDistinctGridColumn.DisplayFormat.FormatType = FormatType.Numeric;
			percentDistinctGridColumn.FieldName = "Percent";
			percentDistinctGridColumn.MaxWidth = 75;
			percentDistinctGridColumn.MinWidth = 75;
			percentDistinctGridColumn.Name = "percentDistinctGridColumn";
			percentDistinctGridColumn.OptionsColumn.FixedWidth = true;
			//
			// countDistinctGridColumn
			//
			countDistinctGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			countDistinctGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			resources.ApplyResources(countDistinctGridColumn, "countDistinctGridColumn");
			countDistinctGridColumn.FieldName = "Count";
			countDistinctGridColumn.MaxWidth = 75;
			countDistinctGridColumn.MinWidth = 75;
			countDistinctGridColumn.Name = "countDistinctGridColumn";
			countDistinctGridColumn.OptionsColumn.FixedWidth = true;
			//
			// layoutControlGroup1
			//
			resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, emptySpaceItem2, layoutControlGroup4, emptySpaceItem1 });
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup1.Size = new Size(809, 451);
			layoutControlGroup1.TextVisible = false;
			//
			// layoutControlGroup2
			//
			resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
			layoutControlGroup2.ExpandButtonVisible = true;
			layoutControlGroup2.HeaderButtonsLocation = GroupElementLocation.AfterText;
			layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem2 });
			layoutControlGroup2.Location = new Point(0, 0);
			layoutControlGroup2.Name = "layoutControlGroup2";
			layoutControlGroup2.Size = new Size(514, 186);
			//
			// layoutControlItem3
			//
			layoutControlItem3.Control = distinctTestResultsChartControl;
			resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
			layoutControlItem3.Location = new Point(0, 0);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new Size(252, 144);
			layoutControlItem3.TextSize = new Size(0, 0);
			layoutControlItem3.TextVisible = false;
			//
			// layoutControlItem2
			//
			layoutControlItem2.Control = distinctTestResultsGridControl;
			resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
			layoutControlItem2.Location = new Point(252, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(238, 144);
			layoutControlItem2.TextSize = new Size(0, 0);
			layoutControlItem2.TextVisible = false;
			layoutControlItem2.Visibility = LayoutVisibility.Never;
			//
			// layoutControlGroup3
			//
			resources.ApplyResources(layoutControlGroup3, "layoutControlGroup3");
			layoutControlGroup3.ExpandButtonVisible = true;
			layoutControlGroup3.HeaderButtonsLocation = GroupElementLocation.AfterText;
			layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem5 });
			layoutControlGroup3.Location = new Point(0, 196);
			layoutControlGroup3.Name = "layoutControlGroup3";
			layoutControlGroup3.Size = new Size(809, 255);
			//
			// layoutControlItem5
			//
			layoutControlItem5.Control = mainTestResultGridSplitContainer;
			resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
			layoutControlItem5.Location = new Point(0, 0);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new Size(785, 213);
			layoutControlItem5.TextSize = new Size(0, 0);
			layoutControlItem5.TextVisible = false;
			//
			// emptySpaceItem2
			//
			emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
			emptySpaceItem2.Location = new Point(0, 186);
			emptySpaceItem2.MaxSize = new Size(0, 10);
			emptySpaceItem2.MinSize = new Size(10, 10);
			emptySpaceItem2.Name = "emptySpaceItem2";
			emptySpaceItem2.Size = new Size(809, 10);
			emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
			emptySpaceItem2.TextSize = new Size(0, 0);
			//
			// layoutControlGroup4
			//
			resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
			layoutControlGroup4.ExpandButtonVisible = true;
			layoutControlGroup4.HeaderButtonsLocation = GroupElementLocation.AfterText;
			layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4 });
			layoutControlGroup4.Location = new Point(524, 0);
			layoutControlGroup4.Name = "layoutControlGroup4";
			layoutControlGroup4.Size = new Size(285, 186);
			//
			// layoutControlItem4
			//
			layoutControlItem4.Control = summaryGridControl;
			resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
			layoutControlItem4.Location = new Point(0, 0);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new Size(261, 144);
			layoutControlItem4.TextSize = new Size(0, 0);
			layoutControlItem4.TextVisible = false;
			//
			// emptySpaceItem1
			//
			emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
			emptySpaceItem1.Location = new Point(514, 0);
			emptySpaceItem1.MaxSize = new Size(10, 0);
			emptySpaceItem1.MinSize = new Size(10, 10);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new Size(10, 186);
			emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			emptySpaceItem1.TextSize = new Size(0, 0);
			//
			// tableLayoutPanel1
			//
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(layoutControl1, 0, 1);
			tableLayoutPanel1.Controls.Add(panel1, 0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			//
			// panel1
			//
			panel1.Controls.Add(titleLabel);
			panel1.Controls.Add(buttonOptions);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			//
			// titleLabel
			//
			titleLabel.Appearance.Font = (Font)resources.GetObject("titleLabel.Appearance.Font");
			titleLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(titleLabel, "titleLabel");
			titleLabel.Name = "titleLabel";
			//
			// buttonOptions
			//
			resources.ApplyResources(buttonOptions, "buttonOptions");
			buttonOptions.Appearance.Font = (Font)resources.GetObject("buttonOptions.Appearance.Font");
			buttonOptions.Appearance.Options.UseFont = true;
			buttonOptions.DropDownArrowStyle = DropDownArrowStyle.Show;
			buttonOptions.DropDownControl = optionsPopupMenu;
			buttonOptions.ImageOptions.Image = (Image)resources.GetObject("buttonOptions.ImageOptions.Image");
			buttonOptions.ImageOptions.Location = ImageLocation.MiddleRight;
			buttonOptions.Name = "buttonOptions";
			buttonOptions.TabStop = false;
			//
			// optionsPopupMenu
			//
			optionsPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(showDetailsCheckItem, true),
				new LinkPersistInfo(exportCurrentListContentToolStripMenuItem),
				new LinkPersistInfo(buttonExportGridLayout, true),
				new LinkPersistInfo(buttonImportGridLayout),
				new LinkPersistInfo(buttonResetLayout, true)
			});
			optionsPopupMenu.Manager = barManager;
			optionsPopupMenu.Name = "optionsPopupMenu";
			//
			// buttonResetLayout
			//
			resources.ApplyResources(buttonResetLayout, "buttonResetLayout");
			buttonResetLayout.Id = 2;
			buttonResetLayout.Name = "buttonResetLayout";
			buttonResetLayout.ItemClick += buttonResetLayout_ItemClick;
			//
			// showDetailsCheckItem
			//
			resources.ApplyResources(showDetailsCheckItem, "showDetailsCheckItem");
			showDetailsCheckItem.Id = 4;
			showDetailsCheckItem.Name = "showDetailsCheckItem";
			showDetailsCheckItem.CheckedChanged += showDetailsCheckItem_CheckedChanged;
			//
			// exportCurrentListContentToolStripMenuItem
			//
			resources.ApplyResources(exportCurrentListContentToolStripMenuItem, "exportCurrentListContentToolStripMenuItem");
			exportCurrentListContentToolStripMenuItem.Id = 5;
			exportCurrentListContentToolStripMenuItem.Name = "exportCurrentListContentToolStripMenuItem";
			exportCurrentListContentToolStripMenuItem.ItemClick += exportCurrentListContentToolStripMenuItem_ItemClick;
			//
			// buttonExportGridLayout
			//
			resources.ApplyResources(buttonExportGridLayout, "buttonExportGridLayout");
			buttonExportGridLayout.Id = 6;
			buttonExportGridLayout.Name = "buttonExportGridLayout";
			buttonExportGridLayout.ItemClick += buttonExportGridLayout_ItemClick;
			//
			// buttonImportGridLayout
			//
			resources.ApplyResources(buttonImportGridLayout, "buttonImportGridLayout");
			buttonImportGridLayout.Id = 7;
			buttonImportGridLayout.Name = "buttonImportGridLayout";
			buttonImportGridLayout.ItemClick += buttonImportGridLayout_ItemClick;
			//
			// barManager
			//
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[]
			{
				buttonOpen,
				buttonLocateInTree,
				buttonResetLayout,
				barButtonItem1,
				showDetailsCheckItem,
				exportCurrentListContentToolStripMenuItem,
				buttonExportGridLayout,
				buttonImportGridLayout
			});
			barManager.MaxItemId = 8;
			//
			// barDockControlTop
			//
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			barDockControlTop.Manager = barManager;
			//
			// barDockControlBottom
			//
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			barDockControlBottom.Manager = barManager;
			//
			// barDockControlLeft
			//
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			barDockControlLeft.Manager = barManager;
			//
			// barDockControlRight
			//
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			barDockControlRight.Manager = barManager;
			//
			// buttonOpen
			//
			resources.ApplyResources(buttonOpen, "buttonOpen");
			buttonOpen.Id = 0;
			buttonOpen.Name = "buttonOpen";
			buttonOpen.ItemClick += buttonOpen_ItemClick;
			//
			// buttonLocateInTree
			//
			resources.ApplyResources(buttonLocateInTree, "buttonLocateInTree");
			buttonLocateInTree.Id = 1;
			buttonLocateInTree.Name = "buttonLocateInTree";
			buttonLocateInTree.ItemClick += buttonLocateInTree_ItemClick;
			//
			// barButtonItem1
			//
			resources.ApplyResources(barButtonItem1, "barButtonItem1");
			barButtonItem1.Id = 3;
			barButtonItem1.Name = "barButtonItem1";
			//
			// cumulatedTestResultGridPopupMenu
			//
			cumulatedTestResultGridPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(buttonOpen),
				new LinkPersistInfo(buttonLocateInTree)
			});
			cumulatedTestResultGridPopupMenu.Manager = barManager;
			cumulatedTestResultGridPopupMenu.Name = "cumulatedTestResultGridPopupMenu";
			cumulatedTestResultGridPopupMenu.BeforePopup += cumulatedTestResultGridPopupMenu_BeforePopup;
			//
			// detailsUpdateTimer
			//
			detailsUpdateTimer.Interval = 400;
			detailsUpdateTimer.Tick += detailsUpdateTimer_Tick;
			//
			// FullTestRunDashboard
			//
			Appearance.Font = (Font)resources.GetObject("FullTestRunDashboard.Appearance.Font");
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(tableLayoutPanel1);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "FullTestRunDashboard";
			resources.ApplyResources(this, "$this");
			Load += TestRunDashboard_Load;
			mainTestResultGridSplitContainer.Panel1.ResumeLayout(false);
			((ISupportInitialize)mainTestResultGridSplitContainer).EndInit();
			mainTestResultGridSplitContainer.ResumeLayout(false);
			((ISupportInitialize)cumulatedTestResultsGridControl).EndInit();
			((ISupportInitialize)cumulatedTestResultsGridView).EndInit();
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)pieSeriesView1).EndInit();
			((ISupportInitialize)distinctTestResultsChartControl).EndInit();
			((ISupportInitialize)summaryGridControl).EndInit();
			((ISupportInitialize)summaryGridView).EndInit();
			((ISupportInitialize)distinctTestResultsGridControl).EndInit();
			((ISupportInitialize)distinctTestResultsGridView).EndInit();
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlGroup2).EndInit();
			((ISupportInitialize)layoutControlItem3).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlGroup3).EndInit();
			((ISupportInitialize)layoutControlItem5).EndInit();
			((ISupportInitialize)emptySpaceItem2).EndInit();
			((ISupportInitialize)layoutControlGroup4).EndInit();
			((ISupportInitialize)layoutControlItem4).EndInit();
			((ISupportInitialize)emptySpaceItem1).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)optionsPopupMenu).EndInit();
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)cumulatedTestResultGridPopupMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private ChartControl distinctTestResultsChartControl;
		private MyGridControl distinctTestResultsGridControl;
		private MyGridView distinctTestResultsGridView;
		private MyGridControl cumulatedTestResultsGridControl;
		/// <summary>
		/// Its layout is the one persisted under "dashboardGrid"; its columns are rebuilt from the
		/// data on every fill.
		/// </summary>
		private MyGridView cumulatedTestResultsGridView;
		private LayoutControlGroup layoutControlGroup2;
		private LayoutControlItem layoutControlItem3;
		/// <summary>
		/// Holds the distinct-results grid; its visibility decides whether fillDistinctGrid binds
		/// that grid.
		/// </summary>
		private LayoutControlItem layoutControlItem2;
		private LayoutControlGroup layoutControlGroup3;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private LayoutControlGroup layoutControlGroup4;
		private EmptySpaceItem emptySpaceItem1;
		private EmptySpaceItem emptySpaceItem2;
		private MyGridControl summaryGridControl;
		private MyGridView summaryGridView;
		private LayoutControlItem layoutControlItem4;
		private GridColumn summaryNameGridColumn;
		private GridColumn summaryValueGridColumn;
		private GridColumn resultDistinctGridColumn;
		private GridColumn percentDistinctGridColumn;
		private GridColumn countDistinctGridColumn;
		private PopupMenu cumulatedTestResultGridPopupMenu;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonOpen;
		private BarButtonItem buttonLocateInTree;
		private BarButtonItem buttonResetLayout;
		private PopupMenu optionsPopupMenu;
		private MyDropDownButton buttonOptions;
		private BarCheckItem showDetailsCheckItem;
		private BarButtonItem barButtonItem1;
		/// <summary>
		/// Debounce timer for the details panel, started by checkStartDoUpdateDetails and stopped
		/// in its own tick.
		/// </summary>
		private System.Windows.Forms.Timer detailsUpdateTimer;
		private BarButtonItem exportCurrentListContentToolStripMenuItem;
		/// <summary>
		/// Panel1 holds the cumulated grid. Panel2 is either empty or holds the edit control and
		/// then the "no item selected" label.
		/// </summary>
		private MySimpleSplitContainerControl mainTestResultGridSplitContainer;
		private LayoutControlItem layoutControlItem5;
		private MyLabelBoldControl titleLabel;
		private BarButtonItem buttonExportGridLayout;
		private BarButtonItem buttonImportGridLayout;
	}
}
