using System;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.AppHost;
using ZetaLongPaths;

namespace SybeNix.Tests.Main.AppHost
{
    /// <summary>
    /// The main program's host as the current host, with a new project loaded into it the way the
    /// main window loads one; the project folder is deleted afterwards.
    /// </summary>
    public sealed class MainHostProject : IDisposable
    {
        private readonly Host _previous = Host.CurrentInstance;
        private readonly ZlpDirectoryInfo _folder =
            new ZlpDirectoryInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sybenix-test-" + Guid.NewGuid().ToString("N")));

        public MainHostProject()
        {
            SybeNix.Runtime.Code.BusinessLogic.Projects.Project.CreateNew(_folder);
            Host.CurrentInstance = MainHost = new MainHost();
            MainHost.RecreateProject();
            MainHost.CurrentProject.Load(_folder);
        }

        public MainHost MainHost { get; }

        public void Dispose()
        {
            MainHost.CurrentProject.Close(null, false);
            Host.CurrentInstance = _previous;
            VistaDB.Provider.VistaDBConnection.ClearAllPools();
            _folder.Delete(true);
        }
    }
}
