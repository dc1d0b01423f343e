namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Action run when a chart node is modified: Value is the message text or the SQL.
    /// </summary>
    public class EventAction
    {
        public EventActionType Type { get; set; }
        public string Value { get; set; } = string.Empty;

        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(this.Value);
        }
    }
}
