namespace SybeNix.Runtime.Code.AppHost
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// A change of the host's state, such as "ProjectLoaded", "ProjectClosing" or "ProjectClosed".
    /// </summary>
    public class HostStateChangedEventArgs : EventArgs
    {
        public HostStateChangedEventArgs(string state, Project project)
        {
            State = state;
            Project = project;
        }

        public string State { get; }

        public Project Project { get; }
    }
}
