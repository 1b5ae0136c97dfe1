/*
 * A typed collection of test variant values; TestVariantPresetValueCollection.HasSameContent
 * compares one with preset values by their sorted value IDs.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestVariantValueCollection : DBObjectCollectionBase<TestVariantValue>
    {
        public TestVariantValueCollection()
        {
        }

        public TestVariantValueCollection(IEnumerable<TestVariantValue> collection)
            : base(collection)
        {
        }
    }
}
