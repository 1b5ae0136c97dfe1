namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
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
    }
}
