using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review;

/// <summary>
/// A review report: a header, then per test unit its test cases with their review states, and
/// at the end a chart of how many test cases stand in each review state.
/// </summary>
public class ReviewReportBase : ReportBase {
    private readonly XRLabel _headerLabel = new XRLabel();
    private readonly XRLabel _projectLabel = new XRLabel();
    private readonly XRChart _chart = new XRChart();

    public ReviewReportBase() {
        Bands.AddRange(new Band[] {
            new ReportHeaderBand { Controls = { _headerLabel, _projectLabel } },
            new DetailBand { Controls = { boundLabel(nameof(SubTestUnit.Path)), boundLabel(nameof(SubTestUnit.TestCaseCount), "{0} test cases") } },
            new DetailReportBand {
                DataMember = nameof(SubTestUnit.SubTestUnitSubTestCases),
                Bands = { new DetailBand { Controls = { boundLabel(nameof(SubTestUnitSubTestCase.Id)), boundLabel(nameof(SubTestUnitSubTestCase.Title)), boundLabel(nameof(SubTestUnitSubTestCase.ReviewState)) } } }
            },
            new ReportFooterBand { Controls = { _chart } }
        });
    }

    /// <summary>
    /// Shows the given test units with their test cases, and in the chart one series per entry
    /// of chartSeries.
    /// </summary>
    protected void Fill(string header, string projectName, List<SubTestUnit> testUnits, IEnumerable<SubTestUnitSeries> chartSeries) {
        _headerLabel.Text = header;
        _projectLabel.Text = projectName;
        DataSource = testUnits;
        _chart.Series.Clear();
        foreach (var entry in chartSeries) {
            var series = new Series(entry.Title, ViewType.Bar);
            foreach (var item in entry.SubTestUnitsBandDataitems) {
                series.Points.Add(new SeriesPoint(item.Argument, item.Value) { Color = Color.FromArgb(item.Color) });
            }

            _chart.Series.Add(series);
        }
    }

    protected static SubTestUnit CreateSubTestUnit(string title, string path, IEnumerable<TestCase> testCases) => new SubTestUnit {
        Title = title,
        Path = path,
        SubTestUnitSubTestCases = testCases.Select(testCase => new SubTestUnitSubTestCase {
            Id = testCase.ID,
            Title = testCase.Title,
            ReviewState = testCase.UserReadableReviewItemEditState,
            ReviewStateEnum = testCase.ReviewState
        }).ToList()
    };

    /// <summary>
    /// One point per review state with the number of the test cases in it; the states take the
    /// colours of ReviewStateColorEnum in their order.
    /// </summary>
    protected static SubTestUnitSeries CreateSeries(string title, string path, IEnumerable<SubTestUnitSubTestCase> testCases) => new SubTestUnitSeries {
        Title = title,
        Path = path,
        SubTestUnitsBandDataitems = Enum.GetValues(typeof(ReviewItemState)).Cast<ReviewItemState>().Distinct().Select(state => new SubTestUnitsBandDataitem {
            Argument = StringHelper.GetEnumDescription(state),
            Value = testCases.Count(testCase => testCase.ReviewStateEnum == state),
            Color = ColorTranslator.FromHtml(StringHelper.GetEnumDescription((ReviewStateColorEnum)(int)state)).ToArgb()
        }).ToList()
    };

    private static XRLabel boundLabel(string dataMember, string formatString = null) {
        var label = new XRLabel();
        label.DataBindings.Add("Text", null, dataMember, formatString);
        return label;
    }
}
