/*
 * Holds serializable delay settings: a visibility flag, a time unit defaulting to "days" and two
 * integer thresholds.
 */
namespace SmartGanttConfiguration;

[Serializable]
public class ActivityDelayConfiguration
{
    public bool EarlyCompletedVisible { get; set; } = false;
    public string TimeUnit { get; set; } = "days";
    public int Delay { get; set; } = 3;
    public int EarlyDelay { get; set; } = 7;
}
