/*
 * Describes a named calendar display with a visibility flag and line and back colors stored as
 * strings. The colors are turned into Color values through ColorUtil.GetColor on request. Clone
 * copies all four values into a new instance.
 */
using System.Drawing;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.user
{
    public class CalendarConfiguration
    {
        public CalendarConfiguration() {}

        public CalendarConfiguration(string name, bool visible, string lineColor, string backColor)
        {
            Name = name;
            Visible = visible;
            LineColor = lineColor;
            BackColor = backColor;
        }

        public string Name { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        public string LineColor { get; set; } = "240,240,240";

        public string BackColor { get; set; } = "250,250,250";

        public virtual object Clone()
        {
            return new CalendarConfiguration(Name, Visible, LineColor, BackColor);
        }

        /// <summary>
        /// Converts the string on every call with nothing cached, so an edit to LineColor takes
        /// effect on the next call.
        /// </summary>
        public Color GetLineColor()
        {
            return ColorUtil.GetColor(LineColor);
        }

        public Color GetBackColor()
        {
            return ColorUtil.GetColor(BackColor);
        }
    }
}
