using System.Drawing;
using DevExpress.XtraBars;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation
{
    /// <summary>
    /// One entry of the reporting submenu of a tree item.
    /// </summary>
    public class ReportingTreeItemPopupMenuInformation : IReportingTreeItemPopupMenuInformation
    {
        public Image MenuImage { get; set; }

        public string MenuText { get; set; }

        public ItemClickEventHandler Handler { get; set; }
    }
}
