/*
 * Right-area dashboard that exposes its current fill information, refills itself into a parent
 * control from new information and can be cleared quickly.
 */
using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;

namespace SybeNix.Main.Main.RightArea.Dashboard.Common
{
    public interface IMainWindowRightAreaDashboard
    {
        DashboardFillInformation FillInformation { get; }

        void Refill(Control parent, DashboardFillInformation fillInformation);

        void ClearFast();
    }
}
