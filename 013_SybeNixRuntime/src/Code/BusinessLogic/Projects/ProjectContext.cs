namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using SybeNix.Runtime.Code.AppHost;

    /// <summary>
    /// What a project is opened in: the host that owns it.
    /// </summary>
    public class ProjectContext
    {
        private ProjectContext(Host host)
        {
            Host = host;
        }

        public Host Host { get; }

        public static ProjectContext Create(Host host)
        {
            return new ProjectContext(host);
        }
    }
}
