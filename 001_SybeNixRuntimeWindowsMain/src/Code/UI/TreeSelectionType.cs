/*
 * Lists the kinds of tree selection as an enum; members number from zero in declaration order, so
 * None is the default of an unassigned value.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace SybeNix.RuntimeWindowsMain.Code.UI {
    #region enums
    public enum TreeSelectionType {
        None,

        Project,
        Workbook,

        TestUnitRoot,
        TestUnit,
        TestCase,
        TestCaseVariant,

        Empty,

        TestPlanRoot,
        TestRun,
        PlannedTestCase,
        PlannedTestCaseVariant,
        PlannedTestUnit,

        TestPlan,
        TestTemplate,
        TestContainer,
        TestEnvironment,

        ReqRoot,
        ReqFolder,
        ReqDocument,
        ReqChapter,

        /// <summary>
        /// Inserting members above this point shifts the numeric value of every later member.
        /// </summary>
        MultipleDifferent,
    }

    #endregion
}
