/*
 * Hosts the scheduler as a console program. Main hooks up the logging configuration lookup,
 * installs a new Host as the current instance and initializes it. It then calls process, which
 * runs a Runner and exits the instance afterwards. InitializeInstance places a global settings.xml
 * and a per-user settings file in the misc settings folder, and it hands the user storage to
 * PersistanceHelper. AllAvailableProjects scans the configured folder trees recursively and skips
 * forbidden folder names. The current project's load and close events are forwarded to subscribers
 * of StateChanged.
 */
namespace SybeNix.Scheduler.Code.AppHost
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using ZetaLongPaths;
    using SybeNix.PlugInConnector.Common;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.RuntimeBase.Code.Config;
    using SybeNix.RuntimeBase.Code.Sys;
    using SybeNix.Scheduler.Code.Tasks;
    using SybeNix.Scheduler.Properties;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using Ralvenor.VoyagerLibrary.Logging;
    using Ralvenor.VoyagerLibrary.Tools.Storage;

    public class Host : SybeNix.Runtime.Code.AppHost.Host, IPlugInHost
    {
        private readonly HostOptions _options;
        /// <summary>
        /// Filled on the first read of AllAvailableProjects and only assigned there, so later
        /// configuration changes are not picked up.
        /// </summary>
        private SybeNix.Runtime.Code.BusinessLogic.Projects.Project[] _allAvailableProjects;
        private SybeNix.Runtime.Code.BusinessLogic.Projects.Project _currentProject;
        private IPersistentPairStorage _globalPersistentStorage;
        /// <summary>
        /// Captured before the storage objects are created, so it reflects whether settings.xml
        /// existed at startup.
        /// </summary>
        private bool _globalSettingsFilePathExistsOnStartup;
        private IPlugInHost _plugInHost;
        private IPersistentPairStorage _userPersistentStorage;

        public Host()
        {
            // Defaults to this instance; the PlugInHost setter can replace it.
            _plugInHost = this;
            _options = new HostOptions(this);
        }

        private static string applicationBaseName => Path.GetFileNameWithoutExtension(Host.EntryAssemblyLocation);

        public SybeNix.Runtime.Code.BusinessLogic.Projects.Project[] AllAvailableProjects
        {
            get
            {
                // An empty or missing setting gives an empty array, which is cached like any other
                // result.
                if (_allAvailableProjects == null)
                {
                    var projects = new List<SybeNix.Runtime.Code.BusinessLogic.Projects.Project>();
                    string projectSearchFolderPaths = FlexibleConfigurationManager.AppSettings["projectSearchFolderPaths"];
                    if (!string.IsNullOrEmpty(projectSearchFolderPaths))
                    {
                        // Each entry has its macros expanded and becomes a separate search root;
                        // "C:\a;C:\b" scans both trees.
                        foreach (string projectSearchFolderPath in projectSearchFolderPaths.Split(';'))
                        {
                            doCheckAddProject(
                                new ZlpDirectoryInfo(LogCentral.ExpandFilePathMacros(projectSearchFolderPath)),
                                projects);
                        }
                    }

                    _allAvailableProjects = projects.ToArray();
                }

                return _allAvailableProjects;
            }
        }

        public bool GlobalSettingsFilePathExistsOnStartup => _globalSettingsFilePathExistsOnStartup;

        public override bool IsLoggingActivated => true;

        public override IInlineImageUrlConverter InlineImageUrlConverter => null;

        public static Host Current => Host.CurrentInstance as Host;

        public override IPersistentPairStorage GlobalPersistentStorage => _globalPersistentStorage;

        public override IPersistentPairStorage UserPersistentStorage => _userPersistentStorage;

        protected override BugTrackerModuleBase BugTrackerModuleInstance => null;

        public override SybeNix.Runtime.Code.BusinessLogic.Projects.Project CurrentProject => _currentProject;

        public override IPlugInHost PlugInHost
        {
            get { return _plugInHost; }
            set { _plugInHost = value; }
        }

        public override SybeNix.Runtime.Code.AppHost.HostOptions Options => _options;

        /// <summary>
        /// Any read throws, so callers must not use a cache with this host.
        /// </summary>
        public override DataCacheManager CacheManager => throw new NotApplicableException();

        public override IntPtr MainFormHandle => IntPtr.Zero;

        public void RegisterStateChangedEventHandler(EventHandler<EventArgs> handler)
        {
            StateChanged += handler;
        }

        public void UnregisterStateChangedEventHandler(EventHandler<EventArgs> handler)
        {
            StateChanged -= handler;
        }

        public void Log(string text)
        {
            LogCentral.Current.LogInfo(text);
        }

        public void LogWarning(string text)
        {
            LogCentral.Current.LogWarn(text);
        }

        public void LogError(string text)
        {
            LogCentral.Current.LogError(text);
        }

        public object GetObjectByType(string typeName)
        {
            // GetType is called with throwOnError and ignoreCase set, so a name that can't be
            // resolved throws instead of reaching the overload as null.
            return GetObjectByType(Type.GetType(typeName, true, true));
        }

        public object GetObjectByType(Type type)
        {
            // Matches only this exact runtime type; the base Host type or any other type falls
            // through to the exception below.
            if (type == GetType())
            {
                return this;
            }

            // Can return null when no project has been created yet.
            if (type == typeof(SybeNix.Runtime.Code.BusinessLogic.Projects.Project))
            {
                return CurrentProject;
            }

            throw new Exception(string.Format(Resources.ServerScheduler_SR_Host_UnknownType, type));
        }

        public object GetObjectByName(string name)
        {
            // An empty string also raises ArgumentNullException.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // Lower-cased first, so "Host", "HOST" and "host" all match.
            switch (name.ToLowerInvariant())
            {
                case "host":
                    return this;
                case "project":
                    return CurrentProject;
                // There is no main form, which matches MainFormHandle returning IntPtr.Zero.
                case "mainform":
                    return null;
                default:
                    throw new Exception(string.Format(Resources.ServerScheduler_SR_Host_UnknownName, name));
            }
        }

        public override object ExecuteMethod(string methodName, params object[] arguments)
        {
            // No method names are supported; every call throws.
            throw new ArgumentException(
                string.Format(Resources.ServerScheduler_SR_Host_UnknownExecuteMethodName, methodName), nameof(methodName));
        }

        public void CheckAsynchronousStopProcessing()
        {
        }

        [STAThread]
        private static void Main()
        {
            // The handler reads Current.MiscSettingsFolderPath, so it relies on CurrentInstance
            // being assigned on the next line.
            LogCentral.FindConfigurationFilePath += logCentralFindConfigurationFilePath;
            Host.CurrentInstance = new Host();
            Current.InitializeInstance();
            Current.process();
        }

        private void process()
        {
            // Routes unhandled exceptions from any thread to doHandleException.
            AppDomain.CurrentDomain.UnhandledException += currentDomainUnhandledException;
            try
            {
                InitializeInstance();

                Thread.CurrentThread.Name = "SybeNix Management scheduler thread";
                logCopyright();
                var runner = new Runner();
                runner.Run();

                // Reached only when Run returns normally; if an exception is thrown, the catch
                // logs it and ExitInstance is skipped.
                ExitInstance();
            }
            catch (Exception x)
            {
                doHandleException(x);
            }
        }

        private static string logCentralFindConfigurationFilePath(object sender)
        {
            // An entry assembly sybenix-scheduler.exe resolves to sybenix-scheduler.logging.config
            // in the misc settings folder.
            return
                new FileInfo(ZlpPathHelper.Combine(Current.MiscSettingsFolderPath.FullName,
                        applicationBaseName + ".logging.config"))
                    .FullName;
        }

        private static void logCopyright()
        {
            Console.WriteLine(
                "SybeNix Management Scheduler. (c) 2009-{0}. www.vendor-site.example",
                DateTime.Now.Year);
            Console.WriteLine();
            Console.WriteLine("Usage example:");
            Console.WriteLine("    sybenix-scheduler.exe -recalculate <path to project>");
            Console.WriteLine();
            Console.WriteLine("See reference manual for all parameters.");
            Console.WriteLine("Use \"sybenix-scheduler.exe.config\" for configuring logging.");
            Console.WriteLine();
        }

        private static void doHandleException(Exception x)
        {
            // Cancellation is rethrown rather than logged.
            if (x is OperationCanceledException)
            {
                throw x;
            }

            // Concurrency conflicts are logged as warnings; every other exception is logged as an
            // error.
            if (x is DBConcurrencyException)
            {
                LogCentral.Current.LogWarn("DBConcurrencyException occurred.", x);
            }
            else
            {
                LogCentral.Current.LogError("Exception occurred during exception handling.", x);
            }
        }

        private static void currentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            doHandleException(e.ExceptionObject as Exception);
        }

        public static void Shutdown()
        {
            Host host = Current;
            // Does nothing when the current instance is not a scheduler Host.
            host?.ExitInstance();
        }

        private static bool isAllowedProjectFolderPath(ZlpDirectoryInfo folderPath)
        {
            string forbiddenProjectNames = FlexibleConfigurationManager.AppSettings["forbiddenProjectNames"];
            // With no setting, every folder is allowed.
            if (string.IsNullOrEmpty(forbiddenProjectNames))
            {
                return true;
            }

            // Compares against the folder's own name, not its path, ignoring case. With
            // "Backup;Temp", a subfolder named "backup" is skipped at any depth, along with
            // everything beneath it.
            return !forbiddenProjectNames
                .Split(';')
                .Any(forbiddenName => string.Compare(forbiddenName, folderPath.Name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        private static void doCheckAddProject(
            ZlpDirectoryInfo folderPath,
            ICollection<SybeNix.Runtime.Code.BusinessLogic.Projects.Project> projects)
        {
            // Folders that don't exist are skipped.
            if (folderPath.Exists)
            {
                // A valid project folder is loaded and still searched, so nested projects are
                // found as well.
                if (new ProjectHelper().IsValidFolderPath(folderPath))
                {
                    var project = new SybeNix.Runtime.Code.BusinessLogic.Projects.Project();
                    // This handler sets Success to true, so opening a discovered project is
                    // approved.
                    project.CheckOpen.Add(projectCheckOpen);
                    project.Load(folderPath);
                    projects.Add(project);
                }

                foreach (var directory in folderPath.GetDirectories())
                {
                    // Only subfolders are filtered; a search root with a forbidden name is still
                    // scanned.
                    if (isAllowedProjectFolderPath(directory))
                    {
                        doCheckAddProject(directory, projects);
                    }
                }
            }
        }

        private static void projectCheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        public void CloseCurrentProject()
        {
            // Detaches the host's handlers so the released project no longer raises StateChanged;
            // the project itself is not closed here.
            if (_currentProject != null)
            {
                _currentProject.CheckOpen.Remove(currentProjectCheckOpen);
                _currentProject.Loaded.Remove(currentProjectLoaded);
                _currentProject.Closed.Remove(currentProjectClosed);
                _currentProject.Closing.Remove(currentProjectClosing);

                _currentProject = null;
            }
        }

        public void RecreateProject()
        {
            createProject();
        }

        private void createProject()
        {
            // Removes the previous project's handlers before the field is replaced.
            CloseCurrentProject();

            // The new project is not loaded here; the Loaded event fires later, when something
            // loads it.
            _currentProject = new SybeNix.Runtime.Code.BusinessLogic.Projects.Project();
            _currentProject.CheckOpen.Add(currentProjectCheckOpen);
            _currentProject.Loaded.Add(currentProjectLoaded);
            _currentProject.Closed.Add(currentProjectClosed);
            _currentProject.Closing.Add(currentProjectClosing);
        }

        protected override void InitializeInstance()
        {
            var globalStorageFileInfo =
                new FileInfo(ZlpPathHelper.Combine(MiscSettingsFolderPath.FullName, "settings.xml"));
            _globalSettingsFilePathExistsOnStartup = globalStorageFileInfo.Exists;

            _globalPersistentStorage = new PersistentXmlFilePairStorage();
            ((PersistentXmlFilePairStorage)_globalPersistentStorage).FilePath = globalStorageFileInfo.FullName;

            _userPersistentStorage = new PersistentXmlFilePairStorage();
            ((PersistentXmlFilePairStorage)_userPersistentStorage).FilePath = new FileInfo(ZlpPathHelper
                    .Combine(MiscSettingsFolderPath.FullName,
                        string.Format(
                            "settings-{0}@{1}.xml",
                            Environment.UserName.ToLowerInvariant(),
                            Environment.UserDomainName.ToLowerInvariant())))
                .FullName;

            // Assigned before base initialization runs.
            PersistanceHelper.Storage = UserPersistentStorage;

            base.InitializeInstance();
        }

        private static void currentProjectCheckOpen(object sender, ProjectCheckOpenEventArgs e)
        {
            e.Success = true;
        }

        private void currentProjectLoaded(object sender, EventArgs e)
        {
            // Each forwarded event carries a state name and the current project.
            var args = new HostStateChangedEventArgs("ProjectLoaded", CurrentProject);
            OnStateChanged(args);
        }

        private void currentProjectClosing(object sender, EventArgs e)
        {
            var args = new HostStateChangedEventArgs("ProjectClosing", CurrentProject);
            OnStateChanged(args);
        }

        private void currentProjectClosed(object sender, EventArgs e)
        {
            var args = new HostStateChangedEventArgs("ProjectClosed", CurrentProject);
            OnStateChanged(args);
        }

        public override void NotifyAboutException(Exception x)
        {
        }

        public override System.Diagnostics.Process ShellExecute(string url)
        {
            return null;
        }

        protected override void OnStateChanged(HostStateChangedEventArgs args)
        {
            // Base handling runs first, then this class's own subscribers; the local copy avoids a
            // race if a handler unsubscribes between the null check and the invoke.
            base.OnStateChanged(args);

            EventHandler<EventArgs> stateChangedEvent = StateChanged;
            stateChangedEvent?.Invoke(this, args);
        }

        /// <summary>
        /// Subscribed and unsubscribed through RegisterStateChangedEventHandler and
        /// UnregisterStateChangedEventHandler.
        /// </summary>
        public event EventHandler<EventArgs> StateChanged;

        public void CheckAsyncStopProcessing()
        {
        }
    }
}
