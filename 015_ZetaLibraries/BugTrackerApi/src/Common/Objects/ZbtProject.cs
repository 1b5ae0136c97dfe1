using System.Globalization;

namespace BugTrackerApi.Common.Objects
{
    public class ZbtProject : ZbtListItem
    {
        /// <summary>
        /// The value as a number, or 0 where the tracker's project key is not numeric.
        /// </summary>
        public int ValueAsInt
        {
            get
            {
                int result;
                return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
            }
        }
    }
}
