/*
 * Merges the system's address-change and availability-change events into one stream of Unit
 * signals, delivered on the given scheduler. FromEventPattern attaches the handlers for each
 * subscription and removes them when that subscription is disposed. Nothing is emitted until the
 * first change after subscribing, and the stream carries no detail about what changed.
 */
using System;
using System.Net.NetworkInformation;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace AudioConnect.Network
{
    public class NetworkInfoProvider
    {
        /// <summary>
        /// Emits once for each network address or availability change the system reports.
        /// </summary>
        public IObservable<Unit> WatchChanges(IScheduler scheduler)
        {
            var addressChanges = Observable.FromEventPattern<NetworkAddressChangedEventHandler, EventArgs>(
                handler => NetworkChange.NetworkAddressChanged += handler,
                handler => NetworkChange.NetworkAddressChanged -= handler);
            var availabilityChanges = Observable.FromEventPattern<NetworkAvailabilityChangedEventHandler, NetworkAvailabilityEventArgs>(
                handler => NetworkChange.NetworkAvailabilityChanged += handler,
                handler => NetworkChange.NetworkAvailabilityChanged -= handler);

            return addressChanges.Select(_ => Unit.Default)
                .Merge(availabilityChanges.Select(_ => Unit.Default))
                .ObserveOn(scheduler);
        }
    }
}
