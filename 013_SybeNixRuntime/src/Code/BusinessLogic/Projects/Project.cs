/*
 * Holds one open project and all its managers. The constructor builds every manager around this
 * instance, and they reach the database through DataQuerier once Load sets it. Load validates the
 * folder, closes any earlier project, and picks SQL Server or the VistaDB file from the folder's
 * configuration. It then upgrades the schema, rebuilds Settings, runs the CheckOpen handlers and
 * raises Loaded. Close raises Closing, optionally stores settings, clears both caches and the
 * querier's data, and raises Closed. Static helpers test folders and files and create new
 * projects.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.IO;
    using System.Linq;
    using ZetaLongPaths;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.EMails;
    using SybeNix.Runtime.Code.BusinessLogic.Filtering;
    using SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing;
    using SybeNix.Runtime.Code.BusinessLogic.Locking;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessLogic.Requirements;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// A project: a folder holding its configuration file (*.ztproj), its attachments and, unless
    /// the configuration names a SQL Server database, its VistaDB database file.
    /// </summary>
    public class Project : IDynamicSettingsProvider, IQuickStyleDefaultAware
    {
        /// <summary>
        /// A new settings object is made on every access, always with the "Projects" key and 0.
        /// </summary>
        public PersistentDynamicSettings DynamicSettings => new PersistentDynamicSettings(this, "Projects", 0);

        public IDynamicSettingsProvider ParentDynamicSettingsProvider => null;

        public IDynamicSettingsProvider RootSettingsProvider => this;

        /// <summary>
        /// The database file and the default configuration file share one base name and differ only
        /// in extension.
        /// </summary>
        public const string FixVistaDBFileExtension = ".vdb5";
        public const string FixVistaDBFileName = "SybeNix" + FixVistaDBFileExtension;
        public const string FixConfigFileExtension = ".ztproj";
        public const string FixConfigFileName = "SybeNix" + FixConfigFileExtension;
        private const string AttachmentsFolderName = "Attachments";

        public Project()
            : this(ProjectContext.Create(Host.Current))
        {
        }

        /// <summary>
        /// Every manager gets this project before any database exists. They must not need
        /// DataQuerier until Load has run.
        /// </summary>
        public Project(ProjectContext context)
        {
            Context = context;
            Settings = new ProjectSettings(this);
            TestContainerManager = new TestContainerManager(this);
            TestPlanManager = new TestPlanManager(this);
            TestRunManager = new TestRunManager(this);
            TestEnvironmentManager = new TestEnvironmentManager(this);
            TestResultManager = new TestResultManager(this);
            TestUnitManager = new TestUnitManager(this);
            TestCaseManager = new TestCaseManager(this);
            TestVariantManager = new TestVariantManager(this);
            UserManager = new UserManager(this);
            ObjectPermissionManager = new ObjectPermissionManager(this);
            LockManager = new LockManager(this);
            RequirementsManager = new RequirementsManager(this);
            ReviewManager = new ReviewManager(this);
            AttributeManager = new AttributeManager(this);
            AttachmentManager = new AttachmentManager(this);
            QuickManager = new QuickManager(this);
            EMailTextManager = new EMailTextManager(this);
        }

        public ProjectContext Context { get; }

        public TestContainerManager TestContainerManager { get; }

        public TestPlanManager TestPlanManager { get; }

        public TestRunManager TestRunManager { get; }

        public TestEnvironmentManager TestEnvironmentManager { get; }

        public TestResultManager TestResultManager { get; }

        public TestUnitManager TestUnitManager { get; }

        public TestCaseManager TestCaseManager { get; }

        public TestVariantManager TestVariantManager { get; }

        public EMailTextManager EMailTextManager { get; }

        public UserManager UserManager { get; }

        public AttachmentManager AttachmentManager { get; }

        public ObjectPermissionManager ObjectPermissionManager { get; }

        public LockManager LockManager { get; }

        public RequirementsManager RequirementsManager { get; }

        public ReviewManager ReviewManager { get; }

        public AttributeManager AttributeManager { get; }

        /// <summary>
        /// These two are the only managers built without a reference to the project.
        /// </summary>
        public FilterManager FilterManager { get; } = new FilterManager();

        public InMemoryQueueManager InMemoryQueueManager { get; } = new InMemoryQueueManager();

        public QuickManager QuickManager { get; }

        /// <summary>
        /// At the root of the tree, new test cases get the project's first quick style, if any.
        /// </summary>
        public QuickStyle EffectiveDefaultQuickStyleForNewTestCases => QuickManager.GetAllQuickStyles().FirstOrDefault();

        public ProjectEventHandlers<ProjectCheckOpenEventArgs> CheckOpen { get; } = new ProjectEventHandlers<ProjectCheckOpenEventArgs>();

        public ProjectEventHandlers<EventArgs> Loaded { get; } = new ProjectEventHandlers<EventArgs>();

        public ProjectEventHandlers<EventArgs> Closing { get; } = new ProjectEventHandlers<EventArgs>();

        public ProjectEventHandlers<EventArgs> Closed { get; } = new ProjectEventHandlers<EventArgs>();

        /// <summary>
        /// This is non-null exactly while a project is loaded, and IsLoaded and IsEmpty are derived
        /// from it.
        /// </summary>
        public DataQuerier DataQuerier { get; private set; }

        public ProjectSettings Settings { get; private set; }

        /// <summary>
        /// Writes the project's changed settings.
        /// </summary>
        public void Store() => Settings.Store();

        /// <summary>
        /// Both caches stay null until Initialize runs, which Load ensures on first use.
        /// </summary>
        public ObjectCacheManager ApplicationCacheManager { get; private set; }

        public ObjectCacheManager PersistentCacheManager { get; private set; }

        public bool IsLoaded => DataQuerier != null;

        public bool IsEmpty => !IsLoaded;

        public ZlpDirectoryInfo BaseFolderPath { get; private set; }

        public string BaseFolderPathFlat => BaseFolderPath?.FullName;

        /// <summary>
        /// This needs BaseFolderPath. Load sets it and Close does not clear it, so it still names
        /// the last folder after closing.
        /// </summary>
        public ZlpDirectoryInfo AttachmentsBaseFolderPath => BaseFolderPath.CombineDirectory(AttachmentsFolderName);

        public ZlpFileInfo ConfigFilePath => GetConfigFilePath(BaseFolderPath);

        public string Name => BaseFolderPath?.Name;

        public string ProjectName => Name;

        /// <summary>
        /// The folder's first *.ztproj file, or where a new one goes.
        /// </summary>
        public static ZlpFileInfo GetConfigFilePath(ZlpDirectoryInfo folder)
        {
            // An existing folder's first file with the extension wins whatever its name. Otherwise
            // the default SybeNix.ztproj path is returned, even if that file does not exist.
            return (folder.Exists ? folder.GetFiles("*" + FixConfigFileExtension).FirstOrDefault() : null) ??
                   folder.CombineFile(FixConfigFileName);
        }

        public static bool IsValidFolderPath(string folderPath)
        {
            return !string.IsNullOrWhiteSpace(folderPath) && IsValidFolderPath(new ZlpDirectoryInfo(folderPath));
        }

        public static bool IsValidFolderPath(ZlpDirectoryInfo folder)
        {
            // Either the VistaDB file or a configuration file is enough. This lets a folder whose
            // database lives on SQL Server still count as a project.
            return folder != null && folder.Exists &&
                   (folder.CombineFile(FixVistaDBFileName).Exists || GetConfigFilePath(folder).Exists);
        }

        public static bool IsValidDatabaseFilePath(string filePath)
        {
            // Only existence and the extension are checked, ignoring case. The file's content is
            // not opened.
            return !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath) &&
                   filePath.EndsWith(FixVistaDBFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsValidFileOrFolderPath(string path)
        {
            return IsValidFolderPath(path) || ProjectHelper.IsValidFilePath(path);
        }

        /// <summary>
        /// Makes a new project in the folder: its configuration file, its attachments folder and
        /// its VistaDB database with the schema.
        /// </summary>
        public static void CreateNew(ZlpDirectoryInfo folder)
        {
            // This refuses to overwrite a folder that already passes IsValidFolderPath.
            if (IsValidFolderPath(folder))
            {
                throw new IOException(string.Format(Properties.Resources.Project_CreateNew_FolderHoldsAProject, folder.FullName));
            }

            folder.CombineDirectory(AttachmentsFolderName).CheckCreate();
            // A null connection string records that this project uses its VistaDB file.
            ProjectHelper.SetSqlServerConnectionString(folder, null);

            // The schema script runs on a querier made just for this call, so the new project is
            // not loaded by CreateNew.
            DataQuerier.ForVistaDBFile(folder.CombineFile(FixVistaDBFileName).FullName).ExecuteNonQuery(ProjectSchema.Script);
        }


        /// <summary>
        /// The object of the given table ([TableName] or [ShortTableName]) with the given ID, or
        /// null when there is none.
        /// </summary>
        public DBObjectBase LoadDynamicDBObject(int id, string tableName)
        {
            // A fresh DynamicObjectsManager is made for each call.
            return new DynamicObjectsManager(this).Load(id, tableName);
        }

        /// <summary>
        /// A short ID of this project, the same whenever it is opened: made when first asked for
        /// and stored in its settings.
        /// </summary>
        public string GetUniqueIDShort()
        {
            var id = Settings.GetValue<string>("UniqueID", null);
            if (id == null)
            {
                // The Guid is formatted without hyphens as 32 hex digits and cut to its first 12.
                // It is stored at once, so later calls and later openings return the same value.
                id = Guid.NewGuid().ToString("N").Substring(0, 12);
                Settings.SetValue("UniqueID", id);
                Settings.Store();
            }

            return id;
        }

        /// <summary>
        /// Makes the project's caches; Load does it when it has not been done.
        /// </summary>
        public void Initialize()
        {
            // Calling this again replaces both caches with empty ones.
            ApplicationCacheManager = new ObjectCacheManager();
            PersistentCacheManager = new ObjectCacheManager();
        }

        /// <summary>
        /// Opens the project in the folder. The CheckOpen handlers, if any, must allow it or sign a
        /// user in, else the project is closed again and OperationCanceledException (or what a handler
        /// threw) thrown.
        /// </summary>
        public void Load(ZlpDirectoryInfo folder)
        {
            // A null folder also fails this check, so the message then carries an empty folder
            // name.
            if (!IsValidFolderPath(folder))
            {
                throw new DirectoryNotFoundException(string.Format(Properties.Resources.Project_Load_NoProjectInFolder, folder?.FullName));
            }

            if (IsLoaded)
            {
                // An already open project is closed first with its settings stored, and its
                // Closing and Closed handlers run.
                Close(null, true);
            }

            if (ApplicationCacheManager == null)
            {
                Initialize();
            }

            // The order matters: the querier must exist and the schema be upgraded before Settings
            // is rebuilt for this database.
            BaseFolderPath = folder;
            var connectionString = ProjectHelper.GetSqlServerConnectionString(folder);
            DataQuerier = connectionString == null
                ? DataQuerier.ForVistaDBFile(folder.CombineFile(FixVistaDBFileName).FullName)
                : DataQuerier.ForSqlServer(connectionString);
            ProjectSchema.Upgrade(DataQuerier);
            Settings = new ProjectSettings(this);

            // With no CheckOpen handlers, every project opens without a sign-in check.
            if (CheckOpen.HasHandlers)
            {
                var args = new ProjectCheckOpenEventArgs();
                try
                {
                    CheckOpen.Raise(this, args);
                }
                catch
                {
                    // This closes without storing settings, then rethrows the handler's own
                    // exception.
                    Close(null, false);
                    throw;
                }

                // The open succeeds if a handler set Success or a current user name is now present
                // in the settings. Only when both are missing is it cancelled.
                if (!args.Success && string.IsNullOrEmpty(Settings.CurrentUserSamName))
                {
                    Close(null, false);
                    throw new OperationCanceledException();
                }
            }

            // Loaded is raised only after every check has passed.
            Loaded.Raise(this, EventArgs.Empty);
        }

        public void Load(string folderPath)
        {
            Load(new ZlpDirectoryInfo(folderPath));
        }

        /// <summary>
        /// Closes the project, storing its settings first when storeSettings is set. Nothing of the
        /// close waits on background work yet, so it runs to its end whatever cancel says.
        /// </summary>
        public void Close(IAsynchronousCancel cancel, bool storeSettings)
        {
            if (!IsLoaded)
            {
                return;
            }

            // Closing handlers still see the loaded project and its unsaved settings.
            Closing.Raise(this, EventArgs.Empty);
            if (storeSettings)
            {
                Settings.Store();
            }

            // The caches are non-null here, because a project can only be loaded through Load,
            // which runs Initialize.
            ApplicationCacheManager.ClearAll();
            PersistentCacheManager.ClearAll();
            DataQuerier.CacheManager.InvalidateData();
            DataQuerier = null;
            // Fresh settings ensure that values of the closed project are not read or stored after
            // it.
            Settings = new ProjectSettings(this);
            // Closed handlers run when IsLoaded is already false.
            Closed.Raise(this, EventArgs.Empty);
        }
    }
}
