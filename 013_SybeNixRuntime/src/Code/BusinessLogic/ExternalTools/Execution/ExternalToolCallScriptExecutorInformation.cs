/*
 * A plain set of properties that tells an external tool call's script which host, project, user
 * and test run it belongs to, and which planned test case, variant and result item are being
 * worked on. Nothing checks or fills these values here: the script receives exactly what the
 * caller assigned.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.ExternalTools.Execution
{
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

    /// <summary>
    /// What an external tool call's script sees of the test being performed.
    /// </summary>
    public class ExternalToolCallScriptExecutorInformation
    {
        public Host CurrentHost { get; set; }

        public Project CurrentProject { get; set; }

        public User CurrentUser { get; set; }

        public TestRun CurrentTestRun { get; set; }

        public PlannedTestCase CurrentPlannedTestCase { get; set; }

        public PlannedTestCaseVariant CurrentPlannedTestCaseVariant { get; set; }

        public PlannedTestCaseResultItem CurrentPlannedTestCaseResultItem { get; set; }
    }
}
