namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System.Linq;
    using System.Text.RegularExpressions;
    using Ralvenor.VoyagerLibrary.Logging;

    /// <summary>
    /// Brings the images of a project's HTML texts back to the form the HTML editors store: an
    /// image that points into the program's local web server or to a file (a URL that holds only
    /// for one running program on one machine) is named by its file name alone, which the editors
    /// resolve against the item's own image folder.
    /// </summary>
    public class ProjectInlineImagesUrlAdjuster
    {
        private static readonly Regex ImageUrlRegex = new Regex(
            @"(<img\b[^>]*?\bsrc\s*=\s*[""'])(?:https?://(?:localhost|127\.0\.0\.1)(?::\d+)?|file:)/[^""']*/([^/""']+)(?=[""'])",
            RegexOptions.IgnoreCase);

        private static readonly string[] HtmlFields =
        {
            "TestSuits:Description",
            "TestCases:Description,TestStepsDescription,PrerequisitesDescription,ExpectedResultsDescription",
            "TestCaseVariants:TestStepsDescription,PrerequisitesDescription,ExpectedResultsDescription",
            "TestContainers:Description", "TestEnvironments:Description", "TestPlans:Description", "TestRuns:Description",
            "RunnableTestSuits:TestSuitDescription",
            "RunnableTestCases:Description,TestCaseDescription,TestCaseTestStepsDescription,TestCasePrerequisitesDescription,TestCaseExpectedResultsDescription",
            "RunnableTestCaseVariants:TestCaseTestStepsDescription,TestCasePrerequisitesDescription,TestCaseExpectedResultsDescription",
            "RunnableTestCaseResultItems:Description", "RunnableTestCaseResultItemDetails:Description",
            "ReqFolders:Description", "ReqDocuments:Description", "ReqChapters:Description", "PredefinedTestEnvironments:Description"
        };

        private readonly Project _project;

        public ProjectInlineImagesUrlAdjuster(Project project)
        {
            _project = project;
        }

        public static string AdjustImageUrls(string html)
        {
            return string.IsNullOrEmpty(html) ? html : ImageUrlRegex.Replace(html, "$1$2");
        }

        /// <summary>
        /// Rewrites every HTML field of the project's tables that holds such an image.
        /// </summary>
        public void AdjustImageUrls()
        {
            var querier = _project.DataQuerier;
            var changed = 0;
            foreach (var field in HtmlFields.Select(f => f.Split(':')))
            {
                var table = field[0];
                var columns = field[1].Split(',');
                var rows = querier.ExecuteTable(string.Format("SELECT [ID], [{0}] FROM [{1}]", string.Join("], [", columns), table));
                foreach (System.Data.DataRow row in rows.Rows)
                {
                    foreach (var column in columns)
                    {
                        var html = row[column] as string;
                        var adjusted = AdjustImageUrls(html);
                        if (adjusted != html)
                        {
                            querier.ExecuteNonQuery(
                                string.Format("UPDATE [{0}] SET [{1}]=@Value WHERE [ID]=@ID", table, column),
                                querier.CreateParameterCollection(querier.CreateParameter("@Value", adjusted), querier.CreateParameter("@ID", row["ID"])));
                            changed++;
                        }
                    }
                }

                _project.ApplicationCacheManager.Invalidate(table);
            }

            LogCentral.Current.Info("Adjusted the inline image URLs of {0} HTML fields in project '{1}'.", changed, _project.Name);
        }
    }
}
