namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// A program that the main window's tools menu starts. A title "-" with an empty command
    /// line stands for a separator.
    /// </summary>
    public class UserTool
    {
        public string Title { get; set; }

        public string CommandLine { get; set; }
    }
}
