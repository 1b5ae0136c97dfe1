using System.Drawing;

namespace ZetaHtmlEditControl.Code.Configuration
{
    /// <summary>
    /// What the hosting program gives the editor: its text modules, placeholder expansion and
    /// appearance. A null colour keeps the control's own.
    /// </summary>
    public interface IExternalInformationProvider
    {
        TextModuleInfo[] GetTextModules();

        string ExpandPlaceholders(string text);

        Font Font { get; }

        Color? ForeColor { get; }

        Color? ControlBorderColor { get; }
    }
}
