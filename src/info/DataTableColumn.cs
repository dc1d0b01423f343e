namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Column of a chart data table, with its .NET type name.
    /// </summary>
    public class DataTableColumn : BaseColumn
    {
        public string Type { get; set; }
        public bool ReadOnly { get; set; }

        public DataTableColumn(string code, string type, bool readOnly) : base(code)
        {
            this.Type = type;
            this.ReadOnly = readOnly;
        }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public DataTableColumn()
        {
        }

        public DataTableColumn Clone()
        {
            return new DataTableColumn(Code, Type, ReadOnly);
        }
    }
}
