/*
 * A typed collection of presets, made empty or filled from any sequence of them; it adds nothing
 * beyond its two constructors.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestVariantPresetCollection : DBObjectCollectionBase<TestVariantPreset>
    {
        public TestVariantPresetCollection()
        {
        }

        public TestVariantPresetCollection(IEnumerable<TestVariantPreset> collection)
            : base(collection)
        {
        }
    }
}
