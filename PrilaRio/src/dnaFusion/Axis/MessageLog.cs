using System;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// Used for filtering messages to be sent to the trace log
    /// </summary>
    internal class MessageLog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageLog"/> class.
        /// </summary>
        public MessageLog()
        {
            // Arrival time is local time taken when the entry is created; Processed stays at its
            // default until set.
            this.Arrived = DateTime.Now;
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        public string Target { get; set; }

        /// <summary>
        /// Gets or sets the arrived.
        /// </summary>
        /// <value>The arrived.</value>
        public DateTime Arrived { get; set; }

        /// <summary>
        /// Gets or sets the processed.
        /// </summary>
        /// <value>The processed.</value>
        public DateTime Processed { get; set; }

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>The command.</value>
        public string Command { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MessageLog"/> is failed.
        /// </summary>
        /// <value><c>true</c> if failed; otherwise, <c>false</c>.</value>
        public bool Failed { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        public string Error { get; set; }
    }
}
