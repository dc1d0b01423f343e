/*
 * Defines the default column sets for activity, precedence and resource tables plus the list of
 * editable columns. It also offers helpers that append FontColorKey or SplitGroupKey to a column
 * set when that set lacks them. IsValid requires non-empty activity and resource sets and checks
 * every column in all four arrays. Clone copies the four arrays so that changes to the copy's
 * arrays do not reach the source.
 */
using SmartGanttConfiguration.info;
using System;
using System.Linq;
namespace SmartGanttConfiguration.system;

public class GanttDataTableConfiguration
{
    /// <summary>
    /// The default set already contains FontColorKey and SplitGroupKey, so both With helpers return
    /// it unchanged unless the array has been replaced.
    /// </summary>
    public DataTableColumn[] ActivityColumns { get; set; } =
    [
            new("Id", "Int32", false),
            new("DemandCode", "String", false),
            new("ItemCode", "String", false),
            new("ItemName", "String", false),
            new("ItemGroup", "String", false),
            new("ResourceCode", "String", false),
            new("PrepareStartTime", "DateTime", false),
            new("PrepareEndTime", "DateTime", false),
            new("StartTime", "DateTime", false),
            new("EndTime", "DateTime", false),
            new("TeardownStartTime", "DateTime", false),
            new("TeardownEndTime", "DateTime", false),
            new("Progress", "Int32", false),
            new("DemandType", "Int32", false),
            new("Description", "String", false),
            new("PlannerNote", "String", false),
            new("FontColorKey", "String", false),
            new("IsFixed", "String", false),
            new("IsDelay", "Int32", false),
            new("DisplayLabel0", "String", false),
            new("DisplayLabel1", "String", false),
            new("IsViolation", "String", false),
            new("ApplyFixStartTime", "String", false),
            new("OperationCode", "String", false),
            new("OperationType", "String", false),
            new("MoCode", "String", false),
            new("CampaignId", "String", false),
            new("ProcessTime", "Int32", false),
            new("Cut", "String", false),
            new("IsParallel", "Boolean", false),
            new("ColorCode", "String", false),
            new("RelationProperty", "String", false),
            new("CampaignDisplayType", "String", false),
            new("SplitGroupKey", "String", false),
    ];

    /// <summary>
    /// Six entries pass true (ResourceCode, ResourceName, StartTime, Quantity, ResourceCnt and
    /// IsParallel); the rest use the single-argument constructor.
    /// </summary>
    public RecalculationColumn[] EditableColumns { get; set; } =
    [
        new("ResourceCode", true),
            new("ResourceName", true),
            new("StartTime", true),
            new("IsFixed"),
            new("Description"),
            new("MoDescription"),
            new("PlannerNote"),
            new("PrepareManCnt"),
            new("ProcessManCnt"),
            new("TeardownManCnt"),
            new("ApplyFixStartTime"),
            new("FixStartTime"),
            new("Quantity", true),
            new("ResourceCnt", true),
            new("IsParallel", true),
    ];

    public DataTableColumn[] PrecedenceColumns { get; set; } =
    [
        new("Id", "Int32", false),
            new("PrecedingActivityId", "String", false),
            new("FollowingActivityId", "String", false),
            new("IsVisible", "String", false),
            new("LinkRelationType", "String", false),
            new("IsViolation", "String", false),
            new("RelationType", "String", false),
            new("MoveTime", "Double", false),
    ];

    /// <summary>
    /// Unlike the activity and precedence defaults, every resource column passes true as its third
    /// argument.
    /// </summary>
    public DataTableColumn[] ResourceColumns { get; set; } =
    [
            new("Id", "Int32", true),
            new("ResourceCode", "String", true),
            new("DivisionCode", "String", true),
            new("DisplayOrder", "Int32", true),
            new("Calendars", "String", true),
            new("BorChecked", "String", true),
            new("ResourceName", "String", true),
            new("AlternatingRow", "String", true),
            new("Quantity", "Int32", true),
            new("DivisionName", "string", true),
            new("NoAutoPlanDisplay", "String", true),
    ];

    public const string FontColorKeyCode = "FontColorKey";
    /// <summary>
    /// Never modifies ActivityColumns. When the column is present, it returns that same array
    /// instance, so changes made to the result also change this configuration.
    /// </summary>
    public DataTableColumn[] WithFontColorKeyColumn()
    {
        // Example: with the default 34 activity columns, FontColorKey is found and the same array
        // is returned; if FontColorKey were absent from a 33-entry set, a new 34-entry array would
        // be built with it appended.
        var noExist = !BaseColumn.Exist(ActivityColumns, FontColorKeyCode);
        return noExist
            ? [.. ActivityColumns, new DataTableColumn(FontColorKeyCode, "String", false)]
            : ActivityColumns;
    }

    public const string SplitGroupKeyCode = "SplitGroupKey";
    /// <summary>
    /// The optional columns argument allows chaining, for example
    /// WithSplitGroupKeyColumn(WithFontColorKeyColumn()), to ensure that both columns are present.
    /// </summary>
    public DataTableColumn[] WithSplitGroupKeyColumn(DataTableColumn[] columns = null)
    {
        // A null argument falls back to ActivityColumns, and an explicit array is used as given.
        var target = columns ?? ActivityColumns;
        // As above, the new column goes at the end when missing; otherwise the input array itself
        // is returned.
        var noExist = !BaseColumn.Exist(target, SplitGroupKeyCode);
        return noExist
            ? [.. target, new DataTableColumn(SplitGroupKeyCode, "String", false)]
            : target;
    }

    public bool IsValid()
    {
        // Only the activity and resource sets must be non-empty. Empty precedence or editable sets
        // pass, because FirstOrDefault over an empty array yields null.
        if (ActivityColumns.Length == 0 || ResourceColumns.Length == 0)
            return false;
        var validActivityColumns = ActivityColumns.FirstOrDefault(c => !c.IsValid()) == null;
        var validPrecedenceColumns = PrecedenceColumns.FirstOrDefault(c => !c.IsValid()) == null;
        var validResourceColumns = ResourceColumns.FirstOrDefault(c => !c.IsValid()) == null;
        var validEditableColumns = EditableColumns.FirstOrDefault(c => !c.IsValid()) == null;
        return validActivityColumns
            && validPrecedenceColumns
            && validResourceColumns
            && validEditableColumns;
    }

    /// <summary>
    /// Every column array is deep-copied, with each column copied, so the clone shares none
    /// with the source.
    /// </summary>
    public GanttDataTableConfiguration Clone()
    {
        // MemberwiseClone copies the array references, so until the four reassignments below, the
        // clone would share its arrays with the source.
        var clone = (GanttDataTableConfiguration)MemberwiseClone();
        // ToList, ConvertAll and ToArray build a fresh array of column copies. The same pattern
        // repeats for the other three arrays; a null array would throw here.
        clone.ActivityColumns = ActivityColumns.ToList()
            .ConvertAll(c => c.Clone())
            .ToArray();
        clone.PrecedenceColumns = PrecedenceColumns.ToList()
            .ConvertAll(c => c.Clone())
            .ToArray();
        clone.ResourceColumns = ResourceColumns.ToList()
            .ConvertAll(c => c.Clone())
            .ToArray();
        clone.EditableColumns = EditableColumns.ToList()
            .ConvertAll(c => c.Clone())
            .ToArray();
        return clone;
    }
}
