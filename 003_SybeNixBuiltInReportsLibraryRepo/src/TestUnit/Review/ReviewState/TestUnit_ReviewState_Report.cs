using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState;

/// <summary>
/// The review state of every test case of the test library, by test unit in tree order, and a
/// chart of the whole library; it is offered alike on the root, the test units and the test cases.
/// </summary>
public class TestUnit_ReviewState_Report : ReviewReportBase {
    protected override void OnNotifyGenerateAndAssignDataSource(Project project, User user, DataSourceTypedParameters parameters) {
        base.OnNotifyGenerateAndAssignDataSource(project, user, parameters);
        var testUnits = project.TestCaseManager.GetTestCasesDeepFlatByFilter(string.Empty, int.MaxValue)
            .GroupBy(testCase => testCase.VisualParentPath)
            .Select(group => CreateSubTestUnit(group.First().TestUnit?.Title ?? string.Empty, group.Key, group))
            .ToList();

        Fill(ReportResources.TestUnit_ReviewState_Report, project.Name, testUnits,
            new[] { CreateSeries(ReportResources.TestUnit_ReviewState_Report, string.Empty, testUnits.SelectMany(testUnit => testUnit.SubTestUnitSubTestCases)) });
    }
}
