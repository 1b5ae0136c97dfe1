  /*
   * Builds a test plan report from saved form settings and the project's test data. The four
   * settings are read as JSON under known keys, and the test plan's planned test case variants are
   * cumulated into a grid held by one DashboardFillInformation. That grid's CumulatedTable feeds a
   * detail band in which every data column becomes a caption/value row of xrTable1, repeated for
   * each test case. Its DistinctTestResultsTable feeds a doughnut chart with one colour per
   * result. fillAndConfigureDashboard must run before the table and chart steps because both read
   * the grid it fills, and AddStyles registers the per-result styles that cells bound to "Result"
   * select by name.
   */
  #nullable disable
namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Standard
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Drawing;
    using SybeNix.Runtime.Code.ThreadPooling;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Report;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;
    using Ralvenor.VoyagerLibrary.Logging;
    using Ralvenor.VoyagerLibrary.Tools.Storage;    
    using System.Linq;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
    using SybeNix.BuiltInReportsLibrary.Helper;    
    using Newtonsoft.Json;
    using SybeNix.RuntimeBase.Code.Sys;
    using SybeNix.Runtime.Code.Helper;
    using ExtendedControlsLibrary.Skinning.CustomFilterControl;
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.WinForms;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using static MoreLinq.Extensions.ForEachExtension;

    public partial class TestPlan_Standard_Report : ReportBase
    {
        /// <summary>
        /// Set in OnNotifyGenerateAndAssignDataSource and read by doFillHeaderDetails and the logo
        /// BeforePrint handler; while it is null those two skip the footer name and the logo.
        /// </summary>
        private Project _project;

        /// <summary>
        /// Only builds the designer layout; no data is bound until
        /// OnNotifyGenerateAndAssignDataSource runs.
        /// </summary>
        public TestPlan_Standard_Report()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base implementation first, then restores the saved settings and fills
        /// dashboard, styles, header, detail table and chart in that order, using
        /// parameters.ElementID as the test plan ID.
        /// </summary>
        protected override void OnNotifyGenerateAndAssignDataSource(Project project, User user, DataSourceTypedParameters parameters)
        {
            base.OnNotifyGenerateAndAssignDataSource(project, user, parameters);

            // Each saved value follows the same pattern: anything that is not a string or not
            // valid JSON becomes null, and every consumer treats null as no configuration (all
            // results shown, no column removed, no sort, no filter).
            var savedDicValue = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigTestResults);
            var configTestResults = (savedDicValue is string valueAsStringTestResults && JsonHelper.IsValidJson(valueAsStringTestResults)) ? JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigTestResults>(valueAsStringTestResults) : null;
            
            var savedDicValueDetailColumns = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigDetailColumns);
            var configDetailColumns = (savedDicValueDetailColumns is string valueAsStringDetailColumns && JsonHelper.IsValidJson(valueAsStringDetailColumns)) ? JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigDetailColumns>(valueAsStringDetailColumns) : null;
            
            var savedDicValueSortColumn = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigSortColumn);
            var configSortColumn = (savedDicValueSortColumn is string valueAsStringSortColumn && JsonHelper.IsValidJson(valueAsStringSortColumn)) ? JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigSortColumn>(valueAsStringSortColumn) : null;
            
            var savedDicValueFilterString = PersistanceHelper.RestoreValue(TestPlan_Standard_ReportKnownDicKeys.FormConfigFilter);
            var filterString = (savedDicValueFilterString is string valueAsStringFilter && JsonHelper.IsValidJson(valueAsStringFilter)) ? JsonConvert.DeserializeObject<TestPlan_Standard_ReportFormConfigFilter>(valueAsStringFilter) : null;

            // Must be assigned before doFillHeaderDetails, which reads _project rather than its
            // project argument for the footer name.
            _project = project;
            // This single object is shared: fillAndConfigureDashboard fills info.Grid, and the
            // table and chart steps below read the tables it produced.
            DashboardFillInformation info = new DashboardFillInformation(project);
            fillAndConfigureDashboard(info, project, user, parameters, configTestResults);
            // Runs before rendering so the "TableHeader" style and the styles named after test
            // results exist when cells refer to them by StyleName.
            AddStyles(project);
            doFillHeaderDetails(project, parameters);
            doFillTableDetailsReport(info, parameters, configDetailColumns, configSortColumn, filterString);
            doFillChartDetailsReport(project, info);
        }

        /// <summary>
        /// Adds a "TableHeader" style for caption cells, a bold style named after
        /// ReportResources.Empty, a right-aligned "header_Leer" style, and then two styles per test
        /// result: one named exactly after the result and one prefixed "header_" and right-aligned,
        /// both coloured from the result's TextColorInfo.
        /// </summary>
        private void AddStyles(Project project)
        {
            XRControlStyle styleNormal = new XRControlStyle();
            styleNormal.ForeColor = CentralMetrics.TextColor;
            styleNormal.Font = (DevExpress.Drawing.DXFont)CentralMetrics.FontNormal;
            styleNormal.Name = "TableHeader";
            this.StyleSheet.Add(styleNormal);
            XRControlStyle styleNormalEmpty = new XRControlStyle();
            styleNormalEmpty.ForeColor = CentralMetrics.TextColor;
            styleNormalEmpty.Font = (DevExpress.Drawing.DXFont)CentralMetrics.FontNormalBold;
            styleNormalEmpty.Name = ReportResources.Empty;
            this.StyleSheet.Add(styleNormalEmpty);
            XRControlStyle styleHeaderBandEmpty = new XRControlStyle();
            styleHeaderBandEmpty.ForeColor = CentralMetrics.TextColor;
            styleHeaderBandEmpty.Font = (DevExpress.Drawing.DXFont)CentralMetrics.FontNormalBold;
            styleHeaderBandEmpty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            styleHeaderBandEmpty.Name = "header_Leer";
            this.StyleSheet.Add(styleHeaderBandEmpty);
            foreach (TestResult item in project.TestResultManager.GetAllTestResults())
            {
                XRControlStyle styleResultHeader = new XRControlStyle();
                // The colour comes from an HTML colour string, e.g. "#FF0000" parses to red.
                styleResultHeader.ForeColor = ColorTranslator.FromHtml(item.TextColorInfo.ColorHtml);
                styleResultHeader.Font = (DevExpress.Drawing.DXFont)CentralMetrics.FontNormalBold;
                styleResultHeader.Name = item.Name;
                this.StyleSheet.Add(styleResultHeader);
                XRControlStyle styleHeaderBand = new XRControlStyle();
                styleHeaderBand.ForeColor = ColorTranslator.FromHtml(item.TextColorInfo.ColorHtml);
                styleHeaderBand.Font = (DevExpress.Drawing.DXFont)CentralMetrics.FontNormalBold;
                styleHeaderBand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                styleHeaderBand.Name = "header_" + item.Name;
                this.StyleSheet.Add(styleHeaderBand);
            }
        }

        /// <summary>
        /// Fetches the test plan again by ElementID; its name becomes the title and the project
        /// name the subtitle.
        /// </summary>
        private void doFillHeaderDetails(Project project, DataSourceTypedParameters parameters)
        {
            TestPlan testPlan = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);
            titleLabel.Text = testPlan.Name;
            subtitleLabel.Text = project.Name;

            if (_project != null && !string.IsNullOrEmpty(_project.Settings.ReportSettings.StandardReportFooterName))
            {
                // The " |" suffix separates the footer name from the date page info, which
                // xrPageInfo1_BeforePrint places just to the right of this label.
                xrLabel4.Text = _project.Settings.ReportSettings.StandardReportFooterName + " |";
            }
        }

        /// <summary>
        /// Clears and rebuilds the cumulated table columns, loads every planned test case variant
        /// of the test plan as a flat deep list through the grid's AdHocCache, and adds one
        /// cumulated row set filtered by the saved result settings.
        /// </summary>
        private void fillAndConfigureDashboard(DashboardFillInformation info, Project project, User user, DataSourceTypedParameters parameters, TestPlan_Standard_ReportFormConfigTestResults configTestResults)
        {
            info.ObjectToDisplay = project.TestPlanManager.GetTestPlanByID(parameters.ElementID);
            info.Grid.CumulatedTable.Clear();
            info.Grid.AddCumulatedTableColumns();
            // Casts the test plan to both provider interfaces; a plan that does not implement them
            // throws InvalidCastException here or at the second cast.
            var provider = (IPlannedTestCaseVariantsDeepProvider)info.ObjectToDisplay;
            var changedTestCaseVariantsTable = (PlannedTestCaseVariantCollection)provider.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { AdHocCache = info.Grid.AdHocCache });
            // Without a saved configuration every item passes. Otherwise a null item passes only
            // if ShowEmpty is set, and a non-null item passes when no ID list is saved or its
            // TestResultID is in the list; e.g. with IDs [2, 5], an item with ID 3 is dropped.
            Func<ISimpleResultItem, bool> resultItemsFilter = configTestResults == null ?
                static _ => true :
                item => item == null ? configTestResults.ShowEmpty :
                    configTestResults.TestResultIDsToShowInReport == null ||
                    configTestResults.TestResultIDsToShowInReport.Any(t => t == item.TestResultID);
            var provider2 = (IVisualPathProvider)provider;
            // Starts at zero and is passed by ref as AddCumulatedRows requires.
            var singleGridCreationTime = TimeSpan.Zero;
            info.Grid.AddCumulatedRows(null, changedTestCaseVariantsTable, provider2, true, ref singleGridCreationTime, user, false, resultItemsFilter, true, true);
        }

        /// <summary>
        /// Replaces the designer series with a new doughnut series built from
        /// DistinctTestResultsTable. Each row adds one point and one palette entry in the same
        /// loop, so point n is drawn with palette entry n.
        /// </summary>
        private void doFillChartDetailsReport(Project project, DashboardFillInformation info)
        {
            XRChart chart = this.xrChart1;
            Series series = new Series($"TestPlanDashboard_fillDistinctChart_Results", ViewType.Doughnut);
            ((DevExpress.XtraCharts.DoughnutSeriesView)series.View).HoleRadiusPercent = 75;
            Palette customPalette = new Palette("CustomPalette");
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            series.Label.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            series.Label.MaxWidth = 100;
            // Point values are already percentages, so a value of 37.5 is labelled "37.5%", while
            // the legend shows the point argument.
            series.Label.TextPattern = "{V}%";
            series.LegendTextPattern = "{A}";
            PieSeriesLabel piePointsLabel = (PieSeriesLabel)series.Label;
            piePointsLabel.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            piePointsLabel.Position = PieSeriesLabelPosition.TwoColumns;
            piePointsLabel.Font = CentralMetrics.FontNormalBold;
            piePointsLabel.MaxWidth = 50;

            int j = 0;
            foreach (DataRow dr in info.Grid.DistinctTestResultsTable.AsEnumerable())
            {
                // j is pre-incremented, so cancellation is checked at rows 100, 200 and so on,
                // never before the first hundred.
                if ((++j % 100) == 0)
                {
                    ThreadPoolManager.Instance.CheckWantCancel();
                }
                // A null Result falls back to the empty result's name, so the colour lookup below
                // still finds a test result.
                string resultString = dr["Result"] as string ?? TestResult.GetEmpty(project).Name;
                int count = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToInt32(dr["Count"]);
                double percent = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToDouble(dr["Percent"], System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowExponent);
                // E.g. percent 37.5, result "Passed" and count 3 give "37.50% Passed (3)"; result
                // names are passed through MakeMaxLength with 25.
                string argument = $"{percent:f}% {SybeNix.Runtime.Code.Helper.SybeNixStringHelper.MakeMaxLength(resultString, 25)} ({count})";
                SeriesPoint resultsPoint = new SeriesPoint(argument, new double[] { percent }) { Tag = argument };
                series.Points.Add(resultsPoint);
                // GetTestResultByName must resolve every result string, including the empty
                // fallback, or the colour access fails.
                PaletteEntry newPaletteEntry = new PaletteEntry(project.TestResultManager.GetTestResultByName(resultString).ChartColorInfo.NormalizedColor);
                customPalette.Add(newPaletteEntry);
            }
            // Clearing first leaves only this series on the chart, not the one from the designer.
            chart.Series.Clear();
            chart.Series.Add(series);
            chart.Legend.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            chart.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chart.Legend.Font = CentralMetrics.FontNormalBold;
            // Only the custom palette remains registered; PaletteName must match the name given to
            // its constructor.
            chart.PaletteRepository.Clear();
            chart.PaletteRepository.RegisterPalette(customPalette);
            chart.PaletteName = "CustomPalette";
            ((DevExpress.XtraCharts.PieSeriesView)series.View).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
        }

        /// <summary>
        /// Applies the saved filter, then the sort, then removes deselected columns, and finally
        /// binds the result to the detail band.
        /// </summary>
        private void doFillTableDetailsReport(DashboardFillInformation info, DataSourceTypedParameters parameters, TestPlan_Standard_ReportFormConfigDetailColumns configDetailColumns, TestPlan_Standard_ReportFormConfigSortColumn configSortColumn, TestPlan_Standard_ReportFormConfigFilter filterString)
        {
            DataTable table = info.Grid.CumulatedTable;
            
            // The filter string is applied by a MyFilterControl to a DataView over the table; the
            // filtered view is copied to a new table, which also replaces
            // info.Grid.CumulatedTable.
            if (!string.IsNullOrWhiteSpace(filterString?.FilterString))
            {
                DataView view = new DataView(table);

                MyFilterControl filterControl = new MyFilterControl();
                filterControl.FilterString = filterString.FilterString;
                filterControl.SourceControl = view;
                filterControl.ApplyFilter();

                table = view.ToTable();

                info.Grid.CumulatedTable = table;
            }

            // Sorting runs after filtering, so only rows that passed the filter are reordered.
            table = doSortTable(table, configSortColumn);
            
            if (configDetailColumns?.DetailColumnsToShowInReport != null)
            {
                // Only columns marked Visible in the test run report's column list can be removed;
                // any column outside that list stays. E.g. visible {A, B, C} with {A} selected
                // removes B and C.
                var detailColumnsVisibleInInfo = TestRun_Standard_Report.GetColumnsToConfigure()
                    .Where(c => c.SuitableFor.HasFlag(TestRun_Standard_Report.SuitableFor.Visible))
                    .Select(c => c.ColumnName);

                var detailColumnsToShowInReport = configDetailColumns.DetailColumnsToShowInReport;
                detailColumnsVisibleInInfo.Except(detailColumnsToShowInReport)
                    .ForEach(c => DataTableHelper.TryRemove(table.Columns, c));
            }

            initDetailsBasedOnXrLabel(table, configDetailColumns, parameters);
        }

        /// <summary>
        /// Works on a copy so the caller's table keeps these columns; the four removed columns are
        /// not shown as rows of the detail table.
        /// </summary>
        static private DataTable cleanTable(DataTable tableInput)
        {
            DataTable table = tableInput.Copy();
            DataTableHelper.TryRemove(table.Columns, "ResultItemID");
            DataTableHelper.TryRemove(table.Columns, "PlannedTestCaseVariantID");
            DataTableHelper.TryRemove(table.Columns, "ResultTextColor");
            DataTableHelper.TryRemove(table.Columns, "Description");

            return table;
        }

        /// <summary>
        /// Builds a sort expression such as "Tester DESC" and materialises the sorted DefaultView
        /// as a new table; with no saved column the input is returned unchanged.
        /// </summary>
        private DataTable doSortTable(DataTable table, TestPlan_Standard_ReportFormConfigSortColumn configSortColumn)
        {
            if (string.IsNullOrEmpty(configSortColumn?.DetailColumnToSortByInReport))
            {
                return table;
            }

            table.DefaultView.Sort = configSortColumn.DetailColumnToSortByInReport + " " + (configSortColumn.Descending ? "DESC" : "ASC");
            table = table.DefaultView.ToTable();

            return table;
        }

        /// <summary>
        /// Transposes the data: each remaining column becomes a row of xrTable1 with its caption on
        /// the left and its bound value on the right, and the band repeats this block for every
        /// data row, with the test case value in xrTable2 above it.
        /// </summary>
        private void initDetailsBasedOnXrLabel(DataTable table, TestPlan_Standard_ReportFormConfigDetailColumns configDetailColumns, DataSourceTypedParameters parameters)
        {
            table = cleanTable(table);
            this.TableAsControlBand.DataSource = table;
            this.TableAsControlBand.DataMember = table.TableName;
            // The "TestCase" column must exist, because its ColumnName is read directly from the
            // column lookup.
            this.xrTableCellTestfall.DataBindings.Add("Text", null, table.Columns["TestCase"].ColumnName);
            // Row 0 comes from the designer and receives the first column's caption and value.
            xrTable1.Rows[0].StyleName = "OddRow";

            // The table row index is i minus the skipped columns. E.g. columns [TestCase, Result,
            // Tester]: TestCase is skipped, Result uses row 0 and Tester gets a new row 1 styled
            // "EvenRow".
            int numberOfColumns = table.Columns.Count;
            int numberOfSkippedRows = 0;
            for (int i = 0; i < numberOfColumns; i++)
            {
                if (table.Columns[i].ColumnName == "TestCase" || table.Columns[i].ColumnName == "ResultChartColor" || table.Columns[i].ColumnName == "ResultChartColor")
                {
                    ++numberOfSkippedRows;
                    continue;
                }

                // A new row is added only when the target index equals the current row count, so
                // designer row 0 is reused rather than duplicated.
                if (xrTable1.Rows.Count == i - numberOfSkippedRows)
                {
                    xrTable1.Rows.Add(new XRTableRow { StyleName = ((i - numberOfSkippedRows) % 2 == 0) ? "OddRow" : "EvenRow" });
                    // New cells copy the widths of the designer row's two cells, and the caption
                    // cell also copies its padding, so all rows line up.
                    xrTable1.Rows[i - numberOfSkippedRows].Cells.Add(new XRTableCell { Width = xrTable1.Rows[0].Cells[0].Width, Padding = xrTable1.Rows[0].Cells[0].Padding });
                    xrTable1.Rows[i - numberOfSkippedRows].Cells.Add(new XRTableCell { Width = xrTable1.Rows[0].Cells[1].Width });
                }

                XRTableCell tmpCell = xrTable1.Rows[i - numberOfSkippedRows].Cells[0];
                tmpCell.Text = table.Columns[i].Caption;
                tmpCell.StyleName = "TableHeader";
            }

            // The second pass repeats the same skip rule, so each column's value is bound into the
            // row its caption went to.
            numberOfSkippedRows = 0;
            for (int i = 0; i < numberOfColumns; i++)
            {
                if (table.Columns[i].ColumnName == "TestCase" || table.Columns[i].ColumnName == "ResultChartColor" || table.Columns[i].ColumnName == "ResultChartColor")
                {
                    ++numberOfSkippedRows;
                    continue;
                }

                XRTableCell currentCell = xrTable1.Rows[i - numberOfSkippedRows].Cells[1];
                currentCell.DataBindings.Add("Text", null, table.Columns[i].ColumnName);
                // The Result cell also binds its StyleName to the result text, selecting the
                // colour style that AddStyles registered under that name.
                if (table.Columns[i].ColumnName == "Result") currentCell.DataBindings.Add("StyleName", null, "Result");

                // Runs for every printed value. Existing child controls are cleared first so a
                // rich text control from an earlier record is not kept, and HTML content is
                // rendered through an XRRichText child.
                currentCell.BeforePrint += (sender, _) =>
                {
                    string text = ((XRTableCell)sender).Text;
                    ((XRTableCell)sender).Controls.Clear();
                    if (SybeNixHtmlHelper.DoesContainHtml(text))
                    {
                        var control = ((XRTableCell)sender);
                        // Each image source is normalised, then handled by one of three branches:
                        // URLs without a width parameter get one, URLs that already have a width
                        // parameter are kept, and data URIs get a width attribute on the img tag.
                        if (text.Contains("<img src=\""))
                        {
                            var matches = Regex.Matches(text, @"<img src=\""(.*?)\""", RegexOptions.IgnoreCase);
                            foreach (Match match in matches)
                            {
                                if (match.Success)
                                {
                                    var imageUrl = NormalizeInlineImageUrlForReporting(match.Groups[1].Value, parameters);
                                    if (!IsDataUri(imageUrl) && !imageUrl.Contains("width="))
                                    {
                                        // The usable width is the cell width minus its left and
                                        // right padding in report units, converted to pixels; when
                                        // it is not positive the image is left unchanged.
                                        float widthF = control.WidthF - control.Padding.Left - control.Padding.Right;
                                        if (widthF > 0)
                                        {
                                            int width = ConvertFromReportUnitsToPixel(widthF);
                                            imageUrl = AppendParamToUrl(imageUrl, "width", width);
                                            LogCentral.Current.Info($"Adjusting inline image URL to '{imageUrl}'.");
                                            text = text.Replace(match.Value, $"<img src=\"{imageUrl}\"");
                                        }
                                        else
                                        {
                                            LogCentral.Current.Info($"Not changing inline image URL to '{imageUrl}', because width cannot be determined.");
                                        }
                                    }
                                    else if (imageUrl.Contains("width="))
                                    {
                                        LogCentral.Current.Info($"Keeping width-enabled image URL as '{imageUrl}'.");
                                    }
                                    else if (IsDataUri(imageUrl))
                                    {
                                        LogCentral.Current.Info($"Adjusting inline image URL to '{imageUrl}'.");
                                        float widthF = control.WidthF - control.Padding.Left - control.Padding.Right;
                                        if (widthF > 0)
                                        {
                                            int width = ConvertFromReportUnitsToPixel(widthF);
                                            text = text.Replace(match.Value, $"<img width=\"{width}\" src=\"{imageUrl}\"");
                                            LogCentral.Current.Info($"Keeping inline data image URL as '{imageUrl}', setting width to '{width}'.");
                                        }
                                        else
                                        {
                                            LogCentral.Current.Info($"Not changing inline data image URL, keeping '{imageUrl}', because width cannot be determined.");
                                        }
                                    }
                                    else
                                    {
                                        LogCentral.Current.Info($"Keeping inline image URL as '{imageUrl}'.");
                                    }
                                }
                            }
                            
                        }

                        control.Controls.Clear();

                        // The CSS reset is placed before the cell HTML, and the rich text control
                        // takes the cell's width and stretches with it.
                        var richText = new XRRichText
                        {
                            Html = "<style>" + ReportResources.HtmlCssReset + "</style>" + text,
                            Width = control.Width,
                            AnchorHorizontal = HorizontalAnchorStyles.Both
                        };
                        control.Controls.Add(richText);
                    }
                };
            }

            // The same row objects print for every record, so Visible is set back to true before
            // the test; otherwise a row hidden for one test case would stay hidden for the
            // following ones. A row counts as empty when its value is blank or is HTML with no
            // content.
            if (configDetailColumns?.HideRowsWithNoValues == true)
            {
                foreach (XRTableRow row in xrTable1.Rows)
                {
                    row.BeforePrint += (sender, _) =>
                    {
                        XRTableRow currentRow = (XRTableRow)sender;
                        string html = currentRow.Cells[1].Text;
                        currentRow.Visible = true;
                        if (string.IsNullOrWhiteSpace(html) || (SybeNixHtmlHelper.DoesContainHtml(html) && SybeNixHtmlHelper.IsHtmlEmpty(html)))
                        {
                            currentRow.Visible = false;
                        }
                    };
                }
            }
        }

        /// <summary>
        /// The logo from the designer is replaced only when the project has a Base64 company logo
        /// in its report settings.
        /// </summary>
        private void headerLogoPictureBox_BeforePrint(object sender, CancelEventArgs e)
        {
            if (_project != null && !string.IsNullOrEmpty(_project.Settings.ReportSettings.CompanyLogoBase64))
            {
                this.headerLogoPictureBox.Image = ReportImageHelper.GetImageFromBase64(_project.Settings.ReportSettings.CompanyLogoBase64);
            }
        }

        /// <summary>
        /// Moves xrTable1 up against the bottom edge of xrTable2, which shows the test case, each
        /// time the table prints.
        /// </summary>
        private void xrTable1_BeforePrint(object sender, CancelEventArgs e)
        {
            this.xrTable1.TopF = this.xrTable2.BottomF + 0f;
        }
        
        /// <summary>
        /// Places the date just after the footer name text: left edge plus fitted text width plus a
        /// 10.42 gap, e.g. label at 0 with text width 120 puts the date at 130.42.
        /// </summary>
        private void xrPageInfo1_BeforePrint(object sender, CancelEventArgs e)
        {
            SizeF xrLabelSize = DevExpress.XtraReports.UI.BestSizeEstimator.GetBoundsToFitText(this.xrLabel4);
            this.xrPageInfo1.LeftF = this.xrLabel4.LeftF + xrLabelSize.Width + 10.42f;
        }           
    }
}
