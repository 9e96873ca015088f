using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AudioConnect.Ipc.Messages;
using AudioConnect.Utils;
using Google.Protobuf;

namespace AudioConnect.Ipc
{
    /// <summary>
    /// The message connection to the main process, which listens on a loopback port. Both ways each
    /// message is length-delimited protobuf. Sends need no lock of their own, because the send bus
    /// hands over one message at a time.
    /// </summary>
    public class IpcClient
    {
        private readonly IpcReceiveMessageBus _receiveBus;
        private readonly IpcSendMessageBus _sendBus;
        private readonly IpcStatusBus _statusBus;

        public IpcClient(IpcReceiveMessageBus receiveBus, IpcSendMessageBus sendBus, IpcStatusBus statusBus)
        {
            _receiveBus = receiveBus ?? throw new ArgumentNullException(nameof(receiveBus));
            _sendBus = sendBus ?? throw new ArgumentNullException(nameof(sendBus));
            _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
        }

        /// <summary>
        /// Returns when the main process closes the connection, after the status has gone back to
        /// NotReady.
        /// </summary>
        public void Run(IpcSocketsConfig config)
        {
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, config.MessagePort);
                var stream = client.GetStream();
                Logger.Info($"Connected to the main process on port {config.MessagePort}");

                using (_sendBus.Stream().Subscribe(message => message.WriteDelimitedTo(stream)))
                {
                    try
                    {
                        Receive(new CodedInputStream(stream));
                    }
                    catch (IOException e)
                    {
                        Logger.Warn("Connection to the main process lost: " + e.Message);
                    }
                }
            }

            Logger.Info("Disconnected from the main process");
            _statusBus.Send(IpcStatus.NotReady);
        }

        private void Receive(CodedInputStream input)
        {
            while (!input.IsAtEnd)
            {
                var message = new IpcJvmMessage();
                input.ReadMessage(message);
                if (message.BackendReadyRequest != null)
                {
                    _sendBus.Send(new IpcBackendMessage {BackendReadyResponse = new IpcIsBackendReadyResponseMessage()});
                    _statusBus.Send(IpcStatus.Ready);
                }

                _receiveBus.Send(message);
            }
        }
    }
}
