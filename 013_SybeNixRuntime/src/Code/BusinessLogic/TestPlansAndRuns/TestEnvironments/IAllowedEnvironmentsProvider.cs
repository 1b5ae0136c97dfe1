namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments
{
    /// <summary>
    /// A test container or plan that names the predefined environments its runs may be performed
    /// in; what it does not set itself it takes from the container above it.
    /// </summary>
    public interface IAllowedEnvironmentsProvider
    {
        bool AllowAll { get; set; }

        /// <summary>
        /// Empty: every user defined and built-in environment is allowed.
        /// </summary>
        string[] AllowedEnvironmentNames { get; set; }

        /// <summary>
        /// Drops its own settings, so that it takes those of its parent again.
        /// </summary>
        void RevertAllowedEnvironmentSettingsToParent();
    }
}
