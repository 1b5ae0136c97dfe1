/*
 * Exercises the bug tracker client against a one-shot local HTTP listener that records what the
 * client sends and replies with a fixed status and body. serveOnce starts the listener, serves a
 * single request on a background task, runs the client call on the test thread and returns the
 * request path and body. api builds a client of the generic tracker type aimed at that listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BugTrackerApi.Common;
using Newtonsoft.Json.Linq;
using Xunit;
using ZetaIpc.Runtime.Heap;

namespace SybeNix.Tests.ZetaLibraries
{
    public class BugTrackerApiTests
    {
        /// <summary>
        /// The listener starts before call runs so the request finds an open port; GetContext
        /// blocks the task until that request arrives, and the result joins path and body with a
        /// newline.
        /// </summary>
        private static string serveOnce(int port, int status, string answer, Action call)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string body = null, path = null;
                var serving = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    path = context.Request.Url.AbsolutePath;
                    context.Response.StatusCode = status;
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                call();
                // Waits at most ten seconds, so a call that never reaches the listener ends the
                // test with empty path and body instead of hanging.
                serving.Wait(TimeSpan.FromSeconds(10));
                return path + "\n" + body;
            }
        }

        private static BugTrackerApi.Common.BugTrackerApi api(int port)
        {
            // These AdvancedSettings are defaults that an issue's own settings can override, as
            // the first test checks.
            return new BugTrackerApi.Common.BugTrackerApi(new BugTrackerApiSettings
            {
                Type = BugTrackerType.Generic,
                WebServiceUrl = "http://127.0.0.1:" + port + "/tracker/",
                UserName = "tester",
                Password = "secret",
                AdvancedSettings = new Dictionary<string, string> { { "Category", "UI" }, { "Severity", "Minor" } }
            });
        }

        [Fact]
        public void Filing_an_issue_posts_settings_and_issue_to_the_tracker_and_reads_back_its_id()
        {
            var port = IpcEndpoint.GetFreePort();
            IssueResult result = null;
            var sent = serveOnce(port, 200, "{\"IssueID\":42,\"AlternativeIssueID\":\"GEN-42\"}", () =>
                result = api(port).AddIssue(new IssueInformation
                {
                    ProjectID = 7,
                    Summary = "Login fails",
                    AdvancedSettings = new Dictionary<string, string> { { "Priority", "High [3]" }, { "severity", "Major" } }
                }));

            // Splits on the first newline only, so any newline inside the JSON body stays in it.
            var lines = sent.Split(new[] { '\n' }, 2);
            Assert.Equal("/tracker/AddIssue", lines[0]);
            var body = JObject.Parse(lines[1]);
            Assert.Equal("Generic", (string)body["Type"]);
            Assert.Equal("tester", (string)body["UserName"]);
            // "High [3]" is sent as its bracketed value "3"; the issue's lowercase "severity"
            // overrides the client's "Severity" of "Minor", and "Category" passes through
            // unchanged.
            Assert.Equal("3", (string)body["AdvancedSettings"]["Priority"]);
            Assert.Equal("UI", (string)body["AdvancedSettings"]["Category"]);
            Assert.Equal("Major", (string)body["AdvancedSettings"]["Severity"]);
            Assert.Equal(7, (int)body["Parameters"]["ProjectID"]);
            Assert.Equal("Login fails", (string)body["Parameters"]["Summary"]);
            Assert.Equal(42, result.IssueID);
            Assert.Equal("GEN-42", result.AlternativeIssueID);
        }

        [Fact]
        public void A_refused_call_fails_with_the_trackers_own_message()
        {
            var port = IpcEndpoint.GetFreePort();
            WebException error = null;
            // A 403 with a plain-text body makes AddNote throw; the message carries both the
            // method name and that body.
            serveOnce(port, 403, "Unknown project", () =>
                error = Assert.Throws<WebException>(() => api(port).AddNote(new NoteInformation { BugID = 5, Note = "Retested" })));

            Assert.Contains("AddNote", error.Message);
            Assert.Contains("Unknown project", error.Message);
        }
    }
}
