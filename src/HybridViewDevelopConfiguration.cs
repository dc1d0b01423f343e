/*
 * Settings for a hybrid view: visibility, Gantt mode flag, view entries and a height ratio that
 * defaults to 0.5.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class HybridViewDevelopConfiguration
{
    public bool Visible { get; set; }
    public bool GanttViewMode { get; set; } 
    public ViewInfo[] ViewInfos { get; set; }
    public double HeightRatio { get; set; }= 0.5;
}
