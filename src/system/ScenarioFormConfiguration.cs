/*
 * Holds the scenario form's settings: filters, highlighting of the latest and old scenarios, a
 * selection warning, column and form visibility, and an age threshold in days. Colors are stored
 * as "R,G,B" text and read through ColorUtil.GetColor. Each getter passes a fallback equal to its
 * default text; Color.Gray's components are 128,128,128.
 */
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.util;
using System.Drawing;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class ScenarioFormConfiguration
    {
        public FilterInfo[] Filters { get; set; }
        public bool HighlightLatestScenario { get; set; }
        public bool HighlightOldScenarios { get; set; }
        public bool WarnOnOldScenarioSelection { get; set; }
        public bool ShowElapsedColumn { get; set; }
        public bool ShowScenarioFormAfterLogin { get; set; }
        public int DefaultDateRangeFilter { get; set; }

        #region 신규 추가 속성 // #47
        public bool VisibleCopyVersion { get; set; } = true;

        public int OldScenarioDaysThreshold { get; set; } = 7;
        public string LatestScenarioBackColor { get; set; } = "232,245,233";
        public string OldScenarioBackColor { get; set; } = "245,245,245";
        public string OldScenarioForeColor { get; set; } = "128,128,128";

        public Color GetLatestScenarioBackColor() =>
            ColorUtil.GetColor(LatestScenarioBackColor, Color.FromArgb(232, 245, 233));

        public Color GetOldScenarioBackColor() =>
            ColorUtil.GetColor(OldScenarioBackColor, Color.FromArgb(245, 245, 245));

        public Color GetOldScenarioForeColor() =>
            ColorUtil.GetColor(OldScenarioForeColor, Color.Gray);
        #endregion

        /// <summary>
        /// A null or empty filter array counts as valid. Otherwise every filter must pass its own
        /// IsValid, and the scan stops at the first failure.
        /// </summary>
        public bool IsValid()
        {
            if(Filters != null && Filters.Length > 0)
            {
                var errorInfo = Filters.FirstOrDefault(f => !f.IsValid());
                return errorInfo == null;
            }
            return true;
        }
    }
}
