/*
 * Unit tests for the Gantt configuration sections. They cover node formatting, caption colour
 * rules, caption font resolution, date-line styles and how both JSON libraries read their dash
 * style, data-table column helpers and cloning, multi data grid colours and visibility, and the
 * left table's font and row colour. Each test builds its section in memory, calls that section's
 * own methods and checks the clamped, defaulted or copied values. No file or shared state is
 * involved.
 */
using System.Drawing;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.system;
using SmartGanttConfiguration.util;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class GanttConfigurationTests
{
    [Fact]
    public void NodeFormattingBringsValuesIntoRange()
    {
        // Every value here is out of range or not recognised, so each one hits a fallback: opacity
        // below 0, height above 500, font size above 20, a blank font name, lower-case alignment
        // and an unknown line placement.
        var node = new GanttNodeConfiguration
        {
            ProgressLayerOpacity = -4, ProgressLayerHeight = 800, LabelFontSize = 35, LabelFontName = " ",
            CaptionAlignment = "right", CaptionLinePlacement = "nonsense",
        };
        // The lower-case placement comes back in its canonical casing, while an unknown name and
        // null both become InsideLeft. FixedStartTimeLayer is not touched and keeps its own
        // default.
        node.FixedLayer.IconPlacement = "outsidetop";
        node.SplitSetLayer.IconPlacement = "Nowhere";
        node.ProgressLayer.IconPlacement = null;

        // Formatting returns true here even though it had to correct every field.
        Assert.True(node.Formatting());
        // Traced: -4 rises to the opacity floor 0, 800 is capped at the height ceiling 500, 35 is
        // capped at size 20, and the blank name is replaced by the default font.
        Assert.Equal((0, 500, 20, "맑은 고딕"), (node.ProgressLayerOpacity, node.ProgressLayerHeight, node.LabelFontSize, node.LabelFontName));
        Assert.Equal(("Right", "Together"), (node.CaptionAlignment, node.CaptionLinePlacement));
        Assert.Equal(("OutsideTop", "InsideLeft", "InsideLeft", "InsideLeftTop"),
            (node.FixedLayer.IconPlacement, node.SplitSetLayer.IconPlacement, node.ProgressLayer.IconPlacement, node.FixedStartTimeLayer.IconPlacement));

        // This second pass hits the other end of each range. Opacity 300 clamps to 255, height and
        // size 0 rise to 1, and the unaccepted "center" falls back to Left.
        node.CaptionAlignment = "center";
        node.ProgressLayerOpacity = 300;
        node.ProgressLayerHeight = 0;
        node.LabelFontSize = 0;
        node.Formatting();
        Assert.Equal(("Left", 255, 1, 1), (node.CaptionAlignment, node.ProgressLayerOpacity, node.ProgressLayerHeight, node.LabelFontSize));
    }

    [Fact]
    public void CaptionColorRuleErrorsComeInOrder()
    {
        // Builds a rule that is valid on its own, so each later step adds exactly one fault.
        static CaptionColorRuleInfo Rule(string id) => new() { Id = id, Code = "ItemCode", ColorText = "Red" };
        // A null entry in the list is not reported as an error.
        var node = new GanttNodeConfiguration { CaptionColorRules = [Rule("a"), null, Rule("b")] };
        Assert.Null(node.GetCaptionColorRuleError());

        // The fault is an operator with no comparison value, and the message names that missing
        // value.
        node.CaptionColorRules = [Rule("a"), new() { Id = "b", Code = "ItemCode", Operator = ">", ColorText = "Red" }];
        Assert.Contains("비교값", node.GetCaptionColorRuleError());

        // The list now has both the operator fault and a repeated Id "a". The duplicate message is
        // the one returned, so the duplicate check runs before the per-rule check.
        node.CaptionColorRules.Add(Rule("a"));
        Assert.Contains("중복", node.GetCaptionColorRuleError());

        // 51 valid rules with distinct Ids are one over the 50-rule limit.
        node.CaptionColorRules = Enumerable.Range(0, 51).Select(i => Rule("r" + i)).ToList();
        Assert.Contains("최대 50건", node.GetCaptionColorRuleError());

        // The count fault is still present, yet the message is about the default caption colour,
        // so that check comes first.
        node.CaptionDefaultColorText = "NotAColour";
        Assert.Contains("기본 캡션 색상", node.GetCaptionColorRuleError());

        // A single rule's Validate quotes an unknown colour name, and it rejects an Id containing
        // a space because Ids allow only letters and digits.
        Assert.Contains("색상 'Nope'", new CaptionColorRuleInfo { Id = "c", Code = "ItemCode", ColorText = "Nope" }.Validate());
        Assert.Contains("영문/숫자", Rule("bad id").Validate());
    }

    [Fact]
    public void CaptionFontUsesTheLabelFontOnlyWhenSwitchedOn()
    {
        // The caption falls back to this font's name, size 11 and bold flag when the label font is
        // not used.
        using var table = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);

        // With the switch off, the label name and size are ignored and the table font's values
        // come back, bold included.
        Assert.Equal((table.Name, 11f, true), GanttNodeConfiguration.ResolveCaptionFont(false, "Serif", 5, false, table));
        // With the switch on, an empty name takes the default font and 35 is capped at 20. The
        // bold argument false wins over the bold table font.
        Assert.Equal(("맑은 고딕", 20f, false), GanttNodeConfiguration.ResolveCaptionFont(true, "", 35, false, table));
        // Size 0 rises to 1, the same floor that Formatting applies.
        Assert.Equal(("Serif", 1f, true), GanttNodeConfiguration.ResolveCaptionFont(true, "Serif", 0, true, table));
    }

    [Fact]
    public void DateLineStylesFallBackOnTheDefaults()
    {
        // Only two lines are stored. One has a lower-case name and an oversized thickness. The
        // other is NodeStart with an unparsable colour, thickness 0 and an undefined enum value.
        var lines = new GanttDateLineConfiguration
        {
            Lines =
            [
                new() { Name = "fixduration", ColorText = "1,2,3", LineThickness = 15, LineType = GuideLineDashStyle.Dashed },
                new() { Name = GanttDateLineConfiguration.NodeStart, ColorText = "garbage", LineThickness = 0, LineType = (GuideLineDashStyle)(-1) },
            ],
        };

        // PlanStart has no stored line, so GetStyle returns the built-in default in full: display
        // name, colour, thickness 2 and Solid.
        var plan = lines.GetStyle(GanttDateLineConfiguration.PlanStart);
        Assert.Equal(("계획 시작 기준선", "217,83,79", (short)2, GuideLineDashStyle.Solid), (plan.DisplayName, plan.ColorText, plan.LineThickness, plan.LineType));
        // The lower-case name still matches FixDuration. Its colour and dash style are kept, and
        // 15 is capped at 10.
        var fix = lines.GetStyle(GanttDateLineConfiguration.FixDuration);
        Assert.Equal(("1,2,3", (short)10, GuideLineDashStyle.Dashed), (fix.ColorText, fix.LineThickness, fix.LineType));
        // Each bad field falls back on its own: the colour becomes Gray's ToString form, 0 becomes
        // 1, and the undefined dash becomes Solid.
        var start = lines.GetStyle(GanttDateLineConfiguration.NodeStart);
        Assert.Equal(("Color [Gray]", (short)1, GuideLineDashStyle.Solid), (start.ColorText, start.LineThickness, start.LineType));
        // A name with no default uses itself as the display name, with gray and thickness 1.
        var unknown = lines.GetStyle("Other");
        Assert.Equal(("Other", "Color [Gray]", (short)1), (unknown.DisplayName, unknown.ColorText, unknown.LineThickness));

        // GetEditableStyles lists the defaults in their own order with stored values merged in, so
        // the second entry shows the capped 10.
        Assert.Equal(GanttDateLineConfiguration.Defaults.Select(d => d.Name), lines.GetEditableStyles().Select(s => s.Name));
        Assert.Equal((short)10, lines.GetEditableStyles()[1].LineThickness);
    }

    [Fact]
    public void DateLineTypesReadLegacyCodesAndUnknownNamesThroughBothSerializers()
    {
        // One document covers every reading path: PlanStart and NodeStart use legacy numbers 3 and
        // 4, OrderDueDate an unknown name, and NodeEnd an explicit null.
        const string json = "{\"Lines\":[{\"Name\":\"PlanStart\",\"LineType\":3},{\"Name\":\"NodeStart\",\"LineType\":4}," +
            "{\"Name\":\"OrderDueDate\",\"LineType\":\"Wavy\"},{\"Name\":\"NodeEnd\",\"LineType\":null}]}";
        // System.Text.Json and Newtonsoft.Json read the same text, and the loop holds both to
        // identical expectations.
        var loaded = new[]
        {
            System.Text.Json.JsonSerializer.Deserialize<GanttDateLineConfiguration>(json),
            Newtonsoft.Json.JsonConvert.DeserializeObject<GanttDateLineConfiguration>(json),
        };

        foreach (var lines in loaded)
        {
            Assert.Equal(4, lines.Lines.Count);
            // Legacy code 3 reads as Dotted and 4 as Dashed.
            Assert.Equal(GuideLineDashStyle.Dotted, lines.GetStyle(GanttDateLineConfiguration.PlanStart).LineType);
            Assert.Equal(GuideLineDashStyle.Dashed, lines.GetStyle(GanttDateLineConfiguration.NodeStart).LineType);
            // The unknown name is kept as -1 rather than rejected. GetStyle turns it into Dotted
            // for OrderDueDate, while -1 gave Solid for NodeStart, so the fallback follows each
            // line's default.
            Assert.Equal((GuideLineDashStyle)(-1), lines.Lines[2].LineType);
            Assert.Equal(GuideLineDashStyle.Dotted, lines.GetStyle(GanttDateLineConfiguration.OrderDueDate).LineType);
            // Null is stored as null, not replaced on load.
            Assert.Null(lines.Lines[3].LineType);
        }
        // Both serializers write the enum by name, so a value read as legacy number 3 is saved as
        // "Dotted".
        Assert.Contains("\"LineType\":\"Dotted\"", System.Text.Json.JsonSerializer.Serialize(loaded[0]));
        Assert.Contains("\"LineType\":\"Dotted\"", Newtonsoft.Json.JsonConvert.SerializeObject(loaded[1]));
    }

    [Fact]
    public void DataTableKeyColumnsAreAppendedOnlyWhenMissing()
    {
        // A fresh instance already has both key columns, so each helper returns the same array,
        // not a copy.
        var tables = new GanttDataTableConfiguration();
        Assert.Same(tables.ActivityColumns, tables.WithFontColorKeyColumn());
        Assert.Same(tables.ActivityColumns, tables.WithSplitGroupKeyColumn());

        // With only Id present, each helper returns a new array with its key column appended at
        // the end.
        tables.ActivityColumns = [new DataTableColumn("Id", "Int32", false)];
        var withFont = tables.WithFontColorKeyColumn();
        // Given a list, the helper extends that list instead of ActivityColumns, which chains the
        // two keys in order.
        var withBoth = tables.WithSplitGroupKeyColumn(withFont);
        Assert.Equal(["Id", "FontColorKey", "SplitGroupKey"], withBoth.Select(c => c.Code));
        // Without an argument it starts again from ActivityColumns, so the font key is absent and
        // ActivityColumns keeps its single column.
        Assert.Equal(["Id", "SplitGroupKey"], tables.WithSplitGroupKeyColumn().Select(c => c.Code));
        Assert.Single(tables.ActivityColumns);
    }

    [Fact]
    public void DataTableCloneCopiesEveryColumn()
    {
        var tables = new GanttDataTableConfiguration();
        // The clone must have new arrays and new column objects that carry equal field values.
        var clone = tables.Clone();

        Assert.NotSame(tables.ActivityColumns, clone.ActivityColumns);
        Assert.NotSame(tables.ActivityColumns[0], clone.ActivityColumns[0]);
        Assert.Equal(tables.ActivityColumns.Select(c => (c.Code, c.Type, c.ReadOnly)), clone.ActivityColumns.Select(c => (c.Code, c.Type, c.ReadOnly)));
        Assert.Equal(tables.EditableColumns.Select(c => (c.Code, c.Recalculation, c.Description)), clone.EditableColumns.Select(c => (c.Code, c.Recalculation, c.Description)));
        // Changing the clone leaves the source at Int32, Int32 and true, so none of these column
        // objects is shared.
        clone.ResourceColumns[0].Type = clone.PrecedenceColumns[0].Type = "Int64";
        clone.EditableColumns[0].Recalculation = false;
        Assert.Equal(("Int32", "Int32", true), (tables.ResourceColumns[0].Type, tables.PrecedenceColumns[0].Type, tables.EditableColumns[0].Recalculation));
    }

    [Fact]
    public void MultiDataGridColoursVisibilityAndValidity()
    {
        // One colour is valid R,G,B text and one cannot be parsed. The rest are not set here.
        var grids = new GanttMultiDataGridConfiguration { DataGrid2Highlight1Color = "10,20,30", DataGrid3Highlight2Color2 = "not a colour" };

        // R,G,B text parses to that colour. Otherwise Highlight1 takes the primary default and
        // Highlight2 the secondary one, with Color2 using the End colour and the rest using Start.
        Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), grids.GetDataGrid2Highlight1Color().ToArgb());
        Assert.Equal(HighlightColors.DefaultSecondary.End.ToArgb(), grids.GetDataGrid3Highlight2Color2().ToArgb());
        Assert.Equal(HighlightColors.DefaultPrimary.Start.ToArgb(), grids.GetDataGrid1Highlight1Color().ToArgb());
        Assert.Equal(HighlightColors.DefaultSecondary.Start.ToArgb(), grids.GetDataGrid4Highlight2Color().ToArgb());

        // Grid 1 reads as hidden while other grids are visible. Once all four are off,
        // IsDataGrid1Visible returns true.
        grids.DataGrid1Visible = false;
        Assert.False(grids.IsDataGrid1Visible());
        grids.DataGrid2Visible = grids.DataGrid3Visible = grids.DataGrid4Visible = false;
        Assert.True(grids.IsDataGrid1Visible());
        Assert.False(grids.IsDataGrid2Visible());

        // Some default first column type fails IsValid, and setting all four to Int32 makes it
        // pass.
        Assert.False(grids.IsValid());
        grids.DataGrid1Columns[0].Type = "Int32";
        grids.DataGrid2Columns[0].Type = grids.DataGrid3Columns[0].Type = grids.DataGrid4Columns[0].Type = "Int32";
        Assert.True(grids.IsValid());
    }

    [Fact]
    public void LeftTableFontAndRowColour()
    {
        // The text uses the form "name, size pt, style=..."; parsing it gives size 12 and bold.
        var table = new GanttLeftTableConfiguration { SubtitleFontText = "DejaVu Sans, 12pt, style=Bold" };
        using var font = table.GetSubtitleFont();
        Assert.Equal((12f, true), (font.Size, font.Bold));

        using var serif = new Font(FontFamily.GenericSerif, 10);
        // For a regular font, SetSubtitleFont writes only the name and size, which GetSubtitleFont
        // reads back.
        table.SetSubtitleFont(serif);
        Assert.Equal(serif.Name + ", 10pt", table.SubtitleFontText);
        Assert.Equal(10f, table.GetSubtitleFont().Size);

        Assert.Equal(Color.FromArgb(222, 222, 222).ToArgb(), table.GetAlternatingRowBackColor().ToArgb());
    }
}
