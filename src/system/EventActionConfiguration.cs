/*
 * Holds the actions tied to node modification; a null or empty action array counts as valid, and
 * otherwise every action must pass its own check.
 */
using SmartGanttConfiguration.info;
using System.Linq;
namespace SmartGanttConfiguration.system;

public class EventActionConfiguration
{
    public EventAction[] NodeModifyActions { get; set; }

    public bool IsValid() =>
        NodeModifyActions == null || NodeModifyActions.Length == 0
            || NodeModifyActions.FirstOrDefault(act => !act.IsValid()) == null;
}
