/*
 * Holds the monitoring-mode settings: a refresh interval starting at 60, how the monitored
 * scenario is picked, the scenario name, version and segment, and the left-table layout used in
 * this mode.
 */
using SmartGanttConfiguration.info;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.system
{
    public class MonitoringModeConfiguration
    {
        public int RefreshInterval { get; set; } = 60;

        public MonitorScenarioCriteria MonitorScenarioCriteria { get; set; } = MonitorScenarioCriteria.SegmentLatestScenario;
        public string ScenarioName { get; set; } = string.Empty;
        public string ScenarioVersion { get; set; } = "MASTER";
        public string Segment { get; set; } = "DEFAULT";

        #region 좌측테이블 표시 컬럼 추가에 따른 수정
        /// <summary>
        /// The 21 flags go to the GanttLeftTableConfiguration constructor by position, so their
        /// meaning follows that constructor's parameter order. The initializer then zeroes every
        /// column width listed and sets a bold 12pt subtitle font text.
        /// </summary>
        public GanttLeftTableConfiguration LeftTable { get; set; } = new GanttLeftTableConfiguration(
            true, false, false, true, true, true, true, false, false, false, false,
            false, false, false, false, false, false, false, false, false, false)
        {
            DivisionColumnWidth = 0,
            ResourceNumberColumnWidth = 0,
            ResourceColumnWidth = 0,
            ResourceQuantityColumnWidth = 0,
            NoAutoPlanColumnWidth = 0,
            BorColumnWidth = 0,
            SubtitleFontText = "맑은 고딕, 12pt, style=Bold",
            ResourceTypeColumnWidth = 0,
            ResourceModelColumnWidth = 0,
            StatusColumnWidth = 0,
            ResAttr01ColumnWidth = 0,
            ResAttr02ColumnWidth = 0,
            ResAttr03ColumnWidth = 0,
            ResAttr04ColumnWidth = 0,
            ResAttr05ColumnWidth = 0,
            ResAttr06ColumnWidth = 0,
            ResAttr07ColumnWidth = 0,
            ResAttr08ColumnWidth = 0,
            ResAttr09ColumnWidth = 0,
            ResAttr10ColumnWidth = 0
        };
        #endregion
    }
}
