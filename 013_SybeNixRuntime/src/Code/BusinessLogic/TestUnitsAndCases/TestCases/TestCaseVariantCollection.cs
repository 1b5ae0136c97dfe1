namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseVariantCollection : DBObjectCollectionBase<TestCaseVariant>
    {
        public TestCaseVariantCollection()
        {
        }

        public TestCaseVariantCollection(IEnumerable<TestCaseVariant> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Changes when a variant is added, removed, moved, made primary or rewritten, so that an
        /// editor can tell whether the variants changed.
        /// </summary>
        public int CalculateHash()
        {
            return this.Aggregate(17, (hash, variant) => hash * 31 + string.Join("\u0001",
                variant.ID, variant.OrderPosition, variant.IsPrimary, variant.TestStepsDescription,
                variant.PrerequisitesDescription, variant.ExpectedResultsDescription).GetHashCode());
        }
    }
}
