using System.Collections.Generic;
using System.Linq;

namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    /// <summary>
    /// The sequences of a given length whose elements are taken from a set, each element any
    /// number of times, in ascending order of the elements' positions in the set.
    /// </summary>
    public static class Chooser
    {
        /// <summary>
        /// Yields the sequences one after another, so that a caller may stop before the last.
        /// Choose({0, 1}, 2) gives (0,0), (0,1), (1,0), (1,1).
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Choose<T>(T[] elements, int length)
        {
            if (elements.Length == 0 || length <= 0)
            {
                yield break;
            }

            var positions = new int[length];
            while (true)
            {
                yield return positions.Select(position => elements[position]).ToArray();

                var index = length - 1;
                while (index >= 0 && ++positions[index] == elements.Length)
                {
                    positions[index--] = 0;
                }

                if (index < 0)
                {
                    yield break;
                }
            }
        }
    }
}
