// Stand-in for the Team Foundation Server plug-in's connection settings: kept per project in the
// project's dynamic settings, as the bug-tracker settings are (the password encrypted).
namespace TfsPlugIn
{
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.Helper;

    public class TfsSettings
    {
        public string ServerUrl { get; set; }

        /// <summary>
        /// The project collection (e.g. DefaultCollection); empty where the server URL names the
        /// organization already, as with Azure DevOps Services.
        /// </summary>
        public string Collection { get; set; }

        /// <summary>
        /// The one team project offered; empty offers all projects of the collection.
        /// </summary>
        public string ProjectName { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The password or a personal access token.
        /// </summary>
        public string Password { get; set; }

        public bool IsConfigured => !string.IsNullOrWhiteSpace(ServerUrl);

        public static TfsSettings Load(Project project)
        {
            var settings = project.DynamicSettings;
            return new TfsSettings
            {
                ServerUrl = settings["Tfs-ServerUrl"] as string,
                Collection = settings["Tfs-Collection"] as string,
                ProjectName = settings["Tfs-ProjectName"] as string,
                UserName = settings["Tfs-UserName"] as string,
                Password = PasswordHelper.SafeDecryptPassword(settings["Tfs-Password"] as string)
            };
        }

        public void Store(Project project)
        {
            var settings = project.DynamicSettings;
            settings["Tfs-ServerUrl"] = emptyToNull(ServerUrl);
            settings["Tfs-Collection"] = emptyToNull(Collection);
            settings["Tfs-ProjectName"] = emptyToNull(ProjectName);
            settings["Tfs-UserName"] = emptyToNull(UserName);
            settings["Tfs-Password"] = string.IsNullOrEmpty(Password) ? null : StringHelper.EncryptString(Password);
        }

        private static string emptyToNull(string value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();
    }
}
