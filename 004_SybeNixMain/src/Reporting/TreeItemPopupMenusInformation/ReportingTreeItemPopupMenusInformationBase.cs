using System.Collections.Generic;
using System.Globalization;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Reporting.TreeItemPopupMenusInformation
{
    /// <summary>
    /// The reporting submenu of a tree item: one entry for each built-in report offered on tree
    /// elements of its type. An entry opens the report on the menu's item.
    /// </summary>
    public abstract class ReportingTreeItemPopupMenusInformationBase
    {
        private readonly TreeItemHolderBasePopupMenu _menu;

        protected ReportingTreeItemPopupMenusInformationBase(TreeItemHolderBasePopupMenu menu, string forTreeElementType)
        {
            _menu = menu;
            var project = MainHost.Current.CurrentProject;
            if (project == null)
            {
                return;
            }

            foreach (var info in new BuiltInReportCentral(project).GetVisibleReports(forTreeElementType))
            {
                var report = info;
                MenuEntries.Add(new ReportingTreeItemPopupMenuInformation
                {
                    MenuText = report.Name,
                    Handler = (s, e) => showReport(report)
                });
            }
        }

        public List<IReportingTreeItemPopupMenuInformation> MenuEntries { get; } = new List<IReportingTreeItemPopupMenuInformation>();

        private void showReport(BuiltInReportInfo info)
        {
            var project = MainHost.Current.CurrentProject;
            var parameters = new Dictionary<string, string>();
            var item = _menu.Owner?.Item;
            if (item != null)
            {
                parameters[ReportParameterStandardNames.ElementID] = item.ID.ToString(CultureInfo.InvariantCulture);
            }

            ReportBase report;
            using (new WaitCursor())
            {
                report = new BuiltInReportCentral(project).CreateReport(_menu.GetSomeControl(), info, project.Settings.CurrentUser, parameters);
            }

            report?.ShowPreview();
        }
    }
}
