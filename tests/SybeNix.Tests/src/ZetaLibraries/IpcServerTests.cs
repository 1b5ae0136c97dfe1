/*
 * Runs an IPC server and client in one process to check that a handled request returns the
 * handler's response and an unhandled one is refused with 404.
 */
using System.Net;
using Xunit;
using ZetaIpc.Runtime.Client;
using ZetaIpc.Runtime.Server;

namespace SybeNix.Tests.ZetaLibraries
{
    public class IpcServerTests
    {
        [Fact]
        public void A_message_from_another_instance_reaches_the_server_and_gets_its_answer()
        {
            using (var server = new IpcServer())
            {
                server.ReceivedRequest += (sender, e) =>
                {
                    // Setting Handled separates this case from the second test, where no handler
                    // runs and the call fails.
                    e.Response = "got " + e.Request;
                    e.Handled = true;
                };
                server.Start();

                var client = new IpcClient();
                // The client needs the port the server took when it started.
                client.Initialize(server.Port);

                Assert.Equal("got {\"Url\":\"sybenix://open\"}", client.Send("{\"Url\":\"sybenix://open\"}"));
            }
        }

        [Fact]
        public void A_message_that_no_handler_takes_is_refused()
        {
            using (var server = new IpcServer())
            {
                server.Start();
                var client = new IpcClient();
                client.Initialize(server.Port);

                var error = Assert.Throws<WebException>(() => client.Send("hello"));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
            }
        }
    }
}
