namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using SybeNix.Runtime.Code.AppHost;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

    /// <summary>
    /// A project: a folder holding its configuration file (*.ztproj), its attachments and, unless
    /// the configuration names a SQL Server database, its VistaDB database file.
    /// </summary>
    public class Project
    {
        public const string FixVistaDBFileExtension = ".vdb5";
        public const string FixVistaDBFileName = "SybeNix" + FixVistaDBFileExtension;
        public const string FixConfigFileExtension = ".ztproj";
        public const string FixConfigFileName = "SybeNix" + FixConfigFileExtension;
        private const string AttachmentsFolderName = "Attachments";
        private const string SchemaResourceName = "SybeNix.Runtime.Code.BusinessLogic.Projects.Schema.sql";

        public Project()
            : this(ProjectContext.Create(Host.Current))
        {
        }

        public Project(ProjectContext context)
        {
            Context = context;
        }

        public ProjectContext Context { get; }

        public ProjectEventHandlers<ProjectCheckOpenEventArgs> CheckOpen { get; } = new ProjectEventHandlers<ProjectCheckOpenEventArgs>();

        public ProjectEventHandlers<EventArgs> Loaded { get; } = new ProjectEventHandlers<EventArgs>();

        public ProjectEventHandlers<EventArgs> Closing { get; } = new ProjectEventHandlers<EventArgs>();

        public ProjectEventHandlers<EventArgs> Closed { get; } = new ProjectEventHandlers<EventArgs>();

        public DataQuerier DataQuerier { get; private set; }

        public ProjectSettings Settings { get; private set; }

        public ObjectCacheManager ApplicationCacheManager { get; private set; }

        public ObjectCacheManager PersistentCacheManager { get; private set; }

        public bool IsLoaded => DataQuerier != null;

        public bool IsEmpty => !IsLoaded;

        public DirectoryInfo BaseFolderPath { get; private set; }

        public string BaseFolderPathFlat => BaseFolderPath?.FullName;

        public DirectoryInfo AttachmentsBaseFolderPath => new DirectoryInfo(Path.Combine(BaseFolderPath.FullName, AttachmentsFolderName));

        public FileInfo ConfigFilePath => GetConfigFilePath(BaseFolderPath);

        public string Name => BaseFolderPath?.Name;

        public string ProjectName => Name;

        /// <summary>
        /// The folder's first *.ztproj file, or where a new one goes.
        /// </summary>
        public static FileInfo GetConfigFilePath(DirectoryInfo folder)
        {
            var path = Directory.Exists(folder.FullName)
                ? Directory.GetFiles(folder.FullName, "*" + FixConfigFileExtension).FirstOrDefault()
                : null;
            return new FileInfo(path ?? Path.Combine(folder.FullName, FixConfigFileName));
        }

        public static bool IsValidFolderPath(string folderPath)
        {
            return !string.IsNullOrWhiteSpace(folderPath) && IsValidFolderPath(new DirectoryInfo(folderPath));
        }

        public static bool IsValidFolderPath(DirectoryInfo folder)
        {
            return folder != null && Directory.Exists(folder.FullName) &&
                   (File.Exists(Path.Combine(folder.FullName, FixVistaDBFileName)) || GetConfigFilePath(folder).Exists);
        }

        public static bool IsValidDatabaseFilePath(string filePath)
        {
            return !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath) &&
                   filePath.EndsWith(FixVistaDBFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsValidFileOrFolderPath(string path)
        {
            return IsValidFolderPath(path) ||
                   File.Exists(path) && path.EndsWith(FixConfigFileExtension, StringComparison.OrdinalIgnoreCase) &&
                   IsValidFolderPath(Path.GetDirectoryName(path));
        }

        /// <summary>
        /// Makes a new project in the folder: its configuration file, its attachments folder and
        /// its VistaDB database with the schema.
        /// </summary>
        public static void CreateNew(DirectoryInfo folder)
        {
            if (IsValidFolderPath(folder))
            {
                throw new IOException(string.Format(Properties.Resources.Project_CreateNew_FolderHoldsAProject, folder.FullName));
            }

            folder.Create();
            folder.CreateSubdirectory(AttachmentsFolderName);
            new XDocument(new XElement("SybeNixProject")).Save(GetConfigFilePath(folder).FullName);

            string schema;
            using (var stream = typeof(Project).Assembly.GetManifestResourceStream(SchemaResourceName))
            using (var reader = new StreamReader(stream))
            {
                schema = reader.ReadToEnd();
            }

            DataQuerier.ForVistaDBFile(Path.Combine(folder.FullName, FixVistaDBFileName)).ExecuteNonQuery(schema);
        }

        /// <summary>
        /// Makes the project's caches; Load does it when it has not been done.
        /// </summary>
        public void Initialize()
        {
            ApplicationCacheManager = new ObjectCacheManager();
            PersistentCacheManager = new ObjectCacheManager();
        }

        /// <summary>
        /// Opens the project in the folder. The CheckOpen handlers, if any, must allow it, else the
        /// project is closed again and OperationCanceledException thrown.
        /// </summary>
        public void Load(DirectoryInfo folder)
        {
            if (!IsValidFolderPath(folder))
            {
                throw new DirectoryNotFoundException(string.Format(Properties.Resources.Project_Load_NoProjectInFolder, folder?.FullName));
            }

            if (IsLoaded)
            {
                Close(null, true);
            }

            if (ApplicationCacheManager == null)
            {
                Initialize();
            }

            BaseFolderPath = folder;
            var configFile = ConfigFilePath;
            var connectionString = configFile.Exists ? XDocument.Load(configFile.FullName).Root?.Element("ConnectionString")?.Value : null;
            DataQuerier = string.IsNullOrWhiteSpace(connectionString)
                ? DataQuerier.ForVistaDBFile(Path.Combine(folder.FullName, FixVistaDBFileName))
                : DataQuerier.ForSqlServer(connectionString);
            Settings = new ProjectSettings(this);

            if (CheckOpen.HasHandlers)
            {
                var args = new ProjectCheckOpenEventArgs();
                CheckOpen.Raise(this, args);
                if (!args.Success)
                {
                    Close(null, false);
                    throw new OperationCanceledException();
                }
            }

            Loaded.Raise(this, EventArgs.Empty);
        }

        public void Load(string folderPath)
        {
            Load(new DirectoryInfo(folderPath));
        }

        /// <summary>
        /// Closes the project, storing its settings first when storeSettings is set.
        /// </summary>
        public void Close(object cancel, bool storeSettings)
        {
            if (!IsLoaded)
            {
                return;
            }

            Closing.Raise(this, EventArgs.Empty);
            if (storeSettings)
            {
                Settings.Store();
            }

            ApplicationCacheManager.ClearAll();
            PersistentCacheManager.ClearAll();
            DataQuerier.CacheManager.InvalidateData();
            DataQuerier = null;
            Settings = null;
            Closed.Raise(this, EventArgs.Empty);
        }
    }
}
