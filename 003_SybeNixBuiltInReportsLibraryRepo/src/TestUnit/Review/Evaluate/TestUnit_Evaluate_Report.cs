/*
 * Builds the evaluate report for the test unit named by the ElementID parameter. Entries come from
 * the unit's direct test cases and from each child unit's whole subtree. Fill then shows every
 * entry as rows and as one bar series.
 */
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;

using TestUnit = SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits.TestUnit;

/// <summary>
/// The review states in a test unit: its own test cases, then each sub test unit with all test
/// cases below it, and a chart series per entry.
/// </summary>
public class TestUnit_Evaluate_Report : ReviewReportBase {
    protected override void OnNotifyGenerateAndAssignDataSource(Project project, User user, DataSourceTypedParameters parameters) {
        base.OnNotifyGenerateAndAssignDataSource(project, user, parameters);
        var testUnit = project.TestUnitManager.GetTestUnitByID(parameters.ElementID);
        // Each child unit becomes one entry holding every test case below it, so deeper units fold
        // into their child's entry: a child B with 1 case and a grandchild C with 3 gives one
        // entry B with 4.
        var subTestUnits = testUnit.ChildTestUnits.Select(child => CreateSubTestUnit(child.Title, child.VisualPath, testCasesDeep(child))).ToList();
        if (testUnit.HasChildTestCases) {
            // Only the direct test cases, since the child entries already hold the deeper ones;
            // this entry is placed first and is skipped when the unit has none.
            subTestUnits.Insert(0, CreateSubTestUnit(testUnit.Title, testUnit.VisualPath, testUnit.ChildTestCases));
        }

        Fill(ReportResources.TestUnit_Evaluate_Report + ": " + testUnit.VisualPath, project.Name, subTestUnits,
            subTestUnits.Select(subTestUnit => CreateSeries(subTestUnit.Title, subTestUnit.Path, subTestUnit.SubTestUnitSubTestCases)));
    }

    /// <summary>
    /// Depth-first: a unit's own test cases, then those of each child unit in turn, recursively.
    /// </summary>
    private static IEnumerable<TestCase> testCasesDeep(TestUnit testUnit) =>
        testUnit.ChildTestCases.Concat(testUnit.ChildTestUnits.SelectMany(testCasesDeep));
}
