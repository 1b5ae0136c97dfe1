namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestVariantPresetValueCollection : DBObjectCollectionBase<TestVariantPresetValue>
    {
        public TestVariantPresetValueCollection()
        {
        }

        public TestVariantPresetValueCollection(IEnumerable<TestVariantPresetValue> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Whether both hold the same test variant values, in any order.
        /// </summary>
        public bool HasSameContent(TestVariantValueCollection other)
        {
            return other != null && this.Select(value => value.TestVariantValueID).OrderBy(id => id)
                .SequenceEqual(other.Select(value => value.ID).OrderBy(id => id));
        }

        /// <summary>
        /// Whether both hold the same test variant values, in any order.
        /// </summary>
        public bool HasSameContent(TestVariantPresetValueCollection other)
        {
            return other != null && this.Select(value => value.TestVariantValueID).OrderBy(id => id)
                .SequenceEqual(other.Select(value => value.TestVariantValueID).OrderBy(id => id));
        }
    }
}
