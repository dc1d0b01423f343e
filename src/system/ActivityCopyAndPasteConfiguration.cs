/*
 * Holds two boolean settings, both false by default.
 */
namespace SmartGanttConfiguration.system
{
    public class ActivityCopyAndPasteConfiguration
    {
        public bool KeepFixed { get; set; }

        public bool InsertBefore { get; set; }
    }
}
