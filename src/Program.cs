/*
 * Entry point of the backend process. It reads the launch arguments, sets up logging and error
 * reporting, and wires the services to three shared buses before blocking in the IPC client. All
 * services share one event loop scheduler, so their handlers run one at a time on a single thread.
 * An error that ends a service's stream is reported under that service's type name. The process
 * returns 0 once the main process closes the connection.
 */
using System;
using System.Reactive.Concurrency;
using AudioConnect.Analytics;
using AudioConnect.Devices;
using AudioConnect.Ipc;
using AudioConnect.Ipc.Analytics;
using AudioConnect.Ipc.Devices;
using AudioConnect.Ipc.Drivers;
using AudioConnect.Ipc.Messages;
using AudioConnect.Ipc.Network;
using AudioConnect.Ipc.Priority;
using AudioConnect.Ipc.Startup;
using AudioConnect.Network;
using AudioConnect.Priority;
using AudioConnect.Services;
using AudioConnect.Startup;
using AudioConnect.Utils;

namespace AudioConnect
{
    public static class Program
    {
        /// <summary>
        /// Runs until the main process closes the connection. A missing or bad launch argument ends
        /// the process with 1.
        /// </summary>
        public static int Main(string[] args)
        {
            IpcConfig config;
            try
            {
                config = new ArgsReader().Read(args);
            }
            catch (InvalidOperationException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            // This is set before any service starts, so that their log lines reach the file and
            // not only the console.
            Logger.SetLogsFolder(config.LogsFolder);
            if (config.ErrorUserId != null) AnalyticsConfig.EnableErrorReporting(config.AppVersion, config.ErrorUserId);

            var receiveBus = new IpcReceiveMessageBus();
            var sendBus = new IpcSendMessageBus();
            var statusBus = new IpcStatusBus();
            var services = new IStartupService[]
            {
                new AnalyticsStartupService(receiveBus),
                new IpcSourceDevicesService(new AudioSourceStore(new SourceDeviceFactory()), statusBus, sendBus),
                new IpcNetworkInfoService(new NetworkInfoProvider(), statusBus, sendBus),
                new DriversService(receiveBus, sendBus),
                new IpcPriorityService(receiveBus, new ProcessPrioritizer(config.MainProcessId)),
                new IpcWindowsStartupService(receiveBus, sendBus)
            };

            // Every service is subscribed before connecting, so none misses the Ready status.
            var scheduler = new EventLoopScheduler();
            foreach (var service in services)
            {
                // OnNext is empty because the services do their work inside their own operators
                // and the Unit values carry nothing.
                service.Start(scheduler).Subscribe(_ => { },
                    error => AudioConnect.Analytics.Analytics.SendException(error, service.GetType().Name));
            }

            // This call blocks the main thread until the connection closes, while the services
            // keep running on the scheduler's thread.
            new IpcClient(receiveBus, sendBus, statusBus).Run(config.SocketsConfig);
            return 0;
        }
    }
}
