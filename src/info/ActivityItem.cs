namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Activity fields whose names the ribbon settings use as column codes.
    /// </summary>
    public class ActivityItem
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string DemandCode { get; set; }
        public string MoCode { get; set; }
        public string SoCode { get; set; }
        public int IsDelay { get; set; }
        public int DemandType { get; set; }
        public string OperationCode { get; set; }
        public string CampaignId { get; set; }
        public string ItemGroup { get; set; }
        public string OperationType { get; set; }
    }
}
