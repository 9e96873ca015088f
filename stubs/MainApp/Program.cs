using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AudioConnect.Ipc.Messages;
using Google.Protobuf;

namespace MainApp
{
    /// <summary>
    /// Stand-in for the desktop app, which is not rebuilt: it plays the app's part and no more. It
    /// listens on a free loopback port, starts the backend given as the first argument with the
    /// launch arguments (any further arguments go first, so they take precedence), sends each line
    /// of its input as an IpcJvmMessage written in protobuf JSON and prints each IpcBackendMessage it
    /// receives as a JSON line. At the end of its input it closes the connection and waits for the
    /// backend to exit.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;

            var backendArgs = args.Skip(1).Concat(new[]
            {
                $"--main-process-id={Process.GetCurrentProcess().Id}",
                $"--message-port={port}",
                "--app-version=1.0.0",
                $"--logs-folder={Path.GetFullPath("logs")}"
            }).Select(t => $"\"{t}\"");
            var startInfo = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(args[0], string.Join(" ", backendArgs))
                : new ProcessStartInfo("mono", string.Join(" ", backendArgs.Prepend($"\"{args[0]}\"")));
            startInfo.UseShellExecute = false;
            var backend = Process.Start(startInfo);

            var accept = listener.AcceptTcpClientAsync();
            while (!accept.Wait(100))
            {
                if (backend.HasExited) return backend.ExitCode;
            }

            using (var client = accept.Result)
            {
                var stream = client.GetStream();
                var printer = new Thread(() => Print(stream));
                printer.Start();

                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    try
                    {
                        JsonParser.Default.Parse<IpcJvmMessage>(line).WriteDelimitedTo(stream);
                    }
                    catch (Exception e) when (e is InvalidJsonException || e is InvalidProtocolBufferException)
                    {
                        Console.Error.WriteLine("Not an IpcJvmMessage: " + e.Message);
                    }
                }

                client.Client.Shutdown(SocketShutdown.Send);
                printer.Join();
            }

            backend.WaitForExit();
            return backend.ExitCode;
        }

        private static void Print(Stream stream)
        {
            var formatter = new JsonFormatter(JsonFormatter.Settings.Default.WithFormatDefaultValues(true));
            var input = new CodedInputStream(stream);
            while (!input.IsAtEnd)
            {
                var message = new IpcBackendMessage();
                input.ReadMessage(message);
                Console.WriteLine(formatter.Format(message));
            }
        }
    }
}
