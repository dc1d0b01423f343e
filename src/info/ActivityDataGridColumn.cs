using System;
using System.Text.Json.Serialization;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// 해당 Class는 컬럼별 Method 기능 수정을 가능하도록 해주는 class 입니다.
    /// ex) 수주 기간 수정
    /// </summary>
    public class ActivityDataGridColumn : BaseColumn
    {
        /// <summary>
        /// Serialized as TableName in both System.Text.Json and Newtonsoft.Json, while the C# name
        /// stays ClassName.
        /// </summary>
        [JsonPropertyName("TableName")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "TableName")]
        public string ClassName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Format { get; set; }
        public int Width { get; set; }
        public bool Sortable { get; set; }
        public bool Visible { get; set; }
        public bool ValueMerge { get; set; }
        public FilterInfo Filter { get; set; }

        public ActivityDataGridColumn(string code, string name = null, string className = null, string type = null, string format = null,
            int width = 0, bool sortable = false, bool visible = false, bool valueMerge = false, FilterInfo filter = null) : base(code)
        {
            // Repeats what base(code) already set.
            this.Code = code;
            this.Name = name;
            this.ClassName = className;
            this.Type = type;
            this.Format = format;
            this.Width = width;
            this.Sortable = sortable;
            this.Visible = visible;
            this.ValueMerge = valueMerge;
            this.Filter = filter;
        }


        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public ActivityDataGridColumn()
        {
        }

        /// <summary>
        /// 이름이 정의되어 있다면 컬럼 Name 속성을 입력된 값으로 반환해준다.
        /// </summary>
        public string GetName()
        {
            // Falls back to Code when no display name is set.
            return Name ?? Code;
        }

        /// <summary>
        /// 각 객체의 Id는 모든 속성이 필요하지 않으므로 이를 고려해야 함
        /// </summary>
        public bool IsValid()
        {
            // The Id column needs only Code and ClassName; Type may be empty. The
            // IsNullOrEmpty(Code) check is always true here.
            if (this.Code == "Id")
            {
                return !string.IsNullOrEmpty(this.Code) && !string.IsNullOrEmpty(this.ClassName);
            }

            // This hides BaseColumn.IsValid rather than overriding it, so a BaseColumn reference
            // calls the base rule instead.
            return NullCheck.StringAllNotNullOrWhiteSpace(this.Code, this.Type, this.ClassName);
        }

        /// <summary>
        /// 컬럼중에서 Code와 입력된  값이 일치하는 첫번째 값 반환
        /// </summary>
        public static ActivityDataGridColumn Find(ActivityDataGridColumn[] columns, string code)
        {
            return Array.Find(columns, c => c.Code == code);
        }

        /// <summary>
        /// A type name without a namespace is given "System."; for example "Int32" becomes
        /// System.Int32, and an unknown or null name gives object.
        /// </summary>
        public Type GetColumnType()
        {
            Type result = System.Type.GetType(this.Type?.StartsWith("System.") ?? false ? this.Type : $"System.{this.Type}");

            return result ?? typeof(object);
        }

        public TypeCode GetColumnTypeCode()
        {
            return System.Type.GetTypeCode(this.GetColumnType());
        }
    }
}
