// Stands in for the phone's UI thread: what the app posts back to it (awaited continuations) waits
// in a queue until the phone runs it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Phone
{
    public class MainThread : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new();
        private int _running;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref _running);

        public override void OperationCompleted() => Interlocked.Decrement(ref _running);

        /// <summary>
        /// Runs the queue until the app's handlers have all finished, or one waits on an alert.
        /// </summary>
        public void RunPending(Func<bool> alertShown)
        {
            while (_queue.TryTake(out var work) || (_running > 0 && !alertShown() && _queue.TryTake(out work, Timeout.Infinite)))
            {
                work.Callback(work.State);
            }
        }
    }
}
