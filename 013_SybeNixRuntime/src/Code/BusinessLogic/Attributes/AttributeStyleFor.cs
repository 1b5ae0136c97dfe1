/*
 * Lists the kinds of element a default style can be set for, and each Description gives a readable
 * name. TestCases and TestCaseProperty are aliases that carry TestCase's value and are hidden from
 * browsing.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System.ComponentModel;

    /// <summary>
    /// The kind of element a project-wide default attribute style is set for.
    /// </summary>
    public enum AttributeStyleFor
    {
        [Description("Project")]
        Project,

        [Description("Test unit")]
        TestUnit,

        [Description("Test case")]
        TestCase,

        /// <summary>
        /// Has TestCase's value, so it selects the same default as TestCase.
        /// </summary>
        [Browsable(false), Description("Test case")]
        TestCases = TestCase,

        [Browsable(false), Description("Test case")]
        TestCaseProperty = TestCase,

        /// <summary>
        /// Numbering goes on from TestCase after the aliases: Project is 0, TestUnit 1, TestCase 2
        /// and TestContainer 3.
        /// </summary>
        [Description("Test container")]
        TestContainer,

        [Description("Test plan")]
        TestPlan,

        [Description("Planned test unit")]
        PlannedTestUnit,

        [Description("Planned test case")]
        PlannedTestCase,

        [Description("Test result")]
        TestRunResultItem,

        [Description("Requirement chapter")]
        ReqChapter,

        [Description("User")]
        User
    }
}
