/*
 * Contract for a dashboard that rebuilds its content inside a parent control from fill information
 * and can be cleared.
 */
using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;

namespace SybeNix.Main.UI.Main.RightArea.Dashboard.Common
{
    public interface IMainWindowRightAreaDashboard
    {
        DashboardFillInformation FillInformation { get; }
        void Refill(Control parent, DashboardFillInformation fillInformation);
        void ClearFast();
    }

}
