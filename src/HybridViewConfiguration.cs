/*
 * Holds the combined-view settings: a visibility flag, a height ratio that defaults to one half, a
 * Gantt view mode flag and an optional array of view infos.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration
{
    public class HybridViewConfiguration
    {
        public bool Visible { get; set; }
        public double HeightRatio { get; set; } = 0.5;
        public bool GanttViewMode { get; set; }
        public ViewInfo[]? ViewInfos { get; set; }
    }
}
