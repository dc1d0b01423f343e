/*
 * Defines the default fields of the activity edit form, a second list named
 * ReadOnlyActivityEditColumns, and a check that both hold only valid entries. The values equal
 * those in ActivityPropertyConfiguration, but these arrays are created separately, so edits to one
 * configuration's defaults leave the other unchanged.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class EditFormConfiguration
{
    /// <summary>
    /// Grouped as fourteen info, twelve date, three manCnt and two bool rows. Only MoCode,
    /// StartTime and EndTime pass a second name. Date formats here use a four-digit year,
    /// "yyyy-MM-dd HH:mm", while the grid uses "yy-MM-dd HH:mm".
    /// </summary>
    public DetailedColumn[] Columns { get; set; } = {
        new("MoCode", "MoCodeLong", nameof(System.String),          null,               "info"),
        new("MfgNo", null, nameof(System.String),                   null,               "info"),
        new("DemandCode", null, nameof(System.String),              null,               "info"),
        new("CampaignId", null, nameof(System.String),              null,               "info"),
        new("ItemCode", null, nameof(System.String),                null,               "info"),
        new("ItemName", null, nameof(System.String),                null,               "info"),
        new("OperationCode", null, nameof(System.String),           null,               "info"),
        new("OperationName", null, nameof(System.String),           null,               "info"),
        new("ResourceCode", null, nameof(System.String),            null,               "info"),
        new("MoStartDate", null, nameof(System.DateTime),           "yyyy-MM-dd HH:mm", "info"),
        new("DueDate", null, nameof(System.DateTime),               "yyyy-MM-dd",       "info"),
        new("Quantity", null,  nameof(System.Double),               null,               "info"),
        new("ResourceCnt", null,  nameof(System.Decimal),           "#,##0.##",         "info"),

        new("Description", null, nameof(System.String),             null,               "info"),

        new("PrepareStartTime", null,     nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("PrepareEndTime", null,       nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("StartTime", "StartTimeLong", nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("EndTime", "EndTimeLong",     nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("TeardownStartTime", null,    nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("TeardownEndTime", null,      nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),
        new("SetupTime", null,            nameof(System.Int32),     "#,##0",            "date"),
        new("PrepareTime" ,null,          nameof(System.Int32),     "#,##0",            "date"),
        new("ProcessTime", null,          nameof(System.Int32),     "#,##0",            "date"),
        new("TeardownTime", null,         nameof(System.Int32),     "#,##0",            "date"),
        new("ApplyFixStartTime", null,    nameof(System.Boolean),   null,               "date"),
        new("FixStartTime", null,         nameof(System.DateTime),  "yyyy-MM-dd HH:mm", "date"),

        new("PrepareManCnt", null,        nameof(System.Decimal),   "#,##0",            "manCnt"),
        new("ProcessManCnt", null,        nameof(System.Decimal),   "#,##0",            "manCnt"),
        new("TeardownManCnt", null,       nameof(System.Decimal),   "#,##0",            "manCnt"),

        new("IsFixed", null, nameof(System.Boolean),                null,               "bool"),
        new("IsParallel", null, nameof(System.Boolean),             null,               "bool"),
    };

    /// <summary>
    /// Four entries, each passing true. ResourceName is listed here but has no matching entry in
    /// Columns above.
    /// </summary>
    public RecalculationColumn[] ReadOnlyActivityEditColumns { get; set; } = {
        new("ResourceCode", true),
        new("ResourceName", true),
        new("StartTime", true),
        new("Quantity", true),
    };

    /// <summary>
    /// Both scans always run because &amp; does not short-circuit; true only when no entry in
    /// either array fails. A null array throws from FirstOrDefault.
    /// </summary>
    public bool IsValid()
    {
        return Columns.FirstOrDefault(c => c.IsValid() == false) == null &
                ReadOnlyActivityEditColumns.FirstOrDefault(c => c.IsValid() == false) == null;
    }
}
