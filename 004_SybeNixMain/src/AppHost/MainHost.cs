/*
 * Runs the main program's life cycle: InitializeInstance sets up the global and per-user settings
 * files, the folder storages, the recent-projects list and the plug-ins, and ends by creating an
 * empty project, while ExitInstance stops the web server. The same object serves plug-ins as their
 * host, answering lookups by type or by name, passing state changes on to the handlers they
 * register, and routing log text to the central log. NotifyAboutException sorts errors by
 * exception type: they are dropped, shown as given, or logged and shown. The project and its bug
 * tracker module are always replaced together.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvenor.VoyagerLibrary.Common.InMemoryCaching;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using SybeNix.Main.ErrorHandling;
using SybeNix.Main.HttpWebServer;
using SybeNix.Main.Main;
using SybeNix.Main.Modules;
using SybeNix.PlugInConnector;
using SybeNix.PlugInConnector.Common;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.FolderStorages;
using SybeNix.RuntimeBase.Code.Sys;
using ZetaLongPaths;

namespace SybeNix.Main.AppHost
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// The host of the main program: it owns the current project, the user's settings, the
    /// plug-ins and the main window, and is reached everywhere as MainHost.Current.
    /// </summary>
    public partial class MainHost : RuntimeAppBaseHost, IPlugInHost
    {
        private readonly MainHostOptions _options;
        private Project _currentProject;
        private IPersistentPairStorage _globalPersistentStorage;
        private IPersistentPairStorage _userPersistentStorage;
        private BugTrackerModule _bugTrackerModule;
        private Form _mainForm;
        private GeneralPurposeWebServer _webServer;
        private event EventHandler<EventArgs> stateChanged;

        public MainHost()
        {
            // Options takes a reference to this host, which C# does not allow in a field
            // initializer, so it is built here.
            _options = new MainHostOptions(this);
            // Plug-ins reach the host through this property, and it starts out as the host itself.
            PlugInHost = this;
        }

        /// <summary>
        /// Null when the running host is of a type other than MainHost.
        /// </summary>
        public static new MainHost Current => CurrentInstance as MainHost;

        public override RuntimeAppBaseHostOptions Options => _options;

        public override Project CurrentProject => _currentProject;

        public override bool IsLoggingActivated => true;

        public override bool WantParseCommandLine => true;

        /// <summary>
        /// Returns zero both when no main form exists and when its window is not created yet;
        /// checking IsHandleCreated first keeps this getter from forcing the handle into existence.
        /// </summary>
        public override IntPtr MainFormHandle => _mainForm != null && _mainForm.IsHandleCreated ? _mainForm.Handle : IntPtr.Zero;

        public override IPlugInHost PlugInHost { get; set; }

        /// <summary>
        /// Reading this starts the web server if it is not running yet.
        /// </summary>
        public override IInlineImageUrlConverter InlineImageUrlConverter => WebServer;

        /// <summary>
        /// The local web server that shows HTML texts with their images; started on first use.
        /// </summary>
        public GeneralPurposeWebServer WebServer
        {
            get
            {
                // Initialize runs once, on the first read; ExitInstance only shuts down a server
                // that was started here.
                if (_webServer == null)
                {
                    _webServer = new GeneralPurposeWebServer();
                    _webServer.Initialize();
                }
                return _webServer;
            }
        }

        public new BugTrackerModule BugTrackerModule => _bugTrackerModule;

        protected override BugTrackerModuleBase BugTrackerModuleInstance => _bugTrackerModule;

        public override IPersistentPairStorage GlobalPersistentStorage => _globalPersistentStorage;

        public override IPersistentPairStorage UserPersistentStorage => _userPersistentStorage;

        public PlugInManager PlugInManager { get; private set; }

        public MruController MruController { get; private set; }

        public MemCacheManager MemCacheManager { get; } = new MemCacheManager();

        /// <summary>
        /// Set when the program must end without asking the user anything more.
        /// </summary>
        public bool ForcedApplicationExit { get; set; }

        public bool IsExiting { get; private set; }

        public Version ApplicationBuildVersion => typeof(MainHost).Assembly.GetName().Version;

        /// <summary>
        /// Taken from the last write time of the assembly file on disk, not from anything stored
        /// inside the assembly.
        /// </summary>
        public DateTime ApplicationBuildDate => new ZlpFileInfo(typeof(MainHost).Assembly.Location).LastWriteTime;

        /// <summary>
        /// Empty when the assembly carries no configuration attribute.
        /// </summary>
        public string ApplicationBuildFlavour =>
            typeof(MainHost).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? string.Empty;

        /// <summary>
        /// Closes the current project and starts over with a new, not yet loaded one.
        /// </summary>
        public void RecreateProject()
        {
            // A project that was never loaded is replaced without being closed.
            if (_currentProject != null && _currentProject.IsLoaded)
            {
                _currentProject.Close(null, true);
            }

            _currentProject = ManufactureNewProject();
            // The bug tracker module is bound to one project, so it is rebuilt each time the
            // project is, keeping BugTrackerModule in step with CurrentProject.
            _bugTrackerModule = new BugTrackerModule(_currentProject);
        }

        /// <summary>
        /// Opens the maker's web page for the named command (buying a licence, a tip, a guideline);
        /// the address comes from the "onlineCommandUrl" setting, with {0} for the command.
        /// </summary>
        public void ExecuteOnlineCommand(string command)
        {
            var urlFormat = ConfigurationManager.AppSettings["onlineCommandUrl"];
            // Without the setting nothing happens. The command is escaped before it fills {0}: the
            // command "buy licence" is inserted as "buy%20licence".
            if (!string.IsNullOrEmpty(urlFormat))
            {
                ShellExecute(string.Format(urlFormat, Uri.EscapeDataString(command)));
            }
        }

        public override void NotifyAboutException(Exception x)
        {
            // Silent exceptions end here, with neither a log entry nor a message.
            if (x is SilentException) return;
            // These carry their own owner window, buttons and icon and are shown as given, without
            // logging; an empty message shows nothing.
            if (x is MessageBoxException messageBoxException)
            {
                if (!string.IsNullOrEmpty(messageBoxException.Message))
                {
                    XtraMessageBox.Show(messageBoxException.Parent, messageBoxException.Message, Application.ProductName,
                        messageBoxException.Buttons, messageBoxException.Icon);
                }
                return;
            }
            LogCentral.Current.LogError("Exception occurred.", x);
            // Every other exception is logged first; the message box is left out during a forced
            // exit, so the program can end without waiting on the user.
            if (!ForcedApplicationExit)
            {
                XtraMessageBox.Show(_mainForm, x.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override object ExecuteMethod(string methodName, params object[] arguments)
        {
            // This is the only method name understood, and its first argument must be the string
            // whose placeholders get expanded. Any other name throws ArgumentException.
            if (methodName == "ExpandCommonBugTrackerPlaceHolders") return ExpandPlaceHolders((string)arguments[0]);
            throw new ArgumentException(methodName, nameof(methodName));
        }

        public void RegisterStateChangedEventHandler(EventHandler<EventArgs> handler) => stateChanged += handler;

        public void UnregisterStateChangedEventHandler(EventHandler<EventArgs> handler) => stateChanged -= handler;

        public void Log(string text) => LogCentral.Current.LogInfo(text);

        public void LogWarning(string text) => LogCentral.Current.LogWarn(text);

        public void LogError(string text) => LogCentral.Current.LogError(text);

        /// <summary>
        /// The type name is resolved without regard to case, and an unknown name throws rather than
        /// returning null.
        /// </summary>
        public object GetObjectByType(string typeName) => GetObjectByType(Type.GetType(typeName, true, true));

        public object GetObjectByType(Type type)
        {
            // Any type the host is or implements, such as IPlugInHost, gives the host itself.
            // Project gives the current project, which is null until InitializeInstance has run
            // RecreateProject. Any other type throws.
            if (type.IsInstanceOfType(this)) return this;
            if (type == typeof(Project)) return CurrentProject;
            throw new ArgumentException(type.FullName, nameof(type));
        }

        public object GetObjectByName(string name)
        {
            // Matching ignores case, so "Project" and "project" both work; a null name falls to
            // the default case and throws.
            switch (name?.ToLowerInvariant())
            {
                case "host": return this;
                case "project": return CurrentProject;
                case "mainform": return _mainForm;
                default: throw new ArgumentException(name, nameof(name));
            }
        }

        public void CheckAsynchronousStopProcessing()
        {
        }

        protected override void InitializeInstance()
        {
            // Whether the global settings file exists is recorded before anything is saved to it
            // below.
            var globalSettingsFile = MiscSettingsFolderPath.CombineFile("settings.xml");
            GlobalSettingsFilePathExistsOnStartup = globalSettingsFile.Exists;
            _globalPersistentStorage = new PersistentXmlFilePairStorage
            {
                FilePath = globalSettingsFile.FullName
            };
            _userPersistentStorage = new PersistentXmlFilePairStorage
            {
                FilePath = MiscSettingsFolderPath.CombineFile(
                    $"settings-{Environment.UserName.ToLowerInvariant()}@{Environment.UserDomainName.ToLowerInvariant()}.xml").FullName
            };
            PersistanceHelper.Storage = UserPersistentStorage;
            var version = ApplicationBuildVersion.ToString();
            IsFirstStartAtNewVersion = (PersistanceHelper.RestoreValue(GlobalPersistentStorage, "LastStartedVersion") as string) != version;
            PersistanceHelper.SaveValue(GlobalPersistentStorage, "LastStartedVersion", version);
            FolderStorageManager = new FolderStorageManager(this);
            MruController = new MruController(UserPersistentStorage, "MruProjects");

            // The storages, the folder storage manager and the recent-projects list are ready
            // before the base initialization runs; the plug-ins and the project are created only
            // after it.
            base.InitializeInstance();

            PlugInManager = new PlugInManager(PlugInHost);
            PlugInManager.Initialize();
            // Runs last, so that once initialization is done a project exists and the plug-ins are
            // already loaded.
            RecreateProject();
        }

        protected override void ExitInstance()
        {
            // Set first, so code running during the shutdown below can tell that the program is
            // exiting.
            IsExiting = true;
            // Null when WebServer was never read, in which case there is nothing to stop.
            _webServer?.Uninitialize();
            base.ExitInstance();
        }

        protected override void OnStateChanged(HostStateChangedEventArgs args)
        {
            base.OnStateChanged(args);
            // Base handling runs first, then the handlers registered by plug-ins.
            stateChanged?.Invoke(this, args);
        }
    }
}
