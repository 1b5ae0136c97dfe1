/*
 * Shows the result of a bug tracker refresh. The caller passes the result in through Initialize
 * before the form loads; on Load the form centers itself, fills its lists and controls, then
 * updates the UI. FillItemToControls writes the four counts and, when there are no errors, hides
 * the error link and narrows the dialog. Clicking the error link joins every error into one text
 * and shows it in a modal text box dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;

namespace SybeNix.Main.BugTracker
    {

    public partial class BugTrackerSyncResultForm : ExtendedFormBase
        {
        #region variables and properties

        private BugTrackerRefreshAllResult _result;

        #endregion variables and properties

        public BugTrackerSyncResultForm()
            {
            InitializeComponent();
            }

        #region Initialize data

        /// <summary>
        /// Must be called before the form loads, because FillItemToControls reads _result without a
        /// null check.
        /// </summary>
        public void Initialize(BugTrackerRefreshAllResult result)
            {
            _result = result;
            }

        #endregion Initialize data

        protected override void FillItemToControls()
            {
            base.FillItemToControls();

            // Remove Error Link and move ok button left if there is no error
            if (_result.ErrorCount <= 0)
                {
                errorLink.Visible = false;
                // Everything from the link's left edge to the client's right edge is cut off the
                // form. For example, a client width of 400 with the link at 320 removes 80 pixels.
                int space = this.ClientSize.Width - errorLink.Left;
                Width -= space;

                // Centers again after shrinking so the narrower dialog stays centered on its
                // parent.
                CenterToParent();
                }

            // write stats
            totalItemCountValueLabel.Text = _result.Count.ToString();
            changedItemCountValueLabel.Text = _result.ChangedCount.ToString();
            unchangedItemCountValueLabel.Text = _result.UnchangedCount.ToString();
            errorItemCountValueLabel.Text = _result.ErrorCount.ToString();
            }

        #region Events

        private void BugTrackerSyncResultForm_Load(object sender, EventArgs e)
            {
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI(null);
            }

        private void errorLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
            {
            // Stops the editor's default link handling; the form shows the errors itself.
            e.Handled = true;

            using (TextBoxForm form = new TextBoxForm())
                {
                StringBuilder txt = new StringBuilder();
                // The builder is empty before the first error, so the separator goes only between
                // entries.
                foreach (BugTrackerOneSyncError oneError in _result.Errors)
                    {
                    // add seperator for more than one error
                    if (txt.Length > 0)
                        {
                        txt.AppendLine();
                        txt.AppendLine("-------------------------------");
                        txt.AppendLine();
                        }

                    txt.AppendLine(oneError.ElementInfo);
                    txt.AppendLine();
                    txt.AppendLine(oneError.ErrorSummary);
                    }

                form.Initialize(txt.ToString(), Resources.SynchronizationErrors);
                form.ShowDialog(this);
                }
            }

        #endregion Events

        #region Dispose

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #endregion Dispose
        }
    }
