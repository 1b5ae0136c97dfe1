/*
 * Settings for a rich-edit control, plus the interface through which the control asks its host for
 * text modules, placeholder expansion, stored per-user per-workstation values and removal of
 * temporary files. The two classes are plain mutable property bags.
 */
using System.Globalization;

namespace FenviTec.Runtime.Configuration {
    public sealed class MyRichEditControlConfiguration {

	    public static string ImagesFolderPathPlaceHolder => @"http://pseudo-image-folder-path";
	    public bool WantToolbar { get; set; }
        /// <summary>
        /// This is the only option that starts enabled. The other flags default to false and the
        /// references to null.
        /// </summary>
        public bool AllowHtmlCleanup { get; set; } = true;
        public bool AllowFontChange { get; set; }
        public IExternalInformationProvider ExternalInformationProvider { get; set; }
        public bool WantSpellChecking { get; set; }
        public CultureInfo SpellCheckingCulture { get; set; }
    }

    public sealed class TextModuleInfo {
        public string Name { get; set; }
        public string Html { get; set; }
    }

    public interface IExternalInformationProvider {

        void SavePerUserPerWorkstationValue(string name, string value);
        string RestorePerUserPerWorkstationValue(string name, string fallBackTo);

        TextModuleInfo[] GetTextModules();

        string ExpandPlaceholders(string text);

        void RememberTemporaryFileToDeleteUponExit(string filePath);
    }
}
