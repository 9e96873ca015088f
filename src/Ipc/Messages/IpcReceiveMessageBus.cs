using AudioConnect.Utils;

namespace AudioConnect.Ipc.Messages
{
    /// <summary>
    /// Bus which receives IPC messages
    /// </summary>
    public class IpcReceiveMessageBus : RxBus<IpcJvmMessage>
    {
    }
}
