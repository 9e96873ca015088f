namespace AudioConnect.Ipc
{
    /// <summary>
    /// What the main process passes at launch. ErrorUserId is null when error reporting is off.
    /// </summary>
    public class IpcConfig
    {
        public IpcConfig(int mainProcessId, IpcSocketsConfig socketsConfig, string errorUserId, string appVersion,
                         string logsFolder)
        {
            MainProcessId = mainProcessId;
            SocketsConfig = socketsConfig;
            ErrorUserId = errorUserId;
            AppVersion = appVersion;
            LogsFolder = logsFolder;
        }

        public int MainProcessId { get; }
        public IpcSocketsConfig SocketsConfig { get; }
        public string ErrorUserId { get; }
        public string AppVersion { get; }
        public string LogsFolder { get; }
    }
}
