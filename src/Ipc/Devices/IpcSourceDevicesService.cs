/*
 * Publishes the device list over IPC while the connection reports Ready. Each status change is
 * mapped through WatchIfReady to either the live device stream or an empty one. Every list the
 * store emits is converted to IPC device records and sent as one backend message.
 * Device-invalidation errors restart the watch after one second, and any other error is passed on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Devices;
using AudioConnect.Errors;
using AudioConnect.Ipc.Messages;
using AudioConnect.Rx;
using AudioConnect.Services;
using AudioConnect.Utils;
using NAudio.CoreAudioApi;


namespace AudioConnect.Ipc.Devices
{
    public class IpcSourceDevicesService : IStartupService
    {
        private readonly AudioSourceStore _store;
        private readonly IpcStatusBus _statusBus;
        private readonly IpcSendMessageBus _messageBus;

        public IpcSourceDevicesService(
            AudioSourceStore store,
            IpcStatusBus statusBus,
            IpcSendMessageBus messageBus
        )
        {
            _store = store ?? throw new ArgumentNullException(nameof(store));
            _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
            _messageBus = messageBus ?? throw new ArgumentNullException(nameof(messageBus));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            return _statusBus.Stream()
                .SwitchMap(WatchIfReady)
                .Do(Send)
                .Select(_ => Unit.Default);
        }

        private void Send(IReadOnlyCollection<IpcSourceDevice> devices)
        {
            _messageBus.Send(CreateMessage(devices));
        }

        private static IpcBackendMessage CreateMessage(IEnumerable<IpcSourceDevice> devices)
        {
            var sourceDevices = new IpcSourceDevicesMessage();
            // Each message carries the full current list, not a delta.
            sourceDevices.SourceDevices.AddRange(devices);
            return new IpcBackendMessage
            {
                SourceDevices = sourceDevices
            };
        }

        private IObservable<IReadOnlyCollection<IpcSourceDevice>> WatchIfReady(IpcStatus status)
        {
            switch (status)
            {
                case IpcStatus.Ready:
                {
                    return WatchDevices();
                }
                case IpcStatus.NotReady:
                {
                    // NotReady completes at once, so nothing is sent until a later Ready status.
                    return Observable.Empty<IReadOnlyCollection<IpcSourceDevice>>();
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
                }
            }
        }

        private IObservable<IReadOnlyCollection<IpcSourceDevice>> WatchDevices()
        {
            return _store.FindAllStream()
                .Select(devices => devices.Select(ToIpcDevice))
                .Select(t => t.ToList())
                .RetryWhen(errors => errors.SwitchMap(RetryIfDeviceInvalidation));
        }


        private static IObservable<Unit> RetryIfDeviceInvalidation(Exception error)
        {
            if (error.IsDeviceInvalidated())
            {
                var delay = TimeSpan.FromSeconds(1);
                Logger.Warn($"Device watch stopped due to device invalidation. Will retry in {delay}...");
                return Observable.Timer(delay).Select(_ => Unit.Default);
            }

            return Observable.Throw<Unit>(error);
        }

        private static IpcSourceDevice ToIpcDevice(SourceDevice device)
        {
            var ipc = new IpcSourceDevice
            {
                Id = device.Id,
                Name = device.DisplayName,
                IsDefault = device.IsSystemDefault,
                Type = ToType(device.DataFlow)
            };
            // Sample rate and channel count stay at their defaults in the IPC record when the mix
            // format was unavailable.
            if (device.SampleRate != null) ipc.SampleRate = device.SampleRate.Value;
            if (device.Channels != null) ipc.ChannelCount = device.Channels.Value;
            return ipc;
        }

        private static IpcSourceDevice.Types.DeviceType ToType(DataFlow dataFlow)
        {
            switch (dataFlow)
            {
                case DataFlow.Render:
                {
                    return IpcSourceDevice.Types.DeviceType.Render;
                }
                case DataFlow.Capture:
                {
                    return IpcSourceDevice.Types.DeviceType.Capture;
                }
                case DataFlow.All:
                {
                    // All describes a query over both directions rather than a single endpoint, so
                    // it is rejected, though with a different exception than unknown values.
                    throw new InvalidOperationException($"Unexpected dataflow {dataFlow}");
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(dataFlow), dataFlow, null);
                }
            }
        }
    }
}
