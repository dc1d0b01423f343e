/*
 * Conditions that link a criterion column of one grid to a target column of another.
 * HighlightConditionInfo adds a Color serialized through a Json.NET converter. ColumnSchemaMerger
 * rewrites their column codes after a rename and removes those whose grids or columns no longer
 * exist. An empty grid id or the grid "Activity" always survives that check.
 */
using SmartGanttConfiguration.info;
using System.Drawing;
using Newtonsoft.Json;

namespace SmartGanttConfiguration.system
{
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
        /// NewtonsoftColorJsonConverter handles Color in Json.NET.
        /// </summary>
        [JsonConverter(typeof(NewtonsoftColorJsonConverter))]
        public Color Color { get; set; } = Color.Empty;
    }
}
