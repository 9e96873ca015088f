/*
 * Runs Program.Main in-process as the backend while the test plays the other end of the socket.
 * The test listens on loopback, passes the port and its own process id, accepts the backend's
 * connection, sends a length-delimited ready request and expects a ready response. Closing the
 * connection must make Main return 0, and the log must hold the error-reporting line. A second
 * test expects exit code 1 when required arguments are missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using AudioConnect.Ipc.Messages;
using Google.Protobuf;
using Xunit;

namespace AudioConnect.Tests
{
    public class ProgramTests
    {
        [Fact]
        public async Task AnswersTheReadyRequestAndEndsWhenTheConnectionCloses()
        {
            // A fresh folder per run, so lines from earlier runs cannot satisfy the log check.
            var logsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var backend = Task.Run(() => Program.Main(new[]
            {
                $"--main-process-id={Process.GetCurrentProcess().Id}",
                $"--message-port={((IPEndPoint) listener.LocalEndpoint).Port}", "--app-version=2.1.0",
                $"--logs-folder={logsFolder}", "--error-user-id=user-7"
            }));

            using (var client = await listener.AcceptTcpClientAsync().ToObservable().Timeout(TimeSpan.FromSeconds(10)))
            {
                // The blocking parse below fails after ten seconds instead of hanging.
                client.ReceiveTimeout = 10000;
                var stream = client.GetStream();
                // WriteDelimitedTo prefixes the message with its varint length; ParseDelimitedFrom
                // reads the same framing back.
                new IpcJvmMessage {BackendReadyRequest = new IpcIsBackendReadyRequestMessage()}.WriteDelimitedTo(stream);

                Assert.NotNull(IpcBackendMessage.Parser.ParseDelimitedFrom(stream).BackendReadyResponse);
            }

            // The client was disposed above, closing the connection; that is what should end Main.
            Assert.Equal(0, await backend.ToObservable().Timeout(TimeSpan.FromSeconds(10)));
            Assert.Contains(File.ReadAllLines(Path.Combine(logsFolder, "backend.log")),
                t => t.Contains("Error reporting enabled for app version 2.1.0"));
        }

        [Fact]
        public void ExitsWithAnErrorOnAMissingArgument()
        {
            // Only the port is given, so the other required arguments are missing; Main returns 1
            // instead of throwing.
            Assert.Equal(1, Program.Main(new[] {"--message-port=50123"}));
        }
    }
}
