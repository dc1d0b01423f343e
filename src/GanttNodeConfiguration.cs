/*
 * Holds node display settings: the field names that bound a node's time span, the filter column,
 * and layer settings for fixed, fixed-start, violation, parallel, campaign and description marks.
 * StartFieldName, EndFieldName and ActivityFilterColumn default to names found among
 * GanttDataTableConfiguration.ActivityColumns.
 */
using SmartGanttConfiguration.info;
using System.Drawing;

namespace SmartGanttConfiguration
{
    public class GanttNodeConfiguration
    {
		public bool IsLiveUpdate { get; set; } = false;
        public string StartFieldName { get; set; } = "PrepareStartTime";
        public string EndFieldName {  get; set; } = "TeardownEndTime";
        public bool ExistPrepareTime {  get; set; } = true;
		public bool ExistTeardownTime { get; set; } = true;
		public string ActivityFilterColumn {  get; set; } = "DemandCode";
		public NodeLayerInfo FixedLayer { get; set; } = new NodeLayerInfo("True", "vcRectangleLayer", Color.Black, 1, true, 0, 0);
		public NodeLayerInfo FixedStartTimeLayer { get; set; } = new NodeLayerInfo("True", "vcSymbolLayer2", Color.Blue, 1, true, 0, -160);
		public NodeLayerInfo IsViolationLayer { get; set; } = new NodeLayerInfo("True", "vcSymbolLayer6", Color.Red, 1, true, -50, 0);
		public NodeLayerInfo IsParallelLayer { get; set; } = new NodeLayerInfo("True", "vcSummaryBar1", Color.Red, 1, true, 0, -225);
		public CampaignDisplayInfo CampaignDisplayLayer { get; set; } = new CampaignDisplayInfo();
        public LayerInfo DescriptionTextLayer { get; set; } = new LayerInfo(true, Color.Red);

		/// <summary>
		/// Formats only the four NodeLayerInfo layers, leaves CampaignDisplayLayer and
		/// DescriptionTextLayer as they are, and returns true in every case.
		/// </summary>
		public bool Formatting()
		{
			FixedLayer.Formatting();
			FixedStartTimeLayer.Formatting();
			IsViolationLayer.Formatting();
			IsParallelLayer.Formatting();
			return true;
		}
    }
}
