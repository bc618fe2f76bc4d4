using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;

namespace Belrato.Diagnostics.Logging
{
    /// <summary>
    /// If an unhandled exception is thrown in a task, it fails silently.
    /// One option is to call result, which throws an AggregateException.
    /// A nicer option is to use an extension method that "handles" (swallows)
    /// the exception, but forces it to log the error.
    /// </summary>
    public static class TaskHandlerExtensions
    {
        /// <summary>
        /// This event will be raised whenever a AggregateException of a task has been handled.
        /// </summary>
        public static event Action<Task> TaskExceptionRaised;

        /// <summary>
        /// Copying the handler to a local avoids a race with a subscriber detaching between the
        /// null check and the call.
        /// </summary>
        public static void InvokeTaskExceptionRaised(Task task)
        {
            var handler = TaskExceptionRaised;
            if (handler != null)
            {
                handler(task);
            }
        }

        /// <param name="logger">the logger that will be used to log any errors.</param>
		public static Task HandleExceptionAsync(this Task task, ILog logger = null)
		{
            __ContractsRuntime.Requires<ArgumentNullException>(task != null, null, "task != null");

            // A task that has already faulted is handled at once, on the caller's thread;
            // otherwise a continuation checks it when it completes.
            if (task.IsFaulted)
            {
                // the task was completed synchronously and faulted
                HandleAggregateException(task, logger);
            }
            else
            {
                task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        HandleAggregateException(t, logger);
                    }
                });
            }

			// The same task is returned so calls can be chained; the continuation is not returned
			// and is not awaited.
			return task;
		}

		private static void HandleAggregateException(Task task, ILog logger = null)
		{
            if (logger == null)
            {
                // Called here, the stack frame belongs to this class, so the fallback logger is
                // named after TaskHandlerExtensions rather than the task's owner.
                logger = LogManager.GetCurrentClassLogger();
            }

			// Each inner exception is logged at Fatal with full details and marked handled, so the
			// task's exception is treated as observed.
			task.Exception.Handle(innerException =>
			{
                if (logger != null)
                {
                    logger.Fatal(innerException, ExceptionLoggingOptions.Full);
                }

				return true; // mark the exception as handled, so it won't be raised by ".Wait" etc.
			});

            // Subscribers are notified only after every inner exception has been logged.
            InvokeTaskExceptionRaised(task);
		}
    }
}
