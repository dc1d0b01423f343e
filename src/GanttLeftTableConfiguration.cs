/*
 * Holds column widths and visibility flags for the left table, plus a subtitle font, an alignment
 * and an alternating row colour kept as text. Font and colour are stored as strings and turned
 * into Font and Color objects on request, with one shared TypeConverter for fonts. Formatting
 * reads the font back and rewrites it when its size is below 1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration
{
	public class GanttLeftTableConfiguration
	{
		private static readonly TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));

		public GanttLeftTableConfiguration() { }
		/// <summary>
		/// Sets only the visibility and Use flags; widths, font text, alignment and colour keep
		/// their defaults.
		/// </summary>
		public GanttLeftTableConfiguration(bool visibleDivisionColumn, bool visibleResourceNumberColumn,
			bool visibleResourceColumn, bool visibleResourceQuantityColumn, bool visibleResourceNoAutoPlanColumn, 
			bool visibleBorColumn, bool useSubtitleFontText, bool useSubtitleAlignment)
		{
			VisibleDivisionColumn = visibleDivisionColumn;
			VisibleResourceNumberColumn = visibleResourceNumberColumn;
			VisibleResourceColumn = visibleResourceColumn;
			VisibleResourceQuantityColumn = visibleResourceQuantityColumn;
			VisibleResourceNoAutoPlanColumn = visibleResourceNoAutoPlanColumn;
			VisibleBorColumn = visibleBorColumn;
			UseSubtitleFontText = useSubtitleFontText;
			UseSubtitleAlignment = useSubtitleAlignment;
		}

		public int DivisionColumnWidth { get; set; } = 2500;
        public bool VisibleDivisionColumn { get; set; } = true;
        public int ResourceNumberColumnWidth { get; set; } = 500;
        public bool VisibleResourceNumberColumn { get; set; } = true;
        public int ResourceColumnWidth { get; set; } = 2500;
        public bool VisibleResourceColumn { get; set; } = true;
        public int ResourceQuantityColumnWidth { get; set; } = 1000;
        public bool VisibleResourceQuantityColumn { get; set; } = true;
        public int ResourceNoAutoPlanColumnWidth { get; set; } = 2000;
        public bool VisibleResourceNoAutoPlanColumn { get; set; } = true;
        public int BorColumnWidth { get; set; } = 200;
        public bool VisibleBorColumn { get; set; } = true;

        /// <summary>
        /// Both the System.Text.Json and the Newtonsoft.Json attribute map this property to the key
        /// SubtitleFont, so renaming the property keeps the stored key.
        /// </summary>
        [JsonPropertyName("SubtitleFont")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "SubtitleFont")]
        public string SubtitleFontText { get; set; } = "맑은 고딕, 6pt";
        public bool UseSubtitleFontText { get; set; } = true;
        public string SubtitleAlignment { get; set; } = "Left";
        public bool UseSubtitleAlignment { get; set; } = true;

        [JsonPropertyName("AlternatingRowBackColor")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "AlternatingRowBackColor")]
        public string AlternatingRowBackColorText { get; set; } = "222, 222, 222";
        public bool AlternatingRowVisible { get; set; } = false;

        /// <summary>
        /// Returns a new Font on each call, which the caller must dispose; when the converter
        /// yields null, a 6 point font with the default name is returned.
        /// </summary>
        public Font GetSubtitleFont()
        {
            var font = fontConverter.ConvertFromString(SubtitleFontText);
            if (font != null)
            {
                return (Font)font;
            }
            return new Font("맑은 고딕", 6);
        }

        public void SetSubtitleFont(Font font)
        {
            SubtitleFontText = fontConverter.ConvertToString(font) ?? "맑은 고딕, 6pt";
        }
        public Color GetAlternatingRowBackColor()
		{
			return ColorTranslator.FromHtml(AlternatingRowBackColorText);
		}

		/// <summary>
		/// A size below 1 point, such as 0.5, is replaced by a 7 point font of the same name and
		/// stored back as text; sizes of 1 or more leave the text untouched. Both fonts are
		/// disposed only after their text form is saved.
		/// </summary>
		public void Formatting()
		{
			using var font = GetSubtitleFont();
			if(font.Size < 1)
			{
				using var replacement = new Font(font.Name, 7);
				SetSubtitleFont(replacement);
			}
		}
	}
}
