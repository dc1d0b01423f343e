/*
 * Stores the unassigned-area sizing as a flag, a time-scale name and a count, and Clone returns a
 * separate copy of all three values.
 */
namespace SmartGanttConfiguration
{
    /// <summary>
    /// The attribute marks the type for runtime serializers that require it.
    /// </summary>
    [System.Serializable]
    public class UnassignedSizeConfiguration
    {
        public bool AdjustSize { get; set; } = false;
        public string TimeScale { get; set; } = "Days";
        public int Count { get; set; } = 60;

        public UnassignedSizeConfiguration Clone()
        {
            return new UnassignedSizeConfiguration()
            {
                AdjustSize = this.AdjustSize,
                TimeScale = this.TimeScale,
                Count = this.Count
            };
        }
    }
}
