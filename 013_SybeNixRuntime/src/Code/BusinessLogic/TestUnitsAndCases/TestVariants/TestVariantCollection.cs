/*
 * A typed list of test variants that starts empty or is filled from any sequence. The variant
 * manager wraps its query results in it.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestVariantCollection : DBObjectCollectionBase<TestVariant>
    {
        public TestVariantCollection()
        {
        }

        public TestVariantCollection(IEnumerable<TestVariant> collection)
            : base(collection)
        {
        }
    }
}
