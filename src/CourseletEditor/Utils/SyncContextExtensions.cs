using System;
using System.Threading;

namespace CourseletEditor.Utils
{
    public static class SyncContextExtensions
    {
        /// <summary>
        /// Runs action on the context once after delay; the period of -1 ms stops the timer from
        /// repeating.
        /// </summary>
        public static void Post(this SynchronizationContext context, TimeSpan delay, Action action)
        {
            Timer timer = null;

            timer = new Timer(
                _ =>
                {
                    // The timer is disposed in its own callback, and capturing it there keeps it
                    // alive until it fires.
                    timer.Dispose();
                    context.Post(__ => action(), null);
                },
                null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            // Started only once it is stored, so the callback never finds it null.
            timer.Change(delay, TimeSpan.FromMilliseconds(-1));
        }
    }
}
