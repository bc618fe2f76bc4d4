using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;

namespace Belrato.Diagnostics.Logging
{
    public static class TaskHandlerExtensions
    {
        #region Static Events

        /// <summary>
        /// Occurs when [task exception raised].
        /// </summary>
        public static event Action<Task> TaskExceptionRaised;

        #endregion

        #region Static Methods

        /// <summary>
        /// Invokes the task exception raised.
        /// </summary>
        /// <param name="task">The task.</param>
        public static void InvokeTaskExceptionRaised(Task task)
        {
            // Copying the delegate to a local first keeps an unsubscribe on another thread from
            // nulling it between the check and the call.
            var raised = TaskExceptionRaised;

            // With no subscribers nothing happens. HandleExceptionAsync raises this event once a
            // faulted task's exceptions are logged.
            if (raised != null)
            {
                raised(task);
            }
        }

        /// <summary>
        ///     Handles a tasks exceptions asynchronously.
        /// </summary>
        /// <param name="task">The task for which to handle exceptions.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>
        ///     The tasks exception handling task.
        /// </returns>
        public static Task HandleExceptionAsync(this Task task, ILog logger = null)
        {
            // A null task is refused here with ArgumentNullException, before ContinueWith.
            __ContractsRuntime.Requires<ArgumentNullException>(task != null, null, "task != null");

            return task.ContinueWith(
                t =>
                    {
                        // The continuation runs on every completion. Canceled and successful tasks
                        // are passed over without logging.
                        if (t.IsFaulted)
                        {
                            HandleAggregateException(t, logger);
                        }
                    });
        }

        /// <summary>
        ///     Handles the aggregate exception.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="logger">The logger.</param>
        private static void HandleAggregateException(Task task, ILog logger = null)
        {
            // Only the top-level inner exceptions are visited, so a nested AggregateException is
            // logged as a single entry.
            task.Exception.Handle(
                innerException =>
                    {
                        if (logger != null)
                        {
                            logger.Fatal(innerException, ExceptionLoggingOptions.Full);
                        }

                        // Returning true marks every inner exception as handled, so nothing is
                        // rethrown even when no logger is given.
                        return true;
                    });

            // Subscribers are notified only after every inner exception has been logged.
            InvokeTaskExceptionRaised(task);
        }

        #endregion
    }
}
