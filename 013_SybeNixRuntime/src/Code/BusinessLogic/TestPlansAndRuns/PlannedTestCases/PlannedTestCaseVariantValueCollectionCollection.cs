namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Combinations of variant values chosen for a test run, each as the values of one planned
    /// variant.
    /// </summary>
    public class PlannedTestCaseVariantValueCollectionCollection : List<PlannedTestCaseVariantValueCollection>
    {
        /// <summary>
        /// A planned variant with no values is always taken; one with values where no
        /// combination is chosen, or where one chosen combination holds just its values.
        /// </summary>
        public static bool IsSelected(PlannedTestCaseVariant variant, PlannedTestCaseVariantValueCollectionCollection selections)
        {
            var own = new HashSet<int>(variant.PlannedTestCaseVariantValues.Select(v => v.TestVariantValueID));
            return own.Count == 0 || selections == null || selections.Count == 0 ||
                   selections.Any(selection => selection != null && own.SetEquals(selection.Select(v => v.TestVariantValueID)));
        }
    }
}
