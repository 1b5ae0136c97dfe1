/*
 * Describes one reporting popup menu entry by its image, its text and the DevExpress click handler
 * it runs.
 */
using System.Drawing;
using DevExpress.XtraBars;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation
{
    public interface IReportingTreeItemPopupMenuInformation
    {
        Image MenuImage { get; set; }
        string MenuText { get; set; }
        ItemClickEventHandler Handler { get; set; }
    }
}
