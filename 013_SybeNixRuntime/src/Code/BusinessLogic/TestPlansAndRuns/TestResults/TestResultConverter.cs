namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    using System;
    using System.Globalization;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    public static class TestResultConverter
    {
        /// <summary>
        /// The project's test result that a text names, as quick grid cells and field settings
        /// hold it: by its name, else by its ID, else by its mode ("Successful"); null for no
        /// text, the empty result for a text that names none.
        /// </summary>
        public static TestResult GetTestResultIntelligent(Project project, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            value = value.Trim();
            var all = project.TestResultManager.GetAllTestResults();
            int id;
            TestResultMode mode;
            return all.FirstOrDefault(r => string.Equals(r.Name, value, StringComparison.OrdinalIgnoreCase)) ??
                   (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? all.FirstOrDefault(r => r.ID == id) : null) ??
                   (Enum.TryParse(value, true, out mode) ? project.TestResultManager.GetTestResultByMode(mode) : TestResult.GetEmpty(project));
        }
    }
}
