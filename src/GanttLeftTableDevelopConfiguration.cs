/*
 * Settings for the gantt's left-hand table: column widths, each with its own on/off flag, plus
 * subtitle font, subtitle alignment and alternating row colour. The font and colour are stored as
 * text so they serialize as plain strings. Get/Set methods convert that text to and from drawing
 * objects, and Formatting repairs a font size below 1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration
{
    public class GanttLeftTableDevelopConfiguration
    {
        /// <summary>
        /// Each Use flag is paired with the width that follows it. The seven-argument constructor
        /// sets only the flags, so the widths keep these defaults.
        /// </summary>
        public bool UseDivisionColumnWidth { get; set; } = true;
        public int DivisionColumnWidth { get; set; } = 2500;

        public bool UseResourceNumberColumnWidth { get; set; } = true;
        public int ResourceNumberColumnWidth { get; set; } = 500;

        public bool UseResourceColumnWidth { get; set; } = true;
        public int ResourceColumnWidth { get; set; } = 2500;

        public bool UseResourceQuantityColumnWidth { get; set; } = true;
        public int ResourceQuantityColumnWidth { get; set; } = 1000;

        public bool UseBorColumnWidth { get; set; } = true;
        public int BorColumnWidth { get; set; } = 200;

        public bool UseSubtitleFontText  { get; set; } = true;
        /// <summary>
        /// The JSON key "SubtitleFont" maps to this text property. The Font field of the same name
        /// is a public field, which System.Text.Json skips unless field serialization is turned on.
        /// </summary>
        [JsonPropertyName("SubtitleFont")]
        public string SubtitleFontText { get; set; } = "맑은 고딕, 6pt";

        /// <summary>
        /// A static field, so one Font TypeConverter is shared by every instance for parsing and
        /// formatting.
        /// </summary>
        private static readonly TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));

        [Obsolete("GetSubtitleFont() 메서드를 사용하시기 바랍니다.")]
        public Font SubtitleFont = new Font("맑은 고딕", 6);

        /// <summary>
        /// Parses SubtitleFontText on every call and returns a new Font that the caller owns and
        /// should dispose. If the conversion does not yield a Font, a 6-point font is returned
        /// instead.
        /// </summary>
        public Font GetSubtitleFont()
        {
            if (fontConverter.ConvertFromString(SubtitleFontText) is Font font)
                return font;

            return new Font("맑은 고딕", 6);
        }
        public void SetSubtitleFont(Font font)
        {
            // If the converter returns null, the default text is stored so that SubtitleFontText
            // never becomes null through this path.
            SubtitleFontText = fontConverter.ConvertToString(font) ?? "맑은 고딕, 6pt";
        }

        public bool UseSubtitleAlignment  { get; set;} = true;
        public string SubtitleAlignment { get; set; } = "Left";

        public bool AlternatingRowVisible { get; set; } = false;
        [JsonPropertyName("AlternatingRowBackColor")]
        public string AlternatingRowBackColorText { get; set; } = "222, 222, 222";

        [Obsolete("GetAlternatingRowBackColor() 메서드를 사용하시기 바랍니다.")]
        public Color AlternatingRowBackColor = Color.FromArgb(222, 222, 222);
        
        /// <summary>
        /// Parses the colour text on every call through ColorTranslator.FromHtml; the default text
        /// is a comma-separated RGB triple.
        /// </summary>
        public Color GetAlternatingRowBackColor() => ColorTranslator.FromHtml(AlternatingRowBackColorText);
        
        /// <summary>
        /// Example: text holding a font at 0.5pt gives font.Size 0.5, which is below 1. It is
        /// replaced by the same font name at size 7, and the text is re-serialized. Both Font
        /// objects are disposed by the using declarations.
        /// </summary>
        public void Formatting()
        {
            using var font = GetSubtitleFont();
            if (font.Size < 1)
            {
                using var replacement = new Font(font.Name, 7);
                SetSubtitleFont(replacement);
            }
        }

        /// <summary>
        /// Sets only the seven Use flags; every width, font, alignment and colour keeps its
        /// initializer value.
        /// </summary>
        public GanttLeftTableDevelopConfiguration(bool useDivisionColumnWidth,
            bool useResourceNumberColumnWidth,
            bool useResourceColumnWidth,
            bool useResourceQuantityColumnWidth,
            bool useBorColumnWidth,
            bool useSubtitleFontText,
            bool useSubtitleAlignment)
        {
            this.UseDivisionColumnWidth = useDivisionColumnWidth;
            this.UseResourceNumberColumnWidth = useResourceNumberColumnWidth;
            this.UseResourceColumnWidth = useResourceColumnWidth;
            this.UseResourceQuantityColumnWidth = useResourceQuantityColumnWidth;
            this.UseBorColumnWidth = useBorColumnWidth;
            this.UseSubtitleFontText = useSubtitleFontText;
            this.UseSubtitleAlignment = useSubtitleAlignment;
        }

        public GanttLeftTableDevelopConfiguration()
        {

        }
    }

}
