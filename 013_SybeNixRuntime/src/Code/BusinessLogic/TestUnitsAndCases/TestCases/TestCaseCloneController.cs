/*
 * Copies a test case into a target unit as a new stored case, then copies its attribute values,
 * its tags, and each variant with its variant values and quick rows. Everything is created through
 * the target project's TestCaseManager and stored as it is made, parents before children, because
 * each child refers to its stored parent. The quick style and quick rows are kept only when source
 * and target are in the same project. Variant values are mapped to matching values in the target
 * project.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Tags;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

    /// <summary>
    /// Copies test cases with their variants, attribute values and tags, into the same or another project.
    /// </summary>
    public static class TestCaseCloneController
    {
        /// <summary>
        /// A stored copy of the case and its variants, last in the given unit.
        /// </summary>
        public static TestCase DeepClone(TestCase source, Project project, TestUnit parent, AttributeMaterialization attributeMaterialization)
        {
            var clone = project.TestCaseManager.CreateNewTestCase();
            clone.Title = source.Title;
            clone.Description = source.Description;
            clone.TestStepsDescription = source.TestStepsDescription;
            clone.PrerequisitesDescription = source.PrerequisitesDescription;
            clone.ExpectedResultsDescription = source.ExpectedResultsDescription;
            clone.IsQuick = source.IsQuick;
            // Quick style IDs belong to the source project, so across projects the clone gets 0,
            // meaning no quick style.
            var sameProject = source.Project == project;
            clone.QuickStyleID = sameProject ? source.QuickStyleID : 0;
            clone.EstimatedDuration = source.EstimatedDuration;
            clone.TestUnit = parent;
            // The clone goes after its new siblings. Positions 0, 3 and 5 give 6, and an empty
            // unit gives -1 + 1 = 0. The parent must not be null here.
            clone.OrderPosition = parent.ChildTestCases.Select(testCase => testCase.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
            // Stored before attributes, tags and variants are copied, so that these can be
            // attached to it.
            clone.Store();
            AttributeCloneController.CopyAttributesFrom(clone, project, source);
            TagCloneController.CopyTagsFrom(clone, source);

            foreach (var sourceVariant in source.Variants)
            {
                var variant = project.TestCaseManager.CreateNewTestCaseVariant();
                variant.TestCase = clone;
                variant.IsPrimary = sourceVariant.IsPrimary;
                variant.OrderPosition = sourceVariant.OrderPosition;
                variant.TestStepsDescription = sourceVariant.TestStepsDescription;
                variant.PrerequisitesDescription = sourceVariant.PrerequisitesDescription;
                variant.ExpectedResultsDescription = sourceVariant.ExpectedResultsDescription;
                variant.Store();

                // Each value is mapped to a matching test variant value of the target project.
                // Values with no match are dropped, so the copied variant may have fewer values
                // than its source.
                foreach (var testVariantValue in sourceVariant.TestCaseVariantValues
                    .Select(value => TestVariantCloneController.FindMatchingValue(value.TestVariantValue, project))
                    .Where(value => value != null))
                {
                    var value = project.TestCaseManager.CreateNewTestCaseVariantValue();
                    value.TestCaseVariant = variant;
                    value.TestVariantValue = testVariantValue;
                    value.Store();
                }

                // Quick cells refer to fields of the source quick style, so rows are copied only
                // within one project; otherwise the copied variant gets no rows.
                foreach (var sourceRow in sameProject ? sourceVariant.QuickRows : new TestCaseQuickRowCollection())
                {
                    var row = project.TestCaseManager.CreateNewTestCaseQuickRow();
                    row.Variant = variant;
                    row.OrderPosition = sourceRow.OrderPosition;
                    row.Store();

                    foreach (var sourceCell in sourceRow.Cells)
                    {
                        var cell = project.TestCaseManager.CreateNewTestCaseQuickCell();
                        // The row was stored just above, so its ID is available to give to the
                        // cell.
                        cell.TestCaseQuickRowID = row.ID;
                        cell.QuickStyleFieldID = sourceCell.QuickStyleFieldID;
                        cell.Value = sourceCell.Value;
                        cell.ValueRaw = sourceCell.ValueRaw;
                        cell.Store();
                    }
                }
            }

            return clone;
        }
    }
}
