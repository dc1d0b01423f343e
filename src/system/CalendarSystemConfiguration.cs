/*
 * Holiday start-time settings, both flags off by default, HolidayStartTime defaulting to 9.
 */
namespace SmartGanttConfiguration.system
{
    public class CalendarSystemConfiguration
    {
        public bool UseHolidayDayStartTime { get; set; } = false;
        public bool UseHolidayStartTime { get; set; } = false;
        public int HolidayStartTime { get; set; } = 9;
    }
}
