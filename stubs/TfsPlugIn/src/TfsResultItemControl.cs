// Stand-in for the Team Foundation Server plug-in's edit control in the test wizard: the work item
// a test result is reported against (looked up on the server on request) and the result to report.
namespace TfsPlugIn
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Ralvenor.VoyagerLibrary.Common;

    public class TfsResultItemControl : UserControl
    {
        private readonly TfsConnect _connect;
        private readonly TextBox _workItemID = new TextBox { Location = new Point(110, 3), Width = 80 };
        private readonly Label _description = new Label { Location = new Point(290, 6), AutoSize = false, Height = 20, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right, AutoEllipsis = true };
        private readonly Label _testResult = new Label { Location = new Point(4, 32), AutoSize = true };

        public TfsResultItemControl(TfsConnect connect)
        {
            _connect = connect;
            Name = "tfsResultItemControl";
            Size = new Size(640, 56);
            MinimumSize = new Size(0, 56);
            _description.Width = Width - _description.Left - 4;
            var lookUp = new Button { Text = "Look up", Location = new Point(196, 2), Size = new Size(86, 24) };
            lookUp.Click += lookUp_Click;
            _workItemID.TextChanged += (s, e) => _description.Text = string.Empty;
            Controls.Add(new Label { Text = "TFS work item:", Location = new Point(4, 6), AutoSize = true });
            Controls.Add(_workItemID);
            Controls.Add(lookUp);
            Controls.Add(_description);
            Controls.Add(_testResult);
            TestResultText = null;
        }

        /// <summary>
        /// 0 when none is entered.
        /// </summary>
        public int WorkItemID
        {
            get => Math.Max(0, ConvertHelper.ToInt32(_workItemID.Text.Trim()));
            set => _workItemID.Text = value > 0 ? value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// The looked-up type, title and state of the work item.
        /// </summary>
        public string WorkItemDescription
        {
            get => _description.Text;
            set => _description.Text = value ?? string.Empty;
        }

        public string TestResultText
        {
            set => _testResult.Text = "Result to report: " + (string.IsNullOrEmpty(value) ? "(none)" : value);
        }

        private void lookUp_Click(object sender, EventArgs e)
        {
            if (WorkItemID <= 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                var workItem = _connect.GetWorkItemByID(null, WorkItemID);
                WorkItemDescription = workItem == null
                    ? string.Format(CultureInfo.CurrentCulture, "Work item {0} does not exist.", WorkItemID)
                    : string.Format(CultureInfo.CurrentCulture, "{0}: {1} ({2})", workItem.Type.Name, workItem.Title, workItem.State);
            }
            catch (Exception x)
            {
                MessageBox.Show(FindForm(), x.Message, "Team Foundation Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
