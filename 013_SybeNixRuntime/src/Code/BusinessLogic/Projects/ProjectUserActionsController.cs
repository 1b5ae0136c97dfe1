namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessLogic.UserOperation;

    /// <summary>
    /// What the user may do with the project as a whole from the main window: working in it needs
    /// it loaded; its styles, variants, tools, settings and backups need a project manager; its
    /// users an administrator. The program's options and restoring a backup need no project.
    /// </summary>
    public class ProjectUserActionsController : BusinessLogicUserActionControllerBase
    {
        public ProjectUserActionsController(Project project, User user)
            : base(project, user)
        {
        }

        private bool isLoaded => Project != null && Project.IsLoaded;

        private bool mayMaintain => isLoaded && HasRole(UserRole.ProjectManager);

        public bool CanCloseProject() => isLoaded;

        public bool CanRefreshProject() => isLoaded;

        public bool CanFilter() => isLoaded;

        public bool CanSearch() => isLoaded;

        public bool CanSendEMail() => isLoaded;

        public bool CanPersonalSettings() => isLoaded;

        public bool CanOptions() => true;

        public bool CanEditAttributeStyles() => mayMaintain;

        public bool CanEditVariants() => mayMaintain && Project.Settings.UseTestVariants;

        public bool CanEditQuickStyles() => mayMaintain;

        public bool CanEditCannedExternalTools() => mayMaintain;

        public bool CanEditProjectSettings() => mayMaintain;

        public bool CanEditUserManagement() => isLoaded && HasRole(UserRole.Administrator);

        public bool CanInviteWebAccessUsers() => isLoaded && HasRole(UserRole.Administrator);

        public bool CanCreateBackup() => mayMaintain;

        public bool CanConfigureBackup() => mayMaintain;

        public bool CanConfigureBugTracker() => mayMaintain;

        public bool CanConfigureTfs() => mayMaintain;

        public bool CanRestoreBackup() => true;
    }
}
