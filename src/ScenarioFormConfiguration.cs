/*
 * Holds a copy-version visibility flag and optional filters. IsValid accepts a null or empty array
 * and otherwise requires every filter to pass its IsValid.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class ScenarioFormConfiguration
{
    public bool VisibleCopyVersion { get; set; } = true;

    public FilterInfo[]? Filters { get; set; }

    public bool IsValid()
    {
        if (Filters == null || Filters.Length == 0)
        { return true; }

        return Filters.FirstOrDefault(f => f.IsValid() == false) == null;
    }
}
