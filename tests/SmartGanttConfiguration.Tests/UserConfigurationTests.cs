/*
 * Tests UserConfiguration: Clone must deep-copy the nested settings objects checked here, so edits
 * to the copy do not reach the original. It must also rebuild a null Colors section with defaults.
 * The DM flag and error reporting switches are checked through their setters and queries.
 */
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class UserConfigurationTests
{
    [Fact]
    public void CloneSharesNoNestedSettingsObject()
    {
        var user = new UserConfiguration { LoginId = "kim" };
        user.Gantt.Colors.DivisionColors["D1"] = "1,2,3";
        user.ResourceFilter.Add("R1");
        // Adding to the clone's filter afterwards shows the list is copied, not shared.
        var clone = (UserConfiguration)user.Clone();
        clone.ResourceFilter.Add("R2");

        Assert.Equal("kim", clone.LoginId);
        Assert.Equal("1,2,3", clone.Gantt.Colors.DivisionColors["D1"]);
        Assert.NotSame(user.Gantt, clone.Gantt);
        Assert.NotSame(user.Gantt.BreakCalendar, clone.Gantt.BreakCalendar);
        Assert.NotSame(user.Gantt.HolidayCalendar, clone.Gantt.HolidayCalendar);
        Assert.NotSame(user.Gantt.Colors.DivisionColors, clone.Gantt.Colors.DivisionColors);
        Assert.NotSame(user.Gantt.UnassignedSize, clone.Gantt.UnassignedSize);
        Assert.NotSame(user.UnassignedSize, clone.UnassignedSize);
        Assert.NotSame(user.MultiDataGrid, clone.MultiDataGrid);
        Assert.NotSame(user.GridColumn.ActivityGridColumnVisibleIndexes, clone.GridColumn.ActivityGridColumnVisibleIndexes);
        Assert.Equal(["R1"], user.ResourceFilter);
        Assert.Equal(["R1", "R2"], clone.ResourceFilter);

        // The clone gets a default Colors section instead of the original's null.
        user.Gantt.Colors = null;
        Assert.Equal("192,192,192", ((UserConfiguration)user.Clone()).Gantt.Colors.Default);
    }

    [Fact]
    public void DmAndErrorReportingSettings()
    {
        var user = new UserConfiguration();
        Assert.False(user.IsDM());
        user.SetDM();
        Assert.True(user.IsDM());
        // SetDM does not store that literal as it stands.
        Assert.NotEqual("altevel", user.DM);

        // Consent counts as first-time while it is unset. SetErrorConfig then sets consent,
        // tracking and reporting to the same flag.
        Assert.True(user.IsFirstErrorReportConsent());
        user.SetErrorConfig(false);
        Assert.False(user.IsFirstErrorReportConsent());
        Assert.Equal((false, false, false), (user.IsErrorTracking(), user.IsErrorReporting(), user.ErrorReportConsent!.Value));
        user.SetErrorConfig(true);
        Assert.Equal((true, true, true), (user.IsErrorTracking(), user.IsErrorReporting(), user.ErrorReportConsent!.Value));
    }
}
