/*
 * An exception type with the usual constructor set: empty, message, message plus cause, and a
 * deserialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace PriteTia.Communication.ICalendar
{
    [Serializable]
    public class CalendarParseException : Exception
    {
        public CalendarParseException()
        {
        }

        public CalendarParseException(string message) : base(message)
        {
        }

        /// <summary>
        /// The inner exception keeps the underlying failure available for callers that catch this
        /// type.
        /// </summary>
        public CalendarParseException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception during binary deserialization; the base class restores the
        /// message and inner exception.
        /// </summary>
        protected CalendarParseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
