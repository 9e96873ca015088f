/*
 * One static lock serializes every write, so lines from different threads never interleave on the
 * console or in the file. A change of folder therefore takes effect only between whole lines.
 * Before SetLogsFolder is called, output goes to the console only.
 */
using System;
using System.IO;

namespace AudioConnect.Utils
{
    /// <summary>
    /// Writes timed lines to the console and, once SetLogsFolder has been called, to the log file in
    /// that folder.
    /// </summary>
    public static class Logger
    {
        private const string LogFileName = "backend.log";

        private static readonly object Lock = new object();
        private static string _logFile;

        public static void SetLogsFolder(string logsFolder)
        {
            // This runs outside the lock, and CreateDirectory does nothing when the folder already
            // exists.
            Directory.CreateDirectory(logsFolder);
            lock (Lock)
            {
                _logFile = Path.Combine(logsFolder, LogFileName);
            }
        }

        public static void Info(string message) => Write("INFO", message);

        public static void Warn(string message) => Write("WARN", message);

        public static void Error(string message) => Write("ERROR", message);

        private static void Write(string level, string message)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}";
            lock (Lock)
            {
                Console.WriteLine(line);
                // Each line opens, appends to and closes the file, so nothing stays buffered if
                // the process ends abruptly.
                if (_logFile != null) File.AppendAllText(_logFile, line + Environment.NewLine);
            }
        }
    }
}
