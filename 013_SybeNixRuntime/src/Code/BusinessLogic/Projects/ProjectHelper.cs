namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using System.IO;
    using System.Xml.Linq;
    using ZetaLongPaths;

    /// <summary>
    /// Tells project folders and files apart from others and turns what the user picked (a
    /// project folder or its *.ztproj file) into the folder to load.
    /// </summary>
    public class ProjectHelper
    {
        public bool IsValidFolderPath(ZlpDirectoryInfo folderPath)
        {
            return Project.IsValidFolderPath(folderPath);
        }

        public bool IsValidFolderPath(DirectoryInfo folderPath)
        {
            return folderPath != null && Project.IsValidFolderPath(folderPath.FullName);
        }

        public bool IsValidFolderPath(string folderPath)
        {
            return Project.IsValidFolderPath(folderPath);
        }

        public bool IsValidFileOrFolderPath(string path)
        {
            return Project.IsValidFileOrFolderPath(path);
        }

        public bool IsValidFileOrFolderPath(ZlpFileOrDirectoryInfo path)
        {
            return path != null && Project.IsValidFileOrFolderPath(path.FullName);
        }

        /// <summary>
        /// Whether the file is the *.ztproj file of a project folder.
        /// </summary>
        public static bool IsValidFilePath(string filePath)
        {
            return File.Exists(filePath) && filePath.EndsWith(Project.FixConfigFileExtension, StringComparison.OrdinalIgnoreCase) &&
                   Project.IsValidFolderPath(Path.GetDirectoryName(filePath));
        }

        public static ZlpDirectoryInfo MakeLoadableFolderPath(ZlpFileOrDirectoryInfo path)
        {
            return new ZlpDirectoryInfo(path.IsDirectory ? path.FullName : Path.GetDirectoryName(path.FullName));
        }

        /// <summary>
        /// Renames the folder's configuration file after the folder, so that a copied or renamed
        /// project shows under its own name.
        /// </summary>
        public void AdjustConfigurationFileName(ZlpDirectoryInfo folderPath)
        {
            var configFile = Project.GetConfigFilePath(folderPath);
            var wanted = folderPath.CombineFile(folderPath.Name + Project.FixConfigFileExtension);
            if (configFile.Exists && !string.Equals(configFile.FullName, wanted.FullName, StringComparison.OrdinalIgnoreCase) && !wanted.Exists)
            {
                File.Move(configFile.FullName, wanted.FullName);
            }
        }

        /// <summary>
        /// The connection string of the project's database: the SQL Server one its configuration
        /// names, else the one of its VistaDB file.
        /// </summary>
        public static string GetConnectionString(ZlpFileOrDirectoryInfo path)
        {
            var folder = MakeLoadableFolderPath(path);
            return GetSqlServerConnectionString(folder) ??
                   Base.DataQuerier.ForVistaDBFile(folder.CombineFile(Project.FixVistaDBFileName).FullName).ConnectionString.ConnectionString;
        }

        /// <summary>
        /// Writes the SQL Server connection string into the folder's configuration file; null for
        /// the folder's VistaDB file.
        /// </summary>
        internal static void SetSqlServerConnectionString(ZlpDirectoryInfo folder, string connectionString)
        {
            var configFile = Project.GetConfigFilePath(folder);
            var config = configFile.Exists ? XDocument.Load(configFile.FullName) : new XDocument(new XElement("SybeNixProject"));
            config.Root.Elements("ConnectionString").Remove();
            if (connectionString != null)
            {
                config.Root.Add(new XElement("ConnectionString", connectionString));
            }

            config.Save(configFile.FullName);
        }

        /// <summary>
        /// The SQL Server connection string in the folder's configuration file, or null.
        /// </summary>
        internal static string GetSqlServerConnectionString(ZlpDirectoryInfo folder)
        {
            var configFile = Project.GetConfigFilePath(folder);
            var connectionString = configFile.Exists ? XDocument.Load(configFile.FullName).Root?.Element("ConnectionString")?.Value : null;
            return string.IsNullOrWhiteSpace(connectionString) ? null : connectionString;
        }
    }
}
