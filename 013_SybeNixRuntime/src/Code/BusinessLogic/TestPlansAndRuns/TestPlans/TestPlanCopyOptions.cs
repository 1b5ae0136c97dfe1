namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// What copying a test plan takes along.
    /// </summary>
    public class TestPlanCopyOptions
    {
        /// <summary>
        /// The copy's name; the original's where empty.
        /// </summary>
        public string NewElementName { get; set; }

        public bool CopyTemplatePlannedTestUnitsAndTestCases { get; set; } = true;

        /// <summary>
        /// Whether the copied planned test cases take the texts their library test cases have now.
        /// </summary>
        public bool RefreshTestCasesFromLibrary { get; set; }

        public bool CopyTestRuns { get; set; }

        /// <summary>
        /// Which test cases the copied runs take over.
        /// </summary>
        public TestRunCloneMode CloneMode { get; set; }

        public bool KeepModifiedDates { get; set; }

        public bool CopyPermissions { get; set; }

        public IAsynchronousCancel AsynchronousCancel { get; set; }
    }
}
