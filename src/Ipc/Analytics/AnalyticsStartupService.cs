/*
 * Applies error-reporting opt-in and opt-out messages from the IPC receive bus on the given
 * scheduler.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Analytics;
using AudioConnect.Ipc.Messages;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Analytics
{
    public class AnalyticsStartupService : IStartupService
    {
        private readonly IpcReceiveMessageBus _receiveBus;

        public AnalyticsStartupService(IpcReceiveMessageBus receiveBus)
        {
            _receiveBus = receiveBus;
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            return _receiveBus.Stream()
                .Where(t => t.EnableErrorReporting != null || t.DisableErrorReporting != null)
                .DistinctUntilChanged(IsEnabled)
                .ObserveOn(scheduler)
                .Do(OnMessage)
                .Select(_ => Unit.Default);
        }

        private static bool IsEnabled(IpcJvmMessage t) => t.EnableErrorReporting != null;

        private static void OnMessage(IpcJvmMessage message)
        {
            // When a message carries both fields, enabling wins, consistent with IsEnabled.
            if (message.EnableErrorReporting != null)
            {
                AnalyticsConfig.EnableErrorReporting(message.EnableErrorReporting.AppVersion,
                    message.EnableErrorReporting.RandomUserId);
            }
            else
            {
                AnalyticsConfig.DisableErrorReporting();
            }
        }
    }
}
