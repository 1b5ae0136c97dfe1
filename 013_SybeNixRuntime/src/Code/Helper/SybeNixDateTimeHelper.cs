namespace SybeNix.Runtime.Code.Helper
{
    using System;

    public static class SybeNixDateTimeHelper
    {
        /// <summary>
        /// False for a missing date and for the stand-ins for one (the smallest and largest date).
        /// </summary>
        public static bool IsDateValid(DateTime? date)
        {
            return date.HasValue && date.Value > DateTime.MinValue.AddDays(1) && date.Value < DateTime.MaxValue.AddDays(-1);
        }
    }
}
