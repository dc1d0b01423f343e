/*
 * Describes one grid column: its code, display name, type name, format and width, plus formula and
 * editing settings. The Type string is resolved to a System.Type on each call, and the numeric,
 * validity, equality and hashing checks all build on that resolution. Clone and Equals keep two
 * instances comparable by value, but equality only looks at a subset of the properties.
 */
using System;
using System.Collections.Generic;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.info
{
    public class ColumnInfo
    {
        public string TableName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Format { get; set; }
        public string SumFormat { get; set; }
        public int Width { get; set; }
        public string Code { get; set; } = string.Empty;
        public bool Sortable { get; set; }
        public bool Visible { get; set; }
        public bool ValueMerge { get; set; }
        public bool Recalculate { get; set; }
        public FilterInfo Filter { get; set; }
        public SummaryInfo Summary { get; set; }
        public bool IsFormula { get; set; }
        public string FormulaExpression { get; set; }
        public string ResultType { get; set; }
        public string ColumnType { get; set; } = "쿼리";
        public string ExpressionLanguage { get; set; } = "NCalc";
        public List<string> Dependencies { get; set; } = new List<string>();
        public string EditorType { get; set; } = "Text";
        public bool Editable { get; set; }
        public string UpdateColumn { get; set; }
        /// <summary>
        /// Name used when writing values back: UpdateColumn unless it is null or whitespace,
        /// otherwise Code.
        /// </summary>
        public string PhysicalColumn { get { return string.IsNullOrWhiteSpace(UpdateColumn) ? Code : UpdateColumn; } }

        public ColumnInfo(
            string code, string name = null, string tableName = null, string type = null,
            string format = null, string sumFormat = null, int width = 0,
            bool sortable = false, bool visible = false, bool valueMerge = false,	bool recalculate = false,
            FilterInfo filter = null, SummaryInfo summary = null
            )
        {
            this.TableName = tableName;
            this.Code = code;
            this.Name = name;
            this.Type = type;
            this.Format = format;
            this.SumFormat = sumFormat;
            this.Width = width;
            this.Sortable = sortable;
            this.Visible = visible;
            this.ValueMerge = valueMerge;
            this.Recalculate = recalculate;
            this.Filter = filter;
            this.Summary = summary;
            // Repeats the property initializers, so a column built by this constructor starts as a
            // query column using NCalc.
            this.ColumnType = "쿼리";
            this.ExpressionLanguage = "NCalc";
        }

        public System.Type GetColumnType()
        {
            // Short names get a System. prefix: "Int32" becomes "System.Int32" and resolves to
            // int. A null Type yields "System.", and any name Type.GetType cannot find falls back
            // to object.
            return System.Type.GetType(Type?.StartsWith("System.") == true ? Type : "System." + Type) ?? typeof(object);
        }

        public System.TypeCode GetColumnTypeCode()
        {
            // An unresolved type maps through object to TypeCode.Object.
            return System.Type.GetTypeCode(GetColumnType());
        }

        public bool IsNumericType()
        {
            var t = GetColumnType();
            // Only these five types count as numeric; short, byte and other numeric types return
            // false.
            return t == typeof(Int32) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(Int64);
        }

        /**
         * 이름을 반환함 (default : 코드)
         */
        public string GetName()
        {
            return Name ?? Code;
        }

        /// <summary>
        /// Leaves Code empty and every other default from the initializers in place.
        /// </summary>
        public ColumnInfo()
        {
        }

        /**
         * 기본값이 존재하는지 확인함
         */
		public bool IsValidColumnInfo()
		{
            return NullCheck.StringAllNotNullOrWhiteSpace(this.Code, this.Type);
		}

		public bool IsValidEditableColumnInfo()
		{
			return !string.IsNullOrEmpty(this.Code);
		}

		public bool IsValidActivityGridColumnInfo()
		{
			// An Id column needs only a table name, so its Type may be blank; other columns also
			// need Code and Type to pass IsValidColumnInfo.
			if (this.Code == "Id") return !string.IsNullOrEmpty(this.Code) && !string.IsNullOrEmpty(this.TableName);
			return this.IsValidColumnInfo() && !string.IsNullOrEmpty(this.TableName);
		}

		public ColumnInfo Clone()
        {
            // Filter and Summary are passed by reference, so the clone shares them, while
            // Dependencies gets its own list.
            return new ColumnInfo(
                    Code, Name, TableName, Type, Format, SumFormat, Width,
                    Sortable, Visible, ValueMerge, Recalculate, Filter, Summary
                )
            {
                ColumnType = ColumnType,
                IsFormula = IsFormula,
                FormulaExpression = FormulaExpression,
                ExpressionLanguage = ExpressionLanguage,
                ResultType = ResultType,
                Dependencies = new List<string>(Dependencies),
                Editable = Editable,
                EditorType = EditorType,
                UpdateColumn = UpdateColumn
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as ColumnInfo;
            if (other == null) return false;
            // Types are compared after resolution, so "Int32" equals "System.Int32", and two
            // unresolvable names both compare as object. TableName, Width, Sortable and the other
            // unlisted properties are ignored.
            return Code == other.Code
                && Name == other.Name
                && Visible == other.Visible
                && Format == other.Format
                && GetColumnType() == other.GetColumnType()
                && ColumnType == other.ColumnType
                && IsFormula == other.IsFormula
                && FormulaExpression == other.FormulaExpression
                && Editable == other.Editable
                && EditorType == other.EditorType
                && UpdateColumn == other.UpdateColumn;
        }

        public override int GetHashCode()
        {
            // Hashes the same properties Equals compares, with the resolved type, so equal columns
            // hash alike.
            var hash = new HashCode();
            hash.Add(Code);
            hash.Add(Name);
            hash.Add(Visible);
            hash.Add(Format);
            hash.Add(GetColumnType());
            hash.Add(ColumnType);
            hash.Add(IsFormula);
            hash.Add(FormulaExpression);
            hash.Add(Editable);
            hash.Add(EditorType);
            hash.Add(UpdateColumn);
            return hash.ToHashCode();
        }
    }
}
