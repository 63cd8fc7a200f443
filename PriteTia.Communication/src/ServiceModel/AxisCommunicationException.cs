/*
 * Defines an exception for communication failures that can carry an optional Detail string beside
 * its message. Constructors that take a detail argument store it, and the others leave Detail
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace PriteTia.Communication.ServiceModel
{
    /// <summary>
    /// PriteTia 과 통신중 예외 처리
    /// </summary>
    [Serializable]
    public class AxisCommunicationException : Exception
    {
        public string Detail { get; private set; }

        public AxisCommunicationException()
        {
        }

        public AxisCommunicationException(string message)
            : base(message)
        {
        }

        public AxisCommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public AxisCommunicationException(string message, string detail)
            : base(message)
        {
            Detail = detail;
        }

        /// <summary>
        /// Keeps both the detail text and the causing exception, so a handler can read Detail and
        /// InnerException together.
        /// </summary>
        public AxisCommunicationException(string message, string detail, Exception innerException)
            : base(message, innerException)
        {
            Detail = detail;
        }

        /// <summary>
        /// Used when a serialized instance is rebuilt. It passes info and context on to the base
        /// Exception constructor.
        /// </summary>
        public AxisCommunicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
