/*
 * Holds the hybrid view's visibility, its Gantt mode and view list, and a split height ratio that
 * starts at 0.5.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    public class HybridViewConfiguration
    {
        public bool Visible { get; set; }
        public bool GanttViewMode { get; set; }
        public ViewInfo[] ViewInfos { get; set; }

        #region 하이브리드 뷰 높이 비율 // #51
        public double HeightRatio { get; set; } = 0.5;
        #endregion
    }
}
