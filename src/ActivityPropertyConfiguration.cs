/*
 * Lists the default fields of the activity property view, a second list named
 * ReadOnlyActivityPropertyColumns, and a combined validity check. Each DetailedColumn entry gives
 * a property name, an optional second name, a type name from nameof, an optional format and a
 * group tag. The entries match those in EditFormConfiguration, but each initializer builds its own
 * arrays, so changing one configuration leaves the other as it is.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class ActivityPropertyConfiguration
{
    /// <summary>
    /// Tags run in contiguous blocks: fourteen info rows, twelve date rows, three manCnt rows and
    /// two bool rows, 31 in all. Only MoCode, StartTime and EndTime pass a second name. Types are
    /// set independently of the grid table: Quantity is Double here but Int32 there.
    /// </summary>
    public DetailedColumn[] ActivityPropertyColumns { get; set; } = {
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
    /// Four entries, each passing true as its second argument. ResourceName appears here although
    /// the DetailedColumn list above has no ResourceName entry.
    /// </summary>
    public RecalculationColumn[] ReadOnlyActivityPropertyColumns { get; set; } = {
        new("ResourceCode", true),
        new("ResourceName", true),
        new("StartTime", true),
        new("Quantity", true),
    };

    /// <summary>
    /// The non-short-circuit &amp; operator means both arrays are always scanned, even after the
    /// first has an invalid entry. The result is true only when neither array has a failing
    /// element. A null array in either property throws from FirstOrDefault rather than returning
    /// false.
    /// </summary>
    public bool IsValid()
    {
        return ActivityPropertyColumns.FirstOrDefault(c => c.IsValid() == false) == null &
                ReadOnlyActivityPropertyColumns.FirstOrDefault(c => c.IsValid() == false) == null;
    }
}
