/*
 * Supplies the default column layout of an edit form and a separate list of recalculation columns,
 * and reports the setup valid only when every entry in both arrays passes its own check. The form
 * entries fall into four groups by their last argument: info, date, manCnt and bool. Three entries
 * (MoCode, StartTime and EndTime) also give a second name ending in Long, while the rest pass null
 * there.
 */
using SmartGanttConfiguration.info;
using System.Linq;
namespace SmartGanttConfiguration.system;
public class EditFormConfiguration
{
    /// <summary>
    /// Default form layout, in display-group order. DateTime entries carry either a date-and-minute
    /// format or a date-only format (DueDate). Numeric entries use grouping formats such as #,##0.
    /// </summary>
    public DetailedColumn[] Columns { get; set; } =
    [
        new DetailedColumn("MoCode", "MoCodeLong", "String", null, "info"),
            new DetailedColumn("MfgNo", null, "String", null, "info"),
            new DetailedColumn("DemandCode", null, "String", null, "info"),
            new DetailedColumn("CampaignId", null, "String", null, "info"),
            new DetailedColumn("ItemCode", null, "String", null, "info"),
            new DetailedColumn("ItemName", null, "String", null, "info"),
            new DetailedColumn("OperationCode", null, "String", null, "info"),
            new DetailedColumn("OperationName", null, "String", null, "info"),
            new DetailedColumn("ResourceCode", null, "String", null, "info"),
            new DetailedColumn("StartDate", null, "DateTime", "yyyy-MM-dd HH:mm", "info"),
            new DetailedColumn("DueDate", null, "DateTime", "yyyy-MM-dd", "info"),
            new DetailedColumn("Quantity", null, "Double", null, "info"),
            new DetailedColumn("ResourceCnt", null, "Decimal", "#,##0.##", "info"),
            new DetailedColumn("Description", null, "String", null, "info"),
            new DetailedColumn("MoDescription", null, "String", null, "info"),
            new DetailedColumn("PrepareStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("PrepareEndTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("StartTime", "StartTimeLong", "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("EndTime", "EndTimeLong", "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("TeardownStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("TeardownEndTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("SetupTime", null, "Int32", "#,##0", "date"),
            new DetailedColumn("PrepareTime", null, "Int32", "#,##0", "date"),
            new DetailedColumn("ProcessTime", null, "Int32", "#,##0", "date"),
            new DetailedColumn("TeardownTime", null, "Int32", "#,##0", "date"),
            new DetailedColumn("ApplyFixStartTime", null, "Boolean", null, "date"),
            new DetailedColumn("FixStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date"),
            new DetailedColumn("PrepareManCnt", null, "Decimal", "#,##0", "manCnt"),
            new DetailedColumn("ProcessManCnt", null, "Decimal", "#,##0", "manCnt"),
            new DetailedColumn("TeardownManCnt", null, "Decimal", "#,##0", "manCnt"),
            new DetailedColumn("IsFixed", null, "Boolean", null, "bool"),
            new DetailedColumn("IsParallel", null, "Boolean", null, "bool"),
    ];

    /// <summary>
    /// Every default entry passes true as its second argument; ResourceCode, StartTime and Quantity
    /// also appear among the form columns above, while ResourceName does not.
    /// </summary>
    public RecalculationColumn[] ReadOnlyActivityEditColumns { get; set; } =
    [
        new RecalculationColumn("ResourceCode", true),
            new RecalculationColumn("ResourceName", true),
            new RecalculationColumn("StartTime", true),
            new RecalculationColumn("Quantity", true)
    ];

    /// <summary>
    /// Both arrays are checked independently, and the result is true only if neither contains a
    /// failing entry.
    /// </summary>
    public bool IsValid()
    {
        // FirstOrDefault stops at the first column whose IsValid is false. A null result means
        // none failed, so an empty array also counts as valid.
        var validColumns = Columns.FirstOrDefault(c => !c.IsValid()) == null;
        var validEditColumns = ReadOnlyActivityEditColumns.FirstOrDefault(c => !c.IsValid()) == null;
        // Both checks have already run before this line, so the second array is checked even when
        // the first has already failed.
        return validColumns && validEditColumns;
    }
}
