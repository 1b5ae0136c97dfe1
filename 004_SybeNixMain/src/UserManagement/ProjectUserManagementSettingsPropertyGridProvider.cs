using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.Localization;

namespace SybeNix.Main.UserManagement
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// The project's user management settings as the user management dialog's property grid
    /// edits them; stored with the project's settings.
    /// </summary>
    public class ProjectUserManagementSettingsPropertyGridProvider
    {
        private readonly Project _project;

        public ProjectUserManagementSettingsPropertyGridProvider(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// The user signed in without asking when the project opens; empty to ask.
        /// </summary>
        [LocalizableCategory("SR_IsUserManagementDisabled_Category", typeof(Resources))]
        [LocalizableDisplayName("SR_AutoLoginUserName_DisplayName", typeof(Resources))]
        [LocalizableDescription("SR_AutoLoginUserName_Description", typeof(Resources))]
        public string AutoLoginUserName
        {
            get { return _project.Settings.AutoLoginUserName; }
            set
            {
                _project.Settings.AutoLoginUserName = string.IsNullOrWhiteSpace(value) ? null : value.Trim();
                _project.Settings.Store();
            }
        }

        [LocalizableCategory("SR_IsUserManagementDisabled_Category", typeof(Resources))]
        [LocalizableDisplayName("SR_PasswordMinimumLength_DisplayName", typeof(Resources))]
        [LocalizableDescription("SR_PasswordMinimumLength_Description", typeof(Resources))]
        public int PasswordMinimumLength
        {
            get { return _project.Settings.PasswordMinimumLength; }
            set
            {
                _project.Settings.PasswordMinimumLength = System.Math.Max(0, value);
                _project.Settings.Store();
            }
        }
    }
}
