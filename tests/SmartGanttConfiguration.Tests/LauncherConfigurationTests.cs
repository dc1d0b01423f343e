/*
 * Tests LauncherConfiguration file handling and address completion. InstallPairs values written as
 * enum names are accepted, and the file is rewritten with numbers, whether Import gets the folder
 * or the full file path. Formatting completes the update server address.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using SmartGanttConfiguration.reader;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class LauncherConfigurationTests
{
    /// <summary>
    /// The flag chooses between importing by folder, which adds the launcher file name, and
    /// importing the full path with false.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void InstallPairsWrittenAsNamesAreRewrittenToNumbersAndLoad(bool addConfigName)
    {
        using var root = new TempFolder();
        string folder = JsonConfigurationReader.GetPathWithConfigurationDirectory(root.Path);
        string file = JsonConfigurationReader.GetLauncherConfigFullPath(root.Path);
        // The first import only creates the default file to edit.
        JsonConfigurationReader.Import<LauncherConfiguration>(folder);
        var json = JsonNode.Parse(File.ReadAllText(file))!.AsObject();
        json["InstallPairs"] = new JsonObject { ["setup.exe"] = "File", ["redist"] = "Directory" };
        json["TimeoutSeconds"] = 30;
        File.WriteAllText(file, json.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        var loaded = addConfigName
            ? JsonConfigurationReader.Import<LauncherConfiguration>(folder)
            : JsonConfigurationReader.Import<LauncherConfiguration>(file, false);

        Assert.Equal(30, loaded.TimeoutSeconds);
        Assert.Equal(new Dictionary<string, FileType> { ["setup.exe"] = FileType.File, ["redist"] = FileType.Directory }, loaded.InstallPairs);
        var pairs = JsonNode.Parse(File.ReadAllText(file))!["InstallPairs"]!;
        // After loading, the file stores File as 1 and Directory as 0.
        Assert.Equal((1, 0), (pairs["setup.exe"]!.GetValue<int>(), pairs["redist"]!.GetValue<int>()));
    }

    [Theory]
    [InlineData("update.example:49590/x", true, "http://update.example:49590/x")]
    [InlineData("https://update.example/api?v=1", true, "https://update.example/api?v=1")]
    [InlineData("  ", false, "  ")]
    public void FormattingAddsTheSchemeAndFailsOnABlankServer(string server, bool ok, string expected)
    {
        var config = new LauncherConfiguration { UpdateServer = server };

        Assert.Equal(ok, config.Formatting());
        Assert.Equal(expected, config.UpdateServer);
    }
}
