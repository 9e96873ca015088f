/*
 * Checks that a failed thread prioritization is logged as an error report instead of being thrown
 * out of StartPrioritization. A throw would skip the log check and fail the test.
 */
using System;
using System.IO;
using AudioConnect.Analytics;
using AudioConnect.Threads;
using AudioConnect.Utils;
using Xunit;

namespace AudioConnect.Tests.Threads
{
    public class ThreadPrioritizerTests
    {
        [Fact]
        public void ReportsAFailedPrioritization()
        {
            var logsFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Logger.SetLogsFolder(logsFolder);
            AnalyticsConfig.EnableErrorReporting("2.1.0", "user-7");
            try
            {
                // Avrt.dll exists only on Windows, so here the call itself fails.
                new ThreadPrioritizer().StartPrioritization();
            }
            finally
            {
                // The finally block turns error reporting back off even when the call throws, so
                // this global setting does not carry into other tests.
                AnalyticsConfig.DisableErrorReporting();
            }

            Assert.Contains(File.ReadAllLines(Path.Combine(logsFolder, "backend.log")),
                t => t.Contains("Error report from") && t.Contains("Avrt.dll"));
        }
    }
}
