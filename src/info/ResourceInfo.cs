namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Resource fields whose names the ribbon settings use as column codes.
    /// </summary>
    public class ResourceInfo
    {
        public string DivisionName { get; set; }
    }
}
