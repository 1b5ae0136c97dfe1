/*
 * Checks that moving a test case from unreviewed to in review sends the mail configured for that
 * transition to the members of its review group who have an address. The following move to
 * approved, which has no configured mail, must add no further recipient. A minimal SMTP responder
 * on a loopback port records every line clients send, and the project's mail settings point at it.
 * Each move wraps the store in ReviewStoreHelper's before and after calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SybeNix.Main.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.Tests.Main.AppHost;
using Xunit;

namespace SybeNix.Tests.Main.Reviews
{
    public class ReviewStoreHelperTests
    {
        [Fact]
        public void A_test_case_moved_into_review_sends_the_matching_review_e_mail_to_its_review_group()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
            // below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var lines = new List<string>();
            // The responder runs in the background and serves connections one after another.
            Task.Run(() =>
            {
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream()))
                    using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        // Greets with 220, as an SMTP server does before the client's first
                        // command.
                        writer.WriteLine("220 ready");
                        string line;
                        var inData = false;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Lines are added under the lock because the test thread reads the
                            // same list.
                            lock (lines) lines.Add(line);
                            // Inside a message body each line is only recorded. The lone dot ends
                            // the body: it falls through, resets inData and gets 250.
                            if (inData && line != ".") continue;
                            inData = line.StartsWith("DATA");
                            // Replies 354 to DATA, 221 to QUIT and 250 to every other command.
                            writer.WriteLine(inData ? "354 go on" : line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                        }
                    }
                }
            });

            using (var hostProject = new MainHostProject())
            {
                var project = hostProject.MainHost.CurrentProject;
                project.Settings.CurrentUserSamName = project.Settings.AutoLoginUserName;
                project.Settings.EMailDefaultSenderAddress = "sybenix@example.com";
                project.Settings.SmtpServer = "127.0.0.1";
                // Sends mail to the port the listener actually got.
                project.Settings.SmtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                project.Settings.SmtpUserName = "sybenix";
                project.Settings.ReviewSettings.EnableReview = true;
                // Only the unreviewed to in review transition has a mail. Its subject names the
                // item, so for the case titled Login it becomes Please review Login.
                project.Settings.ReviewSettings.TriggerEMailInfos = new[]
                {
                    new ReviewTriggerEMailInfo { Subject = "Please review {ItemName}", Body = "It waits.", FromState = ReviewItemState.Unreviewed, ToState = ReviewItemState.InReview }
                };
                var reviewers = project.UserManager.CreateNewUserGroup();
                reviewers.Name = "Reviewers";
                reviewers.Store();
                // One member has an address and the other has none, so only one recipient is
                // expected.
                foreach (var (name, mail) in new[] { ("anna", "anna@example.com"), ("ben", null) })
                {
                    var user = project.UserManager.CreateNewUser();
                    user.SamName = name;
                    user.EMail = mail;
                    user.Store();
                    UserManager.AddUserToGroup(user, reviewers);
                }
                var testCase = project.TestCaseManager.CreateNewTestCase();
                testCase.Title = "Login";
                testCase.ReviewUserGroupID = reviewers.ID;
                testCase.Store();

                // HandleBeforeStore runs before the state changes, and its result is handed to
                // HandleAfterStore after the store, so the helper sees both the old and new state.
                void move(ReviewItemState state)
                {
                    var before = ReviewStoreHelper.HandleBeforeStore(testCase);
                    testCase.ReviewState = state;
                    testCase.Store();
                    ReviewStoreHelper.HandleAfterStore(testCase, before);
                }

                move(ReviewItemState.InReview);
                // Approved has no configured mail, so this move must add no recipient.
                move(ReviewItemState.Approved);
                listener.Stop();

                lock (lines)
                {
                    // Exactly one RCPT line across all connections: the member without an address
                    // and the second move add none.
                    Assert.Equal(new[] { "RCPT TO:<anna@example.com>" }, lines.Where(l => l.StartsWith("RCPT")));
                    Assert.Contains("Subject: Please review Login", lines);
                }
            }
        }
    }
}
