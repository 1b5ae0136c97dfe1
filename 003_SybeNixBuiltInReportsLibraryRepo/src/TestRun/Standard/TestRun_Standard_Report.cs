/*
 * Generates a test-run report that combines a doughnut chart of result shares with a detail table
 * of test case rows. During data generation it restores four persisted JSON settings: a result
 * filter, the visible columns, a sort column and a filter expression. It then fills a cumulated
 * grid from the run's planned test case variants, registers per-result styles, fills the header
 * labels, filters, sorts and trims the detail table, and builds the chart. The grid in
 * `DashboardFillInformation` is passed from step to step, and `_project` is kept for the later
 * BeforePrint handlers. Each step is timed and logged.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Ralvenor.VoyagerLibrary.Common;
using DevExpress.XtraCharts;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using ExtendedControlsLibrary.Skinning.CustomFilterControl;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
	using RuntimeBase.Code.Sys;

	using Runtime.Code.BusinessLogic;
	using Runtime.Code.BusinessLogic.Base;
    using Runtime.Code.BusinessLogic.Path;
	using Runtime.Code.BusinessLogic.Projects;
	using Runtime.Code.BusinessLogic.UserManagement;
    using Runtime.Code.BusinessLogic.Projects.Settings.Report;
	using Runtime.Code.BusinessLogic.TestPlansAndRuns;
	using Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
	using Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
	using Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
	using Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
	using Runtime.Code.Helper;

	using Helper;
    using Runtime.Code.ThreadPooling;

	using Base;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;

    public partial class TestRun_Standard_Report : ReportBase
	{
		/// <summary>
		/// Set during data generation and read later by the header and BeforePrint handlers; until
		/// then it is null, and those handlers skip their project-specific work.
		/// </summary>
		private Project _project;
        /// <summary>
        /// Bit flags saying what a column can be used for; `All` (0b111) is the union of the three
        /// single bits.
        /// </summary>
        [Flags]
        public enum SuitableFor : int
        {
          Visible =           0b001,
          Sort =              0b010,
          Filter =            0b100,

          All =               0b111
        }

        /// <summary>
        /// Describes one configurable detail column: its DataTable column name, its display title,
        /// its value type and its usage flags. The shorter constructors chain to the four-argument
        /// one and default to `SuitableFor.All` and `string`.
        /// </summary>
        public sealed class ColumnInfo
        {
	        internal ColumnInfo(string name, string title) 
                : this(name, title, SuitableFor.All, typeof(string))
            {
            }

            internal ColumnInfo(string name, string title, SuitableFor sf) 
                : this(name, title, sf, typeof(string))
            {
            }

            internal ColumnInfo(string name, string title, Type type)
                : this(name, title, SuitableFor.All, type)
            {  
            }

            /// <summary>
            /// The only constructor that assigns; `IsRequired` is not set here and is left to
            /// object initializers, as for `TestCase`.
            /// </summary>
            internal ColumnInfo(string name, string title, SuitableFor sf, Type type)
            {
                ColumnName = name;
                ColumnTitle = title;
                ColumnType = type;
                SuitableFor = sf;
            }

	        public string ColumnName { get; }

	        public string ColumnTitle { get; }

	        public Type ColumnType { get; }

	        public SuitableFor SuitableFor { get; }

	        public bool IsRequired { get; set; }

	        /// <summary>
	        /// A list of these shows the title, or the column name when the title is null or empty.
	        /// </summary>
	        public override string ToString()
	        {
		        if (!string.IsNullOrEmpty(ColumnTitle))
			        return ColumnTitle;
		        return ColumnName;
	        }
        }

        /// <summary>
        /// The bands, data sources and controls are built by the designer part before any data is
        /// assigned.
        /// </summary>
        public TestRun_Standard_Report()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs the generation steps in a fixed order: config restore, dashboard grid, styles,
		/// header, detail table, then chart. The table and chart steps both read tables filled by
		/// the dashboard step, so that step must come first.
		/// </summary>
		protected override void OnNotifyGenerateAndAssignDataSource(Project project, User user,
            DataSourceTypedParameters parameters)
        {
	        var totalTimer = Stopwatch.StartNew();
	        // The base call runs first, before any persisted configuration is read.
	        base.OnNotifyGenerateAndAssignDataSource(project, user, parameters);
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} started data generation for TestRunID='{parameters.ElementID}'.");

	        var loadConfigTimer = Stopwatch.StartNew();
			// Each setting is deserialized only when the stored value is a string that passes
			// `IsValidJson`. Otherwise it becomes null, and every consumer below treats null as
			// "no restriction".
			var json_TestResults = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigTestResults) as string;
			var configTestResults = json_TestResults != null && json_TestResults.IsValidJson()
				? JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigTestResults>(json_TestResults)
				: null;

			var json_DetailColumns = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigDetailColumns) as string;
			var configDetailColumns = json_DetailColumns != null && json_DetailColumns.IsValidJson()
				? JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigDetailColumns>(json_DetailColumns)
				: null;

			var json_SortColumn = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigSortColumn) as string;
			var configSortColumn = json_SortColumn != null && json_SortColumn.IsValidJson()
				? JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigSortColumn>(json_SortColumn)
				: null;

			var json_Filter = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigFilter) as string;
			var filterString = json_Filter != null && json_Filter.IsValidJson()
					? JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigFilter>(json_Filter)
					: null;
	        loadConfigTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} restored persisted configuration in '{loadConfigTimer.Elapsed}' ({loadConfigTimer.ElapsedMilliseconds} ms).");

	        // Stored here, before the header is filled, because `doFillHeaderDetails` and the
	        // BeforePrint handlers read the field rather than a parameter.
	        _project = project;

			// This object carries the grid whose tables are shared by the dashboard, table and
			// chart steps.
			var info = new DashboardFillInformation(project);

	        var dashboardTimer = Stopwatch.StartNew();
			fillAndConfigureDashboard(info, project, user, parameters, configTestResults);
	        dashboardTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} filled dashboard for TestRunID='{parameters.ElementID}' in '{dashboardTimer.Elapsed}' ({dashboardTimer.ElapsedMilliseconds} ms). " +
	            $"Rows={info.Grid.CumulatedTable.Rows.Count}, DistinctResults={info.Grid.DistinctTestResultsTable.Rows.Count}.");

			var stylesTimer = Stopwatch.StartNew();
			// Registers the style names that the detail table later refers to: `TableHeader` and
			// one style per test result.
			AddStyles(project);
	        stylesTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} added report styles in '{stylesTimer.Elapsed}' ({stylesTimer.ElapsedMilliseconds} ms).");

	        var headerTimer = Stopwatch.StartNew();
			doFillHeaderDetails(project, parameters);
	        headerTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} filled header in '{headerTimer.Elapsed}' ({headerTimer.ElapsedMilliseconds} ms).");

	        var tableTimer = Stopwatch.StartNew();
			doFillTableDetailsReport(info, parameters, configDetailColumns, configSortColumn, filterString);
	        tableTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} prepared detail table in '{tableTimer.Elapsed}' ({tableTimer.ElapsedMilliseconds} ms). " +
	            $"Rows={info.Grid.CumulatedTable.Rows.Count}, Cols={info.Grid.CumulatedTable.Columns.Count}.");

	        var chartTimer = Stopwatch.StartNew();
			// The chart reads `DistinctTestResultsTable`, so the detail filter applied just before
			// does not change the chart.
			doFillChartDetailsReport(project, info);
	        chartTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} prepared chart in '{chartTimer.Elapsed}' ({chartTimer.ElapsedMilliseconds} ms).");
	        totalTimer.Stop();
	        LogCentral.Current.LogInfo(
	            $"[ReportTiming] {nameof(TestRun_Standard_Report)} finished data generation for TestRunID='{parameters.ElementID}' in '{totalTimer.Elapsed}' ({totalTimer.ElapsedMilliseconds} ms).");
        }

        /// <summary>
        /// Adds three fixed styles plus two per test result. One is named exactly after the result,
        /// so a cell whose StyleName is bound to the Result value picks up the result's colour. The
        /// other uses the "header_" prefix and is right-aligned. Colours come from each result's
        /// HTML colour string via `ColorTranslator.FromHtml`.
        /// </summary>
        private void AddStyles(Project project)
        {
            var style = new XRControlStyle
            {
                ForeColor = CentralMetrics.TextColor,
                Font = CentralMetrics.FontNormal,
                Name = "TableHeader"
            };
            StyleSheet.Add(style);

            var style2 = new XRControlStyle
            {
                ForeColor = CentralMetrics.TextColor,
                Font = CentralMetrics.FontNormalBold,
                Name = ReportResources.Empty
            };
            StyleSheet.Add(style2);

            var style2b = new XRControlStyle
            {
                ForeColor = CentralMetrics.TextColor,
                Font = CentralMetrics.FontNormalBold,
                TextAlignment = TextAlignment.MiddleRight,
                Name = "header_Leer"
            };
            StyleSheet.Add(style2b);

            // For example, a result named "Passed" yields the styles "Passed" and "header_Passed",
            // both using that result's text colour.
            foreach (var res in project.TestResultManager.GetAllTestResults())
            {
                var style3 = new XRControlStyle
                {
                    ForeColor = ColorTranslator.FromHtml(res.TextColorInfo.ColorHtml),
                    Font = CentralMetrics.FontNormalBold,
                    Name = res.Name
                };
                StyleSheet.Add(style3);

				var style4 = new XRControlStyle
				{
					ForeColor = ColorTranslator.FromHtml(res.TextColorInfo.ColorHtml),
					Font = CentralMetrics.FontNormalBold,
					TextAlignment = TextAlignment.MiddleRight,
					Name = "header_" + res.Name
				};
				StyleSheet.Add(style4);
			}
		}

		/// <summary>
		/// Looks up the test run by `ElementID` again and shows the run name, its test plan name
		/// and the project name.
		/// </summary>
		private void doFillHeaderDetails(Project project, DataSourceTypedParameters parameters)
		{
			var testRun = project.TestRunManager.GetTestRunByID(parameters.ElementID);

			titleLabel.Text = testRun.Name;
			testplanLabel.Text = testRun.TestPlan.Name;

			subtitleLabel.Text = project.Name;

			// The footer label keeps its designer text unless a footer name is configured; in that
			// case " |" is appended. `xrPageInfo1_BeforePrint` places the date after this label's
			// measured width.
			if (_project != null && !string.IsNullOrEmpty(_project.Settings.ReportSettings.StandardReportFooterName))
			{
				xrLabel4.Text = _project.Settings.ReportSettings.StandardReportFooterName + " |";
			}
		}

		/// <summary>
		/// Loads the test run into `info.ObjectToDisplay`, resets the cumulated table's rows and
		/// columns, fetches all planned variants as a flat list, and adds one cumulated row per
		/// item that passes the optional filter. The direct casts require the test run to implement
		/// both `IPlannedTestCaseVariantsDeepProvider` and `IVisualPathProvider`; otherwise an
		/// InvalidCastException is thrown.
		/// </summary>
		private void fillAndConfigureDashboard(DashboardFillInformation info, Project project, User user,
			DataSourceTypedParameters parameters, TestRun_Standard_ReportFormConfigTestResults configTestResults)
		{
			var totalSw = Stopwatch.StartNew();
					var getTestRunSw = Stopwatch.StartNew();
			info.ObjectToDisplay = project.TestRunManager.GetTestRunByID(parameters.ElementID);
					getTestRunSw.Stop();
					// Falls back to `ToString()` when the object is not an `ITitle`, and to null
					// when no run was found.
					var testRunTitle = (info.ObjectToDisplay as ITitle)?.TitleIntelligent ?? info.ObjectToDisplay?.ToString();
					LogCentral.Current.LogInfo(
						$"[ReportTiming] {nameof(TestRun_Standard_Report)} loaded TestRun '{testRunTitle}' (ID='{parameters.ElementID}') in '{getTestRunSw.Elapsed}' ({getTestRunSw.ElapsedMilliseconds} ms).");

					var clearColumnsSw = Stopwatch.StartNew();
			// Rows are cleared and columns re-added so the grid starts empty for this run.
			info.Grid.CumulatedTable.Clear();
			info.Grid.AddCumulatedTableColumns(true);
					clearColumnsSw.Stop();
					LogCentral.Current.LogInfo(
						$"[ReportTiming] {nameof(TestRun_Standard_Report)} initialized cumulated table columns in '{clearColumnsSw.Elapsed}' ({clearColumnsSw.ElapsedMilliseconds} ms).");

            var testRun = (IPlannedTestCaseVariantsDeepProvider)info.ObjectToDisplay;

					var variantsSw = Stopwatch.StartNew();
			// Cumulation settings are honoured, and items come from state or are refreshed,
			// sharing the grid's ad-hoc cache.
			var plannedTestCaseVariantsAll = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
			{
				IgnoreTestRunCumulationSettings = false,
                ItemGetMethod = ItemGetMethod.FromStateOrElseRefresh,
                AdHocCache = info.Grid.AdHocCache
			});
					variantsSw.Stop();
					LogCentral.Current.LogInfo(
						$"[ReportTiming] {nameof(TestRun_Standard_Report)} resolved {plannedTestCaseVariantsAll.Count} planned test case variants in '{variantsSw.Elapsed}' ({variantsSw.ElapsedMilliseconds} ms).");

			// Funktion, um zu prüfen, ob eine Zeile geschrieben werden soll.
			Func<ISimpleResultItem, bool> funcFilter = configTestResults == null
				? null
				: item =>
				{
					// With no result config, `funcFilter` is null and every row is kept. A
					// non-null item is kept when its `TestResultID` is in the list; a null list
					// keeps all items, while an empty list keeps none. Items without a result are
					// kept only when `ShowEmpty` is set.
					if (item != null)
						return (configTestResults.TestResultIDsToShowInReport?.Any(t => t == item.TestResultID) ?? true);
					else
						return configTestResults.ShowEmpty;
				};

			var pathProvider = (IVisualPathProvider)testRun;

            TimeSpan statsTimspan = new TimeSpan();
			// `statsTimspan` is passed by ref and not read afterwards in this method.
			info.Grid.AddCumulatedRows(null, plannedTestCaseVariantsAll, pathProvider, true, ref statsTimspan, 
                user, false, funcFilter, true, true);
			totalSw.Stop();
			LogCentral.Current.LogInfo(
				$"[ReportTiming] {nameof(TestRun_Standard_Report)} filled dashboard grid in '{totalSw.Elapsed}' ({totalSw.ElapsedMilliseconds} ms). " +
				$"CumulatedRows={info.Grid.CumulatedTable.Rows.Count}, DistinctResults={info.Grid.DistinctTestResultsTable.Rows.Count}.");
		}

        /// <summary>
        /// Replaces the designer's series with a new doughnut series holding one point per row of
        /// `DistinctTestResultsTable`. A palette entry is added in the same loop, so the nth colour
        /// belongs to the nth point. The argument text is a composite label and the value is the
        /// percent. For example, Result "Passed", Count 3 and Percent 75 give "75.00% Passed (3)",
        /// where the decimal separator follows the current culture.
        /// </summary>
        private void doFillChartDetailsReport(Project project, DashboardFillInformation info)
		{
			var chart = xrChart1;

			var s = new Series("TestRunDashboard_fillDistinctChart_Results", ViewType.Doughnut);

			((DoughnutSeriesView)s.View).HoleRadiusPercent = 75;

			var palette = new Palette("CustomPalette");

			s.LabelsVisibility = DefaultBoolean.True;
			s.Label.EnableAntialiasing = DefaultBoolean.True;
			s.Label.Border.Visibility = DefaultBoolean.False;
			s.Label.MaxWidth = 100;
			s.Label.TextPattern = "{V}%";
			s.LegendTextPattern = "{A}";

			// This is the same label object as `s.Label`, so the `MaxWidth` of 50 set below
			// replaces the 100 set above.
			var seriesLabel = (PieSeriesLabel)s.Label;
			seriesLabel.EnableAntialiasing = DefaultBoolean.True;
			seriesLabel.Position = PieSeriesLabelPosition.TwoColumns;
			seriesLabel.Font = CentralMetrics.FontNormalBold;
			seriesLabel.MaxWidth = 50;
			int rowCounter = 0;
			foreach (var pair in info.Grid.DistinctTestResultsTable.AsEnumerable())
			{
				// Pre-increment means the first cancellation check happens on the 100th row, then
				// every 100 rows after that.
				if ((++rowCounter % 100) == 0)
					ThreadPoolManager.Instance.CheckWantCancel();
				// A null or DBNull Result falls back to the project's empty result name, and that
				// name is then also used to look up the chart colour.
				var resultName = (pair["Result"] as string) ?? TestResult.GetEmpty(project).Name;
				var count = ConvertHelper.ToInt32(pair["Count"]);
				var percent = ConvertHelper.ToDouble(pair["Percent"]);

				var name = $"{percent:f}% {resultName.MakeMaxLength(25)} ({count})";

				var sp = new SeriesPoint(name, percent) { Tag = name };
				s.Points.Add(sp);

				var result = project.TestResultManager.GetTestResultByName(resultName);
				var paletteEntry = new PaletteEntry(result.ChartColorInfo.NormalizedColor);
				palette.Add(paletteEntry);
			}

			// Clearing drops the designer-defined series, so only the generated series is drawn.
			chart.Series.Clear();
			chart.Series.Add(s);

			chart.Legend.EnableAntialiasing = DefaultBoolean.True;
			chart.Legend.Visibility = DefaultBoolean.True;
			chart.Legend.Border.Visibility = DefaultBoolean.False;
			chart.Legend.Font = CentralMetrics.FontNormalBold;

			// The repository is cleared, so the custom palette is the only one registered and is
			// selected by name.
			chart.PaletteRepository.Clear();
			chart.PaletteRepository.RegisterPalette(palette);
			chart.PaletteName = "CustomPalette";
			((PieSeriesView)s.View).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
		}

		/// <summary>
		/// Pipeline: optional filter expression, then sort, then removal of unselected columns,
		/// then binding to the table band. Filtering copies the rows into a new table and also
		/// stores it back into `info.Grid.CumulatedTable`. Sorting may return a different table
		/// again, and the later steps work on whatever `table` refers to at that point.
		/// </summary>
		private void doFillTableDetailsReport(DashboardFillInformation info, DataSourceTypedParameters parameters,
			TestRun_Standard_ReportFormConfigDetailColumns configDetailColumns, TestRun_Standard_ReportFormConfigSortColumn configSortColumn,
			TestRun_Standard_ReportFormConfigFilter filterString)
		{
			var totalSw = Stopwatch.StartNew();
			var table = info.Grid.CumulatedTable;
			var rowCountBefore = table.Rows.Count;
			var colCountBefore = table.Columns.Count;

			if (!string.IsNullOrWhiteSpace(filterString?.FilterString))
			{
				var filterSw = Stopwatch.StartNew();
				// `MyFilterControl` applies the stored filter string to this view, and `ToTable()`
				// then materialises only the visible rows.
				var dataView = new DataView(table);

				var myFilterControl = new MyFilterControl();
				myFilterControl.FilterString = filterString.FilterString;
				myFilterControl.SourceControl = dataView;
				myFilterControl.ApplyFilter();

				table = dataView.ToTable();
				info.Grid.CumulatedTable = table;
				filterSw.Stop();
				LogCentral.Current.LogInfo(
					$"[ReportTiming] {nameof(TestRun_Standard_Report)} applied detail filter in '{filterSw.Elapsed}' ({filterSw.ElapsedMilliseconds} ms). Rows={table.Rows.Count}.");
			}

			var sortSw = Stopwatch.StartNew();
			table = doSortTable(table, configSortColumn);
			sortSw.Stop();
			LogCentral.Current.LogInfo(
				$"[ReportTiming] {nameof(TestRun_Standard_Report)} sorted detail table in '{sortSw.Elapsed}' ({sortSw.ElapsedMilliseconds} ms).");

			// Only names from `GetColumnsToConfigure` that are missing from the list are removed,
			// so other grid columns such as `ResultChartColor` stay. If `TestCase` is not in the
			// list, it is removed too, and no test case cell gets bound. A null list keeps every
			// column.
			if (configDetailColumns?.DetailColumnsToShowInReport != null)
			{
				var columnCleanSw = Stopwatch.StartNew();
				GetColumnsToConfigure().Select(c => c.ColumnName)
					.Except(configDetailColumns.DetailColumnsToShowInReport)
					.ForEach(c => table.Columns.TryRemove(c));
				columnCleanSw.Stop();
				LogCentral.Current.LogInfo(
					$"[ReportTiming] {nameof(TestRun_Standard_Report)} removed optional detail columns in '{columnCleanSw.Elapsed}' ({columnCleanSw.ElapsedMilliseconds} ms). RemainingCols={table.Columns.Count}.");
			}

			var bindSw = Stopwatch.StartNew();
			initDetailsBasedOnXrLabel(table, configDetailColumns, parameters);
			bindSw.Stop();
			totalSw.Stop();
			LogCentral.Current.LogInfo(
				$"[ReportTiming] {nameof(TestRun_Standard_Report)} initialized detail bindings in '{bindSw.Elapsed}' ({bindSw.ElapsedMilliseconds} ms).");
			LogCentral.Current.LogInfo(
				$"[ReportTiming] {nameof(TestRun_Standard_Report)} detail preparation changed table from {rowCountBefore}x{colCountBefore} to {table.Rows.Count}x{table.Columns.Count} in '{totalSw.Elapsed}' ({totalSw.ElapsedMilliseconds} ms).");
		}

        /// <summary>
        /// Works on a `Copy()`, so the caller's table keeps these columns; only the returned clone
        /// loses the four columns removed here.
        /// </summary>
        private static DataTable cleanTable(DataTable tableInput)
		{
			var tableClone = tableInput.Copy();

            // Entfernen von Spalten, die im Nachhinein gar nicht im Bericht brauchbar sind.
            var tableColumns = tableClone.Columns;
            tableColumns.TryRemove("ResultItemID");
			tableColumns.TryRemove("PlannedTestCaseVariantID");
			tableColumns.TryRemove("ResultTextColor");
			tableColumns.TryRemove("Description");

			return tableClone;
		}

		/// <summary>
		/// Returns the input unchanged when no sort column is configured. This includes the
		/// empty-named entry from `GetColumnToSort`. Otherwise it builds a sort expression such as
		/// "Date DESC" and materialises a new table in that order. The sort is also left set on the
		/// input table's DefaultView.
		/// </summary>
		private static DataTable doSortTable(DataTable table, TestRun_Standard_ReportFormConfigSortColumn configSortColumn)
		{
			if (string.IsNullOrEmpty(configSortColumn?.DetailColumnToSortByInReport))
				return table;

			table.DefaultView.Sort = configSortColumn.DetailColumnToSortByInReport + " " + (configSortColumn.Descending ? "DESC" : "ASC");
			table = table.DefaultView.ToTable();
			return table;
		}

		/// <summary>
		/// The user-selectable detail columns, with names matching the cumulated table's columns.
		/// `TestCase` is flagged for sort and filter only, not for visibility, and is marked
		/// required.
		/// </summary>
		internal static IEnumerable<ColumnInfo> GetColumnsToConfigure()
		{
			return new[]
			{
				new ColumnInfo("Date", ReportResources.ColDate, typeof(DateTime)),
				new ColumnInfo("Duration", ReportResources.ColDuration, typeof(TimeSpan)),
				new ColumnInfo("Path", ReportResources.ColPath),
				new ColumnInfo("Environment", ReportResources.ColEnvironment),
				new ColumnInfo("DescriptionFull", ReportResources.ColDescription),
				new ColumnInfo("Result", ReportResources.ColResult),
				new ColumnInfo("BugTrackerId", ReportResources.ColBugTrackerId),
                new ColumnInfo("Tester", ReportResources.ColTester),
				new ColumnInfo("TesterAlt", ReportResources.ColTesterAlt),
                new ColumnInfo("TestCaseID", ReportResources.ColTestCaseID, typeof(int)),
				new ColumnInfo("TestCaseVariantID", ReportResources.ColTestCaseVariantID, typeof(int)),
                new ColumnInfo("TestCase", ReportResources.ColTestCase, SuitableFor.Sort | SuitableFor.Filter) {IsRequired = true},
				new ColumnInfo("TestCasePrerequisites", ReportResources.ColTestCasePrerequisites),
				new ColumnInfo("TestCaseTestSteps", ReportResources.ColTestCaseTestSteps),
				new ColumnInfo("TestCaseExpectedResults", ReportResources.ColTestCaseExpectedResults)					
			};
		}

		/// <summary>
		/// The first entry has an empty name; `doSortTable` treats that as "no sorting". Here
		/// `TestCase` uses the default `All` flags.
		/// </summary>
		internal static IEnumerable<ColumnInfo> GetColumnToSort()
		{
			return new[] {
				new ColumnInfo(string.Empty, ReportResources.None),
				new ColumnInfo("Date", ReportResources.ColDate, typeof(DateTime)),
				new ColumnInfo("Duration", ReportResources.ColDuration, typeof(TimeSpan)),
				new ColumnInfo("Path", ReportResources.ColPath),
				new ColumnInfo("Environment", ReportResources.ColEnvironment),
				new ColumnInfo("DescriptionFull", ReportResources.ColDescription),
				new ColumnInfo("Result", ReportResources.ColResult),
				new ColumnInfo("BugTrackerId", ReportResources.ColBugTrackerId),
				new ColumnInfo("TestCase", ReportResources.ColTestCase),
				new ColumnInfo("Tester", ReportResources.ColTester),
				new ColumnInfo("TesterAlt", ReportResources.ColTesterAlt),
				new ColumnInfo("TestCaseID", ReportResources.ColTestCaseID, typeof(int)),
				new ColumnInfo("TestCaseVariantID", ReportResources.ColTestCaseVariantID, typeof(int))
			};
		}

		/// <summary>
		/// Lays each data record out transposed: every data column becomes one row of `xrTable1`,
		/// with the caption in cell 0 and the bound value in cell 1. The band repeats this block
		/// for every record, with TestCase bound separately into `xrTableCellTestfall`. Both loops
		/// skip `TestCase` and `ResultChartColor` and count the skips in `colAdd`, so that a
		/// column's row index is `i - colAdd`.
		/// </summary>
		private void initDetailsBasedOnXrLabel(DataTable table,
			TestRun_Standard_ReportFormConfigDetailColumns configDetailColumns, DataSourceTypedParameters parameters)
		{
			// Binding uses a cleaned copy, so internal ID and colour columns never get a row.
			table = cleanTable(table);
			TableAsControlBand.DataSource = table;
			TableAsControlBand.DataMember = table.TableName;
			
			int colCount = table.Columns.Count;

            var tableTestColumn = table.Columns["TestCase"]?.ColumnName;

			if (!string.IsNullOrEmpty(tableTestColumn))
			{
				// A null data source in the binding means the cell binds to the band's data source
				// set above.
				xrTableCellTestfall.DataBindings.Add("Text", null, tableTestColumn);
			}

			xrTable1.Rows[0].StyleName = "OddRow";
			int colAdd = 0;

			for (int i = 0; i < colCount; i++)
			{
				if (table.Columns[i].ColumnName == "TestCase" || table.Columns[i].ColumnName == "ResultChartColor" || table.Columns[i].ColumnName == "ResultChartColor")
				{
					colAdd++;
					continue;
				}

				// A new row is created only when the target index equals the current row count, so
				// the designer's row 0 is reused. For example, with columns [TestCase, Date,
				// Result], Date fills row 0 and Result creates row 1 (i=2, colAdd=1), styled
				// EvenRow.
				if (xrTable1.Rows.Count == i - colAdd) 
				{ 
                    // Weitere Zeile erzeugen.
					xrTable1.Rows.Add(new XRTableRow()
					{
						StyleName = ((i - colAdd) % 2 == 0) ? "OddRow" : "EvenRow"
					});
					// New value cells copy the widths of row 0's cells; only the caption cell also
					// copies row 0's padding.
					xrTable1.Rows[i - colAdd].Cells.Add(new XRTableCell 
					{ 
						Width = xrTable1.Rows[0].Cells[0].Width,
						Padding = xrTable1.Rows[0].Cells[0].Padding,
					});
					xrTable1.Rows[i - colAdd].Cells.Add(new XRTableCell
					{
						Width = xrTable1.Rows[0].Cells[1].Width,
					});
				}

				var cell = xrTable1.Rows[i - colAdd].Cells[0];
				cell.Text = table.Columns[i].Caption;
				cell.StyleName = "TableHeader";
			}

			// Spaltennamen in xr Tabelle eintragen aus Datatable.
			colAdd = 0;
			for (int i = 0; i < colCount; i++)
			{
				if (table.Columns[i].ColumnName == "TestCase" || table.Columns[i].ColumnName == "ResultChartColor" || table.Columns[i].ColumnName == "ResultChartColor")
				{
					colAdd++;
					continue;
				}

                
				// The second loop repeats the same skip logic, so `i - colAdd` points at the row
				// the first loop created for this column.
				var cell = xrTable1.Rows[i - colAdd].Cells[1];
				var dataContainerField = table.Columns[i].ColumnName;
                cell.DataBindings.Add("Text", null, dataContainerField);

				// Binding StyleName to the Result value selects the style that `AddStyles`
				// registered under that result's name.
				if (dataContainerField == "Result")
					cell.DataBindings.Add("StyleName", null, "Result");

				// Runs for every record, because the cell is reused. Child controls are cleared
				// first so the rich text from the previous record does not remain. HTML text has
				// its inline image URLs rewritten and is then shown through an `XRRichText` child
				// with the CSS reset prepended.
				cell.BeforePrint += (sender, _) =>
				{
					var tableCell = (XRTableCell) sender;
					var value = tableCell.Text;
					tableCell.Controls.Clear();
					if (SybeNixHtmlHelper.DoesContainHtml(value))
					{
						// This check is case-sensitive, even though the regex is not, so rewriting
						// only starts when this exact lowercase prefix occurs.
						if (value.Contains("<img src=\""))
						{
							var matches = Regex.Matches(value, "<img src=\"(.*?)\"", RegexOptions.IgnoreCase);
							foreach (Match match in matches)
							{
								if (!match.Success) continue;

								// The lazy group captures the src value up to the first closing
								// quote.
								string imageUrl = match.Groups[1].Value;

                                string newUrl = NormalizeInlineImageUrlForReporting(imageUrl, parameters);

                                // Plain URLs without a width parameter get a "width" query
                                // parameter. Its value is the cell's inner width (`WidthF` minus
                                // left and right padding), converted to pixels. If that width is
                                // not positive, the URL is left as it is. `string.Replace`
                                // rewrites every identical tag at once.
                                if (!IsDataUri(newUrl) && !newUrl.Contains("width="))
                                {
                                    float cellWidth = tableCell.WidthF - tableCell.Padding.Left - tableCell.Padding.Right;
                                    if (cellWidth > 0)
                                    {
                                        int newWidth = ConvertFromReportUnitsToPixel(cellWidth);
                                        newUrl = AppendParamToUrl(newUrl, "width", newWidth);

                                        LogCentral.Current.Info("Adjusting inline image URL to '" + newUrl + "'.");
                                        value = value.Replace(match.Value, "<img src=\"" + newUrl + "\"");
                                    }
                                    else
                                    {
                                        LogCentral.Current.Info("Not changing inline image URL to '" + newUrl + "', because width cannot be determined.");
                                    }
                                }
                                else if (newUrl.Contains("width="))
                                {
                                    LogCentral.Current.Info("Keeping width-enabled image URL as '" + newUrl + "'.");
                                }
                                else if (IsDataUri(newUrl))
                                {
                                    // Data URIs cannot take a query parameter, so the width is
                                    // written into the img tag as an attribute instead.
                                    LogCentral.Current.Info("Adjusting inline image URL to '" + newUrl + "'.");

                                    float cellWidth = tableCell.WidthF - tableCell.Padding.Left - tableCell.Padding.Right;
                                    if (cellWidth > 0)
                                    {
                                        int newWidth = ConvertFromReportUnitsToPixel(cellWidth);
                                        value = value.Replace(match.Value, $"<img width=\"{newWidth}\" src=\"{newUrl}\"");

                                        LogCentral.Current.Info($"Keeping inline data image URL as '{newUrl}', setting width to '{newWidth}'.");
                                    }
                                    else
                                    {
                                        LogCentral.Current.Info("Not changing inline data image URL, keeping '" + newUrl + "', because width cannot be determined.");
                                    }
                                }
								else
								{
									LogCentral.Current.Info("Keeping inline image URL as '" + newUrl + "'.");
								}
							}
						}


						tableCell.Controls.Clear();
						var richText = new XRRichText
						{
							Html = @"<style>" + ReportResources.HtmlCssReset + "</style>" + value,
						};
						// The rich text takes the cell's width and stretches with it horizontally.
						richText.Width = tableCell.Width;
						richText.AnchorHorizontal = HorizontalAnchorStyles.Both;
						tableCell.Controls.Add(richText);
					}
				};
			}


            // Anzeigekonfiguration: leere Zeilen+HTML-Leereinträge nicht anzeigen
            if (configDetailColumns?.HideRowsWithNoValues == true)
			{
				// Every row, including the designer's first row, hides itself when its value cell
				// is blank or holds HTML with no content. Visibility is reset to true first
				// because rows are reused, and a row hidden for one record would otherwise stay
				// hidden for the records after it.
				foreach (XRTableRow row in xrTable1.Rows)
				{
					row.BeforePrint += (sender, _) =>
					{
                        var tableRowPar = (XRTableRow) sender;
						var tableRowVal = tableRowPar.Cells[1].Text;
						tableRowPar.Visible = true;
                        if (string.IsNullOrWhiteSpace(tableRowVal)
                            || (tableRowVal.DoesContainHtml() && tableRowVal.IsHtmlEmpty()))
                        {
                            tableRowPar.Visible = false;
                        }
					};
				}
			}
		}

		/// <summary>
		/// The designer's image is replaced only when the project has a Base64 logo configured.
		/// </summary>
		private void headerLogoPictureBox_BeforePrint(object sender, CancelEventArgs e)
		{
			if (_project != null && !string.IsNullOrEmpty(_project.Settings.ReportSettings.CompanyLogoBase64))
			{
                headerLogoPictureBox.Image =
                    ReportImageHelper.GetImageFromBase64(_project.Settings.ReportSettings.CompanyLogoBase64);
			}
		}

		/// <summary>
		/// Places the field rows directly beneath the bottom edge of the test case row table.
		/// </summary>
		private void xrTable1_BeforePrint(object sender, CancelEventArgs e)
		{
			xrTable1.TopF = xrTable2.BottomF + 0f;
		}

		/// <summary>
		/// Moves the date to the right of the footer label's measured text width, plus a 10.42 gap.
		/// For example, a label at LeftF 0 with text 120 wide puts the date at 130.42.
		/// </summary>
		private void xrPageInfo1_BeforePrint(object sender, CancelEventArgs e)
		{
            var sizeF = BestSizeEstimator.GetBoundsToFitText(xrLabel4);
            xrPageInfo1.LeftF = xrLabel4.LeftF + sizeF.Width + 10.42f;
		}
	}
}
