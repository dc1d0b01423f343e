/*
 * Holds settings-form visibility flags that default to true and two optional arrays, display label
 * columns and gantt settings, each with its own emptiness helper. IsValid treats a null or empty
 * array as valid. Otherwise it returns false as soon as either array has an element whose IsValid
 * fails, checking label columns first.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class SettingFormConfiguration
{
    public bool VisibleAdminPage { get; set; } = true;
    
    public bool VisibleGanttLoadInaccessibleDataCheckBox { get; set; } = true;

    public bool VisibleGanttModifyInaccessibleDataCheckBox { get; set; } = true;

    public DetailedColumn[]? DisplayLabelColumns { get; set; }

    public FilterInfo[]? GanttSettings { get; set; }

    public bool IsDisplayLabelColumnsEmpty()
    {
        return DisplayLabelColumns == null || DisplayLabelColumns.Length == 0;
    }

    public bool IsGanttSettingsEmpty()
    {
        return GanttSettings == null || GanttSettings.Length == 0;
    }

    public bool IsValid()
    {
        if (IsDisplayLabelColumnsEmpty() == false && DisplayLabelColumns?.FirstOrDefault(c => c.IsValid() == false) != null)
        { return false; }

        if (IsGanttSettingsEmpty() == false && GanttSettings?.FirstOrDefault(c => c.IsValid() == false) != null)
        { return false; }

        return true;
    }
}
