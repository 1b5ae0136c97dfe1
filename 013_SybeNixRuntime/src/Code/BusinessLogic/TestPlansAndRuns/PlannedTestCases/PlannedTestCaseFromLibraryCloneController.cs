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
        /// Copies the test case into the planned test case, which is stored, with those of its
        /// variants that the selected variant values let through.
        /// </summary>
        public static void CopyFromTestCaseToPlannedTestCase(TestCase source, PlannedTestCase destination, TestCaseVariantValueCollectionCollection variantValues)
        {
            Copy(source, destination, source.Variants, variantValues);
        }

        /// <summary>
        /// The same with the variants to choose from given; returns how many were planned.
        /// </summary>
        internal static int Copy(TestCase source, PlannedTestCase destination, IEnumerable<TestCaseVariant> variants,
            TestCaseVariantValueCollectionCollection variantValues)
        {
            destination.TestCaseID = source.ID;
            destination.TestCaseTitle = source.Title;
            destination.TestCaseDescription = source.Description;
            destination.TestCaseTestStepsDescription = source.TestStepsDescription;
            destination.TestCasePrerequisitesDescription = source.PrerequisitesDescription;
            destination.TestCaseExpectedResultsDescription = source.ExpectedResultsDescription;
            destination.TestCaseEstimatedDuration = source.EstimatedDuration;
            destination.IsQuick = source.IsQuick;
            destination.Store();

            var planned = 0;
            foreach (var variant in variants.Where(v => IsSelected(v, variantValues)))
            {
                var plannedVariant = destination.Project.TestRunManager.CreateNewPlannedTestCaseVariant();
                plannedVariant.PlannedTestCaseID = destination.ID;
                plannedVariant.TestCaseVariantID = variant.ID;
                plannedVariant.IsPrimary = variant.IsPrimary;
                plannedVariant.TestCaseTestStepsDescription = variant.TestStepsDescription;
                plannedVariant.TestCasePrerequisitesDescription = variant.PrerequisitesDescription;
                plannedVariant.TestCaseExpectedResultsDescription = variant.ExpectedResultsDescription;
                plannedVariant.Store();
                plannedVariant.AddVariantValues(variant.TestCaseVariantValues.Select(v => v.TestVariantValueID));
                planned++;
            }

            return planned;
        }

        /// <summary>
        /// A variant with no variant values is always taken; one with values where no values are
        /// selected, or where one selected combination holds just its values.
        /// </summary>
        public static bool IsSelected(TestCaseVariant variant, TestCaseVariantValueCollectionCollection variantValues)
        {
            var own = new HashSet<int>(variant.TestCaseVariantValues.Select(v => v.TestVariantValueID));
            return own.Count == 0 || variantValues == null || variantValues.Count == 0 ||
                   variantValues.Any(selection => own.SetEquals(selection.Select(v => v.TestVariantValueID)));
        }
    }
}
