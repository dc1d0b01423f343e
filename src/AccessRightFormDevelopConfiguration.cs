/*
 * Holds access-right grid rows and treats the configuration as valid only when every row passes
 * its own check.
 */
using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class AccessRightFormDevelopConfiguration
{
    public RowArg[] AccessRightGridRows { get; set; }
    public bool IsValid()
    {
        // A null or empty array counts as valid, so unset rows pass.
        if (AccessRightGridRows is null || AccessRightGridRows.Length == 0)
            return true;
        return AccessRightGridRows.FirstOrDefault(f => !f.IsValid()) is null;
    }
}
