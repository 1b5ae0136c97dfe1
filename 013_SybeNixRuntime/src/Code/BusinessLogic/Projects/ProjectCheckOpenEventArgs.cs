namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;

    /// <summary>
    /// Asks the handlers of Project.CheckOpen whether the project may open; it opens only when a
    /// handler sets Success or signs a user in.
    /// </summary>
    public class ProjectCheckOpenEventArgs : EventArgs
    {
        public bool Success { get; set; }
    }
}
