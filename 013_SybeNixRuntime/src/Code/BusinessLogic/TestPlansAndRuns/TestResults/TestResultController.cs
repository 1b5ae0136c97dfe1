namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The tree image keys of the result modes ("success", "failure", ...).
    /// </summary>
    public static class TestResultController
    {
        private static readonly Dictionary<TestResultMode, string> ImageKeys = new Dictionary<TestResultMode, string>
        {
            { TestResultMode.Empty, "empty" },
            { TestResultMode.None, "none" },
            { TestResultMode.Successful, "success" },
            { TestResultMode.Partially, "partially" },
            { TestResultMode.Failure, "failure" }
        };

        public static string GetImageKey(TestResultMode mode)
        {
            return ImageKeys[mode];
        }

        /// <summary>
        /// The keys a user may give a result: all but the one of the empty result.
        /// </summary>
        public static List<string> GetBrowsableTestResultModeImageKeys()
        {
            return ImageKeys.Where(pair => pair.Key != TestResultMode.Empty).Select(pair => pair.Value).ToList();
        }

        public static TestResultMode GetTestResultModeByImageKey(string imageKey)
        {
            var pair = ImageKeys.FirstOrDefault(p => string.Equals(p.Value, imageKey, StringComparison.OrdinalIgnoreCase));
            return pair.Value == null ? TestResultMode.Empty : pair.Key;
        }
    }
}
