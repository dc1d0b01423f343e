/*
 * Gathers the main Gantt display settings together with nested calendar, colour and
 * unassigned-area sections. Colour strings are turned into Color values through ColorUtil when
 * they are requested. Valid caps the unit width. Clone first copies the object member-wise, then
 * replaces the nested calendars and the unassigned size so that edits to a clone's sections do not
 * reach the original. The Colors copy still shares its division dictionary with the source.
 */
using SmartGanttConfiguration.util;
using System.Drawing;

namespace SmartGanttConfiguration
{
    public class GanttConfiguration
    {
        public bool ShowTooltipAtMouseOver { get; set; } = true;
        public bool ShowPopupAtModifyingTime { get; set; } = false;
        public bool ShowPopupAtMoveActivity { get; set; } = false;
        public bool IsMoveAloneByPressTheCtrl { get; set; } = false;
        public bool AssignActivityFixStartTime { get; set; } = false;
        public string PrecedenceShowMethod { get; set; } = "click";
        public bool NodesOverlaid { get; set; } = true;
        public bool UnassignedNodesOverlaid { get; set; } = false;
        public bool ShowActivityProperty { get; set; } = false;

        public UnassignedSizeConfiguration UnassignedSize { get; set; } = new UnassignedSizeConfiguration();
        public bool ShowBatchMultiGrid { get; set; } = false;
        public string DescriptionFontColor { get; set; }
        public bool ErrorReporting { get; set; } = true;
        public bool PerformanceReporting { get; set; } = false;
        public string TimeScale { get; set; } = "Hours";

        public int TimeScaleUnitWidth { get; set; } = 300;
        public int ZoomFactor { get; set; } = 100;

        /// <summary>
        /// These calendars pass signed integer colour strings, while CalendarConfiguration's own
        /// defaults use comma-separated RGB text; ColorUtil.GetColor reads both forms.
        /// </summary>
        public CalendarConfiguration BreakCalendar { get; set; } = new CalendarConfiguration("Break", true, "-986896", "-328966");
        public CalendarConfiguration HolidayCalendar { get; set; } = new CalendarConfiguration("Holiday", true, "-65536", "1694493932");


        public Colors Colors { get; set; } = new Colors();

        /// <summary>
        /// Doubled braces in an interpolated string produce literal braces, so the default label is
        /// "{MoCode} {ItemCode}", then a newline, then "{ItemName}".
        /// </summary>
        public string LabelText { get; set; } = $"{{MoCode}} {{ItemCode}}\n{{ItemName}}";
        public string ToolTipText { get; set; } = $"ItemId : {{ItemId}}\n";

        public virtual void Valid()
        {
            // Clamps only the upper bound: 45000 becomes 30000, while zero and negative widths
            // pass through unchanged.
            this.TimeScaleUnitWidth = this.TimeScaleUnitWidth <= 30000 ? this.TimeScaleUnitWidth : 30000;

        }

        public virtual object Clone()
        {
            // MemberwiseClone copies value and string members directly, and the following lines
            // replace the reference members that would otherwise be shared.
            GanttConfiguration clone = (GanttConfiguration)this.MemberwiseClone();
            // A null calendar or a null UnassignedSize makes these calls throw
            // NullReferenceException, whereas a null Colors is replaced by a new default instance.
            clone.BreakCalendar = (CalendarConfiguration)BreakCalendar.Clone();
            clone.HolidayCalendar = (CalendarConfiguration)HolidayCalendar.Clone();
            clone.Colors = (this.Colors == null ? new Colors() : (Colors)this.Colors.Clone());
            clone.UnassignedSize = this.UnassignedSize.Clone();
            return clone;
        }
    }

    public class CalendarConfiguration
    {
        public string Name { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        public string LineColor { get; set; } = $"240,240,240";

        public string BackColor { get; set; } = $"250,250,250";

        public CalendarConfiguration()
        {

        }

        public CalendarConfiguration(string name, bool visible, string lineColor, string backColor)
        {
            this.Name = name;
            this.Visible = visible;
            this.LineColor = lineColor;
            this.BackColor = backColor;
        }

        public virtual object Clone()
        {
            // All four values are strings or bools, so the copy shares nothing mutable with the
            // source.
            return new CalendarConfiguration(this.Name, this.Visible, this.LineColor, this.BackColor);
        }

        public Color GetLineColor() => ColorUtil.GetColor(this.LineColor);

        public Color GetBackColor() => ColorUtil.GetColor(this.BackColor);
    }

    public class Colors
    {
        public string Default { get; set; } = $"192,192,192";
        public System.Collections.Generic.Dictionary<string, string> DivisionColors { get; set; } = new System.Collections.Generic.Dictionary<string, string>();

        public Color GetColor(string divisionName)
        {
            // TryGetValue leaves value null on a miss, and the null-coalescing assignment then
            // falls back to Default; a stored null falls back the same way, and a null
            // divisionName makes Dictionary throw ArgumentNullException.
            this.DivisionColors.TryGetValue(divisionName, out var value);
            value ??= this.Default;


            return ColorUtil.GetColor(value);
        }

        public virtual object Clone()
        {
            // The division dictionary is passed by reference, so adding a division on the clone
            // also changes the original.
            return new Colors()
            {
                Default = this.Default,
                DivisionColors = this.DivisionColors
            };
        }
    }

    public class Audit
    {
        public System.Collections.Generic.HashSet<string> Tables { get; set; } = new System.Collections.Generic.HashSet<string>();

        public virtual object Clone()
        {
            // The Tables set is shared with the copy rather than duplicated.
            return new Audit()
            {
                Tables = this.Tables
            };
        }
    }

    public class RibbonConfiguration
    {
        public enum RibbonLayout { Classic, Simplified }

        public RibbonLayout CommandLayout { get; set; }

        public bool Minimized { get; set; }
    }

    public class GridColumnConfiguration
    {
        public System.Collections.Generic.Dictionary<string, int> ActivityGridColumnVisibleIndexes { get; set; } = new System.Collections.Generic.Dictionary<string, int>();
    }
}
