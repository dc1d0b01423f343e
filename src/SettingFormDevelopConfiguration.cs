/*
 * Settings-form options: label columns, gantt filter settings, and three visibility flags. The two
 * arrays default to null, and a null or empty array counts as nothing to check. IsValid fails only
 * when a present entry fails its own validation.
 */
using SmartGanttConfiguration.info;
namespace SmartGanttConfiguration
{
    public class SettingFormDevelopConfiguration
    {
        public ColumnInfo[] DisplayLabelColumns { get; set; }

        public FilterInfo[] GanttSettings { get; set; }

        public bool VisibleAdminPage { get; set; } = true;
        public bool VisibleGanttLoadInaccessibleDataCheckBox { get; set; } = true;
        public bool VisibleGanttModifyInaccessibleDataCheckBox { get; set; } = true;

        public bool IsDisplayLabelColumnsEmpty()
        {
            return DisplayLabelColumns == null || DisplayLabelColumns.Length == 0;
        }

        public bool IsGanttSettingsEmpty()
        {
            return GanttSettings == null || GanttSettings.Length == 0;
        }

        /// <summary>
        /// For example, DisplayLabelColumns left null and GanttSettings holding one entry whose
        /// IsValid is false gives false. With both arrays null, the result is true.
        /// </summary>
        public bool IsValid()
        {
            if (!IsDisplayLabelColumnsEmpty() && DisplayLabelColumns?.FirstOrDefault(c => c.IsValidEditableColumnInfo() == false) != null)
                return false;

            if (!IsGanttSettingsEmpty() && GanttSettings?.FirstOrDefault(c => !c.IsValid()) != null)
                return false;

            return true;
        }
    }
}
