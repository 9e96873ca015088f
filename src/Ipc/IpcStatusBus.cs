using AudioConnect.Utils;

namespace AudioConnect.Ipc
{
    /// <summary>
    /// Bus which tells whether the connection to JVM is ready
    /// </summary>
    public class IpcStatusBus : RxBus<IpcStatus>
    {
    }
}
