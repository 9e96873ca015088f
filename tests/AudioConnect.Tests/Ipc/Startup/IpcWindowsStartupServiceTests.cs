/*
 * Drives IpcWindowsStartupService through enable, enable minimized, disable, and disable again.
 * After each step the test asks for the startup state and, while startup is enabled, reads the Run
 * value that the service wrote. Each request checks the state left by the step before it, so the
 * steps must stay in this order. The two bus fields are shared by the test body and the Request
 * helper.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using AudioConnect.Ipc.Messages;
using AudioConnect.Ipc.Startup;
using AudioConnect.Startup;
using Xunit;

namespace AudioConnect.Tests.Ipc.Startup
{
    public class IpcWindowsStartupServiceTests
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string AppPath = @"C:\Program Files\Audio Connect\Backend.exe";

        /// <summary>
        /// xUnit makes a new instance per test, so these buses start empty for each fact.
        /// </summary>
        private readonly IpcReceiveMessageBus _receiveBus = new IpcReceiveMessageBus();
        private readonly IpcSendMessageBus _sendBus = new IpcSendMessageBus();

        [Fact]
        public void EnablesAnswersAndDisablesLaunchAtLogin()
        {
            // Windows always has the Run key; Mono's registry gets it from the host, as here.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RunKey).Dispose();
            using (new IpcWindowsStartupService(_receiveBus, _sendBus).Start(ImmediateScheduler.Instance).Subscribe())
            {
                // The path has spaces, so it is quoted even with no arguments after it.
                _receiveBus.Send(new IpcJvmMessage {EnableWindowsStartup = new IpcEnableWindowsStartupMessage {Path = AppPath}});
                // Only IsStarting is set; IsStartingMinimized keeps its default of false.
                Assert.Equal(new IpcWindowsStartupResponseMessage {IsStarting = true}, Request());
                Assert.Equal($"\"{AppPath}\"", RunValue());

                _receiveBus.Send(new IpcJvmMessage {EnableWindowsStartup = new IpcEnableWindowsStartupMessage {Path = AppPath, StartMinimized = true}});
                Assert.Equal(new IpcWindowsStartupResponseMessage {IsStarting = true, IsStartingMinimized = true}, Request());
                // The minimized flag follows the quoted path as a separate argument.
                Assert.Equal($"\"{AppPath}\" --minimized", RunValue());

                _receiveBus.Send(new IpcJvmMessage {DisableWindowsStartup = new IpcDisableWindowsStartupMessage {Path = AppPath}});
                // A default message has both flags false, which is the state after disabling.
                Assert.Equal(new IpcWindowsStartupResponseMessage(), Request());

                // Disabling again fails in the registry; that is reported and the service goes on.
                _receiveBus.Send(new IpcJvmMessage {DisableWindowsStartup = new IpcDisableWindowsStartupMessage {Path = AppPath}});
                // Getting an answer here shows that the failed disable did not end the service's
                // subscription.
                Assert.Equal(new IpcWindowsStartupResponseMessage(), Request());
            }
        }

        private static object RunValue()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RunKey))
            {
                // GetValue returns null when the value is absent.
                return key.GetValue(StartupConstants.WindowsStartupRegistryName);
            }
        }

        /// <summary>
        /// Subscribes to the send bus first, then sends a startup request and blocks until the
        /// first reply arrives.
        /// </summary>
        private IpcWindowsStartupResponseMessage Request()
        {
            var response = _sendBus.Stream().FirstAsync().Timeout(TimeSpan.FromSeconds(5)).ToTask();
            _receiveBus.Send(new IpcJvmMessage {WindowsStartupRequest = new IpcWindowsStartupRequestMessage {Path = AppPath}});
            // Result blocks; if the five-second timeout fires, it throws an AggregateException
            // that wraps a TimeoutException.
            return response.Result.WindowsStartupResponse;
        }
    }
}
