/*
 * Builds a report that compares two runs of one test plan by how their test cases are spread over
 * test results. When the data source is assigned, the project, user and parameters are kept, and
 * two integer parameters are created whose lookup lists offer the plan's test runs. Just before
 * printing, the header labels are filled and two bar charts are built from the selected runs. The
 * first chart gets one series per run with each result's percentage, and it records the order of
 * result names that the second chart then walks to plot the newer run's percentage minus the older
 * run's. Each run's figures come from a fresh DashboardFillInformation, filled for whichever run
 * ID is currently in _actualTestRunId, so that field must be set right before every such fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Report;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Runtime.Code.ThreadPooling;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Base;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare
{
  using TestPlan = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans.TestPlan;
  using TestRun = SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns.TestRun;

  /// <summary>
  /// Driven by the ReportBase hooks: OnNotifyGenerateAndAssignDataSource runs first, and
  /// BeforeReportPrint relies on the fields and parameters it sets.
  /// </summary>
  public class TestPlan_Compare_Report : ReportBase
  {
    /// <summary>
    /// Parameters handed over at data source assignment; ElementID is used as the test plan's ID.
    /// </summary>
    DataSourceTypedParameters _parameters;
    /// <summary>
    /// Project kept from data source assignment and read by the print-time fills and the logo
    /// handler, which checks it for null.
    /// </summary>
    Project _project;
    /// <summary>
    /// ID of the run that fillAndConfigureDashboard loads next; it is overwritten before every
    /// call, so after printing it holds the last run loaded.
    /// </summary>
    private int _actualTestRunId = 0;
    /// <summary>
    /// User kept for fillAndConfigureDashboard, which passes it on when adding cumulated rows.
    /// </summary>
    User _user;
    private System.ComponentModel.IContainer components = null;
    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private ObjectDataSource reportDataSource;
    private PageFooterBand pageFooterBand1;
    private XRPageInfo xrPageInfo1;
    private ReportHeaderBand reportHeaderBand1;
    private XRControlStyle Title;
    private XRControlStyle FieldCaption;
    private XRControlStyle PageInfo;
    private XRControlStyle DataField;
    private DetailReportBand ChartDetailReport;
    private DetailBand Detail1;
    private ObjectDataSource chartDataSource;
    private ObjectDataSource tableDataSource;
    private XRLabel labelProject;
    private XRLabel labelTestPlan;
    private XRLabel xrLabel4;
    private XRControlStyle OddRow;
    private XRControlStyle EvenRow;
    private XRLabel xrLabel5;
    private XRLabel xrLabel6;
    private XRLabel labelTestrun1;
    private XRLabel xrLabel1;
    private XRLabel labelTestrun2;
    /// <summary>
    /// Detail chart with one bar series per selected run; its designer series are cleared and
    /// rebuilt at print time.
    /// </summary>
    private XRChart xrChart1;
    private DetailReportBand TableAsControlBand;
    private DetailBand Detail2;
    /// <summary>
    /// Comparison chart with a single difference series, colored bar by bar from a palette built at
    /// print time.
    /// </summary>
    private XRChart xrChartCompare;
    private ReportHeaderBand ReportHeader;
    private ReportHeaderBand ReportHeader1;
    private XRLabel xrLabelCompareTestruns;
    private XRLabel xrLabel3;
    private XRPictureBox headerLogoPictureBox;
    /// <summary>
    /// Distinct test result names in the order the project's result manager returns them; the
    /// detail chart fills it and the comparison chart reads it, so the detail chart has to be built
    /// first.
    /// </summary>
    private readonly List<string> _reihenFolgeList = new();

    public TestPlan_Compare_Report() {
      InitializeComponent();
    }

    /// <summary>
    /// The fills run in a fixed order: the detail chart must come before the comparison chart
    /// because it rebuilds _reihenFolgeList, and an empty list would leave the comparison series
    /// without points.
    /// </summary>
    protected override void BeforeReportPrint() {
      base.BeforeReportPrint();

      DashboardFillInformation info = new DashboardFillInformation(_project);
      doFillHeaderDetails(_project, _parameters, info);
      doFillChartDetailsReport(_project, _parameters);
      doFillChartCompareReport(_project, _parameters);
    }

    /// <summary>
    /// Keeps project, user and parameters for print time, then creates the run selection
    /// parameters; this must happen before BeforeReportPrint, whose fills read these fields and the
    /// testlauf parameters.
    /// </summary>
    protected override void OnNotifyGenerateAndAssignDataSource(Project project, User user, SybeNix.BuiltInReportsLibrary.Reports.Base.DataSourceTypedParameters parameters) {
      base.OnNotifyGenerateAndAssignDataSource(project, user, parameters);
      _project = project;
      _user = user;
      _parameters = parameters;
      
      DashboardFillInformation info = new DashboardFillInformation(project);
      AddStyles(project);
      CreateParameters(project, parameters, info);
    }

    /// <summary>
    /// Adds two int parameters, testlauf1 and testlauf2, each listing every test run of the plan
    /// with ID parameters.ElementID, using the run ID as value and the run name as display text.
    /// </summary>
    private void CreateParameters(Project project, SybeNix.BuiltInReportsLibrary.Reports.Base.DataSourceTypedParameters parameters, DashboardFillInformation info) {
      TestPlan testplan = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);
      // Speicher die verschiedenen Testfaelle
      for (int i = 1; i < 3; i++) {
        Parameter ReportArtParameter = new Parameter {
          Type = typeof(int),
          Name = $"testlauf{i}",
          Visible = true,
          Description = String.Format(TestPlan_Compare_Resources.TestRunN, i),
          LookUpSettings = new StaticListLookUpSettings()
        };

        foreach (TestRun testrun in testplan.TestRuns)
          ((StaticListLookUpSettings)ReportArtParameter.LookUpSettings).LookUpValues.Add(new LookUpValue(testrun.ID, testrun.Name));
        Parameters.Add(ReportArtParameter);
      }
      // The ?testlauf1 and ?testlauf2 references bind by name to the parameters added above, so a
      // rename has to change both places together.
      this.FilterString = "[ID] = ?testlauf1 Or [ID] = ?testlauf2";
    }

    private void AddStyles(Project project) {
    }

    /// <summary>
    /// Resolves both selected runs, drops IDs that match no run and sorts the rest oldest first, so
    /// series follow creation order whatever order the parameters were chosen in. Each run gets one
    /// point per project test result: the Percent of its matching row, or 0 if it has none.
    /// Example: results Passed and Failed, with only a Passed row at 75, give points Passed 75 and
    /// Failed 0.
    /// </summary>
    private void doFillChartDetailsReport(Project project, DataSourceTypedParameters parameters) {
      XRChart xrChart = xrChart1;
      xrChart.Series.Clear();
      List<TestRun> testruns = new List<TestRun>();
      // Reads testlauf1, testlauf2 and so on by name, once for each entry the Parameters
      // collection holds.
      for (int i = 0; i < Parameters.Count; i++) {
        TestRun testrun = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters[$"testlauf{i + 1}"].Value));
        if (testrun != null)
          testruns.Add(testrun);
      }
      testruns = testruns.OrderBy(x => x.DateCreated).ToList();
      // Cleared once before the run loop; the same names come back for every run, so the Contains
      // check keeps each name only once.
      _reihenFolgeList.Clear();
      for (int i = 0; i < testruns.Count; ++i) {
        TestRun testrun = testruns[i];
        DashboardFillInformation info = new DashboardFillInformation(_project);
        // Must be set before fillAndConfigureDashboard, which loads the run by this ID.
        _actualTestRunId = testrun.ID;
        fillAndConfigureDashboard(info, _project, _user, _parameters);
        // The series key follows the loop index, but the initializer replaces the displayed name
        // with the run's name.
        Series series1 = new Series($"testlauf{i + 1}", ViewType.Bar) {
          Name = testrun.Name
        };
        series1.LabelsVisibility = DefaultBoolean.True;
        series1.Label.EnableAntialiasing = DefaultBoolean.True;
        series1.Label.Border.Visibility = DefaultBoolean.False;
        series1.Label.MaxWidth = 100;
        series1.Label.TextPattern = "{V}%";
        series1.Label.TextOrientation = TextOrientation.BottomToTop;
        ((SideBySideBarSeriesLabel)series1.Label).Position = BarSeriesLabelPosition.BottomInside;

        TestResultCollection testResults = _project.TestResultManager.GetAllTestResults();
        int counter = 0;
        foreach (TestResult testResult in testResults)
        {
          if (!_reihenFolgeList.Contains(testResult.Name))
          {
            _reihenFolgeList.Add(testResult.Name);
          }
          bool found = false;
          foreach (DataRow row in info.Grid.DistinctTestResultsTable.AsEnumerable())
          {
            // The counter runs over inner rows across all results of this run, and the
            // cancellation check is called on every 100th row.
            if ((++counter % 100) == 0)
            {
              ThreadPoolManager.Instance.CheckWantCancel();
            }
            // A null Result is read as the name of the project's empty result, so rows without a
            // result still match that result's bar.
            string result = row["Result"] as string ?? TestResult.GetEmpty(project).Name;
            if (result != testResult.Name) continue;
            found = true;
            double percent = ConvertHelper.ToDouble(row["Percent"]);
            SeriesPoint sp1 = new SeriesPoint()
            {
              Argument = result,
              Values = new double[] { percent }
            };
            series1.Points.Add(sp1);
            break;
          }
          // A result the run has no row for gets an explicit 0 point, so every series has the same
          // arguments in the same order.
          if (found) continue;
          SeriesPoint sp = new SeriesPoint()
          {
            Argument = testResult.Name,
            Values = new double[] { 0 }
          };
          series1.Points.Add(sp);
        }

        xrChart.Series.Add(series1);
      }
    }

    /// <summary>
    /// Plots one bar per name in _reihenFolgeList showing the percentage change between the two
    /// runs. Example: Failed at 10 in the newer run and 25 in the older gives -15. A result found
    /// only in the newer run keeps its own percent, and one found only in the older run shows its
    /// negated percent. One missing from both shows 0 if the second run was loaded; if neither run
    /// was loaded, no point is added.
    /// </summary>
    private void doFillChartCompareReport(Project project, DataSourceTypedParameters parameters) {
      XRChart xrChart = xrChartCompare;
      xrChart.Series.Clear();

      TestRun testrun1 = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters["testlauf1"].Value));
      TestRun testrun2 = project.TestRunManager.GetTestRunByID(ConvertHelper.ToInt32(Parameters["testlauf2"].Value));
      // The swap happens only when both IDs resolve; if just one does, it stays in its parameter
      // slot and the other side counts as having no rows.
      if (testrun1 != null && testrun2 != null)
      {
        // testrun1 should be newer than testrun2
        if (testrun1.DateCreated < testrun2.DateCreated)
        {
          (testrun1, testrun2) = (testrun2, testrun1);
        }
      }

      // Each run gets its own DashboardFillInformation, so both result tables are still available
      // after the second fill.
      DashboardFillInformation? info1 = null;
      if (testrun1 != null) {
        info1 = new DashboardFillInformation(_project);
        _actualTestRunId = testrun1.ID;
        fillAndConfigureDashboard(info1, _project, _user, _parameters);
      }

      DashboardFillInformation? info2 = null;
      if (testrun2 != null) {
        info2 = new DashboardFillInformation(_project);
        _actualTestRunId = testrun2.ID;
        fillAndConfigureDashboard(info2, _project, _user, _parameters);
      }

      Series series1 = new Series(TestPlan_Compare_Resources.ChangesSeriesLabel, ViewType.Bar);
      series1.LabelsVisibility = DefaultBoolean.True;
      series1.Label.EnableAntialiasing = DefaultBoolean.True;
      series1.Label.Border.Visibility = DefaultBoolean.False;
      series1.Label.MaxWidth = 100;
      series1.Label.TextPattern = "{V}%";
      series1.Label.TextOrientation = TextOrientation.Horizontal;
      ((SideBySideBarSeriesLabel)series1.Label).Position = BarSeriesLabelPosition.BottomInside;

      // Gets one entry per point, in point order; with ColorEach set the bars take colors from it
      // in turn, so each bar shows its own result's chart color.
      Palette palette = new Palette("CustomPalette");

      int counter = 0;
      foreach (string reihenfolge in _reihenFolgeList)
      {
        if ((++counter % 100) == 0)
        {
          ThreadPoolManager.Instance.CheckWantCancel();
        }

        // Rows are matched by result name, and a row whose result is null is read as the empty
        // result's name, as in the detail chart.
        DataRow? row1 = info1?.Grid.DistinctTestResultsTable.AsEnumerable()
          .FirstOrDefault(x => (x["Result"] as string ?? TestResult.GetEmpty(project).Name) == reihenfolge);

        // The newer run has this result: subtract the older run's matching percent when there is
        // one, otherwise plot the newer percent alone.
        if (row1 != null)
        {
          string result = row1["Result"] as string ?? TestResult.GetEmpty(project).Name;
          double percent1 = ConvertHelper.ToDouble(row1["Percent"]);
          bool found = false;
          if (info2 != null)
          {
            foreach (DataRow row2 in info2.Grid.DistinctTestResultsTable.AsEnumerable())
            {
              string result2 = row2["Result"] as string ?? TestResult.GetEmpty(project).Name;
              double percent2 = ConvertHelper.ToDouble(row2["Percent"]);
              if (result == result2)
              {
                AddSeriesPoint(series1, result2, percent1 - percent2, palette);
                found = true;
                break;
              }
            }
          }
          if (!found)
          {
            AddSeriesPoint(series1, result, percent1, palette);
          }
          counter++;
        }
        else if (info2 != null)
        {
          // The newer run lacks this result: plot the older run's percent negated, or 0 when the
          // older run lacks it too.
          DataRow? row2 = info2.Grid.DistinctTestResultsTable.AsEnumerable()
            .FirstOrDefault(x => (x["Result"] as string ?? TestResult.GetEmpty(project).Name) == reihenfolge);

          if (row2 != null)
          {
            string result2 = row2["Result"] as string ?? TestResult.GetEmpty(project).Name;
            double percent2 = ConvertHelper.ToDouble(row2["Percent"]);
            AddSeriesPoint(series1, result2, -percent2, palette);
          }
          else
          {
            AddSeriesPoint(series1, reihenfolge, 0, palette);
          }
        }
      }
      xrChart.Series.Add(series1);
      // Clearing the repository first leaves only this palette registered, and selecting it by
      // name replaces the designer's Apex palette.
      xrChart.PaletteRepository.Clear();
      xrChart.PaletteRepository.RegisterPalette(palette);
      xrChart.PaletteName = "CustomPalette";
    }

    /// <summary>
    /// Adds one point and one palette entry together, which keeps the two aligned. The color is
    /// looked up by result name in the project's result manager, so the argument passed must be an
    /// existing result name.
    /// </summary>
    private void AddSeriesPoint(Series series1, string result, double percent, Palette palette) {
      SeriesPoint sp = new SeriesPoint()
      {
        Argument = result,
        Values = new double[] { percent }
      };
      series1.Points.Add(sp);
      ((SideBySideBarSeriesView)series1.View).ColorEach = true;
      var paletteEntry = new PaletteEntry(
        _project.TestResultManager.GetTestResultByName(result).ChartColorInfo.NormalizedColor);
      palette.Add(paletteEntry);
    }

    /// <summary>
    /// Shows the project, test plan and run names; a run label keeps its designer text when its
    /// parameter matches no run.
    /// </summary>
    private void doFillHeaderDetails(Project project, DataSourceTypedParameters parameters, DashboardFillInformation info) {

      TestPlan testplan = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);
      TestRun testrun1 = project.TestRunManager.GetTestRunByID(System.Convert.ToInt32(Parameters["testlauf1"].Value));
      TestRun testrun2 = project.TestRunManager.GetTestRunByID(System.Convert.ToInt32(Parameters["testlauf2"].Value));

      if (testrun1 != null)
        labelTestrun1.Text = testrun1.Name;
      if (testrun2 != null)
        labelTestrun2.Text = testrun2.Name;

      labelTestPlan.Text = testplan.Name;
      labelProject.Text = project.Name;
    }

    /// <summary>
    /// Loads the run with ID _actualTestRunId into info, clears its cumulated table and recreates
    /// the columns. It then collects every planned test case variant of the run, flattened, with
    /// the LASTEST get method, the grid's ad hoc cache and the run's cumulation settings applied,
    /// and adds them through AddCumulatedRows. Callers then read the grid's
    /// DistinctTestResultsTable for each result's Percent. The run is cast to both provider
    /// interfaces, so it must implement them.
    /// </summary>
    private void fillAndConfigureDashboard(DashboardFillInformation info,
      Project project, User user,
      DataSourceTypedParameters parameters) {
      info.ObjectToDisplay = project.TestRunManager.GetTestRunByID(_actualTestRunId);
      info.Grid.CumulatedTable.Clear();
      info.Grid.AddCumulatedTableColumns(false);
      IPlannedTestCaseVariantsDeepProvider allTestCaseVariantsProvider =
          (IPlannedTestCaseVariantsDeepProvider)info.ObjectToDisplay;
        PlannedTestCaseVariantCollection plannedTestCaseVariants =
          allTestCaseVariantsProvider.GetAllPlannedTestCaseVariantsDeepFlat(new Runtime.Code.BusinessLogic.TestPlansAndRuns.Common.ItemGetInformation()
          {
            ItemGetMethod = ItemGetMethod.LASTEST,
            AdHocCache = info.Grid.AdHocCache,
            IgnoreTestRunCumulationSettings = false
          });
      // Passed by reference to AddCumulatedRows; its value is not read afterwards.
      TimeSpan summedMaxDurations = default;
      info.Grid.AddCumulatedRows(null, plannedTestCaseVariants,
          (IVisualPathProvider)allTestCaseVariantsProvider, true, ref summedMaxDurations, user, false);
    }

    /// <summary>
    /// Replaces the designer logo with the project's base64 logo when one is set; otherwise the
    /// image from the resources stays.
    /// </summary>
    private void headerLogoPictureBox_BeforePrint(Object sender, System.ComponentModel.CancelEventArgs e) {
      if (_project != null && !string.IsNullOrEmpty(_project.Settings.ReportSettings.CompanyLogoBase64)) {
        headerLogoPictureBox.Image = ReportImageHelper.GetImageFromBase64(_project.Settings.ReportSettings.CompanyLogoBase64);
      }
    }

    /// <summary>
    /// The designer container owns the three object data sources, so they are disposed here before
    /// the base report.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The main report holds the margins, page footer, header with the run labels, and
    /// ChartDetailReport. ChartDetailReport nests the detail chart band and TableAsControlBand,
    /// which carries the comparison chart. The chart series set here are replaced at print time,
    /// when both charts are cleared and rebuilt. The logo's BeforePrint handler is also wired here.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPlan_Compare_Report));
      XYDiagram xyDiagram1 = new XYDiagram();
      Series series1 = new Series();
      SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new SideBySideBarSeriesLabel();
      Series series2 = new Series();
      SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new SideBySideBarSeriesLabel();
      XYDiagram xyDiagram2 = new XYDiagram();
      Series series3 = new Series();
      SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new SideBySideBarSeriesLabel();
      SideBySideBarSeriesView sideBySideBarSeriesView1 = new SideBySideBarSeriesView();
      Detail = new DetailBand();
      TopMargin = new TopMarginBand();
      BottomMargin = new BottomMarginBand();
      xrPageInfo1 = new XRPageInfo();
      xrLabel4 = new XRLabel();
      reportDataSource = new ObjectDataSource(components);
      pageFooterBand1 = new PageFooterBand();
      reportHeaderBand1 = new ReportHeaderBand();
      xrLabel1 = new XRLabel();
      labelTestrun2 = new XRLabel();
      xrLabel6 = new XRLabel();
      labelTestrun1 = new XRLabel();
      xrLabel5 = new XRLabel();
      labelProject = new XRLabel();
      labelTestPlan = new XRLabel();
      Title = new XRControlStyle();
      FieldCaption = new XRControlStyle();
      PageInfo = new XRControlStyle();
      DataField = new XRControlStyle();
      ChartDetailReport = new DetailReportBand();
      Detail1 = new DetailBand();
      xrChart1 = new XRChart();
      TableAsControlBand = new DetailReportBand();
      Detail2 = new DetailBand();
      xrChartCompare = new XRChart();
      ReportHeader1 = new ReportHeaderBand();
      xrLabelCompareTestruns = new XRLabel();
      ReportHeader = new ReportHeaderBand();
      xrLabel3 = new XRLabel();
      chartDataSource = new ObjectDataSource(components);
      tableDataSource = new ObjectDataSource(components);
      OddRow = new XRControlStyle();
      EvenRow = new XRControlStyle();
      headerLogoPictureBox = new XRPictureBox();
      ((System.ComponentModel.ISupportInitialize)reportDataSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize)xrChart1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)xrChartCompare).BeginInit();
      ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)chartDataSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize)tableDataSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this).BeginInit();
      //
      // Detail
      //
      resources.ApplyResources(Detail, "Detail");
      Detail.Name = "Detail";
      Detail.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
      //
      // TopMargin
      //
      TopMargin.Controls.AddRange(new XRControl[] { headerLogoPictureBox });
      resources.ApplyResources(TopMargin, "TopMargin");
      TopMargin.Name = "TopMargin";
      TopMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
      //
      // BottomMargin
      //
      BottomMargin.Controls.AddRange(new XRControl[] { xrPageInfo1, xrLabel4 });
      resources.ApplyResources(BottomMargin, "BottomMargin");
      BottomMargin.Name = "BottomMargin";
      BottomMargin.Padding = new PaddingInfo(0F, 0F, 0F, 0F, 100F);
      //
      // xrPageInfo1
      //
      resources.ApplyResources(xrPageInfo1, "xrPageInfo1");
      xrPageInfo1.Name = "xrPageInfo1";
      xrPageInfo1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
      xrPageInfo1.StyleName = "PageInfo";
      xrPageInfo1.StylePriority.UseFont = false;
      xrPageInfo1.StylePriority.UseForeColor = false;
      //
      // xrLabel4
      //
      resources.ApplyResources(xrLabel4, "xrLabel4");
      xrLabel4.Name = "xrLabel4";
      xrLabel4.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      xrLabel4.StylePriority.UseFont = false;
      xrLabel4.StylePriority.UseForeColor = false;
      //
      // reportDataSource
      //
      reportDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel);
      reportDataSource.Name = "reportDataSource";
      //
      // pageFooterBand1
      //
      resources.ApplyResources(pageFooterBand1, "pageFooterBand1");
      pageFooterBand1.Name = "pageFooterBand1";
      //
      // reportHeaderBand1
      //
      reportHeaderBand1.Controls.AddRange(new XRControl[] { xrLabel1, labelTestrun2, xrLabel6, labelTestrun1, xrLabel5, labelProject, labelTestPlan });
      resources.ApplyResources(reportHeaderBand1, "reportHeaderBand1");
      reportHeaderBand1.Name = "reportHeaderBand1";
      //
      // xrLabel1
      //
      resources.ApplyResources(xrLabel1, "xrLabel1");
      xrLabel1.Name = "xrLabel1";
      xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // labelTestrun2
      //
      resources.ApplyResources(labelTestrun2, "labelTestrun2");
      labelTestrun2.Name = "labelTestrun2";
      labelTestrun2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // xrLabel6
      //
      resources.ApplyResources(xrLabel6, "xrLabel6");
      xrLabel6.Name = "xrLabel6";
      xrLabel6.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // labelTestrun1
      //
      resources.ApplyResources(labelTestrun1, "labelTestrun1");
      labelTestrun1.Name = "labelTestrun1";
      labelTestrun1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // xrLabel5
      //
      resources.ApplyResources(xrLabel5, "xrLabel5");
      xrLabel5.Name = "xrLabel5";
      xrLabel5.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // labelProject
      //
      resources.ApplyResources(labelProject, "labelProject");
      labelProject.Name = "labelProject";
      labelProject.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // labelTestPlan
      //
      resources.ApplyResources(labelTestPlan, "labelTestPlan");
      labelTestPlan.Name = "labelTestPlan";
      labelTestPlan.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      labelTestPlan.StylePriority.UseFont = false;
      labelTestPlan.StylePriority.UseForeColor = false;
      //
      // Title
      //
      Title.BackColor = Color.Transparent;
      Title.BorderColor = Color.Black;
      Title.Borders = BorderSide.None;
      Title.BorderWidth = 1F;
      Title.Font = new DXFont("Times New Roman", 20F, DXFontStyle.Bold);
      Title.ForeColor = Color.Maroon;
      Title.Name = "Title";
      //
      // FieldCaption
      //
      FieldCaption.BackColor = Color.Transparent;
      FieldCaption.BorderColor = Color.Black;
      FieldCaption.Borders = BorderSide.None;
      FieldCaption.BorderWidth = 1F;
      FieldCaption.Font = new DXFont("Arial", 10F, DXFontStyle.Bold);
      FieldCaption.ForeColor = Color.Maroon;
      FieldCaption.Name = "FieldCaption";
      //
      // PageInfo
      //
      PageInfo.BackColor = Color.Transparent;
      PageInfo.BorderColor = Color.Black;
      PageInfo.Borders = BorderSide.None;
      PageInfo.BorderWidth = 1F;
      PageInfo.Font = new DXFont("Times New Roman", 10F, DXFontStyle.Bold);
      PageInfo.ForeColor = Color.Black;
      PageInfo.Name = "PageInfo";
      //
      // DataField
      //
      DataField.BackColor = Color.Transparent;
      DataField.BorderColor = Color.Black;
      DataField.Borders = BorderSide.None;
      DataField.BorderWidth = 1F;
      DataField.Font = new DXFont("Times New Roman", 10F);
      DataField.ForeColor = Color.Black;
      DataField.Name = "DataField";
      DataField.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
      //
      // ChartDetailReport
      //
      ChartDetailReport.Bands.AddRange(new Band[] { Detail1, TableAsControlBand, ReportHeader });
      ChartDetailReport.Level = 0;
      ChartDetailReport.Name = "ChartDetailReport";
      //
      // Detail1
      //
      Detail1.Controls.AddRange(new XRControl[] { xrChart1 });
      resources.ApplyResources(Detail1, "Detail1");
      Detail1.Name = "Detail1";
      //
      // xrChart1
      //
      xrChart1.AppearanceNameSerializable = "Light";
      resources.ApplyResources(xrChart1, "xrChart1");
      xrChart1.Borders = BorderSide.None;
      xyDiagram1.AxisX.Label.EnableAntialiasing = DefaultBoolean.True;
      xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram1.AxisY.Label.EnableAntialiasing = DefaultBoolean.True;
      xyDiagram1.AxisY.Label.TextPattern = "{A}%";
      xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
      xyDiagram1.DefaultPane.BorderVisible = false;
      xyDiagram1.DefaultPane.EnableAxisXScrolling = DefaultBoolean.False;
      xyDiagram1.DefaultPane.EnableAxisXZooming = DefaultBoolean.False;
      xyDiagram1.DefaultPane.EnableAxisYScrolling = DefaultBoolean.False;
      xyDiagram1.DefaultPane.EnableAxisYZooming = DefaultBoolean.False;
      xrChart1.Diagram = xyDiagram1;
      xrChart1.Legend.AlignmentHorizontal = (LegendAlignmentHorizontal)resources.GetObject("xrChart1.Legend.AlignmentHorizontal");
      xrChart1.Legend.AlignmentVertical = (LegendAlignmentVertical)resources.GetObject("xrChart1.Legend.AlignmentVertical");
      xrChart1.Legend.EnableAntialiasing = DefaultBoolean.True;
      xrChart1.Legend.Name = "Default Legend";
      xrChart1.Name = "xrChart1";
      xrChart1.PaletteBaseColorNumber = 3;
      xrChart1.PaletteName = "Grayscale";
      sideBySideBarSeriesLabel1.EnableAntialiasing = DefaultBoolean.True;
      sideBySideBarSeriesLabel1.TextOrientation = TextOrientation.BottomToTop;
      series1.Label = sideBySideBarSeriesLabel1;
      resources.ApplyResources(series1, "series1");
      sideBySideBarSeriesLabel2.EnableAntialiasing = DefaultBoolean.True;
      sideBySideBarSeriesLabel2.Position = BarSeriesLabelPosition.BottomInside;
      sideBySideBarSeriesLabel2.TextOrientation = TextOrientation.BottomToTop;
      series2.Label = sideBySideBarSeriesLabel2;
      resources.ApplyResources(series2, "series2");
      xrChart1.SeriesSerializable = new Series[] { series1, series2 };
      //
      // TableAsControlBand
      //
      TableAsControlBand.Bands.AddRange(new Band[] { Detail2, ReportHeader1 });
      TableAsControlBand.Level = 0;
      TableAsControlBand.Name = "TableAsControlBand";
      //
      // Detail2
      //
      Detail2.Controls.AddRange(new XRControl[] { xrChartCompare });
      resources.ApplyResources(Detail2, "Detail2");
      Detail2.Name = "Detail2";
      //
      // xrChartCompare
      //
      resources.ApplyResources(xrChartCompare, "xrChartCompare");
      xrChartCompare.Borders = BorderSide.None;
      xyDiagram2.AxisX.Label.EnableAntialiasing = DefaultBoolean.True;
      xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram2.AxisY.Label.EnableAntialiasing = DefaultBoolean.True;
      xyDiagram2.AxisY.Label.TextPattern = "{A}%";
      xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
      xyDiagram2.DefaultPane.BorderVisible = false;
      xyDiagram2.DefaultPane.EnableAxisXScrolling = DefaultBoolean.False;
      xyDiagram2.DefaultPane.EnableAxisXZooming = DefaultBoolean.False;
      xyDiagram2.DefaultPane.EnableAxisYScrolling = DefaultBoolean.False;
      xyDiagram2.DefaultPane.EnableAxisYZooming = DefaultBoolean.False;
      xrChartCompare.Diagram = xyDiagram2;
      xrChartCompare.Legend.AlignmentHorizontal = (LegendAlignmentHorizontal)resources.GetObject("xrChartCompare.Legend.AlignmentHorizontal");
      xrChartCompare.Legend.AlignmentVertical = (LegendAlignmentVertical)resources.GetObject("xrChartCompare.Legend.AlignmentVertical");
      xrChartCompare.Legend.Name = "Default Legend";
      xrChartCompare.Legend.Visibility = DefaultBoolean.False;
      xrChartCompare.Name = "xrChartCompare";
      xrChartCompare.PaletteName = "Apex";
      sideBySideBarSeriesLabel3.EnableAntialiasing = DefaultBoolean.True;
      sideBySideBarSeriesLabel3.TextOrientation = TextOrientation.BottomToTop;
      series3.Label = sideBySideBarSeriesLabel3;
      resources.ApplyResources(series3, "series3");
      sideBySideBarSeriesView1.ColorEach = true;
      series3.View = sideBySideBarSeriesView1;
      xrChartCompare.SeriesSerializable = new Series[] { series3 };
      //
      // ReportHeader1
      //
      ReportHeader1.Controls.AddRange(new XRControl[] { xrLabelCompareTestruns });
      resources.ApplyResources(ReportHeader1, "ReportHeader1");
      ReportHeader1.Name = "ReportHeader1";
      //
      // xrLabelCompareTestruns
      //
      resources.ApplyResources(xrLabelCompareTestruns, "xrLabelCompareTestruns");
      xrLabelCompareTestruns.Name = "xrLabelCompareTestruns";
      xrLabelCompareTestruns.Padding = new PaddingInfo(0F, 2F, 0F, 0F, 100F);
      xrLabelCompareTestruns.StylePriority.UseFont = false;
      xrLabelCompareTestruns.StylePriority.UseForeColor = false;
      xrLabelCompareTestruns.StylePriority.UsePadding = false;
      //
      // ReportHeader
      //
      ReportHeader.Controls.AddRange(new XRControl[] { xrLabel3 });
      resources.ApplyResources(ReportHeader, "ReportHeader");
      ReportHeader.Name = "ReportHeader";
      //
      // xrLabel3
      //
      resources.ApplyResources(xrLabel3, "xrLabel3");
      xrLabel3.Name = "xrLabel3";
      xrLabel3.Padding = new PaddingInfo(0F, 2F, 0F, 0F, 100F);
      xrLabel3.StylePriority.UseFont = false;
      xrLabel3.StylePriority.UseForeColor = false;
      xrLabel3.StylePriority.UsePadding = false;
      //
      // chartDataSource
      //
      chartDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Chart);
      chartDataSource.Name = "chartDataSource";
      //
      // tableDataSource
      //
      tableDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Table);
      tableDataSource.Name = "tableDataSource";
      //
      // OddRow
      //
      OddRow.BorderColor = Color.Gainsboro;
      OddRow.Borders = BorderSide.Bottom;
      OddRow.BorderWidth = 1F;
      OddRow.Name = "OddRow";
      //
      // EvenRow
      //
      EvenRow.BackColor = Color.FromArgb(250, 250, 250);
      EvenRow.BorderColor = Color.Gainsboro;
      EvenRow.Borders = BorderSide.Bottom;
      EvenRow.BorderWidth = 1F;
      EvenRow.Name = "EvenRow";
      //
      // headerLogoPictureBox
      //
      headerLogoPictureBox.Image = (System.Drawing.Image)resources.GetObject("headerLogoPictureBox.Image");
      headerLogoPictureBox.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleRight;
      resources.ApplyResources(headerLogoPictureBox, "headerLogoPictureBox");
      headerLogoPictureBox.Name = "headerLogoPictureBox";
      headerLogoPictureBox.Scripts.OnBeforePrint = "headerLogoPictureBox_BeforePrint";
      headerLogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
      headerLogoPictureBox.BeforePrint += headerLogoPictureBox_BeforePrint;
      //
      // TestPlan_Compare_Report
      //
      Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, pageFooterBand1, reportHeaderBand1, ChartDetailReport });
      ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { reportDataSource, chartDataSource, tableDataSource });
      resources.ApplyResources(this, "$this");
      StyleSheet.AddRange(new XRControlStyle[] { Title, FieldCaption, PageInfo, DataField, OddRow, EvenRow });
      Version = "18.1";
      ((System.ComponentModel.ISupportInitialize)reportDataSource).EndInit();
      ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel1).EndInit();
      ((System.ComponentModel.ISupportInitialize)series1).EndInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel2).EndInit();
      ((System.ComponentModel.ISupportInitialize)series2).EndInit();
      ((System.ComponentModel.ISupportInitialize)xrChart1).EndInit();
      ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel3).EndInit();
      ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesView1).EndInit();
      ((System.ComponentModel.ISupportInitialize)series3).EndInit();
      ((System.ComponentModel.ISupportInitialize)xrChartCompare).EndInit();
      ((System.ComponentModel.ISupportInitialize)chartDataSource).EndInit();
      ((System.ComponentModel.ISupportInitialize)tableDataSource).EndInit();
      ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
  }
}
