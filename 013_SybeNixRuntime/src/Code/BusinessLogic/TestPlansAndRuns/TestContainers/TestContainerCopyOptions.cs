namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// What a copy of a test container takes over; its plans are copied with the same choices.
    /// </summary>
    public class TestContainerCopyOptions
    {
        public string NewElementName { get; set; }

        public bool CopyPlannedTestUnitsAndTestCases { get; set; } = true;

        public bool RefreshTestCasesFromLibrary { get; set; }

        public bool CopyTestRuns { get; set; }

        public TestRunCloneMode CloneMode { get; set; }

        public bool KeepModifiedDates { get; set; }

        public bool CopyPermissions { get; set; }

        public IAsynchronousCancel AsynchronousCancel { get; set; }
    }
}
