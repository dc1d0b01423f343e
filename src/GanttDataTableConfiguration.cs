/*
 * Holds default column lists for four tables: activities, precedence links, resources, and
 * editable fields described by RecalculationColumn. IsValid requires the activity and resource
 * lists to be non-empty and every column in all four lists to pass its own IsValid. Clone gives a
 * copy whose arrays can be changed without touching the original.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration
{
	public class GanttDataTableConfiguration
	{
		public bool IsValid()
		{
			// The precedence and editable lists may be empty; only these two must hold at least
			// one column. Example: with ResourceColumns set to new DataTableColumn[0], this
			// returns false before any column is checked.
			if (ActivityColumns.Length == 0 || ResourceColumns.Length == 0)
			{
				return false;
			}

			// FirstOrDefault returns null when no column fails, so each flag is true for a list
			// with no invalid entry, including an empty one.
			bool xActivityColumn = ActivityColumns.FirstOrDefault(c => !c.IsValid()) == null;
			bool xPrecedenceColumn = PrecedenceColumns.FirstOrDefault(c => !c.IsValid()) == null;
			bool xResourceColumn = ResourceColumns.FirstOrDefault(c => !c.IsValid()) == null;
			bool xEditableColumn = EditableColumns.FirstOrDefault(c => !c.IsValid()) == null;
			return xActivityColumn && xPrecedenceColumn && xResourceColumn && xEditableColumn;
		}
		public GanttDataTableConfiguration Clone()
		{
			// Every column array is copied with new column objects, so the clone shares none.
			var cloneColumn = this.MemberwiseClone() as GanttDataTableConfiguration;
			// MemberwiseClone alone leaves both objects pointing at the same four arrays;
			// replacing each array here is what separates them.
			cloneColumn.ActivityColumns = ActivityColumns.ToList().ConvertAll(c => c.Clone()).ToArray();
			cloneColumn.PrecedenceColumns = PrecedenceColumns.ToList().ConvertAll(c => c.Clone()).ToArray();
			cloneColumn.ResourceColumns = ResourceColumns.ToList().ConvertAll(c => c.Clone()).ToArray();
			cloneColumn.EditableColumns = EditableColumns.ToList().ConvertAll(c => c.Clone()).ToArray();
			return cloneColumn;
		}
		/// <summary>
		/// Each entry pairs a column name with a type name given as text, such as "Int32" or
		/// "DateTime".
		/// </summary>
		public DataTableColumn[] ActivityColumns { get; set; } = new DataTableColumn[]
		{
			new DataTableColumn("Id", "Int32"),
			new DataTableColumn("DemandCode", "String"),
			new DataTableColumn("ItemCode", "String"),
			new DataTableColumn("ItemName", "String"),
			new DataTableColumn("ItemGroup", "String"),
			new DataTableColumn("ResourceCode", "String"),
			new DataTableColumn("PrepareStartTime", "DateTime"),
			new DataTableColumn("PrepareEndTime", "DateTime"),
			new DataTableColumn("StartTime", "DateTime"),
			new DataTableColumn("EndTime", "DateTime"),
			new DataTableColumn("TeardownStartTime", "DateTime"),
			new DataTableColumn("TeardownEndTime", "DateTime"),
			new DataTableColumn("Progress", "Int32"),
			new DataTableColumn("DemandType", "Int32"),
			new DataTableColumn("Description", "String"),
			new DataTableColumn("IsFixed", "String"),
			new DataTableColumn("IsDelay", "Int32"),
			new DataTableColumn("DisplayLabel0", "String"),
			new DataTableColumn("DisplayLabel1", "String"),
			new DataTableColumn("IsViolation", "String"),
			new DataTableColumn("ApplyFixStartTime", "String"),
			new DataTableColumn("OperationCode", "String"),
			new DataTableColumn("OperationType", "String"),
			new DataTableColumn("MoCode", "String"),
			new DataTableColumn("CampaignId", "String"),
			new DataTableColumn("ProcessTime", "Int32"),
			new DataTableColumn("Cut", "String"),
			new DataTableColumn("IsParallel", "Boolean"),
			new DataTableColumn("ColorCode", "String"),
			new DataTableColumn("RelationProperty", "String"),
			new DataTableColumn("CampaignDisplayType", "String")
		};

		/// <summary>
		/// ResourceCode, ResourceName, StartTime, Quantity, ResourceCnt and IsParallel pass true as
		/// a second argument; the rest use the one-argument constructor.
		/// </summary>
		public RecalculationColumn[] EditableColumns { get; set; } = new RecalculationColumn[]
		{
			new RecalculationColumn("ResourceCode", true),
			new RecalculationColumn("ResourceName", true),
			new RecalculationColumn("StartTime", true),
			new RecalculationColumn("IsFixed"),
			new RecalculationColumn("Description"),
			new RecalculationColumn("PrepareManCnt"),
			new RecalculationColumn("ProcessManCnt"),
			new RecalculationColumn("TeardownManCnt"),
			new RecalculationColumn("ApplyFixStartTime"),
			new RecalculationColumn("FixStartTime"),
			new RecalculationColumn("Quantity", true),
			new RecalculationColumn("ResourceCnt", true),
			new RecalculationColumn("IsParallel", true)
		};

		/// <summary>
		/// MoveTime is the only column in any of these lists typed as "Double".
		/// </summary>
		public DataTableColumn[] PrecedenceColumns { get; set; } = new DataTableColumn[]
		{
			new DataTableColumn("Id", "Int32"),
			new DataTableColumn("PrecedingActivityId", "String"),
			new DataTableColumn("FollowingActivityId", "String"),
			new DataTableColumn("IsVisible", "String"),
			new DataTableColumn("LinkRelationType", "String"),
			new DataTableColumn("IsViolation", "String"),
			new DataTableColumn("RelationType", "String"),
			new DataTableColumn("MoveTime", "Double")
		};

		/// <summary>
		/// Quantity and ResourceName also appear in EditableColumns.
		/// </summary>
		public DataTableColumn[] ResourceColumns { get; set; } = new DataTableColumn[]
		{
			new DataTableColumn("Id", "Int32"),
			new DataTableColumn("ResourceCode", "String"),
			new DataTableColumn("DivisionCode", "String"),
			new DataTableColumn("DisplayOrder", "Int32"),
			new DataTableColumn("Calendars", "String"),
			new DataTableColumn("BorChecked", "String"),
			new DataTableColumn("ResourceName", "String"),
			new DataTableColumn("AlternatingRow", "String"),
			new DataTableColumn("Quantity", "Int32"),
			new DataTableColumn("DivisionName", "string"),
			new DataTableColumn("NoAutoPlanDisplay", "String"),
		};
	}
}
