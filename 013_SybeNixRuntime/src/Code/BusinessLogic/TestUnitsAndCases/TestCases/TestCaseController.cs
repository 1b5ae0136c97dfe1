namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Gives new test cases their variants from a preset.
    /// </summary>
    public static class TestCaseController
    {
        /// <summary>
        /// One variant per combination of the preset, the preset's primary one (else the first)
        /// primary; without a preset or combinations one primary variant.
        /// </summary>
        public static void CreateDefaultVariants(TestCase testCase, TestVariantPreset preset)
        {
            var groups = preset?.PresetValueGroups ?? new TestVariantPresetValueGroupCollection();
            var primary = groups.FirstOrDefault(group => group.IsPrimary) ?? groups.FirstOrDefault();
            if (groups.Count == 0)
            {
                addVariant(testCase, null, true);
            }

            foreach (var group in groups)
            {
                addVariant(testCase, group, group == primary);
            }
        }

        /// <summary>
        /// Makes sure the case has a primary variant: its first one, or a new one with the
        /// preset's primary combination.
        /// </summary>
        public static void EnsurePrimaryVariant(TestCase testCase, TestVariantPreset preset)
        {
            var variants = testCase.Variants;
            if (variants.Any(variant => variant.IsPrimary))
            {
                return;
            }

            if (variants.Count > 0)
            {
                variants[0].IsPrimary = true;
                if (!DBObjectBase.IsNullOrEmpty(variants[0]))
                {
                    variants[0].Store();
                }

                return;
            }

            var groups = preset?.PresetValueGroups ?? new TestVariantPresetValueGroupCollection();
            addVariant(testCase, groups.FirstOrDefault(group => group.IsPrimary) ?? groups.FirstOrDefault(), true);
        }

        private static void addVariant(TestCase testCase, TestVariantPresetValueGroup group, bool isPrimary)
        {
            var project = testCase.Project;
            var variant = project.TestCaseManager.CreateNewTestCaseVariant();
            variant.IsPrimary = isPrimary;
            variant.OrderPosition = testCase.Variants.Count;
            foreach (var presetValue in group?.PresetValues ?? new TestVariantPresetValueCollection())
            {
                var value = project.TestCaseManager.CreateNewTestCaseVariantValue();
                value.TestVariantValueID = presetValue.TestVariantValueID;
                variant.TestCaseVariantValues.Add(value);
            }

            testCase.AddVariant(variant);
        }
    }
}
