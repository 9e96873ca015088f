using System;
using AudioConnect.Utils;

namespace AudioConnect.Analytics
{
    public static class AnalyticsConfig
    {
        /// <summary>
        /// The app version and the random user id that error reports carry; null while error
        /// reporting is off. Replaced as a whole, so a report never mixes two settings.
        /// </summary>
        internal static Tuple<string, string> ErrorReporting { get; private set; }

        public static void EnableErrorReporting(string appVersion, string randomUserId)
        {
            ErrorReporting = Tuple.Create(appVersion, randomUserId);
            Logger.Info($"Error reporting enabled for app version {appVersion}");
        }

        public static void DisableErrorReporting()
        {
            ErrorReporting = null;
            Logger.Info("Error reporting disabled");
        }
    }
}
