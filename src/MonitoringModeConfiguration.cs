/*
 * Holds the monitoring-mode settings: a refresh interval, how the monitored scenario is chosen,
 * the scenario name, version and segment, and a preconfigured left table.
 */
namespace SmartGanttConfiguration
{
    public class MonitoringModeConfiguration
    {
        public int RefreshInterval { get; set; } = 60;

        public MonitorScenarioCriteria MonitorScenarioCriteria { get; set; } = MonitorScenarioCriteria.SegmentLatestScenario;

        public string ScenarioName { get; set; } = string.Empty;

        public string ScenarioVersion { get; set; } = "MASTER";

        public string Segment { get; set; } = "DEFAULT";

        /// <summary>
        /// The eight booleans map to the constructor parameters in order. The initializer then sets
        /// six column widths to zero and supplies the subtitle font as text, here a bold 12pt face.
        /// </summary>
        public GanttLeftTableConfiguration LeftTable { get; set; } = new GanttLeftTableConfiguration(
                true,
                false,
                false,
                true,
                true,
                true,
                true,
                false
            )
        {
            DivisionColumnWidth = 0,
            ResourceNumberColumnWidth = 0,
            ResourceColumnWidth = 0,
            ResourceQuantityColumnWidth = 0,
            ResourceNoAutoPlanColumnWidth = 0,
            BorColumnWidth = 0,
            SubtitleFontText = "맑은 고딕, 12pt, style=Bold"
        };
    }
}
