using System;
using System.Reactive;
using System.Reactive.Concurrency;

namespace AudioConnect.Services
{
    /// <summary>
    /// A service started once by the program. Its work runs while the returned stream is
    /// subscribed.
    /// </summary>
    public interface IStartupService
    {
        IObservable<Unit> Start(IScheduler scheduler);
    }
}
