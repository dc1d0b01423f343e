/*
 * Lists the default detail columns shown for an activity and a short set of recalculation columns,
 * and validates both. Each DetailedColumn carries a property name, an optional second name, a
 * value type name, an optional format and a group string ("info", "date", "manCnt" or "bool").
 * IsValid defers to each column's own IsValid.
 */
using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    public class ActivityPropertyConfiguration
    {
        /// <summary>
        /// Defaults are built per instance. Several type names and formats differ from those of the
        /// same properties in the activity data grid defaults. Quantity is "Double" here against
        /// "Int32" there, SetupTime through TeardownTime are "Int32" against "Double", and dates
        /// use four-digit years ("yyyy-MM-dd HH:mm").
        /// </summary>
        public DetailedColumn[] ActivityPropertyColumns { get; set; } =
        {
            new DetailedColumn("MoCode", "MoCodeLong", "String", null, "info", null),
            new DetailedColumn("MfgNo", null, "String", null, "info", null),
            new DetailedColumn("DemandCode", null, "String", null, "info", null),
            new DetailedColumn("CampaignId", null, "String", null, "info", null),
            new DetailedColumn("ItemCode", null, "String", null, "info", null),
            new DetailedColumn("ItemName", null, "String", null, "info", null),
            new DetailedColumn("OperationCode", null, "String", null, "info", null),
            new DetailedColumn("OperationName", null, "String", null, "info", null),
            new DetailedColumn("ResourceCode", null, "String", null, "info", null),
            new DetailedColumn("StartDate", null, "DateTime", "yyyy-MM-dd HH:mm", "info", null),
            new DetailedColumn("DueDate", null, "DateTime", "yyyy-MM-dd", "info", null),
            new DetailedColumn("Quantity", null, "Double", null, "info", null),
            new DetailedColumn("ResourceCnt", null, "Decimal", "#,##0.##", "info", null),
            new DetailedColumn("Description", null, "String", null, "info", null),
            new DetailedColumn("MoDescription", null, "String", null, "info", null),
            new DetailedColumn("PrepareStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("PrepareEndTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("StartTime", "StartTimeLong", "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("EndTime", "EndTimeLong", "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("TeardownStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("TeardownEndTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("SetupTime", null, "Int32", "#,##0", "date", null),
            new DetailedColumn("PrepareTime", null, "Int32", "#,##0", "date", null),
            new DetailedColumn("ProcessTime", null, "Int32", "#,##0", "date", null),
            new DetailedColumn("TeardownTime", null, "Int32", "#,##0", "date", null),
            new DetailedColumn("ApplyFixStartTime", null, "Boolean", null, "date", null),
            new DetailedColumn("FixStartTime", null, "DateTime", "yyyy-MM-dd HH:mm", "date", null),
            new DetailedColumn("PrepareManCnt", null, "Decimal", "#,##0", "manCnt", null),
            new DetailedColumn("ProcessManCnt", null, "Decimal", "#,##0", "manCnt", null),
            new DetailedColumn("TeardownManCnt", null, "Decimal", "#,##0", "manCnt", null),
            new DetailedColumn("IsFixed", null, "Boolean", null, "bool", null),
            new DetailedColumn("IsParallel", null, "Boolean", null, "bool", null)
        };

        /// <summary>
        /// Holds four defaults, each passing a property name, true and null to RecalculationColumn.
        /// </summary>
        public RecalculationColumn[] ReadOnlyActivityPropertyColumns { get; set; } =
        {
            new RecalculationColumn("ResourceCode", true, null),
            new RecalculationColumn("ResourceName", true, null),
            new RecalculationColumn("StartTime", true, null),
            new RecalculationColumn("Quantity", true, null)
        };

        public bool IsValid()
        {
            // Both results are computed before they are combined, so the second array is checked
            // even when the first has already failed. Within each array, the scan stops at the
            // first failing column.
            bool isValid = ActivityPropertyColumns.FirstOrDefault(c => !c.IsValid()) == null;
            bool isValid2 = ReadOnlyActivityPropertyColumns.FirstOrDefault(c => !c.IsValid()) == null;
            // Both arrays must be non-null. An empty array counts as valid, so two empty arrays
            // return true.
            return isValid && isValid2;
        }
    }
}
