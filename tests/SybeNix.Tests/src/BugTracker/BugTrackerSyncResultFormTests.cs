/*
 * Checks the sync result form's counts and its error link. With 2 changed and 1 unchanged it shows
 * a total of 3 and hides the link. After one error is added to the same result object, a new form
 * shows 1 error and makes the link visible.
 */
using System.Windows.Forms;
using SybeNix.Main.BugTracker;
using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
using Xunit;

namespace SybeNix.Tests.BugTracker
{
    public class BugTrackerSyncResultFormTests
    {
        [Fact]
        public void The_sync_result_shows_the_counts_and_offers_the_errors_only_when_some_failed()
        {
            var result = new BugTrackerRefreshAllResult { ChangedCount = 2, UnchangedCount = 1 };
            using (var form = new BugTrackerSyncResultForm())
            {
                form.Initialize(result);
                // The form is shown and its messages pumped, so anything it sets while loading has
                // run before its controls are read.
                form.Show();
                Application.DoEvents();
                // The total is 2 changed plus 1 unchanged, with no errors yet.
                Assert.Equal("3", form.Controls.Find("totalItemCountValueLabel", true)[0].Text);
                Assert.False(form.Controls.Find("errorLink", true)[0].Visible);
            }

            // The same result object is reused, so its counts stay and only the error is added.
            result.Errors.Add(new BugTrackerOneSyncError { ElementInfo = "Login", ErrorSummary = "Timeout" });
            using (var form = new BugTrackerSyncResultForm())
            {
                form.Initialize(result);
                form.Show();
                Application.DoEvents();
                Assert.Equal("1", form.Controls.Find("errorItemCountValueLabel", true)[0].Text);
                Assert.True(form.Controls.Find("errorLink", true)[0].Visible);
            }
        }
    }
}
