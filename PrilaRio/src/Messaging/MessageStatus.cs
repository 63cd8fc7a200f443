using System;

namespace PrilaRio.Messages
{
    /// <summary>
    /// The progress of one command, sent back to the site server on the "status" queue.
    /// </summary>
    public class MessageStatus
    {
        public string Command { get; set; }

        public object Params { get; set; }

        public Guid Controller { get; set; }

        public DateTime Started { get; set; }

        public DateTime? Stopped { get; set; }

        public string Station { get; set; }

        public int Tag { get; set; }

        public bool Successful { get; set; }

        public bool Failed { get; set; }

        public bool Expired { get; set; }

        public string Message { get; set; }

        public string FailedMessageHandler { get; set; }

        public bool WillRetry { get; set; }
    }
}
