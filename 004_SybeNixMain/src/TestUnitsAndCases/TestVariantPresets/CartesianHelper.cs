using System.Collections.Generic;
using System.Linq;

namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    /// <summary>
    /// How many combinations the values of the test variants can make, counted as the variant
    /// edit forms offer them.
    /// </summary>
    public static class CartesianHelper
    {
        /// <summary>
        /// Counts the values of each variant (in the order the variants first appear), then adds
        /// the single values, the pairs of values of two variants, the combination of all
        /// variants (from three on) and those leaving out one variant (from four on), plus one
        /// for the combination without values.
        /// </summary>
        public static int DoCalculateMaxCartesianProduct(List<IAvailableVariantStuffModel> items)
        {
            var counts = items.GroupBy(item => item.Variant).Select(group => group.Count()).ToList();
            var sum = counts.Sum();

            for (var i = 0; i < counts.Count; i++)
            {
                for (var j = i + 1; j < counts.Count; j++)
                {
                    sum += counts[i] * counts[j];
                }
            }

            if (counts.Count > 2)
            {
                sum += counts.Aggregate(1, (product, count) => product * count);
            }

            if (counts.Count > 3)
            {
                sum += counts.Select((_, left) => counts.Where((__, i) => i != left).Aggregate(1, (product, count) => product * count)).Sum();
            }

            return sum + 1;
        }
    }
}
