namespace Library.Extensions
{
    using System;
    using System.Reactive.Concurrency;
    using System.Reactive.Disposables;
    using System.Threading;
    using System.Threading.Tasks;

    public static class SchedulerExtensions
    {
        /// <summary>
        ///     Schedules an action to be executed after dueTime.<br />
        ///     If the optional dueTime is not specified, immediate execution is asssumed.
        /// </summary>
        /// <param name="scheduler">Scheduler to execute the action on.</param>
        /// <param name="action">Action to execute.</param>
        /// <param name="dueTime">
        /// Relative time after which to execute the action. Pass null for immediate execution. Default null
        /// </param>
        public static void Schedule(this IScheduler scheduler, Action action, TimeSpan? dueTime = null)
        {
            if (scheduler == null)
            {
                throw new ArgumentNullException(nameof(scheduler));
            }

            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            // The action runs once per schedule; the schedule's own disposable is discarded, so
            // the work cannot be cancelled by the caller.
            Func<IScheduler, object, IDisposable> function = (t, x) =>
            {
                action();
                return Disposable.Empty;
            };

            // due time was NOT given
            if (dueTime == null)
            {
                // The generic overload with an explicit state is used to reach the scheduler's
                // state-passing form without recursion into this method.
                scheduler.Schedule<object>(null, function);
            }

            // have due time
            else
            {
                // Relative due time; a zero or negative TimeSpan runs as soon as the scheduler
                // allows.
                scheduler.Schedule(null, dueTime.Value, function);
            }
        }

        /// <summary>
        ///     Schedules a Task-based asynchronous operation.<br />
        ///     If the optional dueTime is not specified, immediate execution is assumed.
        /// </summary>
        /// <param name="scheduler">Scheduler to execute the action on.</param>
        /// <param name="taskFactory">
        ///     A task factory function.
        /// </param>
        /// <param name="dueTime">
        /// Relative time after which to execute the action. Pass null for immediate execution. Default null
        /// </param>
        public static void ScheduleAsync(this IScheduler scheduler, Func<Task> taskFactory, TimeSpan? dueTime = null)
        {
            // The adapter ignores the cancellation token, so the factory's task cannot observe
            // scheduler cancellation.
            ScheduleAsync( scheduler, _ => taskFactory(), dueTime );
        }

        /// <summary>
        ///     Schedules a Task-based asynchronous operation.<br />
        ///     If the optional dueTime is not specified, immediate execution is assumed.
        /// </summary>
        /// <param name="scheduler">Scheduler to execute the action on.</param>
        /// <param name="taskFactory">
        ///     A task factory function that receives a cancellation token.
        /// </param>
        /// <param name="dueTime">
        /// Relative time after which to execute the action. Pass null for immediate execution. Default null
        /// </param>
        public static void ScheduleAsync(this IScheduler scheduler, Func<CancellationToken, Task> taskFactory, TimeSpan? dueTime = null)
        {
            if (scheduler == null)
            {
                throw new ArgumentNullException(nameof(scheduler));
            }

            if (taskFactory == null)
            {
                throw new ArgumentNullException(nameof(taskFactory));
            }

            // Exceptions from the task surface through the scheduler's async machinery, not to the
            // caller of this method, which returns immediately.
            Func<IScheduler, object, CancellationToken, Task> function = async (_, __, cancel) =>
            {
                await taskFactory( cancel );
            };

            // due time was NOT given
            if (dueTime == null)
            {
                // Calls the static Rx Scheduler helper explicitly, because an extension call here
                // would resolve back to this class.
                Scheduler.ScheduleAsync( scheduler, null, function );
            }

            // have due time
            else
            {
                Scheduler.ScheduleAsync( scheduler, null, dueTime.Value, function );
            }
        }
    }
}
