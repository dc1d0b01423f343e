using System.Collections.Generic;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Filter of a grid column or setting: its kind (one of FilterType), the comparison and the
    /// value it compares with.
    /// </summary>
    public class FilterInfo
    {
        public string Code { get; set; }
        public string Type { get; set; } = FilterType.TextBox;
        public string Operator { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Combo box choices, value to label.
        /// </summary>
        public Dictionary<string, string> Items { get; set; }

        /// <summary>
        /// Whether the check box starts checked.
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public FilterInfo()
        {
        }

        public FilterInfo(string code, string type, string comparisonOperator, string value, Dictionary<string, string> items, bool isChecked)
        {
            this.Code = code;
            this.Type = type;
            this.Operator = comparisonOperator;
            this.Value = value;
            this.Items = items;
            this.Checked = isChecked;
        }

        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(this.Code)
                && (this.Type == FilterType.TextBox || this.Type == FilterType.ComboBox || this.Type == FilterType.CheckBox);
        }
    }
}
