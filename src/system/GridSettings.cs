/*
 * Configuration data for grids. GridSettings ties a grid id and name to its query text and column
 * list. ColumnSchemaMerger.CleanupOrphanedConditions reads those columns to build a
 * case-insensitive set of codes per grid id and drops filters and highlights that reference
 * missing codes. NameInfo is a plain id/name pair, and ActivityFilterColumnInfo stores one
 * column/value pair. GridColumnInfo describes a column, including its formula metadata and update
 * target.
 */
using System;
using System.Collections.Generic;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    public class GridSettings
    {
        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Sql { get; set; } = string.Empty;

        /// <summary>
        /// These ColumnInfo codes are what CleanupOrphanedConditions matches against, ignoring
        /// case, when deciding whether a condition's column still exists.
        /// </summary>
        public List<ColumnInfo> Columns { get; set; } = new List<ColumnInfo>();

        public Guid PanelGuid { get; set; } = Guid.Empty;
        public bool Editable { get; set; }
    }

    public class NameInfo
    {
        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
    }

    public class ActivityFilterColumnInfo
    {
        public long Id { get; set; }

        public string ColumnName { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public ActivityFilterColumnInfo(long id, string columnName, string value)
        {
            this.Id = id;
            this.ColumnName = columnName;
            this.Value = value;
        }
        /// <summary>
        /// The parameterless constructor keeps the type creatable without arguments, for object
        /// initializers and deserializers that need one.
        /// </summary>
        public ActivityFilterColumnInfo() { }
    }

    public class GridColumnInfo
    {
        public long Id { get; set; }

        public string Code { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Type { get; set; } = string.Empty;

        public bool Visible { get; set; }

        public string Format { get; set; } = string.Empty;

        public string SummaryType { get; set; } = string.Empty;

        public string SummaryMode { get; set; } = string.Empty;

        /// <summary>수식 컬럼 여부</summary>
        public bool IsFormula { get; set; } = false;

        /// <summary>DB 쿼리 또는 수식</summary>
        public string ColumnType { get; set; } = "쿼리";

        /// <summary>수식 표현식</summary>
        public string FormulaExpression { get; set; } = string.Empty;

        /// <summary>수식 언어</summary>
        public string ExpressionLanguage { get; set; } = "NCalc";

        /// <summary>수식이 참조하는 다른 컬럼 코드 목록</summary>
        public List<string> Dependencies { get; set; } = new List<string>();

        /// <summary>결과 타입</summary>
        public string ResultType { get; set; }

        /// <summary>편집기 타입</summary>
        public string EditorType { get; set; } = "Text";

        /// <summary>편집 모드에서 UPDATE 대상 테이블명</summary>
        public string TableName { get; set; } = string.Empty;

        /// <summary>편집 모드에서 UPDATE 대상 컬럼/속성명</summary>
        public string UpdateColumn { get; set; } = string.Empty;

        public bool Editable { get; set; }

        /// <summary>
        /// The int id is widened into the long Id. EditorType, TableName, UpdateColumn and Editable
        /// are not parameters, so they keep their initializer values ("Text", empty, empty, false).
        /// </summary>
        public GridColumnInfo(int id, string code, string name, string type, bool visible, string format, string summaryType, string summaryMode, bool isFormula = false, string formulaExpression = "", string columnType = "쿼리", string expressionLanguage = "NCalc",
            string resultType = null, List<string> dependencies = null)
        {
            this.Id = id;
            this.Code = code;
            this.Name = name;
            this.Type = type;
            this.Visible = visible;
            this.Format = format;
            this.SummaryType = summaryType;
            this.SummaryMode = summaryMode;
            this.IsFormula = isFormula;
            this.FormulaExpression = formulaExpression;
            this.ColumnType = columnType;
            this.ExpressionLanguage = expressionLanguage;
            this.ResultType = resultType;
            // A null or omitted dependencies argument becomes an empty list, so Dependencies is
            // never null right after this constructor.
            this.Dependencies = dependencies ?? new List<string>();
        }
    }
}
