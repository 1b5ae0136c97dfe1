using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using SybeNix.Main.Main.RightArea.Dashboard.Common;

namespace SybeNix.Main.Main.RightArea.Dashboard.Instances
{
    /// <summary>
    /// Dashboard for a test run shown without its results: its title and summary table.
    /// </summary>
    public class SimpleTestRunDashboard : MainWindowRightAreaDashboardBase
    {
        private readonly MyLabelControl _titleLabel = new MyLabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };
        private readonly MyGridControl _summaryGridControl = new MyGridControl { Dock = DockStyle.Fill };

        public SimpleTestRunDashboard()
        {
            Controls.Add(_summaryGridControl);
            Controls.Add(_titleLabel);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            _titleLabel.Text = FillInformation.Title;
            _summaryGridControl.DataSource = FillInformation.SummaryAsTable;
        }

        public override void ClearFast()
        {
            base.ClearFast();
            _titleLabel.Text = null;
            _summaryGridControl.DataSource = null;
        }
    }
}
