/*
 * Builds cache keys by turning each key part into a hash of its text and joining those hashes with
 * "#", so MakeKey(a, b) yields "<hash of a>#<hash of b>".
 */
using System;
using System.Globalization;
using System.Text;
using MoreLinq;

namespace SybeNix.Main.AppHost
{
    public static class MemCacheHelper
    {
        private const String Sep = "#";

        public static string MakeKey(object k1)
        {
            // With no further parts, the key is just the hash of k1, with no separator.
            return MakeKey(k1, new object[] {});
        }

        public static string MakeKey(object k1, params object[] k2)
        {
            var sb = new StringBuilder();
            sb.Append(prepareRawKey(k1));
            k2.ForEach(
                k =>
                {
                    sb.Append(Sep);
                    sb.Append(prepareRawKey(k));
                });

            return sb.ToString();
        }

        /// <summary>
        /// A null part, or one whose ToString returns null, hashes as the empty string. The hash is
        /// formatted in invariant culture, and string hash codes are not guaranteed to stay the
        /// same across processes.
        /// </summary>
        private static string prepareRawKey(object k)
        {
            String raw = k?.ToString();
            if (raw == null)
                raw = String.Empty;

            return raw.GetHashCode().ToString(CultureInfo.InvariantCulture);
        }
    }
}
