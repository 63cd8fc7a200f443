using System;
using System.Threading;
using System.Threading.Tasks;

namespace System
{
    /// <summary>
    /// Provides extensions for a <see cref="Action"/>.
    /// </summary>
    public static class ActionExtensions
    {
        /// <summary>
        /// Executes an <see cref="Action"/> repeatedly at a fixed interval.
        /// </summary>
        /// <param name="action"><see cref="Action"/> to execute.</param>
        /// <param name="interval"><see cref="TimeSpan"/> representing the interval.</param>
        /// <param name="cancellationToken"><see cref="CancellationToken"/> used to cancel the repeated execution.</param>
        /// <returns><see cref="Task"/> representing the operation.</returns>
        public static async Task RepeatEvery(this Action action, TimeSpan interval, CancellationToken cancellationToken)
        {
            // The action runs once before the first wait, so it fires immediately and then once
            // per interval; a token already cancelled runs it zero times.
            while (!cancellationToken.IsCancellationRequested)
            {
                // An exception from the action is not caught here and ends the loop, faulting the
                // returned task.
                action();

                try
                {
                    // Cancelling during the wait ends the loop quietly instead of faulting the
                    // task.
                    await Task.Delay(interval, cancellationToken);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
        }
    }
}
