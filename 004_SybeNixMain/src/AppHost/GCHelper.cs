using System;

namespace SybeNix.Main.AppHost
{
    public static class GCHelper
    {
        /// <summary>
        /// Reclaims the memory of a closed project; with waitForFinalizers also what the
        /// finalizers set free.
        /// </summary>
        public static void FullCollect(bool waitForFinalizers)
        {
            GC.Collect();
            if (!waitForFinalizers) return;
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
