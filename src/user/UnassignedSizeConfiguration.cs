/*
 * Serializable sizing settings: an adjust flag, a time scale string that defaults to "Days", and a
 * count that defaults to 60.
 */
using System;

namespace SmartGanttConfiguration.user
{
    [Serializable]
    public class UnassignedSizeConfiguration
    {
        public bool AdjustSize { get; set; }

        public string TimeScale { get; set; } = "Days";

        public int Count { get; set; } = 60;

        /// <summary>
        /// Copies all three values into a new instance, which shares nothing mutable with the
        /// original.
        /// </summary>
        public UnassignedSizeConfiguration Clone()
        {
            return new UnassignedSizeConfiguration
            {
                AdjustSize = AdjustSize,
                TimeScale = TimeScale,
                Count = Count
            };
        }
    }
}
