/*
 * Answers a color editor's settings queries with fixed choices: no color schemes, a selectable "no
 * color" option, and display text and lookup order left untouched. Named per-user per-workstation
 * values are saved and restored through PersistanceHelper.
 */
using System.Collections.Generic;
using System.Drawing;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using ZetaColorEditor.Runtime;
using ZetaColorEditor.Runtime.ColorSchemes;

namespace SybeNix.Main.Project.TestResults {
    public class ColorSelectionFormExtender : IExternalColorEditorInformationProvider {
        
        public ColorSelectionFormExtender() {
            AllowNoColorSelectable = true;
        }
        public IColorScheme[] ColorSchemes {
            get {
                return null;
            }
        }

        public bool AllowNoColorSelectable { get; private set; }

        /// <summary>
        /// The ref string is never assigned, so callers get back the text they passed in.
        /// </summary>
        public void FormatDisplayText(Color color, ref string displayText) {

        }

        public void AdjustColorSettingLookupOrder(IList<ColorLookupElement> lookupOrder) {

        }

        public string RestorePerUserPerWorkstationValue(string name, string fallBackTo) {
            return ConvertHelper.ToString(PersistanceHelper.RestoreValue(name, fallBackTo));
        }

        public void SavePerUserPerWorkstationValue(string name, string value) {
            PersistanceHelper.SaveValue(name, value);
        }
    }
}
