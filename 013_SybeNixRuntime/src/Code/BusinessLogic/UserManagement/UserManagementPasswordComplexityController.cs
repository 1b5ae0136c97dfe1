namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System.Globalization;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// Checks a new password against the project's rule: the least number of characters
    /// (ProjectSettings.PasswordMinimumLength; 0 takes any password).
    /// </summary>
    public class UserManagementPasswordComplexityController
    {
        private readonly Project _project;

        public UserManagementPasswordComplexityController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// False with the message to show when the password breaks the rule.
        /// </summary>
        public bool DoesFulfillPasswordComplexity(string password, out string message)
        {
            var minimumLength = _project.Settings.PasswordMinimumLength;
            if ((password ?? string.Empty).Length < minimumLength)
            {
                message = string.Format(CultureInfo.CurrentCulture, Resources.UserManagementPasswordComplexityController_TooShort, minimumLength);
                return false;
            }

            message = null;
            return true;
        }
    }
}
