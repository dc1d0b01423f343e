/*
 * Holds an enabled flag, a rounding mode that defaults to Floor, and a digit count that defaults
 * to 1.
 */
namespace SmartGanttConfiguration.system
{
    public class ActivityFixedEndTimeConfiguration
    {
        public bool Enabled { get; set; }

        public RoundingModeCriteria RoundingMode { get; set; } = RoundingModeCriteria.Floor;

        public int Digit { get; set; } = 1;
    }
}
