/*
 * Four independent debug flags, all false by default.
 */
namespace SmartGanttConfiguration.system
{
    public class DebugConfiguration
    {
        public bool Log { get; set; }
        public bool Activity { get; set; }
        public bool Method { get; set; }
        public bool Undo { get; set; }
    }
}
