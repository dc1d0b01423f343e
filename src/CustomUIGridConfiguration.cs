/*
 * Defines the shape of custom grid settings: named grid definitions with SQL text and columns,
 * plus lists of filter, highlight and activity-filter conditions. The collections start as empty
 * instances, so a fresh configuration can be enumerated without null checks unless a setter later
 * assigns null. Filter and highlight conditions each pair a criterion grid, column, value and
 * operator with a target grid and column. Highlights also carry a colour.
 */
using SmartGanttConfiguration.info;
using System.Collections.Generic;
using System.Drawing;

namespace SmartGanttConfiguration
{
    public class CustomUIGridConfiguration
    {
        /// <summary>
        /// The dictionary key is a free string, and this code does not tie it to GridSettings.Id,
        /// so the two can differ.
        /// </summary>
        public Dictionary<string, GridSettings> GridSettings { get; set; } = new Dictionary<string, GridSettings>();
        public List<FilterConditionInfo> FilterSettings { get; set; } = new List<FilterConditionInfo>();
        public List<HighlightConditionInfo> HighlightSettings { get; set; } = new List<HighlightConditionInfo>();
        public List<ActivityFilterColumnInfo> ActivitySettings { get; set; } = new List<ActivityFilterColumnInfo>();
    }

    public class GridSettings
    {
        /// <summary>
        /// Unlike the other classes here, Id, Name and Sql have no initialisers and start as null.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Sql { get; set; }
        public List<ColumnInfo> Columns { get; set; } = new List<ColumnInfo>();
    }

    public class ActivityFilterColumnInfo
    {
        public long Id { get; set; } = 0;
        public string ColumnName { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }

    public class NameInfo
    {
        public string Id { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }

    public class GridColumnInfo
    {
        /// <summary>
        /// Copies every argument as given without null checks, so passing null for a string
        /// replaces the empty-string default set by the initialiser.
        /// </summary>
        public GridColumnInfo(int id, string code, string name, bool visible, string format, string summaryType, string summaryMode)
        {
            this.Id = id;
            this.Code = code;
            this.Name = name;
            this.Visible = visible;
            this.Format = format;
            this.SummaryType = summaryType;
            this.SummaryMode = summaryMode;
        }

        /// <summary>
        /// Declared as long while the constructor takes an int, which widens implicitly.
        /// </summary>
        public long Id { get; set; }

        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public bool Visible { get; set; }

        public string Format { get; set; } = string.Empty;
        public string SummaryType { get; set; } = string.Empty;
        public string SummaryMode { get; set; } = string.Empty;
    }

    public class FilterConditionInfo
    {
        public long Id { get; set; }
        public string CriterionGrid { get; set; } = string.Empty;
        public string TargetGrid { get; set; } = string.Empty;
        public string CriterionColumn { get; set; } = string.Empty;
        public string CriterionValue { get; set; } = string.Empty;
        public string Operator { get; set; } = string.Empty;
        public string TargetColumn { get; set; } = string.Empty;
    }

    public class HighlightConditionInfo
    {
        public long Id { get; set; }
        public string CriterionGrid { get; set; } = string.Empty;
        public string TargetGrid { get; set; } = string.Empty;
        public string CriterionColumn { get; set; } = string.Empty;
        public string CriterionValue { get; set; } = string.Empty;
        public string Operator { get; set; } = string.Empty;
        public string TargetColumn { get; set; } = string.Empty;
        /// <summary>
        /// Color.Empty is the default and means that no colour has been chosen.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;
    }
}
