/*
 * Serializable holder of a time unit string, "days" by default, and two integer delays that
 * default to 3 and 7.
 */
using System;

namespace SmartGanttConfiguration.system
{
    [Serializable]
    public class ActivityDelayConfiguration
    {
        public string TimeUnit { get; set; } = "days";

        public int Delay { get; set; } = 3;

        public int EarlyDelay { get; set; } = 7;

        public bool EarlyCompletedVisible { get; set; }
    }
}
