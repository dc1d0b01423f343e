/*
 * Tests SystemConfiguration loading through JsonConfigurationReader against real files in a
 * throwaway folder. Import writes a default file when none exists or the file is blank. It
 * rewrites a readable file into the model's shape, and it returns defaults without touching a file
 * it cannot parse. A legacy boolean key is folded into MultiDataGridAutoView, and Export followed
 * by Import round-trips nested sections, colours, enums and collections. Each test owns its
 * TempFolder.
 */
using System.Drawing;
using System.Text.Json.Nodes;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.reader;
using SmartGanttConfiguration.system;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class JsonConfigurationReaderTests
{
    /// <summary>
    /// Import is given the configuration folder and resolves the system configuration file inside
    /// it.
    /// </summary>
    private static SystemConfiguration Load(string root) =>
        JsonConfigurationReader.Import<SystemConfiguration>(JsonConfigurationReader.GetPathWithConfigurationDirectory(root));

    [Fact]
    public void MissingOrBlankFileIsWrittenInsideTheFolderWithDefaults()
    {
        using var root = new TempFolder();
        string file = JsonConfigurationReader.GetSystemConfigFullPath(root.Path);

        // The first load returns the default interval 5 and writes the file. The root then holds
        // one entry, so nothing is written beside the folder.
        Assert.Equal(5, Load(root.Path).AutoSaveInterval);
        Assert.True(File.Exists(file));
        Assert.Single(Directory.GetFileSystemEntries(root.Path));

        // Other defaults come back on reload, so the written file holds the full default model.
        var reloaded = Load(root.Path);
        Assert.Equal("미할당", reloaded.UnassignedResourceName);
        Assert.Equal(TimeScaleFocusDateCriteria.LatestDate, reloaded.TimeScaleFocusDateCriteria);

        // Whitespace-only content is treated like a missing file: defaults return and the file is
        // rewritten.
        File.WriteAllText(file, "  \n ");
        Assert.Equal(5, Load(root.Path).AutoSaveInterval);
        Assert.Contains("\"AutoSaveInterval\": 5", File.ReadAllText(file));
    }

    [Fact]
    public void EditedValueComesBackAndTheFileTakesTheModelsShape()
    {
        using var root = new TempFolder();
        string file = JsonConfigurationReader.GetSystemConfigFullPath(root.Path);
        Load(root.Path);
        // The edit sets a value, adds an unknown key and drops a known one.
        var json = JsonNode.Parse(File.ReadAllText(file))!.AsObject();
        json["AutoSaveInterval"] = 12;
        json["NoSuchSetting"] = "x";
        json.Remove("UseAutoSave");
        File.WriteAllText(file, json.ToJsonString());

        // Loading keeps 12, drops the unknown key and writes the missing UseAutoSave back with its
        // default true.
        Assert.Equal(12, Load(root.Path).AutoSaveInterval);
        string written = File.ReadAllText(file);
        Assert.DoesNotContain("NoSuchSetting", written);
        Assert.Contains("\"UseAutoSave\": true", written);
        Assert.Contains("\"AutoSaveInterval\": 12", written);
    }

    /// <summary>
    /// The three inputs are a bad literal, a wrongly typed value and a truncated document.
    /// </summary>
    [Theory]
    [InlineData("{ \"AutoSaveInterval\": 12,\n  \"UseAutoSave\": tru }")]
    [InlineData("{ \"AutoSaveInterval\": \"twelve\" }")]
    [InlineData("{ \"AutoSaveInterval\": 12,\n")]
    public void BrokenJsonGivesDefaultsAndLeavesTheFile(string broken)
    {
        using var root = new TempFolder();
        string file = JsonConfigurationReader.GetSystemConfigFullPath(root.Path);
        Load(root.Path);
        File.WriteAllText(file, broken);

        // A parse failure gives full defaults, not a partial read, and the file keeps the broken
        // text exactly.
        Assert.Equal(5, Load(root.Path).AutoSaveInterval);
        Assert.Equal(broken, File.ReadAllText(file));
    }

    [Fact]
    public void ExportThenImportReturnsTheSameSettings()
    {
        using var root = new TempFolder();
        // Values are set away from their defaults across several sections, so any lost field shows
        // after the round trip.
        var config = new SystemConfiguration { AutoSaveInterval = 9, MultiDataGridAutoView = MultiDataGridAutoView.CustomUI };
        config.CustomUIGrid.HighlightSettings.Add(new HighlightConditionInfo { Id = 4, TargetGrid = "g1", Color = Color.FromArgb(200, 10, 20, 30) });
        config.GanttDateLine.Lines.Add(new DateLineStyleInfo { Name = GanttDateLineConfiguration.PlanStart, ColorText = "1,2,3", LineThickness = 4, LineType = GuideLineDashStyle.DashDot });
        config.GanttNode.FixedLayer = new NodeLayerInfo("False", Color.FromArgb(1, 2, 3), 3, false) { IconPlacement = "OutsideTop" };
        config.GanttNode.DescriptionTextLayer = new LayerInfo(false, Color.Green);
        config.ScenarioForm.Filters = [new FilterInfo("Name", FilterType.ComboBox, "=", "a", new() { { "a", "A" } }, true)];
        config.GanttContextMenu.GroupContextMenu.Menus = [new MenuArg("Edit", "edit", false, true, [new MenuArg("Sub")])];
        Directory.CreateDirectory(JsonConfigurationReader.GetPathWithConfigurationDirectory(root.Path));
        JsonConfigurationReader.Export(JsonConfigurationReader.GetSystemConfigFullPath(root.Path), config);

        var loaded = Load(root.Path);

        Assert.Equal(9, loaded.AutoSaveInterval);
        Assert.Equal(MultiDataGridAutoView.CustomUI, loaded.MultiDataGridAutoView);
        var highlight = Assert.Single(loaded.CustomUIGrid.HighlightSettings);
        // The colour keeps its alpha 200, and the Id comes back as a long.
        Assert.Equal((4L, "g1", Color.FromArgb(200, 10, 20, 30).ToArgb()), (highlight.Id, highlight.TargetGrid, highlight.Color.ToArgb()));
        var line = Assert.Single(loaded.GanttDateLine.Lines);
        Assert.Equal(("1,2,3", (short)4, GuideLineDashStyle.DashDot), (line.ColorText, line.LineThickness, line.LineType));
        var layer = loaded.GanttNode.FixedLayer;
        Assert.Equal(("False", Color.FromArgb(1, 2, 3).ToArgb(), 3, false, "OutsideTop"), (layer.Value, layer.Color.ToArgb(), layer.LineWidth, layer.Visible, layer.IconPlacement));
        // Layers not set here keep their defaults after loading, such as this icon placement and
        // the blue below.
        Assert.Equal("InsideLeftBottom", loaded.GanttNode.ApprovalStatusLayer.IconPlacement);
        Assert.Equal(Color.Green.ToArgb(), loaded.GanttNode.DescriptionTextLayer.Color.ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), loaded.GanttNode.FixedStartTimeLayer.Color.ToArgb());
        var filter = Assert.Single(loaded.ScenarioForm.Filters);
        Assert.Equal(("Name", FilterType.ComboBox, "=", "a", "A", true), (filter.Code, filter.Type, filter.Operator, filter.Value, filter.Items["a"], filter.Checked));
        var menu = Assert.Single(loaded.GanttContextMenu.GroupContextMenu.Menus);
        Assert.Equal(("Edit", "edit", false, true, "Sub"), (menu.Code, menu.Group, menu.Visible, menu.ReadOnlyActivityEnabled, menu.Menus.Single().Code));
        // The resource column count equals the exported one, so loading does not add to the new
        // object's default arrays.
        Assert.Equal(config.GanttDataTable.ResourceColumns.Length, loaded.GanttDataTable.ResourceColumns.Length);
        Assert.True(loaded.GanttDataTable.ResourceColumns[0].ReadOnly);
        Assert.Equal("info", loaded.EditForm.Columns[0].Group);
        Assert.True(loaded.EditForm.ReadOnlyActivityEditColumns[0].Recalculation);
    }

    /// <summary>
    /// The legacy boolean turns None into Grid when true and keeps None when false. An explicit
    /// MultiDataGridAutoView wins over it.
    /// </summary>
    [Theory]
    [InlineData("{ \"ShowGridInMultiDataGrid\": true }", MultiDataGridAutoView.Grid)]
    [InlineData("{ \"ShowGridInMultiDataGrid\": false }", MultiDataGridAutoView.None)]
    [InlineData("{ \"MultiDataGridAutoView\": \"CustomUI\", \"ShowGridInMultiDataGrid\": true }", MultiDataGridAutoView.CustomUI)]
    public void LegacyShowGridKeyTurnsNoneIntoGrid(string json, MultiDataGridAutoView expected)
    {
        using var root = new TempFolder();
        string file = JsonConfigurationReader.GetSystemConfigFullPath(root.Path);
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        File.WriteAllText(file, json);

        Assert.Equal(expected, Load(root.Path).MultiDataGridAutoView);
        // The legacy key is removed when the file is rewritten.
        Assert.DoesNotContain("ShowGridInMultiDataGrid", File.ReadAllText(file));
    }
}
