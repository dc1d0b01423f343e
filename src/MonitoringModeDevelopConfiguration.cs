/*
 * Defaults for monitoring mode: a refresh interval of 60, the criterion for choosing the monitored
 * scenario, scenario identifiers and a preset left-table layout.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class MonitoringModeDevelopConfiguration
{
    public int RefreshInterval { get; set; } = 60;
    public MonitorScenarioCriteria MonitorScenarioCriteria { get; set; } = MonitorScenarioCriteria.SegmentLatestScenario;
    public string ScenarioName { get; set; } = string.Empty;
    /// <summary>
    /// An empty name, version MASTER and segment DEFAULT are the identifiers used when nothing else
    /// is set.
    /// </summary>
    public string ScenarioVersion { get; set; } = "MASTER";
    public string Segment { get; set; } = "DEFAULT";
    /// <summary>
    /// The preset shows the division, resource, resource number and quantity columns, hides family,
    /// model and BOR, sets every column width to 0 and uses a bold 12pt subtitle font.
    /// </summary>
    public GanttLeftTableDevelopConfiguration LeftTable { get; set; } = new GanttLeftTableDevelopConfiguration(
        visibleDivision: true,
        visibleFamily: false,
        visibleModel: false,
        visibleResource: true,
        visibleResourceNumber: true,
        visibleResourceQuantity: true,
        visibleBOR:false
    )
    {
        DivisionColumnWidth = 0,
        ResourceNumberColumnWidth = 0,
        ResourceColumnWidth = 0,
        ResourceQuantityColumnWidth = 0,
        BorColumnWidth = 0,
        SubtitleFontText = "맑은 고딕, 12pt, style=Bold"
    };
}
