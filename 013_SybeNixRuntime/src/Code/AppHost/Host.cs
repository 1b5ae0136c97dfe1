namespace SybeNix.Runtime.Code.AppHost
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using Ralvenor.VoyagerLibrary.Tools.Storage;
    using SybeNix.PlugInConnector.Common;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.ThreadPooling;
    using ZetaLongPaths;

    /// <summary>
    /// The program that runs the runtime: it owns the current project and the per-user folders,
    /// and tells its listeners when its state changes. One instance per process, set into
    /// CurrentInstance at start.
    /// </summary>
    public abstract class Host
    {
        public static Host CurrentInstance { get; set; }

        public static Host Current => CurrentInstance;

        public static string EntryAssemblyLocation => (Assembly.GetEntryAssembly() ?? typeof(Host).Assembly).Location;

        public abstract Project CurrentProject { get; }

        public virtual HostOptions Options => (this as RuntimeAppBaseHost)?.Options;

        public abstract bool IsLoggingActivated { get; }

        public abstract IntPtr MainFormHandle { get; }

        /// <summary>
        /// What plug-ins are given to reach the program; most often the host itself.
        /// </summary>
        public abstract IPlugInHost PlugInHost { get; set; }

        /// <summary>
        /// Serves the images of HTML texts; null where no web server runs.
        /// </summary>
        public abstract IInlineImageUrlConverter InlineImageUrlConverter { get; }

        /// <summary>
        /// The bug tracker connection; null where the program has none. A host may name it by its
        /// own module type under the same name.
        /// </summary>
        public BugTrackerModuleBase BugTrackerModule => BugTrackerModuleInstance;

        protected abstract BugTrackerModuleBase BugTrackerModuleInstance { get; }

        public virtual bool WantParseCommandLine => false;

        /// <summary>
        /// The data cache of the current project's database.
        /// </summary>
        public virtual DataCacheManager CacheManager => CurrentProject?.DataQuerier?.CacheManager;

        /// <summary>
        /// The user's own folder for the program's settings, logs and projects.
        /// </summary>
        public virtual ZlpDirectoryInfo CurrentUserStorageBaseFolderPath =>
            new ZlpDirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).CombineDirectory("SybeNix");

        /// <summary>
        /// Runs the program's background work.
        /// </summary>
        public ThreadPoolManager ThreadPoolManager => ThreadPoolManager.Instance;

        public ZlpDirectoryInfo MiscSettingsFolderPath => CurrentUserStorageBaseFolderPath.CombineDirectory("Settings");

        public ZlpDirectoryInfo ProjectsFolder => CurrentUserStorageBaseFolderPath.CombineDirectory("Projects");

        /// <summary>
        /// Settings shared by all users of the program.
        /// </summary>
        public abstract IPersistentPairStorage GlobalPersistentStorage { get; }

        /// <summary>
        /// Settings of the current user.
        /// </summary>
        public abstract IPersistentPairStorage UserPersistentStorage { get; }

        public event EventHandler<HostStateChangedEventArgs> HostStateChanged;

        public abstract object ExecuteMethod(string methodName, params object[] arguments);

        public abstract void NotifyAboutException(Exception x);

        public virtual Process ShellExecute(string url)
        {
            return Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        public virtual Project ManufactureNewProject()
        {
            return new Project(ProjectContext.Create(this));
        }

        protected virtual void InitializeInstance()
        {
            MiscSettingsFolderPath.CheckCreate();
            ProjectsFolder.CheckCreate();
        }

        protected virtual void ExitInstance()
        {
            if (CurrentProject != null && CurrentProject.IsLoaded)
            {
                CurrentProject.Close(null, true);
            }
        }

        protected virtual void OnStateChanged(HostStateChangedEventArgs args)
        {
            HostStateChanged?.Invoke(this, args);
        }
    }
}
