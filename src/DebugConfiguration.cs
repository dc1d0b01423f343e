/*
 * Holds four boolean switches, Log, Activity, Method and Undo, each false by default.
 */
namespace SmartGanttConfiguration;

public class DebugConfiguration
{
    public bool Log { get; set; }
    public bool Activity { get; set; }
    public bool Method { get; set; }
    public bool Undo { get; set; }
}
