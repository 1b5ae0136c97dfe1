using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Properties;

namespace SybeNix.Main.Main.RightArea.Dashboard.Instances
{
    /// <summary>
    /// Dashboard of the current user's personal workbook: its title and how many items wait for the
    /// user's review.
    /// </summary>
    public class PersonalWorkbookControl : MainWindowRightAreaDashboardBase
    {
        private readonly MyLabelControl _titleLabel = new MyLabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };
        private readonly MyLabelControl _reviewsLabel = new MyLabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };

        public PersonalWorkbookControl()
        {
            Controls.Add(_reviewsLabel);
            Controls.Add(_titleLabel);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            var project = MainHost.Current.CurrentProject;
            _titleLabel.Text = FillInformation.Title;
            _reviewsLabel.Text = string.Format(Resources.SR_PersonalWorkbookControl_ItemsToReview,
                project.ReviewManager.CountItemsToReviewForUser(project.Settings.CurrentUser, null));
        }

        public override void ClearFast()
        {
            base.ClearFast();
            _titleLabel.Text = null;
            _reviewsLabel.Text = null;
        }
    }
}
