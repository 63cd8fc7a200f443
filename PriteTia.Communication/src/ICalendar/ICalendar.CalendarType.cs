using System;

#pragma warning disable 1591

namespace PriteTia.Communication.ICalendar {
    /// <summary>
    /// An enumeration of property types for an iCalendar object.
    /// </summary>
    internal enum CalendarType {
        /// <summary>
        /// Object marks a BEGIN line, EndObject marks an END line and Property marks any other
        /// line, so each parsed line falls into exactly one of the three.
        /// </summary>
        Object,
        EndObject,
        Property
    }
}
#pragma warning restore 1591
