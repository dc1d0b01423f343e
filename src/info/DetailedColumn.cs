namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Column of a form or property panel, shown under its Group ("info", "date", "manCnt", "bool",
    /// "break", "attr").
    /// </summary>
    public class DetailedColumn : BaseColumn
    {
        /// <summary>
        /// Label key or display name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// .NET type name.
        /// </summary>
        public string Type { get; set; }
        public string Format { get; set; }
        public string Group { get; set; }
        public string Description { get; set; }

        public DetailedColumn(string code, string name = null, string type = null, string format = null, string group = null,
            string description = null) : base(code)
        {
            this.Name = name;
            this.Type = type;
            this.Format = format;
            this.Group = group;
            this.Description = description;
        }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public DetailedColumn()
        {
        }
    }
}
