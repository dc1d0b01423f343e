/*
 * Tests YamlConfigurationReader with UserConfiguration, using a config file and a dist file in a
 * throwaway folder. Import copies dist over a missing or empty config, and writes a default dist
 * first when that is missing too. It keeps the good values of a partly broken file and rewrites
 * that file, and Export followed by Import returns the same values.
 */
using SmartGanttConfiguration.reader;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class YamlConfigurationReaderTests
{
    /// <summary>
    /// Each call builds a reader from both paths and the target type, and Import's result must be
    /// cast.
    /// </summary>
    private static UserConfiguration Load(string folder) =>
        (UserConfiguration)new YamlConfigurationReader(YamlConfigurationReader.GetConfigFilePath(folder),
            YamlConfigurationReader.GetConfigDistFilePath(folder), typeof(UserConfiguration)).Import();

    [Fact]
    public void MissingConfigIsCopiedFromDistAndAMissingDistIsWrittenWithDefaults()
    {
        using var folder = new TempFolder();
        string config = YamlConfigurationReader.GetConfigFilePath(folder.Path);
        string dist = YamlConfigurationReader.GetConfigDistFilePath(folder.Path);

        // With neither file present, defaults are written to dist and config becomes a copy of it.
        Assert.Equal("admin", Load(folder.Path).LoginId);
        Assert.Contains("LoginId: admin", File.ReadAllText(dist));
        Assert.Equal(File.ReadAllText(dist), File.ReadAllText(config));

        File.Delete(config);
        // A dist with two keys is copied. Keys it leaves out take defaults, as TimeScale shows.
        File.WriteAllText(dist, "LoginId: kim\nLocale: ko-KR\n");
        var copied = Load(folder.Path);
        Assert.Equal(("kim", "ko-KR", "Hours"), (copied.LoginId, copied.Locale, copied.Gantt.TimeScale));

        // An empty config counts as missing and is replaced by a copy of dist.
        File.WriteAllText(config, "");
        Assert.Equal("kim", Load(folder.Path).LoginId);
        Assert.Equal(File.ReadAllText(dist), File.ReadAllText(config));
    }

    [Fact]
    public void BadLinesAreRepairedInTheFile()
    {
        using var folder = new TempFolder();
        string config = YamlConfigurationReader.GetConfigFilePath(folder.Path);
        // The file holds an unknown key, a non-numeric ZoomFactor and colours under DivisionCodes.
        File.WriteAllText(config, "LoginId: kim\nNoSuchKey: 1\nGantt:\n  ZoomFactor: abc\n  Colors:\n    DivisionCodes:\n      D1: 255,0,0\n");

        var loaded = Load(folder.Path);

        Assert.Equal("kim", loaded.LoginId);
        // ZoomFactor falls back to 100, and DivisionCodes entries load into DivisionColors.
        Assert.Equal(100, loaded.Gantt.ZoomFactor);
        Assert.Equal("255,0,0", loaded.Gantt.Colors.DivisionColors["D1"]);
        // The rewrite drops the unknown key, writes 100 and renames DivisionCodes, and it writes
        // only keys already present, with no defaults added.
        Assert.Equal("LoginId: kim\nGantt:\n  ZoomFactor: 100\n  Colors:\n    DivisionColors:\n      D1: 255,0,0\n",
            File.ReadAllText(config).ReplaceLineEndings("\n"));
    }

    [Fact]
    public void ExportThenImportReturnsTheSameValues()
    {
        using var folder = new TempFolder();
        var user = new UserConfiguration { LoginId = "lee", Locale = "en-US", AutoFixedOnEdit = "True", ResourceFilter = ["R1"] };
        user.Gantt.TimeScale = "Days";
        user.Gantt.Colors.DivisionColors["D2"] = "1,2,3";
        user.Gantt.HolidayCalendar.LineColor = "9,9,9";
        user.Audit.Tables.Add("activity");
        user.SetDM();

        // Export returns true and writes straight to the config path.
        Assert.True(YamlConfigurationReader.Export(YamlConfigurationReader.GetConfigFilePath(folder.Path), user));
        var loaded = Load(folder.Path);

        Assert.Equal(("lee", "en-US", "True", "Days"), (loaded.LoginId, loaded.Locale, loaded.AutoFixedOnEdit, loaded.Gantt.TimeScale));
        Assert.Equal(["R1"], loaded.ResourceFilter);
        Assert.Equal("1,2,3", loaded.Gantt.Colors.DivisionColors["D2"]);
        Assert.Equal("9,9,9", loaded.Gantt.HolidayCalendar.LineColor);
        Assert.Contains("activity", loaded.Audit.Tables);
        Assert.True(loaded.IsDM());
        // AutoFixedOnEdit is written under the key ActivityFixed.
        Assert.Contains("ActivityFixed: True", File.ReadAllText(YamlConfigurationReader.GetConfigFilePath(folder.Path)));
    }
}
