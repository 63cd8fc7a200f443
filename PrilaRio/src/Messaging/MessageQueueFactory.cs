using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace PrilaRio.Messaging
{
    /// <summary>
    /// Opens the queues between the site server and the drivers. A queue is a folder, named by its
    /// address, under the folder the app setting MessageQueueRoot names (a relative path is taken
    /// from the current folder); a message is a JSON file in it.
    /// </summary>
    public static class MessageQueueFactory
    {
        public const string RootSetting = "MessageQueueRoot";
        public const string DeadLetterSuffix = ".dead";

        public static string Root
        {
            get
            {
                var root = ConfigurationManager.AppSettings[RootSetting];
                if (string.IsNullOrEmpty(root))
                    throw new ConfigurationErrorsException($"The app setting {RootSetting} (the message queue folder) is not set.");
                return Path.GetFullPath(root);
            }
        }

        /// <summary>
        /// The queue a sender writes to; the parameters (a controller's key) follow the name in the
        /// address, e.g. "controller.&lt;key&gt;".
        /// </summary>
        public static IMessageQueue CreateOutbound(string name, object[] parameters = null)
        {
            return new FolderMessageQueue(Address(name, parameters), MessagePattern.PointToPoint);
        }

        /// <summary>
        /// The queue a listener reads from.
        /// </summary>
        public static IMessageQueue CreateInbound(string name, MessagePattern pattern, object[] parameters = null)
        {
            return new FolderMessageQueue(Address(name, parameters), pattern);
        }

        /// <summary>
        /// The queue with the given address; when create is false and the queue does not exist,
        /// null.
        /// </summary>
        public static IMessageQueue CreateDefault(string address, bool create)
        {
            if (!create && !Directory.Exists(Path.Combine(Root, address)))
                return null;
            return new FolderMessageQueue(address, MessagePattern.PointToPoint);
        }

        /// <summary>
        /// Deletes the queue with the messages still on it.
        /// </summary>
        public static void Delete(IMessageQueue queue)
        {
            var folder = Path.Combine(Root, queue.Address);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private static string Address(string name, object[] parameters)
        {
            return parameters == null || parameters.Length == 0
                ? name
                : name + "." + string.Join(".", parameters.Select(p => Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
