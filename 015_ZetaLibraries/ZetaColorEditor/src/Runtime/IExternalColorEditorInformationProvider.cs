using System.Collections.Generic;
using System.Drawing;
using ZetaColorEditor.Runtime.ColorSchemes;

namespace ZetaColorEditor.Runtime
{
    /// <summary>
    /// What the hosting program gives the colour editor: extra schemes, whether "no colour" may be
    /// chosen, how colours are named, and where the editor keeps its per-user values.
    /// </summary>
    public interface IExternalColorEditorInformationProvider
    {
        /// <summary>
        /// Null where the host adds no schemes.
        /// </summary>
        IColorScheme[] ColorSchemes { get; }

        bool AllowNoColorSelectable { get; }

        void FormatDisplayText(Color color, ref string displayText);

        void AdjustColorSettingLookupOrder(IList<ColorLookupElement> lookupOrder);

        string RestorePerUserPerWorkstationValue(string name, string fallBackTo);

        void SavePerUserPerWorkstationValue(string name, string value);
    }
}
