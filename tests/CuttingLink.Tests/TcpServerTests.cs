/*
 * Sends requests straight to the cutting data TCP server and checks the one-line answers.
 * WithServer first waits for the port to be free, then builds a CTcpServer on a wrapper made in
 * server or non-server mode. It waits up to 10 s for the port to accept and runs the requests over
 * one TcpSession. Afterwards, even after a failure, it clears CtrlThread and waits until the port
 * is released. A request is its fields joined by "?". The answer is "True" or "False", an ID, the
 * data, or an empty line.
 */
using System.Collections.Generic;
using System.IO;
using CuttingDataOutputModuleWrapper;
using Xunit;

namespace CuttingLink.Tests
{
    /// <summary>
    /// The rules of CTcpServer's requests, on a server started as the main window starts it.
    /// </summary>
    [Collection("App")]
    public class TcpServerTests
    {
        private static void WithServer(bool serverMode, System.Action<TcpSession> requests)
        {
            // Waiting first means a server left by an earlier test is gone, so the session
            // connects to this one.
            Ui.WaitForPortsFree();
            CuttingDataOutputControlWrapper wrapper = new CuttingDataOutputControlWrapper(serverMode, new Dictionary<string, string>(), new Dictionary<string, string>(), "1.0.0");
            CTcpServer server = new CTcpServer(wrapper, false);
            try
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                // If the port never accepts, the loop gives up after 10 s and the TcpSession
                // constructor fails to connect.
                while (!Ui.TcpServerRunning() && watch.ElapsedMilliseconds < 10000)
                {
                    System.Threading.Thread.Sleep(50);
                }
                using (TcpSession tcp = new TcpSession())
                {
                    requests(tcp);
                }
            }
            finally
            {
                // Cleared in finally, even when a request fails. The wait that follows holds until
                // the port can be bound again.
                server.CtrlThread = false;
                Ui.WaitForPortsFree();
            }
        }

        [Fact]
        public void RequestsRegisterServeMarkAndDeleteCuttingData()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "CUT-A");
            WithServer(true, tcp =>
            {
                // The ID request gives the next free ID: 1 at first, and 3 once IDs 1 and 2 are
                // registered.
                Assert.Equal("1", tcp.Request("Req_Cutdata_ID"));
                // Register_Cutdata takes an ID and a file path and serves the file's content.
                // Register_Cutdata_Binary takes an ID, a field "0" and the content itself.
                Assert.Equal("True", tcp.Request("Register_Cutdata", "1", path));
                Assert.Equal("CUT-A", tcp.Request("Req_Cutdata", "1"));
                Assert.Equal("True", tcp.Request("Register_Cutdata_Binary", "2", "0", "CUT-B"));
                Assert.Equal("CUT-B", tcp.Request("Req_Cutdata", "2"));
                Assert.Equal("3", tcp.Request("Req_Cutdata_ID"));

                // After the send time update and the deletion of 1, a request for 1 answers empty
                // while 2 is unchanged.
                Assert.Equal("True", tcp.Request("Req_Cutdata_Sendtime_Update", "1"));
                Assert.Equal("True", tcp.Request("Req_Delete_Cutdata", "1"));
                Assert.Equal("", tcp.Request("Req_Cutdata", "1"));
                Assert.Equal("CUT-B", tcp.Request("Req_Cutdata", "2"));
            });
            File.Delete(path);
        }

        [Fact]
        public void MalformedRegistrationsAreRefused()
        {
            WithServer(true, tcp =>
            {
                // Refused in turn: a non-numeric ID, a missing file, a non-numeric second field,
                // an extra field, and a non-numeric ID to update. Since nothing was stored, ID 4
                // answers empty.
                Assert.Equal("False", tcp.Request("Register_Cutdata", "x", "/tmp"));
                Assert.Equal("False", tcp.Request("Register_Cutdata", "4", Path.Combine(Path.GetTempPath(), "no-such-cut-file")));
                Assert.Equal("False", tcp.Request("Register_Cutdata_Binary", "4", "sent", "CUT"));
                Assert.Equal("False", tcp.Request("Register_Cutdata_Binary", "4", "0", "CUT", "MORE"));
                Assert.Equal("False", tcp.Request("Req_Cutdata_Sendtime_Update", "x"));
                Assert.Equal("", tcp.Request("Req_Cutdata", "4"));
            });
        }

        [Fact]
        public void ServerWithoutDataAccessRefusesEveryRequest()
        {
            WithServer(false, tcp =>
            {
                // With the wrapper in non-server mode, even the ID request answers "False".
                Assert.Equal("False", tcp.Request("Req_Cutdata_ID"));
                Assert.Equal("False", tcp.Request("Register_Cutdata_Binary", "1", "CUT"));
            });
        }
    }
}
