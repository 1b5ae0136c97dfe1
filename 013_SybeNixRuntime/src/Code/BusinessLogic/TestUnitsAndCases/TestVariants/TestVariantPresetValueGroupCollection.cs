/*
 * A typed collection of value groups, made empty or from a sequence;
 * TestVariantPreset.PresetValueGroups returns one, and it is empty for a preset that IsEmpty.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Collections.Generic;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    public class TestVariantPresetValueGroupCollection : DBObjectCollectionBase<TestVariantPresetValueGroup>
    {
        public TestVariantPresetValueGroupCollection()
        {
        }

        public TestVariantPresetValueGroupCollection(IEnumerable<TestVariantPresetValueGroup> collection)
            : base(collection)
        {
        }
    }
}
