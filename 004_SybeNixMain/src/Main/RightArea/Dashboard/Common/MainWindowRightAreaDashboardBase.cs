using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;

namespace SybeNix.Main.Main.RightArea.Dashboard.Common
{
    /// <summary>
    /// A dashboard of the main window's right area: Refill takes the information prepared in the
    /// background and shows it through FillItemToControls.
    /// </summary>
    public class MainWindowRightAreaDashboardBase : ExtendedUserControlBase, IMainWindowRightAreaDashboard
    {
        public DashboardFillInformation FillInformation { get; private set; }

        public void Refill(Control parent, DashboardFillInformation fillInformation)
        {
            FillInformation = fillInformation;
            FillItemToControls();
            UpdateUI();
        }

        public virtual void ClearFast()
        {
            FillInformation = null;
        }

        public virtual void FillItemToControls()
        {
        }
    }
}
