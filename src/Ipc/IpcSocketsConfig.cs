namespace AudioConnect.Ipc
{
    public class IpcSocketsConfig
    {
        /// <summary>
        /// The loopback port the main process listens on for the message connection.
        /// </summary>
        public int MessagePort { get; set; }
    }
}
