namespace SybeNix.Runtime.Code.Helper
{
    using System;

    public static class RandomNumberHelper
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A non-negative random number, safe to ask for from any thread.
        /// </summary>
        public static int GetNextRandomNumber()
        {
            lock (random)
            {
                return random.Next();
            }
        }
    }
}
