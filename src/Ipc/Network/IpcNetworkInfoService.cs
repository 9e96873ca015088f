/*
 * Tells the JVM side about network information changes while the IPC link reports Ready. Start
 * follows the IPC status stream and maps each status through SwitchMap to a stream of change
 * notices. Ready watches the network info provider, and NotReady yields an empty stream. Each
 * notice is wrapped in an IpcBackendMessage and sent on the send bus. Nothing runs until the
 * returned stream is subscribed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Network;
using AudioConnect.Rx;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Network
{
    [SuppressMessage("ReSharper", "ArrangeNamespaceBody")]
    [SuppressMessage("ReSharper", "NamespaceStatementBraces")]
    public class IpcNetworkInfoService : IStartupService
    {
        private readonly IpcSendMessageBus _messageBus;
        private readonly NetworkInfoProvider _provider;
        private readonly IpcStatusBus _statusBus;

        public IpcNetworkInfoService(NetworkInfoProvider provider, IpcStatusBus statusBus,
            IpcSendMessageBus messageBus)
        {
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
            _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
            _messageBus = messageBus ?? throw new ArgumentNullException(nameof(messageBus));
        }

        /// <inheritdoc />
        public IObservable<Unit> Start(IScheduler scheduler)
        {
            // Each sent notice is reported to the caller as one Unit value.
            return _statusBus.Stream()
                             .SwitchMap(status => WatchIfReady(status, scheduler))
                             .Do(Send)
                             .Select(t => Unit.Default);
        }

        private void Send(IpcNetworkInfoChangedMessage message)
        {
            _messageBus.Send(new IpcBackendMessage
                             {
                                 NetworkInfo = message
                             });
        }

        private IObservable<IpcNetworkInfoChangedMessage> WatchIfReady(IpcStatus status, IScheduler scheduler)
        {
            switch (status)
            {
                // Only the Ready status starts watching the provider.
                case IpcStatus.Ready:
                    return WatchNetworkInfo(scheduler);
                case IpcStatus.NotReady:
                    return Observable.Empty<IpcNetworkInfoChangedMessage>();
                default:
                    // Any status value outside the two handled cases, such as an integer cast to
                    // IpcStatus, fails the stream instead of being ignored.
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        private IObservable<IpcNetworkInfoChangedMessage> WatchNetworkInfo(IScheduler scheduler)
        {
            // The message type has no fields, so one instance is reused for every change; it only
            // signals that something changed.
            var message = new IpcNetworkInfoChangedMessage();

            // Each provider change is mapped to the shared notice. If the watch fails, the stream
            // is handed to DelayedRetry with a three-second interval.
            return _provider.WatchChanges(scheduler)
                            .Select(_ => message)
                            .DelayedRetry(TimeSpan.FromSeconds(3));
        }
    }
}
