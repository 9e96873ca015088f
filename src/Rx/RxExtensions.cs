using System;
using System.Reactive.Linq;
using AudioConnect.Utils;

namespace AudioConnect.Rx
{
    public static class RxExtensions
    {
        /// <summary>
        /// Maps each value to a stream and follows only the newest one, dropping the previous.
        /// </summary>
        public static IObservable<TResult> SwitchMap<TSource, TResult>(this IObservable<TSource> source,
            Func<TSource, IObservable<TResult>> selector)
        {
            return source.Select(selector).Switch();
        }

        /// <summary>
        /// On error, logs it and subscribes again after the delay, as often as it fails.
        /// </summary>
        public static IObservable<T> DelayedRetry<T>(this IObservable<T> source, TimeSpan delay)
        {
            return source.RetryWhen(errors => errors
                .Do(error => Logger.Warn($"Stream failed, retrying in {delay}: {error}"))
                .SelectMany(_ => Observable.Timer(delay)));
        }
    }
}
