/*
 * Holds optional node-modify actions. A null or empty array counts as valid; otherwise every
 * action must pass its own IsValid.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class EventActionConfiguration
{
    public EventAction[]? NodeModifyActions { get; set; }

    public bool IsValid()
    {
        if (NodeModifyActions == null || NodeModifyActions.Length == 0)
        { return true; }

        return NodeModifyActions.FirstOrDefault(act => act.IsValid() == false) == null;
    }
}
