/*
 * Holds the fixed end-time settings: an on/off switch, a rounding mode that defaults to Floor, and
 * a Digit value that defaults to 1.
 */
namespace SmartGanttConfiguration
{
    public class ActivityFixedEndTimeConfiguration
    {
        public bool Enabled { get; set; }
        public RoundingModeCriteria RoundingMode { get; set; } = RoundingModeCriteria.Floor;

        public int Digit { get; set; } = 1;
    }
}
