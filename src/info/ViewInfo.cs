namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// One view of the hybrid view; this library reads none of its members.
    /// </summary>
    public class ViewInfo
    {
    }
}
