/*
 * Carries a single KeepFixed flag as the copy-and-paste setting for activities.
 */
namespace SmartGanttConfiguration
{
    public class ActivityCopyAndPasteConfiguration
    {
        public bool KeepFixed { get; set; }
    }
}
