/*
 * Holds iCalendar tokens in one place: component names (the V-prefixed ones), property and
 * parameter names, fixed property values, and the lexical line end and folding whitespace codes.
 * Each member is a compile-time const, so its value is copied into every use site at build time.
 * Some constants share a spelling but play different roles, such as a property name and a value of
 * another property, so pick the constant by role rather than by text.
 */
using System;
using System.Text;

#pragma warning disable 1591

namespace PriteTia.Communication.ICalendar {
    /// <summary>
    /// A class containing names of iCalendar elements and properties.
    /// </summary>
    internal static class CalendarConstants {
        // iCalendar Properties
        public const string Action = "ACTION";
        /// <summary>
        /// An alarm component nests inside an event or to-do and is driven by TRIGGER, ACTION,
        /// REPEAT and DURATION.
        /// </summary>
        public const string Alarm = "VALARM";
        // ASCII Codes
        public const int AsciiSpaceCode = 32;
        /// <summary>
        /// Together with the space code, this marks a folded line: iCalendar breaks a long content
        /// line with CRLF followed by one space or tab.
        /// </summary>
        public const int AsciiTabCode = 9;
        public const string Attach = "ATTACH";
        public const string Attendee = "ATTENDEE";
        public const string AudioValue = "AUDIO";
        /// <summary>
        /// A component is written as BEGIN:NAME followed by its content and then END:NAME, and
        /// every BEGIN needs an END with the same name.
        /// </summary>
        public const string Begin = "BEGIN";
        /// <summary>
        /// The BY-prefixed names, FREQ, INTERVAL, COUNT, UNTIL and WKST are parts of an RRULE
        /// value, joined as NAME=value pairs separated by semicolons.
        /// </summary>
        public const string ByDay = "BYDAY";
        public const string ByHour = "BYHOUR";
        public const string ByMinute = "BYMINUTE";
        public const string ByMonth = "BYMONTH";
        public const string ByMonthDay = "BYMONTHDAY";
        public const string BySecond = "BYSECOND";
        public const string BySetPos = "BYSETPOS";
        public const string ByWeekNo = "BYWEEKNO";
        public const string ByYearDay = "BYYEARDAY";
        public const string CalScale = "CALSCALE";
        /// <summary>
        /// GREGORIAN is the only calendar scale iCalendar defines, and it applies when CALSCALE is
        /// absent.
        /// </summary>
        public const string CalScaleValue = "GREGORIAN";
        /// <summary>
        /// The value keeps the double-L spelling that STATUS uses, even though the member name does
        /// not.
        /// </summary>
        public const string CanceledValue = "CANCELLED";
        public const string Category = "CATEGORIES";
        public const string Class = "CLASS";
        public const string Comment = "COMMENT";
        /// <summary>
        /// CN, DIR, SENT-BY, RELATED, ENCODING and VALUE are parameters, written after a semicolon
        /// on a property line.
        /// </summary>
        public const string CommonName = "CN";
        public const string Completed = "COMPLETED";
        /// <summary>
        /// This has the same text as Completed: that one names the completion-time property, while
        /// this one is a STATUS value.
        /// </summary>
        public const string CompletedValue = "COMPLETED";
        public const string ConfirmedValue = "CONFIRMED";
        public const string Contact = "CONTACT";
        public const string Count = "COUNT";
        public const string Created = "CREATED";
        public const string DateTimeEnd = "DTEND";
        public const string DateTimeStart = "DTSTART";
        /// <summary>
        /// DATE-TIME and DATE go in the VALUE parameter to choose between a timestamp and a
        /// whole-day value.
        /// </summary>
        public const string DateTimeValue = "DATE-TIME";
        public const string DateValue = "DATE";
        /// <summary>
        /// Used for marking DST as existing, but active or not.
        /// </summary>
        public const string Daylight = "DAYLIGHT";
        public const string Description = "DESCRIPTION";
        public const string Dir = "DIR";
        public const string DisplayValue = "DISPLAY";
        public const string DraftValue = "DRAFT";
        public const string Due = "DUE";
        public const string Duration = "DURATION";
        public const string EmailValue = "EMAIL";
        public const string Encoding = "ENCODING";
        /// <summary>
        /// Terminates an iCalendar element.
        /// </summary>
        public const string End = "END";
        public const string Event = "VEVENT";
        /// <summary>
        /// Specifies excepted event dates in a recurrence.
        /// </summary>
        public const string ExceptionDate = "EXDATE";
        /// <summary>
        /// EXRULE uses the RRULE grammar, but the occurrences it yields are removed from the
        /// recurrence set.
        /// </summary>
        public const string ExceptionRule = "EXRULE";
        public const string FinalValue = "FINAL";
        public const string FreeBusy = "VFREEBUSY";
        public const string Frequency = "FREQ";
        public const string Geo = "GEO";
        public const string InProcessValue = "IN-PROCESS";
        public const string Interval = "INTERVAL";
        public const string Journal = "VJOURNAL";
        public const string LastModified = "LAST-MODIFIED";
        public const string Location = "LOCATION";
        /// <summary>
        /// ORGANIZER and ATTENDEE hold calendar addresses written as a MAILTO: URI.
        /// </summary>
        public const string MailScheme = "MAILTO";
        public const string Method = "METHOD";
        public const string MethodValue = "PUBLISH";
        public const string NeedsActionValue = "NEEDS-ACTION";
        /// <summary>
        /// Every content line, including the last one, ends with CR LF.
        /// </summary>
        public const string NewLine = "\r\n";
        public const string OpaqueValue = "OPAQUE"; 
        public const string Organizer = "ORGANIZER";
        /// <summary>
        /// This name carries a hyphen, as iCalendar requires.
        /// </summary>
        public const string PercentComplete = "PERCENT-COMPLETE";
        /// <summary>
        /// PRIORITY takes 0 to 9, where 0 means undefined, 1 is the highest and 9 the lowest.
        /// </summary>
        public const string Priority = "PRIORITY";
        public const string ProcedureValue = "PROCEDURE";
        public const string ProductId = "PRODID";
        public const string ProductIdValue = "-//PrilaRio//NONSGML PriteTia Communications//EN";
        public const string Resource = "RESOURCE";
        public const string ResourceName = "RESOURCENAME";
        public const string DisplayName = "DISPLAYNAME";
        public const string CategoryName = "CATEGORYNAME";
        public const string Importance = "IMPORTANCE";
        public const string TimeMarker = "TIMEMARKER";
        public const string TimeMarkerName = "TIMEMARKERNAME";
        public const string ResourceType = "RESOURCETYPE";
        public const string RecurrenceDate = "RDATE";
        // DDAY internal properties        
        public const string RecurrenceEvaluationMode = "X-DDAY-ICAL-RECURRENCE-EVALUATION-MODE";
        public const string RecurrenceId = "RECURRENCE-ID";
        // DDAY internal properties
        public const string RecurrenceRestriction = "X-DDAY-ICAL-RECURRENCE-RESTRICTION";
        /// <summary>
        /// Specifies a recurrence rule for an iCalendar element.
        /// </summary>
        public const string RecurrenceRule = "RRULE";
        public const string Related = "RELATED";
        public const string RelatedTo = "RELATED-TO";
        public const string Repeat = "REPEAT";
        public const string RequestStatus = "REQUEST-STATUS";
        public const string Resources = "RESOURCES";
        public const string SentBy = "SENT-BY";
        /// <summary>
        /// SEQUENCE counts revisions starting at 0, so a higher value supersedes an older copy with
        /// the same UID.
        /// </summary>
        public const string Sequence = "SEQUENCE";
        /// <summary>
        /// STANDARD and DAYLIGHT are subcomponents of VTIMEZONE, and each carries its own offsets
        /// and a start.
        /// </summary>
        public const string Standard = "STANDARD";
        public const string Status = "STATUS";
        public const string Summary = "SUMMARY";
        public const string TentativeValue = "TENTATIVE";
        public const string Timestamp = "DTSTAMP";
        public const string TimeZone = "VTIMEZONE";
        public const string TimeZoneId = "TZID";
        public const string TimeZoneName = "TZNAME";
        /// <summary>
        /// An offset is written as a sign followed by hours and minutes, for example -0500 for five
        /// hours behind UTC.
        /// </summary>
        public const string TimeZoneOffsetFrom = "TZOFFSETFROM";
        public const string TimeZoneOffsetTo = "TZOFFSETTO";
        public const string TimeZoneUrl = "TZURL";
        public const string ToDo = "VTODO";
        /// <summary>
        /// TRANSP takes OPAQUE or TRANSPARENT, and TRANSPARENT leaves the time free in busy-time
        /// searches.
        /// </summary>
        public const string Transparency = "TRANSP";
        public const string TransparentValue = "TRANSPARENT";
        public const string Trigger ="TRIGGER";
        public const string UniqueId = "UID";
        public const string Until = "UNTIL";
        public const string Url = "URL";
        /// <summary>
        /// The type of a parameter/property.
        /// </summary>
        public const string Value = "VALUE";
        /// <summary>
        /// An iCalendar element begins with 'BEGIN:VCALENDAR'.
        /// </summary>
        public const string VCalendar = "VCALENDAR";
        public const string Version = "VERSION";
        /// <summary>
        /// The version value of the iCalendar element.
        /// </summary>
        public const string VersionValue = "2.0";
        /// <summary>
        /// WKST names the first weekday as a two-letter code such as MO, which shifts how weekly
        /// BYDAY or BYWEEKNO rules expand.
        /// </summary>
        public const string WeekStart = "WKST";
    }
}
#pragma warning restore 1591
