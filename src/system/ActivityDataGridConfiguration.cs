/*
 * Describes an activity data grid as a height ratio plus a default column list, and validates it.
 * Each column entry has its own IsValid, which this class calls in array order. Validation also
 * repairs a non-positive HeightRatio, so calling IsValid changes state and the ratio should be
 * read after it. Column entries name properties on two entity types, given as type-name strings,
 * and several carry a FilterInfo that is either parameterless or fully specified.
 */
using SmartGanttConfiguration.info;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class ActivityDataGridConfiguration
    {
        /// <summary>
        /// Defaults to 0.5 and is corrected only inside IsValid. For example, 0 or -0.3 become 0.5,
        /// while any positive value, even one above 1, is kept as given.
        /// </summary>
        public double HeightRatio { get; set; } = 0.5;

        /// <summary>
        /// Each construction builds a fresh array, so instances never share defaults, and assigning
        /// the property replaces the whole list rather than merging entries. Entries are
        /// positional: a property name, an optional second string, an entity type-name string, a
        /// value type name, an optional .NET format string such as "yy-MM-dd HH:mm" or "#,##0", an
        /// integer, three flags and an optional filter. IsFixed's filter is a ComboBox with "=" and
        /// a map keyed "", "1" and "0". OperationStatus's is a CheckBox with "&lt;&gt;" against "9"
        /// and its last flag true, and IsDelay's is a CheckBox with "&lt;" against "0".
        /// </summary>
        public ActivityDataGridColumn[] Columns { get; set; } =
        {
            new ActivityDataGridColumn("Id", "ID", "SyncPlanLite.entity.Activity", null, null, 0,
                false, false, false, null),
            new ActivityDataGridColumn("DemandCode", null, "SyncPlanLite.entity.Activity", "String",
                null, 80, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("MoCode", null, "SyncPlanLite.entity.Activity", "String", null,
                80, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("MfgNo", null, "SyncPlanLite.entity.Activity", "String", null,
                80, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("CampaignId", null, "SyncPlanLite.entity.Activity", "String", null,
                80, true, true, false, null),
            new ActivityDataGridColumn("ItemCode", null, "SyncPlanLite.entity.Activity", "String", null,
                80, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("ItemName", null, "SyncPlanLite.entity.Activity", "String", null,
                80, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("OperationCode", null, "SyncPlanLite.entity.Activity", "String",
                null, 80, true, true, false, null),
            new ActivityDataGridColumn("OperationName", null, "SyncPlanLite.entity.Activity", "String",
                null, 70, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("DivisionName", null, "SyncPlanLite.entity.Resource", "String", null,
                60, false, true, false, new FilterInfo()),
            new ActivityDataGridColumn("ResourceCode", null, "SyncPlanLite.entity.Resource", "String",
                null, 80, true, false, false, null),
            new ActivityDataGridColumn("ResourceName", null, "SyncPlanLite.entity.Resource", "String",
                null, 70, true, true, false, new FilterInfo()),
            new ActivityDataGridColumn("IsFixed", null, "SyncPlanLite.entity.Activity", "Boolean", null,
                37, false, true, false, new FilterInfo("IsFixed", "ComboBox", "=", null, new ()
                {
                    {"", ""},
                    {"1", "고정"},
                    {"0", "비고정"}
                }, false)),
            new ActivityDataGridColumn("ApplyFixStartTime", null, "SyncPlanLite.entity.Activity", "Boolean",
                null, 65, false, true, false, null),
            new ActivityDataGridColumn("FixStartTime", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd HH:mm", 90, false, true, false, null),
            new ActivityDataGridColumn("SetupTime", null, "SyncPlanLite.entity.Activity", "Double", null,
                40, false, true, false, null),
            new ActivityDataGridColumn("PrepareTime", null, "SyncPlanLite.entity.Activity", "Double", null,
                40, false, true, false, null),
            new ActivityDataGridColumn("StartTime", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd HH:mm", 90, true, true, false, null),
            new ActivityDataGridColumn("EndTime", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd HH:mm", 90, true, true, false, null),
            new ActivityDataGridColumn("ProcessTime", null, "SyncPlanLite.entity.Activity", "Double", null,
                40, false, true, false, null),
            new ActivityDataGridColumn("TeardownTime", null, "SyncPlanLite.entity.Activity", "Double", null,
                40, false, true, false, null),
            new ActivityDataGridColumn("ReleaseDate", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd", 80, true, true, false, null),
            new ActivityDataGridColumn("DueDate", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd", 80, true, true, false, null),
            new ActivityDataGridColumn("Quantity", null, "SyncPlanLite.entity.Activity", "Int32", "#,##0",
                70, true, true, false, null),
            new ActivityDataGridColumn("ResourceCnt", null, "SyncPlanLite.entity.Activity", "Double",
                "#,##0.##", 70, false, true, false, null),
            new ActivityDataGridColumn("OperationStatus", null, "SyncPlanLite.entity.Activity", "String",
                null, 65, false, false, false, new FilterInfo("ExcludeCompletion", "CheckBox", "<>",
                    "9", null, true)),
            new ActivityDataGridColumn("OperationStatusName", "OperationStatus", "SyncPlanLite.entity.Activity", "String",
                null, 65, false, true, false, null),
            new ActivityDataGridColumn("Description", "Description",
                "SyncPlanLite.entity.Activity", "String", null, 200, false, true, false, null),
            new ActivityDataGridColumn("MoDescription", "MoDescription",
                "SyncPlanLite.entity.Activity", "String", null, 200, false, false, false, null),
            new ActivityDataGridColumn("SoCode", null, "SyncPlanLite.entity.Activity", "String", null,
                60, false, true, false, null),
            new ActivityDataGridColumn("SoNum", null, "SyncPlanLite.entity.Activity", "String", null, 80,
                false, true, false, null),
            new ActivityDataGridColumn("PrepareManCnt", null, "SyncPlanLite.entity.Activity", "Decimal",
                "#,##0", 65, false, true, false, null),
            new ActivityDataGridColumn("ProcessManCnt", null, "SyncPlanLite.entity.Activity", "Decimal",
                "#,##0", 65, false, true, false, null),
            new ActivityDataGridColumn("TeardownManCnt", null, "SyncPlanLite.entity.Activity", "Decimal",
                "#,##0", 65, false, true, false, null),
            new ActivityDataGridColumn("SchMode", null, "SyncPlanLite.entity.Activity", "String", null,
                45, false, false, false, null),
            new ActivityDataGridColumn("IsDelay", null, "SyncPlanLite.entity.Activity", "Int32", null,
                45, false, false, false, new FilterInfo(null, "CheckBox", "<", "0", null, false)),
            new ActivityDataGridColumn("IsParallel", null, "SyncPlanLite.entity.Activity", "Boolean", null,
                45, false, true, false, null),
            new ActivityDataGridColumn("StartDate", null, "SyncPlanLite.entity.Activity", "DateTime",
                "yy-MM-dd HH:mm", 80, false, true, false, null)
        };

        /// <summary>
        /// Returns true only when every column's own IsValid returns true. An empty Columns array
        /// counts as valid, and Columns must not be null because it is enumerated directly.
        /// </summary>
        public bool IsValid()
        {
            // Runs before the column check, so the ratio is repaired even when a column fails. NaN
            // is not at or below zero, so it stays.
            if (HeightRatio <= 0) HeightRatio = 0.5;
            // FirstOrDefault stops at the first failing column. If the third column fails, for
            // example, the fourth onward never run their IsValid.
            return Columns.FirstOrDefault(c => !c.IsValid()) == null;
        }
    }
}
