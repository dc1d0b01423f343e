/*
 * Keeps the layout of the left-hand resource table: a width and a visibility flag for each column,
 * plus the subtitle font, subtitle alignment and alternating row color. The font and color are
 * stored as text, so they serialize as strings. They become drawing objects on demand through
 * GetSubtitleFont and GetAlternatingRowBackColor, and SetSubtitleFont writes a Font back as text.
 * Formatting reads the stored font and rewrites any size under one point to 7 pt, which repairs a
 * saved size too small to use.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Drawing;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.system
{
    public class GanttLeftTableConfiguration
    {
        public const string DefaultSubtitleFontName = "맑은 고딕";
        public const int DefaultSubtitleFontSize = 9;
        /// <summary>
        /// One Font type converter is shared by every instance and serves both to parse
        /// SubtitleFontText and to write it. The default text is built in the same "name, size pt"
        /// form.
        /// </summary>
        private static readonly TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
        /// <summary>
        /// Leaves every property at its initializer value.
        /// </summary>
        public GanttLeftTableConfiguration() { }
        /// <summary>
        /// Sets only the visibility and Use flags. Widths, font text, alignment and row color keep
        /// their initializer values.
        /// </summary>
        public GanttLeftTableConfiguration(bool visibleDivisionColumn,
                                           bool visibleResourceNumberColumn,
                                           bool visibleResourceColumn,
                                           bool visibleResourceQuantityColumn,
                                           bool visibleNoAutoPlanColumn,
                                           bool visibleBorColumn,
                                           bool useSubtitleFontText,
                                           bool useSubtitleAlignment,
                                           bool visibleResourceTypeColumn,
                                           bool visibleResourceModelColumn,
                                           bool visibleStatusColumn,
                                           bool visibleResAttr01Column,
                                           bool visibleResAttr02Column,
                                           bool visibleResAttr03Column,
                                           bool visibleResAttr04Column,
                                           bool visibleResAttr05Column,
                                           bool visibleResAttr06Column,
                                           bool visibleResAttr07Column,
                                           bool visibleResAttr08Column,
                                           bool visibleResAttr09Column,
                                           bool visibleResAttr10Column)
        {
            this.VisibleDivisionColumn = visibleDivisionColumn;
            this.VisibleResourceNumberColumn = visibleResourceNumberColumn;
            this.VisibleResourceColumn = visibleResourceColumn;
            this.VisibleResourceQuantityColumn = visibleResourceQuantityColumn;
            this.VisibleNoAutoPlanColumn = visibleNoAutoPlanColumn;
            this.VisibleBorColumn = visibleBorColumn;
            this.UseSubtitleFontText = useSubtitleFontText;
            this.UseSubtitleAlignment = useSubtitleAlignment;
            this.VisibleResourceTypeColumn = visibleResourceTypeColumn;
            this.VisibleResourceModelColumn = visibleResourceModelColumn;
            this.VisibleStatusColumn = visibleStatusColumn;
            this.VisibleResAttr01Column = visibleResAttr01Column;
            this.VisibleResAttr02Column = visibleResAttr02Column;
            this.VisibleResAttr03Column = visibleResAttr03Column;
            this.VisibleResAttr04Column = visibleResAttr04Column;
            this.VisibleResAttr05Column = visibleResAttr05Column;
            this.VisibleResAttr06Column = visibleResAttr06Column;
            this.VisibleResAttr07Column = visibleResAttr07Column;
            this.VisibleResAttr08Column = visibleResAttr08Column;
            this.VisibleResAttr09Column = visibleResAttr09Column;
            this.VisibleResAttr10Column = visibleResAttr10Column;
        }

        /// <summary>
        /// The division, resource number, resource and quantity columns start visible, each with
        /// its own default width.
        /// </summary>
        public int DivisionColumnWidth { get; set; } = 2500;
        public bool VisibleDivisionColumn { get; set; } = true;

        public int ResourceNumberColumnWidth { get; set; } = 500;
        public bool VisibleResourceNumberColumn { get; set; } = true;

        public int ResourceColumnWidth { get; set; } = 2500;
        public bool VisibleResourceColumn { get; set; } = true;

        public int ResourceQuantityColumnWidth { get; set; } = 1000;
        public bool VisibleResourceQuantityColumn { get; set; } = true;

        /// <summary>
        /// Unlike the columns above, the no-auto-plan column starts hidden.
        /// </summary>
        public bool VisibleNoAutoPlanColumn { get; set; } = false;
        public int NoAutoPlanColumnWidth { get; set; } = 2000;

        public int BorColumnWidth { get; set; } = 200;
        public bool VisibleBorColumn { get; set; } = true;

        /// <summary>
        /// Both attributes save the text under the key "SubtitleFont" for System.Text.Json and
        /// Newtonsoft.Json alike, so output from either serializer uses the same name.
        /// </summary>
        [JsonPropertyName("SubtitleFont")]
        [Newtonsoft.Json.JsonProperty("SubtitleFont")]
        public string SubtitleFontText { get; set; } = $"{DefaultSubtitleFontName}, {DefaultSubtitleFontSize}pt";
        public bool UseSubtitleFontText { get; set; } = true;

        /// <summary>
        /// Alignment is kept as plain text with the default "Left", and nothing in this class
        /// parses it.
        /// </summary>
        public string SubtitleAlignment { get; set; } = "Left";
        public bool UseSubtitleAlignment { get; set; } = true;

        /// <summary>
        /// Parses SubtitleFontText with the shared converter. If the converter yields null, a new 9
        /// pt font of the default face is returned instead. The result is a disposable Font, which
        /// Formatting disposes after its check.
        /// </summary>
        public Font GetSubtitleFont()
        {
            var currentFont = (Font)fontConverter.ConvertFromString(SubtitleFontText);
            return currentFont is not null
                        ? currentFont
                        : new Font(DefaultSubtitleFontName, DefaultSubtitleFontSize);
        }

        /// <summary>
        /// Stores the converter's text form of the given font, or the default font text if that
        /// form is null. The font object itself is not kept.
        /// </summary>
        public void SetSubtitleFont(Font font) 
        { 
            SubtitleFontText = fontConverter.ConvertToString(font) ?? $"{DefaultSubtitleFontName}, {DefaultSubtitleFontSize}pt";
        }

        /// <summary>
        /// Uses the same dual-key approach, saved as "AlternatingRowBackColor". The default gives
        /// red, green and blue as 222 each.
        /// </summary>
        [JsonPropertyName("AlternatingRowBackColor")]
        [Newtonsoft.Json.JsonProperty("AlternatingRowBackColor")]
        public string AlternatingRowBackColorText { get; set; } = "222, 222, 222";
        /// <summary>
        /// Starts false, because no initializer is given.
        /// </summary>
        public bool AlternatingRowVisible { get; set; }


        /// <summary>
        /// Hands the stored text to ColorTranslator.FromHtml and returns the color it parses, with
        /// no fallback here.
        /// </summary>
        public Color GetAlternatingRowBackColor()
        {
            return ColorTranslator.FromHtml(AlternatingRowBackColorText);
        }

        /// <summary>
        /// The type, model and status columns and all ten attribute columns default to a width of
        /// 1000 and start hidden, since their bool flags have no initializer.
        /// </summary>
        public int ResourceTypeColumnWidth { get; set; } = 1000;
        public bool VisibleResourceTypeColumn { get; set; }

        public int ResourceModelColumnWidth { get; set; } = 1000;
        public bool VisibleResourceModelColumn { get; set; }

        public int StatusColumnWidth { get; set; } = 1000;
        public bool VisibleStatusColumn { get; set; }

        public int ResAttr01ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr01Column { get; set; }

        public int ResAttr02ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr02Column { get; set; }

        public int ResAttr03ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr03Column { get; set; }

        public int ResAttr04ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr04Column { get; set; }

        public int ResAttr05ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr05Column { get; set; }

        public int ResAttr06ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr06Column { get; set; }

        public int ResAttr07ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr07Column { get; set; }

        public int ResAttr08ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr08Column { get; set; }

        public int ResAttr09ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr09Column { get; set; }

        public int ResAttr10ColumnWidth { get; set; } = 1000;
        public bool VisibleResAttr10Column { get; set; }

        /// <summary>
        /// Example: "맑은 고딕, 0.5pt" parses to size 0.5, which is below 1.0, so the text becomes "맑은
        /// 고딕, 7pt". Sizes of 1 or more are left as they are. The name written back is the one the
        /// parsed font reports.
        /// </summary>
        public void Formatting()
        {
            // The using declaration disposes the temporary font when the method ends.
            using var currentFont = GetSubtitleFont();
            if (currentFont.Size < 1.0)
                SubtitleFontText = $"{currentFont.Name}, 7pt";
        }
    }
}
