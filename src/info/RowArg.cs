namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// A row of the access-right grid.
    /// </summary>
    public class RowArg
    {
        public string Code { get; set; } = string.Empty;

        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(this.Code);
        }
    }
}
