using System;
using AudioConnect.Utils;

namespace AudioConnect.Analytics
{
    /// <summary>
    /// Events and exceptions go to the log. While error reporting is on, an exception also makes an
    /// error report, which is written to the log too: a plain stand-in for the remote
    /// error-reporting service, whose address the backend does not have.
    /// </summary>
    public static class Analytics
    {
        public static void SendEvent(string category, string action, string label = null)
        {
            Logger.Info($"Event {category}/{action}" + (label == null ? "" : $": {label}"));
        }

        public static void SendException(Exception exception, string source = null)
        {
            Logger.Warn($"Exception from {source ?? "unknown source"}: {exception.Message}");

            var reporting = AnalyticsConfig.ErrorReporting;
            if (reporting == null) return;

            Logger.Error($"Error report from {source ?? "unknown source"}, app version {reporting.Item1}, " +
                         $"user {reporting.Item2}: {exception}");
        }
    }
}
