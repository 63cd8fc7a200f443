/*
 * Defines the commands as classes nested in Command, each a MessageBase, so each carries Station,
 * Tag and Expires, and its ToString gives the class name. The queue writes the body's type
 * alongside it, so a receiver gets back the same nested class and can choose its action by type.
 */
using PrilaRio.Messages;

namespace PriteTia
{
    /// <summary>
    /// The commands the site server sends to a controller's queue.
    /// </summary>
    public static class Command
    {
        public class Connect : MessageBase
        {
            public bool Reset { get; set; }
        }

        public class Reconnect : MessageBase
        {
            public bool Reset { get; set; }
        }

        public class Disconnect : MessageBase
        {
        }

        public class Download : MessageBase
        {
            public bool Reset { get; set; }
        }

        public class DownloadTimeSchedules : MessageBase
        {
        }

        public class ResetSettings : MessageBase
        {
        }

        public class ClearDeadLetter : MessageBase
        {
        }

        public class ExecuteMethod : MessageBase
        {
            public string Method { get; set; }

            /// <summary>
            /// Object-typed elements keep their $type through the queue's serializer, so they come
            /// back as the types sent.
            /// </summary>
            public object[] Parameters { get; set; }
        }

        public class LogConfiguration : MessageBase
        {
        }

        public class SendStatus : MessageBase
        {
        }

        public class SetDateTime : MessageBase
        {
        }

        public class UpdatePanel : MessageBase
        {
        }

        public class UpgradeFirmware : MessageBase
        {
            public string Firmware { get; set; }
        }
    }
}
