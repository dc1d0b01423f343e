namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Summary settings of a column; this library reads none of its members.
    /// </summary>
    public class SummaryInfo
    {
    }
}
