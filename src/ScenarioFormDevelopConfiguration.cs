/*
 * Holds scenario form filters and treats the configuration as valid only when every filter passes
 * its own check.
 */
using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class ScenarioFormDevelopConfiguration
{
    public FilterInfo[] Filters { get; set; }
    public bool IsValid()
    {
        // A null or empty array counts as valid, so unset filters pass.
        if (Filters is null || Filters.Length == 0)
            return true;
        return Filters.FirstOrDefault(f => !f.IsValid()) is null;
    }
    public bool VisibleCopyVersion { get; set; } = true;
}
