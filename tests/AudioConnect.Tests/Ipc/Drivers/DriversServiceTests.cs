/*
 * Checks that DriversService answers a query-drivers request from the receive bus by sending, on
 * the send bus, the virtual mic driver version it finds in the registry. The constructor writes a
 * driver entry under LocalMachine before the test and Dispose deletes it afterwards; xUnit builds
 * a new instance for each test, so every fact gets this setup and teardown. The hardware id comes
 * by reflection from a private static field of the service, so the entry follows whatever id the
 * service looks for.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reflection;
using System.Threading.Tasks;
using AudioConnect.Ipc.Drivers;
using AudioConnect.Ipc.Messages;
using Xunit;

namespace AudioConnect.Tests.Ipc.Drivers
{
    public class DriversServiceTests : IDisposable
    {
        private const string MediaClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e96c-e325-11ce-bfc1-08002be10318}";
        private const string DriverKey = MediaClassKey + @"\9990";

        public DriversServiceTests()
        {
            // Written as Windows' driver store would, with the hardware id in another case.
            var hardwareId = (string) typeof(DriversService)
                .GetField("VirtualMicHardwareId", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // CreateSubKey opens the key if it exists or creates it, and needs write access to
            // LocalMachine.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(DriverKey))
            {
                key.SetValue("MatchingDeviceId", hardwareId.ToUpperInvariant());
                key.SetValue("DriverVersion", "1.4.2.0");
            }
        }

        public void Dispose()
        {
            // DeleteSubKeyTree removes the key with its values and throws if the key is already
            // gone.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(DriverKey);
        }

        [Fact]
        public async Task AnswersWithTheInstalledDriverVersions()
        {
            var receiveBus = new IpcReceiveMessageBus();
            var sendBus = new IpcSendMessageBus();
            using (new DriversService(receiveBus, sendBus).Start(Scheduler.Default).Subscribe())
            {
                // The subscription starts here, before the request is sent, so an answer produced
                // at once is still seen; the timeout fails the test after five seconds instead of
                // letting it hang.
                var response = sendBus.Stream().FirstAsync().Timeout(TimeSpan.FromSeconds(5)).ToTask();
                receiveBus.Send(new IpcJvmMessage {QueryDriversRequest = new IpcQueryDriversRequest()});

                // The expected answer carries only the virtual mic, with the version written in
                // the constructor.
                Assert.Equal(new IpcQueryDriversResponse {VirtualMic = new IpcDriver {Version = "1.4.2.0"}},
                    (await response).QueryDriversResponse);
            }
        }
    }
}
