/*
 * Connects the rich text editor to the application. Per-user values go through the persistence
 * helper, and placeholders expand with the current project's settings. Temporary file paths are
 * handed to the temporary file manager. The project's text modules become name-and-HTML records.
 * GetTextModules reads the user-defined category, and subclasses override it to call
 * DoGetTextModules with their own category.
 */
using System;
using System.Linq;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using FenviTec.Runtime.Configuration;
using SybeNix.Main.AppHost;
using SybeNix.Main.TemporaryFiles;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;

namespace SybeNix.Main.Project
{
    public class RichEditorInformationProvider : IExternalInformationProvider
    {
        /// <summary>
        /// Unlike the HTML provider, the shared instance is this class itself, so Current supplies
        /// the user-defined text modules.
        /// </summary>
        private static readonly Lazy<RichEditorInformationProvider> CurrentInstance =
            new Lazy<RichEditorInformationProvider>(() => new RichEditorInformationProvider());
        public static RichEditorInformationProvider Current => CurrentInstance.Value;

        public string RestorePerUserPerWorkstationValue(string name, string fallBackTo)
        {
            return ConvertHelper.ToString(PersistanceHelper.RestoreValue(name, fallBackTo));
        }

        public virtual TextModuleInfo[] GetTextModules()
        {
            return DoGetTextModules(TextModuleCategory.UserDefinedTexts);
        }

        public string ExpandPlaceholders(string text)
        {
            // Null, empty or whitespace-only text is returned as is, without reading the current
            // project.
            if (string.IsNullOrWhiteSpace(text)) return text;
            text = MainHost.Current.CurrentProject.Settings.ExpandTinyPlaceholders(text);
            return text;
        }

        public void RememberTemporaryFileToDeleteUponExit(string filePath)
        {
            // Only passes the path on; this class deletes nothing itself.
            TemporaryFileManager.Instance.Remember(filePath);
        }

        public void SavePerUserPerWorkstationValue(string name, string value)
        {
            PersistanceHelper.SaveValue(name, value);
        }

        protected TextModuleInfo[] DoGetTextModules(TextModuleCategory category)
        {
            // Looks modules up in the project that is current at call time, with a fresh
            // controller each time.
            var modules = new HtmlEditorTextModuleController(MainHost.Current.CurrentProject)
                .GetHtmlEditorTextModulesByCategory(category);
            return modules.Select(module => new TextModuleInfo {Name = module.Name, Html = module.Html}).ToArray();
        }
    }
}
