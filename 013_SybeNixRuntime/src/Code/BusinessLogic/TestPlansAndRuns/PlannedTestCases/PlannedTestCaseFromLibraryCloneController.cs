namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

    /// <summary>
    /// Plans test cases of the library: their texts as they are now, and their variants.
    /// </summary>
    public static class PlannedTestCaseFromLibraryCloneController
    {
        /// <summary>
        /// Copies the test case into the planned test case, which is stored, with the given
        /// variants of it (all where none are given).
        /// </summary>
        public static void CopyFromTestCaseToPlannedTestCase(TestCase source, PlannedTestCase destination, IEnumerable<TestCaseVariant> variants)
        {
            destination.TestCaseID = source.ID;
            destination.TestCaseTitle = source.Title;
            destination.TestCaseDescription = source.Description;
            destination.TestCaseTestStepsDescription = source.TestStepsDescription;
            destination.TestCasePrerequisitesDescription = source.PrerequisitesDescription;
            destination.TestCaseExpectedResultsDescription = source.ExpectedResultsDescription;
            destination.Store();

            var chosen = variants?.ToList();
            foreach (var variant in chosen == null || chosen.Count == 0 ? source.Variants.ToList() : chosen)
            {
                var planned = destination.Project.TestRunManager.CreateNewPlannedTestCaseVariant();
                planned.PlannedTestCaseID = destination.ID;
                planned.TestCaseVariantID = variant.ID;
                planned.IsPrimary = variant.IsPrimary;
                planned.TestCaseTestStepsDescription = variant.TestStepsDescription;
                planned.TestCasePrerequisitesDescription = variant.PrerequisitesDescription;
                planned.TestCaseExpectedResultsDescription = variant.ExpectedResultsDescription;
                planned.Store();
            }
        }
    }
}
