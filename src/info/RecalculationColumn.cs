namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Column whose edit may make the schedule be recalculated.
    /// </summary>
    public class RecalculationColumn : BaseColumn
    {
        public bool Recalculation { get; set; }
        public string Description { get; set; }

        public RecalculationColumn(string code, bool recalculation = false, string description = null) : base(code)
        {
            this.Recalculation = recalculation;
            this.Description = description;
        }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public RecalculationColumn()
        {
        }

        public RecalculationColumn Clone()
        {
            return new RecalculationColumn(Code, Recalculation, Description);
        }
    }
}
