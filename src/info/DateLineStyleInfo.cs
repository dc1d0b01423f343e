using System.Drawing;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Stored style of one date line of the Gantt chart.
    /// </summary>
    public class DateLineStyleInfo
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string ColorText { get; set; }
        public short LineThickness { get; set; }

        /// <summary>
        /// Read as a name or a legacy numeric code; an unknown value reads as -1.
        /// </summary>
        [System.Text.Json.Serialization.JsonConverter(typeof(NullableDashStyleJsonConverter<GuideLineDashStyle>))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDashStyleJsonConverter))]
        public GuideLineDashStyle? LineType { get; set; }

        public Color GetColor(Color defaultColor)
        {
            return ColorUtil.GetColor(ColorText, defaultColor);
        }
    }
}
