/*
 * Checks review support. Review settings and trigger e-mails are stored with the project settings
 * and survive a close and reload. A test case's review fields are read back through IReviewable.
 * Items in review are counted for members of their review group. A history built from logged
 * review steps lists each state change in date order. Settings changes need Settings.Store before
 * Close to be kept.
 */
using System;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Xunit;

namespace SybeNix.Tests.Runtime.Reviews
{
    public class ReviewTests
    {
        [Fact]
        public void Review_settings_and_a_test_cases_review_state_are_stored_and_read_back()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The defaults for a new project: review is off, and unreviewed items may be used.
                Assert.False(project.Settings.ReviewSettings.EnableReview);
                Assert.True(project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems);

                project.Settings.ReviewSettings.EnableReview = true;
                project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems = false;
                // Stored and read back as a plain string. The test does not relate it to any
                // group.
                project.Settings.ReviewSettings.DefaultReviewUserGroup = "Reviewers (ID=3)";
                project.Settings.Store();

                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = "Login";
                testCase.ReviewState = ReviewItemState.InReview;
                // A plain number is stored. No group with this ID is created, and none is needed
                // for the round trip.
                testCase.ReviewUserGroupID = 3;
                testCase.ReviewMostRecentComment = "Steps unclear";
                testCase.Store();

                project.Close(null, false);
                project.Load(folder.Folder);

                // Read through IReviewable so the review members are checked as that interface
                // exposes them.
                IReviewable loaded = project.TestCaseManager.GetTestCaseByID(testCase.ID);
                Assert.Equal(ReviewItemState.InReview, loaded.ReviewState);
                // The readable form of InReview is In review, which is the same wording the
                // history test below looks for.
                Assert.Equal("In review", loaded.UserReadableReviewItemEditState);
                Assert.Equal(3, loaded.ReviewUserGroupID);
                Assert.Equal("Steps unclear", loaded.ReviewMostRecentComment);
                // The table name identifies test cases when review entries point to them.
                Assert.Equal("TestCases", loaded.ReviewItemTableName);
                Assert.True(project.Settings.ReviewSettings.EnableReview);
                Assert.False(project.Settings.ReviewSettings.AllowUsageOfUnreviewedItems);
                Assert.Equal("Reviewers (ID=3)", project.Settings.ReviewSettings.DefaultReviewUserGroup);
            }
        }

        [Fact]
        public void The_review_trigger_e_mails_are_stored_in_the_project_and_read_back()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // A new project starts with an empty array, not null.
                Assert.Empty(project.Settings.ReviewSettings.TriggerEMailInfos);

                // The second entry has no Body. The read-back checks only its subject and states.
                project.Settings.ReviewSettings.TriggerEMailInfos = new[]
                {
                    new ReviewTriggerEMailInfo { Subject = "Please review", Body = "A test case waits.", FromState = ReviewItemState.Unreviewed, ToState = ReviewItemState.InReview },
                    new ReviewTriggerEMailInfo { Subject = "Approved", FromState = ReviewItemState.Reviewed, ToState = ReviewItemState.Approved }
                };
                project.Settings.Store();
                project.Close(null, false);
                project.Load(folder.Folder);

                var infos = project.Settings.ReviewSettings.TriggerEMailInfos;
                Assert.Equal(2, infos.Length);
                Assert.Equal("Please review", infos[0].Subject);
                Assert.Equal("A test case waits.", infos[0].Body);
                Assert.Equal(ReviewItemState.Unreviewed, infos[0].FromState);
                Assert.Equal(ReviewItemState.InReview, infos[0].ToState);
                Assert.Equal("Approved", infos[1].Subject);
                Assert.Equal(ReviewItemState.Reviewed, infos[1].FromState);
                Assert.Equal(ReviewItemState.Approved, infos[1].ToState);
            }
        }

        [Fact]
        public void The_items_in_review_are_counted_for_the_users_of_their_review_group()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                // The group gets no role. Only membership decides who the review items are counted
                // for.
                var reviewers = project.UserManager.CreateNewUserGroup();
                reviewers.Name = "Reviewers";
                reviewers.Store();
                var reviewer = project.UserManager.CreateNewUser();
                reviewer.SamName = "anna";
                reviewer.Store();
                UserManager.AddUserToGroup(reviewer, reviewers);
                // Ben is stored but never added to the group, so no review item counts for him.
                var other = project.UserManager.CreateNewUser();
                other.SamName = "ben";
                other.Store();

                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.ReviewState = ReviewItemState.InReview;
                testCase.ReviewUserGroupID = reviewers.ID;
                testCase.Store();
                // Approved is in the same group but no longer in review, so it is not counted.
                var approved = project.TestCaseManager.CreateNewTestCase();
                approved.ReviewState = ReviewItemState.Approved;
                approved.ReviewUserGroupID = reviewers.ID;
                approved.Store();
                var document = project.RequirementsManager.CreateNewReqDocument();
                document.Store();
                // A requirement chapter in review counts together with test cases.
                var chapter = project.RequirementsManager.CreateNewReqChapter();
                chapter.Document = document;
                chapter.ReviewState = ReviewItemState.InReview;
                chapter.ReviewUserGroupID = reviewers.ID;
                chapter.Store();

                // The test case in review plus the chapter in review make two. The approved test
                // case is left out.
                Assert.Equal(2, project.ReviewManager.CountItemsToReviewForUser(reviewer, null));
                Assert.Equal(0, project.ReviewManager.CountItemsToReviewForUser(other, null));
            }
        }

        [Fact]
        public void The_review_history_of_an_item_tells_each_state_change_in_order_with_its_comment()
        {
            using (var folder = new ProjectFolder())
            {
                var project = folder.Project;
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Store();
                // Stores one review step for the test case. OwningManager, ObjectID and ObjectType
                // tie the entry to that item, and the minutes argument sets its review time.
                void log(ReviewItemState from, ReviewItemState to, string comment, int minutes)
                {
                    new ReviewItem
                    {
                        OwningManager = testCase.OwningManager,
                        ObjectID = testCase.ReviewItemID,
                        ObjectType = testCase.ReviewItemTableName,
                        PreviousReviewState = from,
                        ReviewState = to,
                        ReviewComment = comment,
                        ReviewDate = new DateTime(2024, 5, 1, 10, minutes, 0)
                    }.Store(null);
                }

                // The steps are stored in reverse. The approval at minute 30 is stored first but
                // is dated later than the first step at minute 0.
                log(ReviewItemState.InReview, ReviewItemState.Approved, "Fine now", 30);
                log(ReviewItemState.Unreviewed, ReviewItemState.InReview, null, 0);

                var history = new ReviewController().CreateFullReview(testCase);
                // The history lists changes by review date rather than by storage order, with each
                // state shown in readable form.
                Assert.True(history.IndexOf("Unreviewed -> In review") < history.IndexOf("In review -> Approved"));
                Assert.Contains("Fine now", history);
            }
        }
    }
}
