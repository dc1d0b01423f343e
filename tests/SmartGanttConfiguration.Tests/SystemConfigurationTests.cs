/*
 * Tests SystemConfiguration.IsValid, which checks the sections and also corrects some values as it
 * runs, plus the encryption of connection fields. Filled supplies the database and engine values
 * that defaults leave empty, so each validity case starts from a passing object and changes one
 * thing. The last test checks that the AES stream writer and AESEncrypt256 produce the same text.
 */
using System.Drawing;
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.reader;
using SmartGanttConfiguration.util;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class SystemConfigurationTests
{
    /// <summary>
    /// Sets only the database and engine connection fields; with these, default settings pass
    /// validation.
    /// </summary>
    private static SystemConfiguration Filled(SystemConfiguration config = null)
    {
        config ??= new SystemConfiguration();
        config.DB.Server = "localhost";
        config.DB.Database = "gantt";
        config.DB.Id = "planner";
        config.DB.Password = "secret";
        config.Engine.Url = "http://localhost:8080";
        return config;
    }

    [Fact]
    public void DefaultSettingsAreValidOnceDbAndEngineAreFilled()
    {
        using var root = new TempFolder();
        var config = Filled(JsonConfigurationReader.Import<SystemConfiguration>(JsonConfigurationReader.GetPathWithConfigurationDirectory(root.Path)));

        // Clearing the engine URL alone is enough to fail.
        Assert.True(config.IsValid());
        config.Engine.Url = "";
        Assert.False(config.IsValid());
    }

    [Fact]
    public void EachSectionFaultMakesTheSettingsInvalid()
    {
        // Each call starts from a fresh filled object, so one case's fault never carries into the
        // next.
        static bool ValidAfter(Action<SystemConfiguration> change)
        {
            var config = Filled();
            change(config);
            return config.IsValid();
        }

        // The web URL is required only when connected, and a whitespace password fails even though
        // it is not empty.
        Assert.True(ValidAfter(c => c.Web.IsConnected = false));
        Assert.False(ValidAfter(c => c.DB.Password = " "));
        Assert.False(ValidAfter(c => c.Web.IsConnected = true));
        Assert.True(ValidAfter(c => { c.Web.IsConnected = true; c.Web.Url = "http://web"; }));
        // Scenario filters fail with an empty code or an unknown type, and pass with a code and
        // the default type.
        Assert.False(ValidAfter(c => c.ScenarioForm.Filters = [new FilterInfo { Code = "" }]));
        Assert.False(ValidAfter(c => c.ScenarioForm.Filters = [new FilterInfo { Code = "Name", Type = "Slider" }]));
        Assert.True(ValidAfter(c => c.ScenarioForm.Filters = [new FilterInfo { Code = "Name" }]));
        // A blank code in a submenu fails, so nested menu entries are checked too. A hidden
        // context menu still passes.
        Assert.False(ValidAfter(c => c.GanttContextMenu.NodeContextMenu.Menus[17].Menus[0].Code = " "));
        Assert.True(ValidAfter(c => c.GanttContextMenu.DiagramContextMenu.Visible = false));
        // An ExecuteSql action with a blank value fails. The default action type passes with a
        // plain value.
        Assert.False(ValidAfter(c => c.EventActions.NodeModifyActions = [new EventAction { Type = EventActionType.ExecuteSql, Value = " " }]));
        Assert.True(ValidAfter(c => c.EventActions.NodeModifyActions = [new EventAction { Value = "saved" }]));
        // A row with no code fails even when another row has one.
        Assert.False(ValidAfter(c => c.AccessRightForm.AccessRightGridRows = [new RowArg { Code = "A" }, new RowArg()]));
        // The second ribbon colour entry needs a table name only while the colour button group is
        // visible.
        Assert.False(ValidAfter(c => c.Ribbon.ColorInfos[1].TableName = ""));
        Assert.True(ValidAfter(c => { c.Ribbon.ColorInfos[1].TableName = ""; c.Ribbon.ColorButtonGroupVisible = false; }));
        Assert.False(ValidAfter(c => c.GanttDataTable.ActivityColumns = []));
        Assert.False(ValidAfter(c => c.SettingForm.GanttSettings = [new FilterInfo()]));
        Assert.False(ValidAfter(c => c.EditForm.Columns = [new DetailedColumn("")]));
        Assert.False(ValidAfter(c => c.ActivityDataGrid.Columns[1].ClassName = null));
    }

    [Fact]
    public void ValidationFormatsTheNodeNumbersAndTheSubtitleFont()
    {
        var config = Filled();
        // IsValid corrects these values instead of rejecting them, and they stay corrected
        // afterwards. Opacity and height clamp as Formatting does, and the ratio -1 becomes 0.5.
        config.GanttNode.ProgressLayerOpacity = 300;
        config.GanttNode.ProgressLayerHeight = 0;
        config.GanttLeftTable.SubtitleFontText = "Arial, 0.5pt";
        config.ActivityDataGrid.HeightRatio = -1;

        Assert.True(config.IsValid());
        Assert.Equal((255, 1), (config.GanttNode.ProgressLayerOpacity, config.GanttNode.ProgressLayerHeight));
        // The font name is whatever the machine substitutes for Arial; the size becomes 7pt.
        Assert.EndsWith(", 7pt", config.GanttLeftTable.SubtitleFontText);
        Assert.Equal(0.5, config.ActivityDataGrid.HeightRatio);
    }

    [Fact]
    public void EncryptionTurnsConnectionFieldsIntoCiphertextAndBack()
    {
        var config = Filled();
        config.Web.Url = "http://web.local";
        config.Engine.SchJson = "{\"a\":1}";
        config.DocsUrl = "http://docs.local/";
        // The database, web, engine and documentation fields checked below are all encrypted.
        config.SetEncrypt();
        string cipherPassword = config.DB.Password;

        Assert.All(new[] { config.DB.Server, config.DB.Password, config.DB.Port, config.Web.Url, config.Engine.Url, config.Engine.SchJson, config.DocsUrl },
            v => Assert.True(AESEncrypt.IsAES256EncryptedString(v)));
        Assert.NotEqual("secret", cipherPassword);
        // ReSchJson is an empty string after encryption.
        Assert.Equal("", config.Engine.ReSchJson);

        // A second SetEncrypt leaves the ciphertext as it was, so values are not encrypted twice.
        config.SetEncrypt();
        Assert.Equal(cipherPassword, config.DB.Password);

        // Decryption restores every field. The port and database type, which Filled never set,
        // show their default values.
        config.SetDecrypt();
        Assert.Equal(("localhost", "secret", "3306", "mysql"), (config.DB.Server, config.DB.Password, config.DB.Port, config.DB.DbName));
        Assert.Equal(("http://web.local", "http://localhost:8080", "{\"a\":1}", "http://docs.local/"),
            (config.Web.Url, config.Engine.Url, config.Engine.SchJson, config.DocsUrl));
    }

    [Fact]
    public void EncryptStreamWritesWhatAesDecrypt256Reads()
    {
        var aes = new AESEncrypt();
        var output = new MemoryStream();
        using (var stream = aes.CreateEncryptStream(output))
        {
            stream.Write("스마트 간트 plan"u8);
        }

        // The stream output is ASCII and equals AESEncrypt256's result, so the same input gives
        // the same text. AESDecrypt256 reverses it and returns text that is not ciphertext
        // unchanged.
        string written = System.Text.Encoding.ASCII.GetString(output.ToArray());
        Assert.Equal(aes.AESEncrypt256("스마트 간트 plan"), written);
        Assert.Equal("스마트 간트 plan", aes.AESDecrypt256(written));
        Assert.Equal("plain", aes.AESDecrypt256("plain"));
    }
}
