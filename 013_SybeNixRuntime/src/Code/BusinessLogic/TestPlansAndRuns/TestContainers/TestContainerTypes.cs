namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using System;

    /// <summary>
    /// Kinds of test containers, as a filter: IncludeAnySubType lets every kind pass.
    /// </summary>
    [Flags]
    public enum TestContainerTypes
    {
        None = 0,
        TestContainer = 1,
        Archive = 2,
        IncludeAnySubType = TestContainer | Archive
    }
}
