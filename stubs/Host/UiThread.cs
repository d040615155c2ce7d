// Stand-in for a phone's main thread: one thread that runs the work posted to it in order.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Host
{
    public sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        // An exception thrown by posted work, such as an async void handler's; the running
        // Run(...) fails with it.
        Exception failure;

        public UiThread()
        {
            thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var work in queue.GetConsumingEnumerable())
                {
                    try { work(); }
                    catch (Exception e) { failure = e; Console.Error.WriteLine(e); }
                }
            }) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        /// <summary>Runs the work on this thread and completes when it, and what it awaits, ends.</summary>
        public Task Run(Func<Task> work)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            queue.Add(async () =>
            {
                failure = null;
                try { await work(); }
                catch (Exception e) { failure = e; }
                if (failure == null)
                    done.SetResult(true);
                else
                    done.SetException(failure);
            });
            return done.Task;
        }

        public Task Run(Action work) => Run(() => { work(); return Task.CompletedTask; });
    }
}
