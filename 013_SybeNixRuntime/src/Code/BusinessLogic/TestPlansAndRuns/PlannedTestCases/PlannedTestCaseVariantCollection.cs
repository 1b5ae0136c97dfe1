/*
 * Holds planned test case variants and cumulates the results of their result items into one
 * TestResultCumulationInfo.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class PlannedTestCaseVariantCollection : DBObjectCollectionBase<PlannedTestCaseVariant>
    {
        public PlannedTestCaseVariantCollection()
        {
        }

        public PlannedTestCaseVariantCollection(IEnumerable<PlannedTestCaseVariant> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The results of the variants' result items, cumulated as the project's setting says.
        /// </summary>
        public TestResultCumulationInfo Cumulate(Project project)
        {
            // Reading ResultItem resolves each variant's item, so template variants contribute
            // their winning run result and run variants without an item contribute a new one;
            // project.Settings.TestRunCumulationMode decides how the results combine.
            return TestResultCumulationInfo.Cumulate(project, this.Select(v => v.ResultItem.TestResult), project.Settings.TestRunCumulationMode);
        }
    }
}
