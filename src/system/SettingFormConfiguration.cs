/*
 * Holds the settings form's label columns, Gantt setting filters, and three admin-page visibility
 * flags that start true. The two Is...Empty helpers treat null and zero-length arrays alike.
 */
using SmartGanttConfiguration.info;
using System.Linq;
using System.Security;

namespace SmartGanttConfiguration.system
{
    public class SettingFormConfiguration
    {
        public DetailedColumn[] DisplayLabelColumns { get; set; }
        public FilterInfo[] GanttSettings { get; set; }

        #region 관리페이지 속성
        public bool VisibleAdminPage { get; set; } = true;
        public bool VisibleGanttLoadInaccessibleDataCheckBox { get; set; } = true;
        public bool VisibleGanttModifyInaccessibleDataCheckBox { get; set; } = true;
        #endregion

        public bool IsDisplayLabelColumnsEmpty()
        {
            return DisplayLabelColumns == null || DisplayLabelColumns.Length == 0;
        }

        public bool IsGanttSettingsEmpty()
        {
            return GanttSettings == null || GanttSettings.Length == 0;
        }

        /// <summary>
        /// Only non-empty arrays are checked, and each entry's Code must not be blank. For example,
        /// a Code of "  " fails, while a null array passes.
        /// </summary>
        public bool IsValid()
        {
            var columns = DisplayLabelColumns;
            if (columns != null && columns.Length > 0)
            {
                var labelErrorInfo = columns.Any(c => string.IsNullOrWhiteSpace(c.Code));
                if (labelErrorInfo) return false;
            }

            var settings = GanttSettings;
            if(settings != null && settings.Length > 0)
            {
                var ganttSettngsErrorInfo = GanttSettings.Any(c => string.IsNullOrWhiteSpace(c.Code));
                if (ganttSettngsErrorInfo) return false;
            }

            return true;
        }
    }
}
