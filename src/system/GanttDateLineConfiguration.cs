/*
 * Holds the style (color, thickness and dash type) of each date guide line on the Gantt chart by
 * merging saved entries in Lines over a fixed table of built-in defaults. GetStyle finds a line by
 * its key and uses the stored values where they are present and valid. It fills the rest from
 * Defaults. GetEditableStyles applies GetStyle to every default in table order. Thickness is
 * clamped and unknown dash values fall back, so callers get a complete style for any key.
 */
using System.Drawing;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.system
{
    /// <summary>
    /// Gantt Chart에서 그려지는 날짜선 표시 설정입니다.
    /// </summary>
    public class GanttDateLineConfiguration
    {
        /// <summary>
        /// These keys are shared by Defaults and by the Name of stored entries. GetStyle matches
        /// them exactly against Defaults but case-insensitively against Lines.
        /// </summary>
        public const string PlanStart = "PlanStart";
        public const string FixDuration = "FixDuration";
        public const string LockedDuration = "LockedDuration";
        public const string NodeStart = "NodeStart";
        public const string NodeEnd = "NodeEnd";
        public const string OrderReleaseDate = "OrderReleaseDate";
        public const string OrderDueDate = "OrderDueDate";

        /// <summary>
        /// A stored thickness below 1 takes the line's default, and one above 10 is cut to 10.
        /// </summary>
        public const short MinLineThickness = 1;
        public const short MaxLineThickness = 10;

        private static readonly Color GanttRed = Color.FromArgb(217, 83, 79);
        private static readonly Color GanttBlue = Color.FromArgb(142, 183, 210);
        private static readonly Color GanttOrange = Color.FromArgb(255, 165, 0);

        public sealed record DateLineStyleDefault(string Name, string DisplayName, Color Color, short LineThickness, GuideLineDashStyle LineType);

        public static IReadOnlyList<DateLineStyleDefault> Defaults { get; } =
        [
            new DateLineStyleDefault(PlanStart, "계획 시작 기준선", GanttRed, 2, GuideLineDashStyle.Solid),
            new DateLineStyleDefault(FixDuration, "고정 구간 경계선", GanttBlue, 2, GuideLineDashStyle.Solid),
            new DateLineStyleDefault(LockedDuration, "잠금 구간 경계선", GanttOrange, 2, GuideLineDashStyle.Solid),
            new DateLineStyleDefault(NodeStart, "선택작업 시작 보조선", Color.Gray, 1, GuideLineDashStyle.Solid),
            new DateLineStyleDefault(NodeEnd, "선택작업 종료 보조선", Color.Gray, 1, GuideLineDashStyle.Solid),
            new DateLineStyleDefault(OrderReleaseDate, "주문간트 투입일선", GanttBlue, 3, GuideLineDashStyle.Dotted),
            new DateLineStyleDefault(OrderDueDate, "주문간트 납기일선", GanttRed, 3, GuideLineDashStyle.Dotted)
        ];

        /// <summary>
        /// Replace makes Newtonsoft build a new list when reading, instead of adding the loaded
        /// entries to the list the initializer created.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<DateLineStyleInfo> Lines { get; set; } = new List<DateLineStyleInfo>();

        /// <summary>
        /// For a name missing from Defaults, the fallbacks are gray, thickness 1, Solid, and the
        /// name itself as DisplayName. Example: a stored PlanStart with thickness 0 yields 2, and
        /// one with 15 yields 10.
        /// </summary>
        public DateLineStyleInfo GetStyle(string name)
        {
            DateLineStyleDefault defaultStyle = Defaults.FirstOrDefault(d => d.Name == name);
            DateLineStyleInfo? current = Lines?.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
            Color defaultColor = defaultStyle?.Color ?? Color.Gray;
            // A missing stored entry gives thickness 0 below, which is under the minimum, so the
            // default is used.
            short defaultThickness = defaultStyle?.LineThickness ?? MinLineThickness;
            GuideLineDashStyle defaultLineType = defaultStyle?.LineType ?? GuideLineDashStyle.Solid;
            // The result is always a new object, so editing it does not change Lines until it is
            // stored back.
            return new DateLineStyleInfo
            {
                Name = name,
                DisplayName = defaultStyle?.DisplayName ?? name,
                ColorText = ColorUtil.GetColorText(current?.GetColor(defaultColor) ?? defaultColor),
                LineThickness = NormalizeThickness(current?.LineThickness ?? 0, defaultThickness),
                LineType = NormalizeLineType(current?.LineType, defaultLineType)
            };
        }

        public List<DateLineStyleInfo> GetEditableStyles()
        {
            // Stored entries whose name is not a default key are left out of this list.
            return Defaults.Select(d => GetStyle(d.Name)).ToList();
        }

        private static short NormalizeThickness(short thickness, short defaultThickness)
        {
            if (thickness < MinLineThickness) return defaultThickness;
            if (thickness > MaxLineThickness) return MaxLineThickness;
            return thickness;
        }

        private static GuideLineDashStyle NormalizeLineType(GuideLineDashStyle? lineType, GuideLineDashStyle defaultLineType)
        {
            // Enum.IsDefined rejects numbers read from JSON that match no member, as well as a
            // null value.
            return lineType is GuideLineDashStyle type && Enum.IsDefined(type) ? type : defaultLineType;
        }
    }
}
