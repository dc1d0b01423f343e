/*
 * Collects per-user Gantt display settings, mostly flags and strings, with nested calendar,
 * division color and unassigned-size settings. Clone returns a copy whose nested objects are
 * copied as well, so editing the copy's calendars, colors or sizes leaves the original untouched.
 * The remaining members are value types or immutable strings that MemberwiseClone already copies.
 */
using SmartGanttConfiguration.util;
using YamlDotNet.Serialization;

namespace SmartGanttConfiguration.user
{
    public class GanttConfiguration
    {
        public bool ShowTooltipAtMouseOver { get; set; } = true;

        public bool ShowPopupAtModifyingTime { get; set; }

        public bool ShowResourceTooltipAtMouseOver { get; set; } = true;

        public string PrecedenceShowMethod { get; set; } = "click";

        public bool ShowPopupAtMoveActivity { get; set; }

        public bool IsMoveAloneByPressTheCtrl { get; set; }

        public bool NodesOverlaid { get; set; } = true;

        public bool AssignActivityFixStartTime { get; set; }

        public string ShowActivityProperty { get; set; } = "System";

        public string ShowMultiDataGrid { get; set; } = "System";

        public bool UnassignedNodesOverlaid { get; set; }

        /// <summary>
        /// YamlDotNet reads and writes this property under the key ShowGridInMultiDataGrid, not
        /// under the property name.
        /// </summary>
        [YamlMember(Alias = "ShowGridInMultiDataGrid")]
        public string MultiDataGridAutoView { get; set; } = "System";

        public string DataGrid1Visible { get; set; } = "System";
        public string DataGrid2Visible { get; set; } = "System";
        public string DataGrid3Visible { get; set; } = "System";
        public string DataGrid4Visible { get; set; } = "System";

        public UnassignedSizeConfiguration UnassignedSize { get; set; } = new();

        public bool ErrorTracking { get; set; } = true;

        public bool ErrorReporting { get; set; } = true;

        public bool HideNonWorking { get; set; }

        public bool ShowHiddenSeams { get; set; }

        public string TimeScale { get; set; } = "Hours";

        public string SyncTimeScaleLevel { get; set; } = "";

        public int ZoomFactor { get; set; } = 100;

        /// <summary>
        /// These colors are passed as signed integer strings, unlike the comma-separated defaults
        /// in CalendarConfiguration. Both forms go through ColorUtil.GetColor.
        /// </summary>
        public CalendarConfiguration BreakCalendar { get; set; } = new("Break", true, "-986896", "-328966");

        public CalendarConfiguration HolidayCalendar { get; set; } = new("Holiday", false, "-65536", "1694493932");

        public DivisionColorConfiguration Colors { get; set; } = new();

        public bool CampaignSingleRow { get; set; }

        public bool UseSystemLabelText { get; set; } = true;

        public string LabelText { get; set; } = "{MoCode} {ItemCode}\n{ItemName}";

        public bool UseSystemToolTipText { get; set; } = true;

        public string ToolTipText { get; set; } = "제품명: {ItemName}";

        public string DescriptionFontColor { get; set; }

        public string PlannerNoteFontColor { get; set; }

        public bool PerformanceReporting { get; set; }

        public int SyncTimeScalePixelsPerUnit { get; set; }

        public virtual object Clone()
        {
            // MemberwiseClone copies fields shallowly, so each reference-typed member is replaced
            // below to stop the copy sharing it with the original.
            var result = (GanttConfiguration)MemberwiseClone();
            result.BreakCalendar = (CalendarConfiguration)BreakCalendar.Clone();
            result.HolidayCalendar = (CalendarConfiguration)HolidayCalendar.Clone();
            // A null Colors becomes a fresh default map. BreakCalendar, HolidayCalendar and
            // UnassignedSize have no such guard and must be non-null.
            result.Colors = Colors != null ? (DivisionColorConfiguration)Colors.Clone() : new DivisionColorConfiguration();
            result.UnassignedSize = UnassignedSize.Clone();
            return result;
        }
    }
}
