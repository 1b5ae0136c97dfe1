/*
 * Checks that storing a test case's review control, with nothing changed in it, keeps the case's
 * review group and latest review comment. The case is stored with both values set, and the control
 * is initialized with it on a form shown modally. The Shown handler stores the control and closes
 * the form, so Store runs once the form is on screen.
 */
using System.Windows.Forms;
using SybeNix.Main.Reviews;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Reviews
{
    public class ItemReviewControlTests
    {
        [Fact]
        public void Saving_a_test_case_whose_review_was_only_looked_at_keeps_its_review_group_and_comment()
        {
            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                var reviewers = project.UserManager.CreateNewUserGroup();
                reviewers.Name = "Reviewers";
                reviewers.Store();
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = "Login";
                testCase.ReviewUserGroupID = reviewers.ID;
                testCase.ReviewMostRecentComment = "Step 3 needs a screenshot.";
                testCase.Store();

                using (var form = new Form())
                {
                    var control = new ItemReviewControl();
                    control.Initialize(testCase);
                    form.Controls.Add(control);
                    form.Shown += (s, e) =>
                    {
                        // Store is called with nothing edited, so any change to the case's review
                        // values can only come from the control itself.
                        control.Store();
                        form.Close();
                    };
                    form.ShowDialog();
                }

                // The assertions read the same test case instance the control was given.
                Assert.Equal(reviewers.ID, testCase.ReviewUserGroupID);
                Assert.Equal("Step 3 needs a screenshot.", testCase.ReviewMostRecentComment);
            }
        }
    }
}
