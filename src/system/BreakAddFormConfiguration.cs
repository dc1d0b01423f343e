/*
 * Defaults for adding a break: NearestTenMinutes adjustment and DefaultBreakDuration of 60.
 */
namespace SmartGanttConfiguration.system
{
    public class BreakAddFormConfiguration
    {
        public TimeAdjustmentModeCriteria TimeAdjustmentMode { get; set; } = TimeAdjustmentModeCriteria.NearestTenMinutes;
        public int DefaultBreakDuration { get; set; } = 60;
    }
}
