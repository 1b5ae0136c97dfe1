namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Upgrading
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

    /// <summary>
    /// Brings a project's database to the schema of this version: the tables and columns that
    /// an earlier version did not make are added.
    /// </summary>
    public class ProjectUpgradeConverter : IDisposable
    {
        private readonly Project _project;
        private readonly bool _force;

        /// <param name="force">Run the upgrade even when the schema looks current.</param>
        public ProjectUpgradeConverter(Project project, BugTrackerModuleBase bugTrackerModule, bool force)
        {
            _project = project ?? throw new ArgumentNullException(nameof(project));
            _force = force;
        }

        public bool NeedUpgradeDatabase => _force || ProjectSchema.NeedsUpgrade(_project.DataQuerier);

        public void UpgradeDatabase()
        {
            ProjectSchema.Upgrade(_project.DataQuerier);
        }

        public void Dispose()
        {
        }
    }
}
