namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    using System;
    using Newtonsoft.Json;
    using Ralvenor.VoyagerLibrary.Common;
    using Ralvenor.VoyagerLibrary.Tools.Storage;
    using ZetaLongPaths;

    /// <summary>
    /// Keeps the Excel import wizard's settings as JSON files: after each run in an automatic file
    /// in the user's settings folder, from where (or from any other settings file) the user loads them.
    /// </summary>
    public static class ExcelImportInformationPersistanceManager
    {
        private const string LastFolderKey = "ExcelImportInformationPersistanceManager.LastPersistanceFolderPath";

        private static ZlpDirectoryInfo AutoFolderPath =>
            new ZlpDirectoryInfo(ZlpPathHelper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SybeNix", "ExcelImportSettings"));

        /// <summary>
        /// The folder a settings file was last picked from; the automatic file's folder before that.
        /// </summary>
        public static ZlpDirectoryInfo LastPersistanceFolderPath
        {
            get
            {
                var path = ConvertHelper.ToString(PersistanceHelper.RestoreValue(LastFolderKey, string.Empty));
                return string.IsNullOrEmpty(path) ? AutoFolderPath : new ZlpDirectoryInfo(path);
            }
            set { PersistanceHelper.SaveValue(LastFolderKey, value?.FullName ?? string.Empty); }
        }

        public static void SaveToAutoJsonFile(ExcelImportInformationLight info)
        {
            AutoFolderPath.CheckCreate().CombineFile("LastExcelImportSettings.json").WriteAllText(JsonConvert.SerializeObject(info, Formatting.Indented));
        }

        public static ExcelImportInformationLight LoadFromJsonFile(ZlpFileInfo filePath)
        {
            return JsonConvert.DeserializeObject<ExcelImportInformationLight>(filePath.ReadAllText());
        }
    }
}
