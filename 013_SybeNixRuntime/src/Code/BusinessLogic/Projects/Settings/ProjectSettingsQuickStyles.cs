namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// The project's settings of quick test cases (test cases kept as rows of a quick style).
    /// </summary>
    public class ProjectSettingsQuickStyles
    {
        private readonly ProjectSettings _settings;

        public ProjectSettingsQuickStyles(ProjectSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Whether quick test cases may be made in this project.
        /// </summary>
        public bool AllowQuickTestCases => _settings.GetValue("QuickStyles." + nameof(AllowQuickTestCases), true);
    }
}
