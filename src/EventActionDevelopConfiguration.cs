/*
 * Holds node-modify event actions and treats the configuration as valid only when every action
 * passes its own check.
 */
using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class EventActionDevelopConfiguration
{
    public EventAction[] NodeModifyActions { get; set; }

    public bool IsValid()
    {
        // A null or empty array counts as valid, so unset actions pass.
        if (NodeModifyActions is null || NodeModifyActions.Length == 0)
            return true;
        return NodeModifyActions.FirstOrDefault(act => !act.IsValid()) is null;
    }
}
