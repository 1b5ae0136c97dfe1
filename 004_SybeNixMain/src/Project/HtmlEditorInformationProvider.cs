/*
 * Connects the HTML editor control to the application. It stores and restores per-user values
 * through the persistence helper, expands placeholders with the current project's settings, and
 * supplies the skin's font and colors. It also turns the project's text modules into the editor's
 * name-and-HTML records. Subclasses override GetTextModules and reuse DoGetTextModules with
 * another category. Placeholder expansion and module lookup read MainHost.Current.CurrentProject
 * on each call, so a project must be open at that time.
 */
using System;
using System.Drawing;
using System.Linq;
using ExtendedControlsLibrary.Skinning;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using ZetaHtmlEditControl.Code.Configuration;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Projects.HtmlEditorTextModules;

namespace SybeNix.Main.Project
{
    public class HtmlEditorInformationProvider : IExternalInformationProvider
    {
        /// <summary>
        /// Built on first access. The shared instance is the empty subclass, so
        /// Current.GetTextModules returns null rather than the project's modules.
        /// </summary>
        private static readonly Lazy<HtmlEditorInformationProvider> CurrentInstance =
            new Lazy<HtmlEditorInformationProvider>(() => new EmptyHtmlEditorInformationProvider());
        public static HtmlEditorInformationProvider Current => CurrentInstance.Value;

        public string RestorePerUserPerWorkstationValue(string name, string fallBackTo)
        {
            return ConvertHelper.ToString(PersistanceHelper.RestoreValue(name, fallBackTo));
        }

        public virtual TextModuleInfo[] GetTextModules()
        {
            return DoGetTextModules(TextModuleCategory.UserDefinedTexts);
        }

        string IExternalInformationProvider.ExpandPlaceholders(string text)
        {
            // Null, empty or whitespace-only text comes back unchanged, and the current project is
            // not touched.
            if (string.IsNullOrWhiteSpace(text)) return text;
            text = MainHost.Current.CurrentProject.Settings.ExpandTinyPlaceholders(text);
            return text;
        }

        public void SavePerUserPerWorkstationValue(string name, string value)
        {
            PersistanceHelper.SaveValue(name, value);
        }

        Font IExternalInformationProvider.Font => SkinHelper.StandardFont;

        Color? IExternalInformationProvider.ForeColor => SkinHelper.DialogTextColor;
        Color? IExternalInformationProvider.ControlBorderColor => SkinHelper.ControlBorderColor;

        protected TextModuleInfo[] DoGetTextModules(TextModuleCategory category)
        {
            // A new controller is built on every call for whatever project is current at that
            // moment.
            var modules = new HtmlEditorTextModuleController(MainHost.Current.CurrentProject)
                .GetHtmlEditorTextModulesByCategory(category);
            // Each module becomes a record that carries only its name and HTML.
            return modules.Select(module => new TextModuleInfo {Name = module.Name, Html = module.Html}).ToArray();
        }
    }
}
