/*
 * Answers driver-version queries that arrive over IPC. Each request on the receive bus is moved to
 * the given scheduler. A background task then looks up the virtual microphone and virtual speaker
 * drivers by hardware id and sends one response on the send bus. Lookup failures are reported to
 * analytics and returned as error text instead of breaking the stream.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Analytics;
using AudioConnect.Ipc.Messages;
using AudioConnect.Services;
using AudioConnect.Utils.Drivers;

namespace AudioConnect.Ipc.Drivers
{
    public class DriversService: IStartupService
    {
        private const string VirtualMicHardwareId = @"*audiorelayvirtualmic";
        private const string VirtualSpeakerHardwareId = @"*audiorelayvirtualspeaker";

        private readonly IpcReceiveMessageBus _receiveBus;
        private readonly IpcSendMessageBus _sendBus;

        public DriversService(
            IpcReceiveMessageBus receiveBus,
            IpcSendMessageBus sendBus
        )
        {
            _receiveBus = receiveBus ?? throw new ArgumentNullException(nameof(receiveBus));
            _sendBus = sendBus ?? throw new ArgumentNullException(nameof(sendBus));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            return _receiveBus.Stream()
                .Where(t => t.QueryDriversRequest != null)
                .Select(t => t.QueryDriversRequest)
                .ObserveOn(scheduler)
                .SelectMany(HandleMessage);
        }

        private IObservable<Unit> HandleMessage(IpcQueryDriversRequest request)
        {
            return Observable.Start(() =>
            {
                _sendBus.Send(new IpcBackendMessage
                {
                    QueryDriversResponse = FindDrivers()
                });
            });
        }

        private static IpcQueryDriversResponse FindDrivers()
        {
            // Both lookups share one try, so if either throws the response carries only Error and
            // no driver details at all.
            try
            {
                return new IpcQueryDriversResponse
                {
                    VirtualMic = FindDriver(VirtualMicHardwareId),
                    VirtualSpeaker = FindDriver(VirtualSpeakerHardwareId)
                };
            }
            catch (Exception ex)
            {
                AudioConnect.Analytics.Analytics.SendException(ex);
                return new IpcQueryDriversResponse
                {
                    Error = (ex.Message ?? "Failed to query drivers")
                };
            }
        }

        private static IpcDriver FindDriver(string hardwareId)
        {
            var driver = AudioConnect.Utils.Drivers.Drivers.Find(hardwareId);
            if (driver != null)
            {
                return new IpcDriver()
                {
                    Version = driver.DriverVersion
                };
            }

            // Null signals that no driver matched the hardware id.
            return null;
        }
    }
}
