/*
 * Defines the string names of tree element kinds. Each constant is built with nameof, so its value
 * equals its own identifier: TestRun holds "TestRun". Renaming a constant therefore also changes
 * its stored text, and any string compared against the old name would stop matching.
 */
namespace SybeNix.BuiltInReportsLibrary.Helper;

public static class ForTreeElementTypes {
    #region Constants

    /// <summary>
    /// Like the others, this holds the word "Empty" itself, not a zero-length string.
    /// </summary>
    public const string Empty = nameof(Empty);

    public const string PlannedTestCase = nameof(PlannedTestCase);

    public const string PlannedTestCaseVariant = nameof(PlannedTestCaseVariant);

    public const string PlannedTestUnit = nameof(PlannedTestUnit);

    public const string ReqChapter = nameof(ReqChapter);

    public const string ReqDocument = nameof(ReqDocument);

    public const string ReqFolder = nameof(ReqFolder);

    public const string ReqRoot = nameof(ReqRoot);

    public const string TestCase = nameof(TestCase);

    public const string TestCaseVariant = nameof(TestCaseVariant);

    public const string TestContainer = nameof(TestContainer);

    public const string TestEnvironment = nameof(TestEnvironment);

    public const string TestPlan = nameof(TestPlan);

    public const string TestPlanRoot = nameof(TestPlanRoot);

    public const string TestRun = nameof(TestRun);

    public const string TestTemplate = nameof(TestTemplate);

    public const string TestUnit = nameof(TestUnit);

    public const string TestUnitRoot = nameof(TestUnitRoot);

    public const string Workbook = nameof(Workbook);

    #endregion //Constants
}
