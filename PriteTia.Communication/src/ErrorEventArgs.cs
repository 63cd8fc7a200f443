using System;
using System.Threading.Tasks;

namespace PriteTia.Communication
{
    /// <summary>
    /// A failed client call: the error, the task it came from (if any), and the handling a listener
    /// chooses. A listener that sets Handled has the final word.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception, Task task)
        {
            Exception = exception;
            Task = task;
            TaskName = task != null ? $"Task {task.Id}" : exception?.TargetSite?.Name;
            Handling = ErrorHandling.Retry;
        }

        public Exception Exception { get; }

        public Task Task { get; }

        public string TaskName { get; set; }

        public bool Handled { get; set; }

        public ErrorHandling Handling { get; set; }
    }
}
