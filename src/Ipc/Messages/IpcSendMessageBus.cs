using AudioConnect.Utils;

namespace AudioConnect.Ipc.Messages
{
    /// <summary>
    /// Bus for sending messages to JVM
    /// </summary>
    public class IpcSendMessageBus : RxBus<IpcBackendMessage>
    {
    }
}
