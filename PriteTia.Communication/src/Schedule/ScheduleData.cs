// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace PriteTia.Communication.Schedule
{
    /// <summary>
    /// Gives attribute arguments in both schedule files one constant for the schedule service's
    /// namespace.
    /// </summary>
    internal static class ScheduleNamespace
    {
        internal const string Uri = "http://www.onvif.org/ver10/schedule/wsdl";
    }

    // Data types of the ONVIF schedule service. Members without a typed property are kept in
    // Any/AnyAttr, so a schedule read from the device and sent back keeps what the device gave.

    [Serializable, XmlType(Namespace = ScheduleNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class ServiceCapabilities
    {
        /// <summary>
        /// Capability values are attributes; one missing from the reply stays 0, and a missing flag
        /// stays false.
        /// </summary>
        [XmlAttribute] public uint MaxLimit { get; set; }
        [XmlAttribute] public uint MaxSchedules { get; set; }
        [XmlAttribute] public uint MaxTimePeriodsPerDay { get; set; }
        [XmlAttribute] public uint MaxSpecialDayGroups { get; set; }
        [XmlAttribute] public uint MaxDaysInSpecialDayGroup { get; set; }
        [XmlAttribute] public uint MaxSpecialDaysSchedules { get; set; }
        [XmlAttribute] public bool ExtendedRecurrenceSupported { get; set; }
        [XmlAttribute] public bool SpecialDaysSupported { get; set; }
        [XmlAttribute] public bool StateReportingSupported { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    /// <summary>
    /// XmlInclude lets a member typed ScheduleInfo carry a Schedule through xsi:type and be read
    /// back as a Schedule.
    /// </summary>
    [Serializable, XmlType(Namespace = ScheduleNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlInclude(typeof(Schedule))]
    public class ScheduleInfo : DataEntity
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    [Serializable, XmlType(Namespace = ScheduleNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class TimePeriod
    {
        /// <summary>
        /// DataType time writes only the time of day, so the date part of From is not sent.
        /// </summary>
        [XmlElement(DataType = "time")] public System.DateTime From { get; set; }
        [XmlElement(DataType = "time")] public System.DateTime Until { get; set; }
        /// <summary>
        /// With UntilSpecified false, Until is not written; a period with From 08:00 and no Until
        /// goes out with From only. XmlSerializer sets this flag when reading a reply that has
        /// Until.
        /// </summary>
        [XmlIgnore] public bool UntilSpecified { get; set; }
    }

    [Serializable, XmlType(Namespace = ScheduleNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SpecialDaysSchedule
    {
        /// <summary>
        /// Names the special-day group whose days the time ranges below apply to.
        /// </summary>
        public string GroupToken { get; set; }
        /// <summary>
        /// Each range is written as its own TimeRange element.
        /// </summary>
        [XmlElement("TimeRange")] public TimePeriod[] TimeRange { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// A schedule: its iCalendar text (Standard) and its special-day schedules.
    /// </summary>
    [Serializable, XmlType(Namespace = ScheduleNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Schedule : ScheduleInfo
    {
        /// <summary>
        /// The schedule text is carried as an opaque string; nothing here parses or checks it.
        /// </summary>
        public string Standard { get; set; }
        [XmlElement("SpecialDays")] public SpecialDaysSchedule[] SpecialDays { get; set; }
        /// <summary>
        /// Unknown child elements of a schedule are kept here so they go back to the device
        /// unchanged.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }
}
