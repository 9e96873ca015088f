using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace AudioConnect.Utils
{
    /// <summary>
    /// Hands each message sent to every current subscriber. Send may be called from several threads
    /// at once; the subscribers still see one message at a time.
    /// </summary>
    public class RxBus<T>
    {
        private readonly ISubject<T> _subject = Subject.Synchronize(new Subject<T>());

        public IObservable<T> Stream()
        {
            return _subject.AsObservable();
        }

        public void Send(T message)
        {
            _subject.OnNext(message);
        }
    }
}
