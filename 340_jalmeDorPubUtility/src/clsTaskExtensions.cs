/*
 * Adds ContinueWith shortcuts that run the continuation on the caller's synchronization context,
 * such as a UI thread.
 */
using System;
using System.Threading.Tasks;

namespace jalmeDor.Pub.Utility
{
    public static class clsTaskExtensions
    {
        public static Task ContinueWithSync(
            this Task task,
            Action<Task> continuationFunction)
        {
            // The scheduler is captured at call time, so calling from a thread without a
            // synchronization context throws InvalidOperationException.
            return task.ContinueWith(
                continuationFunction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static Task<TResult> ContinueWithSync<TResult>(
            this Task task,
            Func<Task, TResult> continuationFunction)
        {
            return task.ContinueWith(
                continuationFunction, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
