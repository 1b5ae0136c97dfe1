using System.Drawing;
using DevExpress.Drawing;

namespace SybeNix.BuiltInReportsLibrary.Reports.Base;

/// <summary>
/// The text colour and fonts that all built-in reports print with.
/// </summary>
public static class CentralMetrics {
    public static readonly Color TextColor = Color.FromArgb(64, 64, 64);

    public static readonly DXFont FontNormal = new DXFont("Segoe UI", 9F);

    public static readonly DXFont FontNormalBold = new DXFont("Segoe UI", 9F, DXFontStyle.Bold);
}
