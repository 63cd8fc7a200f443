using PriteTia.Communication.Schedule;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    /// <summary>Turns the site's time schedules into the schedules a controller holds.</summary>
    public static class ScheduleConverter
    {
        /// <summary>
        /// A weekly iCalendar event from the row's start and end times (HHmm) on its days (for example
        /// "MO,TU,WE,TH,FR"), tokened by the row's ID.
        /// </summary>
        public static Schedule ToAxisSchedule(this dboTimeSchedule schedule, DNAFusionDbContext context, int holidaySet)
        {
            return new Schedule
            {
                token = $"schedule{schedule.TimeScheduleID}",
                Name = schedule.Description,
                Standard = "BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\n" +
                           $"DTSTART:19700101T{schedule.StartTime}00\r\nDTEND:19700101T{schedule.EndTime}00\r\n" +
                           $"RRULE:FREQ=WEEKLY;BYDAY={schedule.Days}\r\nEND:VEVENT\r\nEND:VCALENDAR"
            };
        }
    }
}
