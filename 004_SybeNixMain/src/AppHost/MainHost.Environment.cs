using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using ZetaLongPaths;
using SybeNix.Runtime.Code.FolderStorages;
using SybeNix.RuntimeBase.Code.Config;
using SybeNix.Main.UriSchemeHandling;

namespace SybeNix.Main.AppHost
{
    public partial class MainHost
    {
        private const string TemplateTempFilePrefix = "sybenix-template-";
        private static readonly TimeSpan TemplateTempFileMaxAge = TimeSpan.FromDays(1);

        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// True inside the forms designer, where no host runs.
        /// </summary>
        public static bool IsDesignMode => Current == null;

        public IpcCommunicationController IpcCommunicationController { get; private set; }

        /// <summary>
        /// The folder beside the program that holds its templates, the shared web files and the manual.
        /// </summary>
        public ZlpDirectoryInfo ResourcesFolder =>
            new ZlpFileInfo(EntryAssemblyLocation).Directory.CombineDirectory("Resources");

        /// <summary>
        /// The folder beside the program with what is copied into the user's storage folder at
        /// the first start: settings, templates and the stationary projects.
        /// </summary>
        public ZlpDirectoryInfo PackagingFolder => new ZlpFileInfo(EntryAssemblyLocation).Directory.CombineDirectory("Packaging");

        /// <summary>
        /// The empty project that new projects are copied from.
        /// </summary>
        public ZlpDirectoryInfo StationaryNewBlankFolder => PackagingFolder.CombineDirectory("Stationary").CombineDirectory("NewBlank");

        /// <summary>
        /// Holds the example project copied into the projects folder at the first start.
        /// </summary>
        public ZlpDirectoryInfo StationaryFirstStartFolder => PackagingFolder.CombineDirectory("Stationary").CombineDirectory("FirstStart");

        /// <summary>
        /// The program keeps its settings and projects in the user's storage folder, not beside
        /// itself; the setting "windowsVistaCompatibilityMode" = false turns this off.
        /// </summary>
        public bool IsWindowsVistaCompatibilityMode =>
            ConvertHelper.ToBoolean(FlexibleConfigurationManager.AppSettings["windowsVistaCompatibilityMode"], true);

        public bool PerformFirstStartOperations =>
            ConvertHelper.ToBoolean(FlexibleConfigurationManager.AppSettings["performFirstStartOperations"], true);

        public bool GlobalSettingsFilePathExistsOnStartup { get; private set; }

        public bool IsFirstStart => !GlobalSettingsFilePathExistsOnStartup;

        /// <summary>
        /// The program runs for the first time since it was updated to this version.
        /// </summary>
        public bool IsFirstStartAtNewVersion { get; private set; }

        public FolderStorageManager FolderStorageManager { get; private set; }

        public string UsedUILanguage2 => _uiCulture.TwoLetterISOLanguageName;

        /// <summary>
        /// The names of the placeholders that ExpandPlaceHolders replaces, written as $(name).
        /// </summary>
        public IEnumerable<string> FilePathMacroNames => getPlaceHolders().Keys;

        /// <summary>
        /// The form to own a dialog: the given one while it is shown, else the active form, else
        /// the main window.
        /// </summary>
        public static Form GetIntelligentActiveForm(Form preferred = null)
        {
            if (preferred != null && !preferred.IsDisposed && preferred.Visible) return preferred;
            var active = Form.ActiveForm;
            if (active != null && !active.IsDisposed) return active;
            var main = Current?._mainForm;
            return main != null && !main.IsDisposed ? main : null;
        }

        /// <summary>
        /// Gives the calling thread the cultures the program runs with; worker threads don't take
        /// them on by themselves.
        /// </summary>
        public void ApplyCulture()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }

        public void ShowPdfManual()
        {
            ShellExecute(ResourcesFolder.CombineFile("Manual.pdf").FullName);
        }

        /// <summary>
        /// Replaces the $(name) placeholders of FilePathMacroNames in the text; other text stays.
        /// </summary>
        public string ExpandPlaceHolders(string text)
        {
            if (string.IsNullOrEmpty(text) || !text.Contains("$(")) return text;
            var result = new StringBuilder(text);
            foreach (var pair in getPlaceHolders())
            {
                result.Replace($"$({pair.Key})", pair.Value);
            }
            return result.ToString();
        }

        private Dictionary<string, string> getPlaceHolders()
        {
            var project = CurrentProject;
            var loaded = project != null && project.IsLoaded;
            return new Dictionary<string, string>
            {
                ["ProgramFolder"] = new ZlpFileInfo(EntryAssemblyLocation).Directory.FullName,
                ["ProjectsFolder"] = ProjectsFolder.FullName,
                ["ProjectFolder"] = loaded ? project.BaseFolderPath.FullName : string.Empty,
                ["ProjectName"] = loaded ? project.Name : string.Empty,
                ["UserName"] = Environment.UserName,
                ["MachineName"] = Environment.MachineName,
                ["Date"] = DateTime.Now.ToShortDateString(),
                ["Time"] = DateTime.Now.ToShortTimeString(),
                ["TempFolder"] = Path.GetTempPath()
            };
        }

        /// <summary>
        /// The file of a template below the resources' Templates folder.
        /// </summary>
        public FileInfo MakeTemplateFilePath(string relativeFilePath)
        {
            return new FileInfo(ResourcesFolder.CombineDirectory("Templates").CombineFile(relativeFilePath).FullName);
        }

        /// <summary>
        /// Writes a rendered template into the temporary folder, to be shown in a browser.
        /// </summary>
        public FileInfo WriteTemplateTempFile(string text, string fileName)
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), TemplateTempFilePrefix + fileName));
            File.WriteAllText(file.FullName, text ?? string.Empty, Encoding.UTF8);
            return file;
        }

        public void DeleteTemplateTempFile(string fileName)
        {
            var filePath = Path.Combine(Path.GetTempPath(), TemplateTempFilePrefix + fileName);
            if (File.Exists(filePath)) File.Delete(filePath);
        }

        /// <summary>
        /// Deletes the rendered templates that earlier runs left behind.
        /// </summary>
        public void CleanupOldTemplateTempFiles()
        {
            foreach (var file in new DirectoryInfo(Path.GetTempPath()).GetFiles(TemplateTempFilePrefix + "*"))
            {
                if (DateTime.Now - file.LastWriteTime > TemplateTempFileMaxAge)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (IOException)
                    {
                        // Still open in a running program; a later run deletes it.
                    }
                }
            }
        }

        /// <summary>
        /// Starts the local server through which the program's links reach this process.
        /// </summary>
        public void StartIpcCommunicationController()
        {
            if (IpcCommunicationController == null)
            {
                IpcCommunicationController = new IpcCommunicationController();
            }
        }

        /// <summary>
        /// Ends the program without asking anything more.
        /// </summary>
        public void CloseApplicationForced()
        {
            ForcedApplicationExit = true;
            Application.Exit();
        }
    }
}
