/*
 * Holds the option names that ArgsReader matches, a registry value name, and both spellings of the
 * start-minimized flag. StartMinimizedArgs lists both spellings so either one can be recognised.
 */
namespace AudioConnect.Startup
{
    public static class StartupConstants
    {
        public const string MessagePort = "--message-port";
        public const string MainProcessId = "--main-process-id";
        public const string ErrorUserId = "--error-user-id";
        public const string AppVersion = "--app-version";
        public const string LogsFolder = "--logs-folder";

        public const string WindowsStartupRegistryName = "AudioRelay";

        private const string LegacyStartMinimizedArgument = "-minimized";
        public const string StartMinimizedArgument = "--minimized";
        public static readonly string[] StartMinimizedArgs = {LegacyStartMinimizedArgument, StartMinimizedArgument};
    }
}
