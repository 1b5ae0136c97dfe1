namespace SybeNix.Runtime.Code.BusinessLogic.Statistic
{
    using System;
    using System.Globalization;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Figures over the test results of the project: how long testing a test case took.
    /// </summary>
    public class StatisticManager
    {
        private readonly Project _project;

        public StatisticManager(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// The mean duration of the case's results that have one; zero without any.
        /// </summary>
        public TimeSpan GetAverageTestResultTimeSpan(int testCaseID)
        {
            return getDuration("AVG", testCaseID);
        }

        /// <summary>
        /// The shortest duration of the case's results that have one; zero without any.
        /// </summary>
        public TimeSpan GetFastestTestResultTimeSpan(int testCaseID)
        {
            return getDuration("MIN", testCaseID);
        }

        /// <summary>
        /// The longest duration of the case's results that have one; zero without any.
        /// </summary>
        public TimeSpan GetSlowestTestResultTimeSpan(int testCaseID)
        {
            return getDuration("MAX", testCaseID);
        }

        /// <summary>
        /// Hours (all of them), minutes and seconds, e.g. "26:05:09".
        /// </summary>
        public string GetDurationString(TimeSpan duration)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}:{2:00}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
        }

        private TimeSpan getDuration(string aggregate, int testCaseID)
        {
            var querier = _project.DataQuerier;
            var ticks = querier.ExecuteValue(
                string.Format("SELECT {0}([I].[Duration]) FROM [RunnableTestCaseResultItems] [I] " +
                              "INNER JOIN [RunnableTestCaseVariants] [V] ON [V].[ID]=[I].[RunnableTestCaseVariantID] " +
                              "INNER JOIN [RunnableTestCases] [C] ON [C].[ID]=[V].[RunnableTestCaseID] " +
                              "WHERE [C].[TestCaseID]=@TestCaseID AND [I].[Duration]>0", aggregate),
                querier.CreateParameterCollection(querier.CreateParameter("@TestCaseID", testCaseID)));
            return TimeSpan.FromTicks((long)DBHelper.ReadField(ticks, 0.0));
        }
    }
}
