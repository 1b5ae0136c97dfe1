using System;
using ZetaLongPaths;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Tests.Runtime
{
    /// <summary>
    /// A new project in a folder of its own under the temp folder, loaded, and deleted afterwards.
    /// </summary>
    public sealed class ProjectFolder : IDisposable
    {
        public ProjectFolder()
        {
            Folder = new ZlpDirectoryInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sybenix-test-" + Guid.NewGuid().ToString("N")));
            Project.CreateNew(Folder);
            Project = new Project();
            Project.Load(Folder);
        }

        public ZlpDirectoryInfo Folder { get; }

        public Project Project { get; }

        public void Dispose()
        {
            Project.Close(null, false);
            VistaDB.Provider.VistaDBConnection.ClearAllPools();
            Folder.Delete(true);
        }
    }
}
