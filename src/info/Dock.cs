/*
 * Gantt chart placement choice; CampaignDisplayInfo defaults it to Top.
 */
namespace SmartGanttConfiguration.info
{
    public enum Dock
    {
        Top,
        Down
    }
}
