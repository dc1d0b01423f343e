using SmartGanttConfiguration.reader;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class SystemConfigurationTests
{
    [Fact]
    public void DefaultSettingsAreValidOnceDbAndEngineAreFilled()
    {
        using var root = new TempFolder();
        var config = JsonConfigurationReader.Import<SystemConfiguration>(JsonConfigurationReader.GetPathWithConfigurationDirectory(root.Path));
        config.DB.Server = "localhost";
        config.DB.Database = "gantt";
        config.DB.Id = "planner";
        config.DB.Password = "secret";
        config.Engine.Url = "http://localhost:8080";

        Assert.True(config.IsValid());
        config.Engine.Url = "";
        Assert.False(config.IsValid());
    }
}
