/*
 * Checks that the analytics service switches error reporting on and off from receive-bus messages.
 * With the immediate scheduler, the service handles each message during Send, so the first
 * SendException runs with reporting on and the second with it off. The log gets a fresh temporary
 * folder, so the single "Error report from" line must come from the first exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using AudioConnect.Ipc.Analytics;
using AudioConnect.Ipc.Messages;
using AudioConnect.Utils;
using Xunit;

namespace AudioConnect.Tests.Ipc.Analytics
{
    public class AnalyticsStartupServiceTests
    {
        [Fact]
        public void ReportsExceptionsOnlyWhileErrorReportingIsEnabled()
        {
            var logsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Logger.SetLogsFolder(logsFolder);
            var receiveBus = new IpcReceiveMessageBus();
            using (new AnalyticsStartupService(receiveBus).Start(ImmediateScheduler.Instance).Subscribe())
            {
                receiveBus.Send(new IpcJvmMessage
                {
                    EnableErrorReporting = new IpcEnableErrorReportingMessage {AppVersion = "2.1.0", RandomUserId = "user-7"}
                });
                AudioConnect.Analytics.Analytics.SendException(new InvalidOperationException("while enabled"), "test");
                receiveBus.Send(new IpcJvmMessage {DisableErrorReporting = new IpcDisableErrorReporterMessage()});
                AudioConnect.Analytics.Analytics.SendException(new InvalidOperationException("while disabled"), "test");
            }

            var report = Assert.Single(File.ReadAllLines(Path.Combine(logsFolder, "backend.log")),
                t => t.Contains("Error report from"));
            // This checks the report's layout: the source, then the enabled version and user id,
            // then the exception's ToString.
            Assert.Contains("from test, app version 2.1.0, user user-7: System.InvalidOperationException: while enabled", report);
        }
    }
}
