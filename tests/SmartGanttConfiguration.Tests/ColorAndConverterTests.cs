/*
 * Checks how ColorUtil reads and writes colour text, what the colour getters of several settings
 * types return by default, and how the JSON converters handle Color, dash styles and enum names
 * under both System.Text.Json (SJ) and Newtonsoft.Json (NJ). Most colour checks compare ToArgb
 * values, so a named colour and an unnamed one with the same channels count as equal.
 */
using System.Drawing;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.system;
using SmartGanttConfiguration.user;
using SmartGanttConfiguration.util;
using Xunit;
using NJ = Newtonsoft.Json;
using SJ = System.Text.Json;

namespace SmartGanttConfiguration.Tests;

public class ColorAndConverterTests
{
    /// <summary>
    /// Accepted text forms are a comma list with or without spaces, the Color.ToString form, a
    /// signed ARGB integer and a known colour name; each is expected to be opaque.
    /// </summary>
    [Theory]
    [InlineData("10,20,30", 255, 10, 20, 30)]
    [InlineData("10, 20, 30", 255, 10, 20, 30)]
    [InlineData("Color [Red]", 255, 255, 0, 0)]
    [InlineData("-65536", 255, 255, 0, 0)]
    [InlineData("Red", 255, 255, 0, 0)]
    public void ColorTextIsRead(string text, int a, int r, int g, int b)
    {
        // The comparison goes through ToArgb because Color equality also compares names, so
        // Color.Red would not equal FromArgb(255, 255, 0, 0).
        Assert.Equal(Color.FromArgb(a, r, g, b).ToArgb(), ColorUtil.GetColor(text).ToArgb());
    }

    [Fact]
    public void UnreadableColorTextFallsBackOnTheDefault()
    {
        Assert.Equal(Color.Teal, ColorUtil.GetColor("NoSuchColour", Color.Teal));
        Assert.Equal(Color.Teal, ColorUtil.GetColor(" ", Color.Teal));
        // 999 is out of channel range, so this text falls back on the given default like unknown
        // names and blanks do.
        Assert.Equal(Color.Teal, ColorUtil.GetColor("999,0,0", Color.Teal));
        Assert.Equal(Color.Red, ColorUtil.GetColor("Red", Color.Teal));
        // An unnamed colour is expected to format as "R,G,B" and a named one in its ToString form,
        // and ColorUtil.Equals is expected to match colours whose alpha differs but whose RGB
        // agrees.
        Assert.Equal("10,20,30", ColorUtil.GetColorText(Color.FromArgb(10, 20, 30)));
        Assert.Equal("Color [Red]", ColorUtil.GetColorText(Color.Red));
        Assert.True(ColorUtil.Equals(Color.FromArgb(9, 1, 2, 3), Color.FromArgb(1, 2, 3)));
    }

    [Fact]
    public void SettingsColourGetters()
    {
        // Only OldScenarioForeColor holds unreadable text, so its getter falls back on Gray while
        // the other getters give their own defaults.
        var scenario = new ScenarioFormConfiguration { OldScenarioForeColor = "bad" };
        Assert.Equal(Color.FromArgb(232, 245, 233).ToArgb(), scenario.GetLatestScenarioBackColor().ToArgb());
        Assert.Equal(Color.FromArgb(245, 245, 245).ToArgb(), scenario.GetOldScenarioBackColor().ToArgb());
        Assert.Equal(Color.Gray, scenario.GetOldScenarioForeColor());

        var campaign = new CampaignDisplayInfo();
        Assert.Equal(Color.FromArgb(142, 183, 210).ToArgb(), campaign.GetSolidColor().ToArgb());
        Assert.False(campaign.IsRandomColor());
        // Switching ColorType to Random is enough to make IsRandomColor true.
        campaign.ColorType = ColorType.Random;
        Assert.True(campaign.IsRandomColor());
        Assert.Equal("1,2,3", CampaignDisplayInfo.ColorFormatting(Color.FromArgb(1, 2, 3)));

        var gantt = new GanttConfiguration();
        gantt.Colors.DivisionColors["D1"] = "1,2,3";
        Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), gantt.Colors.GetColor("D1").ToArgb());
        // A division code with no entry in DivisionColors is expected to get 192,192,192.
        Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), gantt.Colors.GetColor("D2").ToArgb());
        Assert.Equal(Color.FromArgb(-986896).ToArgb(), gantt.BreakCalendar.GetLineColor().ToArgb());
        Assert.Equal(Color.FromArgb(250, 250, 250).ToArgb(), new CalendarConfiguration().GetBackColor().ToArgb());
    }

    [Fact]
    public void ColorConvertersWriteAndReadRgbaObjects()
    {
        var options = new SJ.JsonSerializerOptions { Converters = { new ColorJsonConverter() } };
        Assert.Equal("{\"R\":1,\"G\":2,\"B\":3,\"A\":4}", SJ.JsonSerializer.Serialize(Color.FromArgb(4, 1, 2, 3), options));
        // The nested object under Name is skipped and the missing A reads as 255; a string token
        // is expected to throw JsonException.
        Assert.Equal(Color.FromArgb(255, 1, 2, 3), SJ.JsonSerializer.Deserialize<Color>("{\"R\":1,\"G\":2,\"Name\":{\"x\":[1]},\"B\":3}", options));
        Assert.Throws<SJ.JsonException>(() => SJ.JsonSerializer.Deserialize<Color>("\"Red\"", options));

        // Serializing HighlightConditionInfo writes its Color as an RGBA object, and reading it
        // back keeps the alpha of 4.
        string json = NJ.JsonConvert.SerializeObject(new HighlightConditionInfo { Id = 2, Color = Color.FromArgb(4, 1, 2, 3) });
        Assert.Contains("\"Color\":{\"R\":1,\"G\":2,\"B\":3,\"A\":4}", json);
        Assert.Equal(Color.FromArgb(4, 1, 2, 3), NJ.JsonConvert.DeserializeObject<HighlightConditionInfo>(json).Color);
        // The extra IsEmpty and Name fields are passed over, the missing A reads as 255, and
        // TargetGrid after the colour is still read.
        var read = NJ.JsonConvert.DeserializeObject<HighlightConditionInfo>("{\"Color\":{\"IsEmpty\":false,\"R\":5,\"G\":6,\"B\":7,\"Name\":\"x\"},\"TargetGrid\":\"g\"}");
        Assert.Equal((Color.FromArgb(255, 5, 6, 7), "g"), (read.Color, read.TargetGrid));
        Assert.Throws<NJ.JsonSerializationException>(() => NJ.JsonConvert.DeserializeObject<HighlightConditionInfo>("{\"Color\":\"Red\"}"));
    }

    /// <summary>
    /// Each property carries the converter of only one library, so the other library writes it as
    /// its default number, as the serialized outputs below show with 0.
    /// </summary>
    private sealed class DashHolder
    {
        [System.Text.Json.Serialization.JsonConverter(typeof(DashStyleJsonConverter<BorderDashStyle>))]
        public BorderDashStyle Border { get; set; }

        [NJ.JsonConverter(typeof(NewtonsoftDashStyleJsonConverter))]
        public BorderDashStyle NewtonsoftBorder { get; set; }
    }

    /// <summary>
    /// Names match ignoring case, and legacy numbers such as 105 and 4 map to members, while 0 and
    /// an unknown name both read as -1; SJ and NJ are expected to agree on every row.
    /// </summary>
    [Theory]
    [InlineData("\"dashdot\"", BorderDashStyle.DashDot)]
    [InlineData("105", BorderDashStyle.Solid)]
    [InlineData("4", BorderDashStyle.Dashed)]
    [InlineData("0", (BorderDashStyle)(-1))]
    [InlineData("\"Wavy\"", (BorderDashStyle)(-1))]
    public void DashStyleConvertersReadNamesAndLegacyCodes(string value, BorderDashStyle expected)
    {
        Assert.Equal(expected, SJ.JsonSerializer.Deserialize<DashHolder>($"{{\"Border\":{value}}}").Border);
        Assert.Equal(expected, NJ.JsonConvert.DeserializeObject<DashHolder>($"{{\"NewtonsoftBorder\":{value}}}").NewtonsoftBorder);
    }

    [Fact]
    public void DashStyleConvertersWriteNamesAndRejectOtherTokens()
    {
        Assert.Equal("{\"Border\":\"Dotted\",\"NewtonsoftBorder\":0}", SJ.JsonSerializer.Serialize(new DashHolder { Border = BorderDashStyle.Dotted }));
        Assert.Equal("{\"Border\":0,\"NewtonsoftBorder\":\"Dashed\"}", NJ.JsonConvert.SerializeObject(new DashHolder { NewtonsoftBorder = BorderDashStyle.Dashed }));
        // A boolean token is rejected by the SJ converter, and null is rejected by the NJ
        // converter for this non-nullable property.
        Assert.Throws<SJ.JsonException>(() => SJ.JsonSerializer.Deserialize<DashHolder>("{\"Border\":true}"));
        Assert.Throws<NJ.JsonSerializationException>(() => NJ.JsonConvert.DeserializeObject<DashHolder>("{\"NewtonsoftBorder\":null}"));
    }

    /// <summary>
    /// A lower-case name matches, 2 reads as a number, and both the out-of-range 7 and the unknown
    /// "Off" read as -1.
    /// </summary>
    [Theory]
    [InlineData("\"grid\"", MultiDataGridAutoView.Grid)]
    [InlineData("2", MultiDataGridAutoView.CustomUI)]
    [InlineData("7", (MultiDataGridAutoView)(-1))]
    [InlineData("\"Off\"", (MultiDataGridAutoView)(-1))]
    public void EnumNameConvertersReadNamesAndNumbers(string value, MultiDataGridAutoView expected)
    {
        Assert.Equal(expected, SJ.JsonSerializer.Deserialize<MultiDataGridAutoView>(value));
        Assert.Equal(expected, NJ.JsonConvert.DeserializeObject<MultiDataGridAutoView>(value, new NewtonsoftEnumNameJsonConverter()));
    }

    [Fact]
    public void EnumNameConvertersWriteNames()
    {
        // Both libraries are expected to write the member name rather than its number, and SJ
        // rejects a null token for the non-nullable enum.
        Assert.Equal("\"Floor\"", SJ.JsonSerializer.Serialize(RoundingModeCriteria.Floor));
        Assert.Equal("\"Floor\"", NJ.JsonConvert.SerializeObject(RoundingModeCriteria.Floor, new NewtonsoftEnumNameJsonConverter()));
        Assert.Throws<SJ.JsonException>(() => SJ.JsonSerializer.Deserialize<RoundingModeCriteria>("null"));
    }
}
