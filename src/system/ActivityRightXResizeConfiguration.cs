/*
 * Resize settings for activities: two enable flags, a rounding mode, a digit count, a step size
 * and two mode enums.
 */
namespace SmartGanttConfiguration.system
{
    public class ActivityRightXResizeConfiguration
    {
        public bool ActivityEnabled { get; set; }

        public bool ReadOnlyActivityEnabled { get; set; } = true;

        /// <summary>
        /// True when either flag is set, so it is true under the defaults.
        /// </summary>
        public bool IsResizeable => ReadOnlyActivityEnabled || ActivityEnabled;

        public RoundingModeCriteria RoundingMode { get; set; }

        public int Digit { get; set; } = 1;

        public int TimeUnitsPerStep { get; set; } = 10;

        public RightResizeQuantityModeCriteria QuantityMode { get; set; }

        public TimeSnapModeCriteria TimeSnapMode { get; set; }
    }
}
