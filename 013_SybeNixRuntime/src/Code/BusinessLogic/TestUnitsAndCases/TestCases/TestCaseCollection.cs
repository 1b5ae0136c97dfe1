namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseCollection : DBObjectCollectionBase<TestCase>
    {
        public TestCaseCollection()
        {
        }

        public TestCaseCollection(IEnumerable<TestCase> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// With sortByHierarchy the cases stand in the order of the tree: by their units from the
        /// root down, child units before the cases of a unit, each level by order position.
        /// </summary>
        public TestCaseCollection(IEnumerable<TestCase> collection, bool sortByHierarchy)
            : base(sortByHierarchy ? collection.OrderBy(hierarchyKey, new HierarchyKeyComparer()) : collection)
        {
        }

        /// <summary>
        /// Pairs of (0 for a unit, 1 for a case; order position), from the root unit down.
        /// </summary>
        private static int[] hierarchyKey(TestCase testCase)
        {
            var key = new List<int> { 1, testCase.OrderPosition };
            for (var unit = testCase.TestUnit; unit != null; unit = unit.Parent)
            {
                key.InsertRange(0, new[] { 0, unit.OrderPosition });
            }

            return key.ToArray();
        }

        private class HierarchyKeyComparer : IComparer<int[]>
        {
            public int Compare(int[] x, int[] y)
            {
                for (var i = 0; i < x.Length && i < y.Length; i++)
                {
                    if (x[i] != y[i])
                    {
                        return x[i].CompareTo(y[i]);
                    }
                }

                return x.Length.CompareTo(y.Length);
            }
        }
    }
}
