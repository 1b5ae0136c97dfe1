/*
 * Runs the scheduler as a console process. Main registers where LogCentral finds its logging
 * config, installs a new host as the current instance and initializes it, and process then hands
 * control to the Runner, which reads the command line and runs tasks on projects. Projects come
 * from a lazily built list, found by recursively scanning the configured search folders, or from
 * createProject, whose handlers turn project load and close events into StateChanged
 * notifications. InitializeInstance keeps settings in two XML pair stores, one global and one per
 * user. As an IPlugInHost it answers lookups with itself or the current project and forwards log
 * calls to LogCentral.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ZetaLongPaths;
using SybeNix.PlugInConnector;
using SybeNix.PlugInConnector.Common;
using SybeNix.RuntimeBase.Code.Config;
using SybeNix.RuntimeBase.Code.Sys;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Scheduler.Code.Tasks;
using SybeNix.Scheduler.Properties;
using Ralvenor.VoyagerLibrary.Data.Caching;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Tools.Storage;

namespace SybeNix.Scheduler.Code.AppHost
{
	public class ServerSchedulerHost : RuntimeAppBaseHost, IPlugInHost
	{
		private readonly ServerSchedulerHostOptions _options;
		/// <summary>
		/// Cache for AllAvailableProjects; it stays null until the first read and is then kept for
		/// the life of the host.
		/// </summary>
		private Project[] _allAvailableProjects;
		private Project _currentProject;
		private IPersistentPairStorage _globalPersistentStorage;
		/// <summary>
		/// Set in InitializeInstance from whether settings.xml existed before its storage object
		/// was created.
		/// </summary>
		private bool _globalSettingsFilePathExistsOnStartup;
		private IPlugInHost _plugInHost;
		private IPersistentPairStorage _userPersistentStorage;

		public ServerSchedulerHost()
		{
			// The host is its own plug-in host until the PlugInHost setter replaces it.
			_plugInHost = this;
			_options = new ServerSchedulerHostOptions( this );
		}

		/// <summary>
		/// Entry assembly file name without extension; for sybenix-scheduler.exe this gives
		/// sybenix-scheduler, so the logging config becomes sybenix-scheduler.logging.config.
		/// </summary>
		private static string applicationBaseName
		{
			get { return Path.GetFileNameWithoutExtension( EntryAssemblyLocation ); }
		}

		public Project[] AllAvailableProjects
		{
			get
			{
				// The scan runs once; an empty result is cached as an empty array, not null, so
				// later reads never rescan even if folders change.
				if ( _allAvailableProjects == null )
				{
					var tempList = new List<Project>();

					// Semicolon-separated list of root folders, each macro-expanded and then
					// scanned; for example "D:\A;D:\B" scans both roots in that order.
					object projectSearchFolderPaths = FlexibleConfigurationManager.AppSettings[ "projectSearchFolderPaths" ];
					if ( !string.IsNullOrEmpty( (string)projectSearchFolderPaths ) )
					{
						var projectSearchFolderPath = (string)projectSearchFolderPaths;
						foreach ( string folderPath in projectSearchFolderPath.Split( ';' ) )
						{
							string expandedPath = LogCentral.ExpandFilePathMacros( folderPath );
							doCheckAddProject( new ZlpDirectoryInfo( expandedPath ), tempList );
						}
					}

					_allAvailableProjects = tempList.ToArray();
				}

				return _allAvailableProjects;
			}
		}

		public bool GlobalSettingsFilePathExistsOnStartup
		{
			get { return _globalSettingsFilePathExistsOnStartup; }
		}

		public override bool IsLoggingActivated
		{
			get { return true; }
		}

		public override IInlineImageUrlConverter InlineImageUrlConverter
		{
			get { return null; }
		}

		/// <summary>
		/// Null when CurrentInstance has not been set or holds some other host type.
		/// </summary>
		public static ServerSchedulerHost Current
		{
			get { return CurrentInstance as ServerSchedulerHost; }
		}

		public override bool WantParseCommandLine
		{
			get { return true; }
		}

		public override IPersistentPairStorage GlobalPersistentStorage
		{
			get { return _globalPersistentStorage; }
		}

		public override IPersistentPairStorage UserPersistentStorage
		{
			get { return _userPersistentStorage; }
		}

		protected override BugTrackerModuleBase BugTrackerModuleInstance
		{
			get { return null; }
			}

		public override Project CurrentProject
		{
			get { return _currentProject; }
		}

		public override IPlugInHost PlugInHost
		{
			get { return _plugInHost; }
			set { _plugInHost = value; }
		}

		public override RuntimeAppBaseHostOptions Options
		{
			get { return _options; }
		}

		public override DataCacheManager CacheManager
		{
			// The scheduler has no data cache, so any code that reads this property gets an
			// exception.
			get { throw new NotApplicableException(); }
		}

		public override IntPtr MainFormHandle
		{
			get { return IntPtr.Zero; }
		}

		public void RegisterStateChangedEventHandler( EventHandler<EventArgs> handler )
		{
			StateChanged += handler;
		}

		public void UnregisterStateChangedEventHandler( EventHandler<EventArgs> handler )
		{
			StateChanged -= handler;
		}

		public void Log( string text )
		{
			LogCentral.Current.LogInfo( text );
		}

		public void LogWarning( string text )
		{
			LogCentral.Current.LogWarn( text );
		}

		public void LogError( string text )
		{
			LogCentral.Current.LogError( text );
		}

		public object GetObjectByType( string typeName )
		{
			// Type.GetType is called with throwOnError, so an unresolvable name throws there,
			// before the host's own unknown-type message.
			return GetObjectByType( Type.GetType( typeName, throwOnError: true, ignoreCase: true ) );
		}

		/// <summary>
		/// Matches only the exact runtime type of this host or exactly Project; base types and
		/// interfaces fall through to the exception.
		/// </summary>
		public object GetObjectByType( Type type )
		{
			if ( type == GetType() )
			{
				return this;
			}
			if ( type == typeof ( Project ) )
			{
				return CurrentProject;
			}

			throw new Exception( string.Format( Resources.ServerScheduler_SR_Host_UnknownType, type ) );
		}

		public object GetObjectByName( string name )
		{
			// Null or empty names throw ArgumentNullException; other names are matched
			// case-insensitively, so "Host" and "HOST" both return this.
			if ( string.IsNullOrEmpty( name ) )
			{
				throw new ArgumentNullException( "name" );
			}

			switch ( name.ToLowerInvariant() )
			{
				case "host":
					return this;
				case "project":
					return CurrentProject;
				case "mainform":
					// There is no window in this process, so the main form resolves to null rather
					// than throwing.
					return null;
			}

			throw new Exception( string.Format( Resources.ServerScheduler_SR_Host_UnknownName, name ) );
		}

		/// <summary>
		/// The scheduler exposes no named methods; every call throws with the requested name.
		/// </summary>
		public override object ExecuteMethod( string methodName, params object[] arguments )
		{
			throw new ArgumentException( string.Format( Resources.ServerScheduler_SR_Host_UnknownExecuteMethodName,
				methodName ), "methodName" );
		}

		public void CheckAsynchronousStopProcessing()
		{
		}

		[STAThread]
		private static void Main()
		{
			// The handler reads Current only when LogCentral asks for the path, which happens
			// after CurrentInstance is assigned below.
			LogCentral.FindConfigurationFilePath += logCentralFindConfigurationFilePath;

			// Must come before initialization and process, because InitializeInstance, the logging
			// lookup and the Runner all reach the host through Current.
			CurrentInstance = new ServerSchedulerHost();
			Current.InitializeInstance();
			Current.process();
		}

		private void process()
		{
			// Exceptions that escape on any thread go through the same handling as those caught
			// below.
			AppDomain.CurrentDomain.UnhandledException += currentDomainUnhandledException;
			try
			{
				InitializeInstance();

				Thread.CurrentThread.Name = "SybeNix Management scheduler thread";

				logCopyright();

				var runner = new Runner();
				runner.Run();

				// Reached only when the runner returns; if Run throws, ExitInstance is skipped and
				// the exception goes to doHandleException.
				ExitInstance();
			}
			catch ( Exception x )
			{
				doHandleException( x );
			}
		}

		private static LogCentralFindConfigurationFilePathResult logCentralFindConfigurationFilePath(
			object sender )
		{
			var result = new LogCentralFindConfigurationFilePathResult();
			// The logging config sits beside the settings files in MiscSettingsFolderPath.
			result.LogFileConfigurationPath =
				new FileInfo(ZlpPathHelper.Combine(Current.MiscSettingsFolderPath.FullName,
					applicationBaseName + ".logging.config")).FullName;
			return result;
		}

		private static void logCopyright()
		{
			Console.WriteLine( "SybeNix Management Scheduler. (c) 2009-{0}. www.product-site.example", DateTime.Now.Year );
			Console.WriteLine();
			Console.WriteLine( "Usage example:" );
			Console.WriteLine( "    sybenix-scheduler.exe -recalculate <path to project>" );
			Console.WriteLine();
			Console.WriteLine( "See reference manual for all parameters." );
			Console.WriteLine( "Use \"sybenix-scheduler.exe.config\" for configuring logging." );
			Console.WriteLine();
		}

		/// <summary>
		/// OperationCanceledException is rethrown, DBConcurrencyException is logged as a warning
		/// and swallowed, and every other exception is logged as an error and swallowed.
		/// </summary>
		private static void doHandleException( Exception x )
		{
			if ( x is OperationCanceledException )
			{
				throw x;
			}

			if ( x is DBConcurrencyException )
			{
				LogCentral.Current.LogWarn( "DBConcurrencyException occurred.", x );
				return;
			}

			LogCentral.Current.LogError( "Exception occurred during exception handling.", x );
		}

		private static void currentDomainUnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			// A non-Exception object becomes null here, fails both type checks and is logged
			// through the error branch.
			doHandleException( e.ExceptionObject as Exception );
		}

		public static void Shutdown()
		{
			// Does nothing when no host instance is current.
			Current?.ExitInstance();
		}

		/// <summary>
		/// Compares each semicolon-separated name case-insensitively with the folder's own name
		/// only, so "bin;obj" skips any subfolder named Bin at any depth; an empty setting allows
		/// everything.
		/// </summary>
		private static bool isAllowedProjectFolderPath( ZlpDirectoryInfo folderPath )
		{
			object forbiddenProjectNames = FlexibleConfigurationManager.AppSettings[ "forbiddenProjectNames" ];
			if ( string.IsNullOrEmpty( (string)forbiddenProjectNames ) )
			{
				return true;
			}

			var forbiddenProjectNamesValue = (string)forbiddenProjectNames;
			return !forbiddenProjectNamesValue.Split( ';' )
				.Any( forbiddenName => string.Compare( forbiddenName, folderPath.Name, StringComparison.OrdinalIgnoreCase ) == 0 );
		}

		/// <summary>
		/// Depth-first scan: a missing folder is skipped, and a folder that is itself a valid
		/// project is still searched, so nested projects are added after their parent. The root
		/// folders themselves are never checked against forbiddenProjectNames, only subfolders.
		/// </summary>
		private void doCheckAddProject( ZlpDirectoryInfo folderPath, ICollection<Project> projects )
		{
			if ( folderPath.Exists )
			{
				var helper = new ProjectHelper();
				if ( helper.IsValidFolderPath( folderPath ) )
				{
					var project = new Project( ProjectContext.Create( this ) );
					// Registered before Load so the open check the project raises while loading
					// succeeds.
					project.CheckOpen.Add( projectCheckOpen );
					project.Load( folderPath );
					projects.Add( project );
				}

				foreach ( ZlpDirectoryInfo subFolderPath in folderPath.GetDirectories() )
				{
					if ( isAllowedProjectFolderPath( subFolderPath ) )
					{
						doCheckAddProject( subFolderPath, projects );
					}
				}
			}
		}

		private static void projectCheckOpen( object sender, ProjectCheckOpenEventArgs e )
		{
			e.Success = true;
		}

		/// <summary>
		/// Only detaches the four handlers and drops the reference, so later events from that
		/// project no longer raise StateChanged.
		/// </summary>
		public void CloseCurrentProject()
		{
			if ( _currentProject != null )
			{
				_currentProject.CheckOpen.Remove( currentProjectCheckOpen );
				_currentProject.Loaded.Remove( currentProjectLoaded );
				_currentProject.Closed.Remove( currentProjectClosed );
				_currentProject.Closing.Remove( currentProjectClosing );
				_currentProject = null;
			}
		}

		public void RecreateProject()
		{
			createProject();
		}

		private void createProject()
		{
			// Detaches any previous project first; the new project is created but not loaded here.
			CloseCurrentProject();

			_currentProject = new Project( ProjectContext.Create( this ) );
			_currentProject.CheckOpen.Add( currentProjectCheckOpen );
			_currentProject.Loaded.Add( currentProjectLoaded );
			_currentProject.Closed.Add( currentProjectClosed );
			_currentProject.Closing.Add( currentProjectClosing );
		}

		protected override void InitializeInstance()
		{
			var globalSettingsFile = new FileInfo(ZlpPathHelper.Combine(MiscSettingsFolderPath.FullName, "settings.xml"));
			// Captured before the storage object exists, so it reflects the state on disk at
			// startup.
			_globalSettingsFilePathExistsOnStartup = globalSettingsFile.Exists;
			_globalPersistentStorage = new PersistentXmlFilePairStorage();
			( (PersistentXmlFilePairStorage)_globalPersistentStorage ).FilePath = globalSettingsFile.FullName;

			_userPersistentStorage = new PersistentXmlFilePairStorage();
			( (PersistentXmlFilePairStorage)_userPersistentStorage ).FilePath = new FileInfo(ZlpPathHelper.Combine( MiscSettingsFolderPath.FullName,
				string.Format( "settings-{0}@{1}.xml", Environment.UserName.ToLowerInvariant(),
					Environment.UserDomainName.ToLowerInvariant() ) )).FullName;

			PersistanceHelper.Storage = UserPersistentStorage;

			// Runs last so both stores and PersistanceHelper.Storage are already set when base
			// initialization runs.
			base.InitializeInstance();
		}

		private static void currentProjectCheckOpen( object sender, ProjectCheckOpenEventArgs e )
		{
			e.Success = true;
		}

		private void currentProjectLoaded( object sender, EventArgs e )
		{
			// Each project event is reported by its name string together with the current project.
			var pci = new HostStateChangedEventArgs( "ProjectLoaded", CurrentProject );
			OnStateChanged( pci );
		}

		private void currentProjectClosing( object sender, EventArgs e )
		{
			var pci = new HostStateChangedEventArgs( "ProjectClosing", CurrentProject );
			OnStateChanged( pci );
		}

		private void currentProjectClosed( object sender, EventArgs e )
		{
			var pci = new HostStateChangedEventArgs( "ProjectClosed", CurrentProject );
			OnStateChanged( pci );
		}

		public override void NotifyAboutException( Exception x )
		{
		}

		public override Process ShellExecute( string url )
		{
			return null;
		}

		protected override void OnStateChanged( HostStateChangedEventArgs args )
		{
			// Base handling runs first; then subscribers added through
			// RegisterStateChangedEventHandler are called.
			base.OnStateChanged( args );

			StateChanged?.Invoke( this, args );
		}

		public event EventHandler<EventArgs> StateChanged;

    public void CheckAsyncStopProcessing()
    {
    }
	}
}
