using System;

namespace PrilaRio.Messages
{
    /// <summary>
    /// A command sent to a driver: the station that sent it, the sender's tag for the command's
    /// status (a status is sent back only for Tag > -1) and the time after which it is dropped.
    /// </summary>
    public interface IMessage
    {
        string Station { get; set; }

        int Tag { get; set; }

        DateTime? Expires { get; set; }
    }

    /// <summary>
    /// A message that may skip the minimum firmware check.
    /// </summary>
    public interface IMessageVersionCheck
    {
        bool SkipVersionCheck { get; }
    }

    /// <summary>
    /// The members every command shares; a command is named by its class.
    /// </summary>
    public abstract class MessageBase : IMessage
    {
        public string Station { get; set; }

        public int Tag { get; set; }

        public DateTime? Expires { get; set; }

        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
