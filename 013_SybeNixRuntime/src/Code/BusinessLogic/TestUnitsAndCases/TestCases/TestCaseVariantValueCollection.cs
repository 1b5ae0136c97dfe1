namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestCaseVariantValueCollection : DBObjectCollectionBase<TestCaseVariantValue>
    {
        public TestCaseVariantValueCollection()
        {
        }

        public TestCaseVariantValueCollection(IEnumerable<TestCaseVariantValue> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The variant whose values these are; none for a combination not stored yet.
        /// </summary>
        public TestCaseVariant TestCaseVariant { get; set; }

        /// <summary>
        /// Whether both hold the same test variant values, in any order.
        /// </summary>
        public bool HasSameContent(TestCaseVariantValueCollection other)
        {
            return other != null && this.Select(value => value.TestVariantValueID).OrderBy(id => id)
                .SequenceEqual(other.Select(value => value.TestVariantValueID).OrderBy(id => id));
        }
    }
}
