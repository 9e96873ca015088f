/*
 * Connection state carried on the status bus: IpcClient sends Ready after answering the ready
 * request, and NotReady on disconnect.
 */
namespace AudioConnect.Ipc
{
    public enum IpcStatus
    {
        NotReady,
        Ready
    }
}
