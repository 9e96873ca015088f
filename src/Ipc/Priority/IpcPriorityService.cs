/*
 * Applies process priority requests from the JVM side. Start listens on the receive bus, keeps
 * only messages that carry a ChangeProcessPriority payload and, on the given scheduler, starts the
 * prioritizer when ShouldBeIncreased is true and stops it otherwise. Every other message is
 * dropped.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Priority;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Priority
{
    /// <summary>
    /// Service which prioritizes whole application
    /// </summary>
    public class IpcPriorityService : IStartupService
    {
        private readonly IpcReceiveMessageBus _bus;
        private readonly ProcessPrioritizer _processPrioritizer;

        public IpcPriorityService(IpcReceiveMessageBus bus, ProcessPrioritizer processPrioritizer)
        {
            _bus = bus ?? throw new ArgumentNullException(nameof(bus));
            _processPrioritizer = processPrioritizer ?? throw new ArgumentNullException(nameof(processPrioritizer));
        }

        /// <inheritdoc />
        public IObservable<Unit> Start(IScheduler scheduler)
        {
            // ObserveOn moves the prioritizer calls onto the caller's scheduler rather than the
            // thread that publishes on the bus.
            return _bus.Stream()
                       .ObserveOn(scheduler)
                       .Where(IsPrioritizeMessage)
                       .Do(message =>
                           {
                               // A false flag, which is also the proto3 default when the field is
                               // unset, leads to Stop.
                               if (message.ChangeProcessPriority.ShouldBeIncreased)
                               {
                                   _processPrioritizer.Start();
                               }
                               else
                               {
                                   _processPrioritizer.Stop();
                               }
                           })
                       .Select(_ => Unit.Default);
        }

        /// <summary>
        /// The payload sits in the envelope's oneof, so it is null whenever another case, or none,
        /// is set.
        /// </summary>
        private static bool IsPrioritizeMessage(IpcJvmMessage message)
        {
            return message.ChangeProcessPriority != null;
        }
    }
}
