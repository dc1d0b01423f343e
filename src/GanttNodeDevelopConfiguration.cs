using System.Drawing;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration
{
    /// <summary>
    /// Gantt bar settings: the time fields that bound a bar and the overlay layers drawn on it.
    /// </summary>
    public class GanttNodeDevelopConfiguration
    {
        /// <summary>
        /// 준비 시작시간 필드명
        /// </summary>
        public string StartFieldName { get; set; } = "PrepareStartTime";
        /// <summary>
        /// 정리 종료시간 필드명
        /// </summary>
        public string EndFieldName { get; set; } = "TeardownEndTime";

        /// <summary>
        /// 준비시간을 표출하여 조회할 것인가?
        /// </summary>
        public bool ExistPrepareTime { get; set; } = true;

        /// <summary>
        /// 정리시간을 표출하여 조회할 것인가?
        /// </summary>
        public bool ExistTeardownTime { get; set; } = true;

        /// <summary>
        /// 확정 레이어
        /// </summary>
        public NodeLayerInfo FixedLayer { get; set; } = new NodeLayerInfo("True", "vcRectangleLayer", Color.Black, 1, true, 0, 0);

        /// <summary>
        /// 고정여부 레이어
        /// </summary>
        public NodeLayerInfo FixedStartTimeLayer { get; set; } = new NodeLayerInfo("True", "vcSymbolLayer2", Color.Red, 1, true, 0, -160);

        /// <summary>
        /// job 제약 위반 여부
        /// </summary>
        public NodeLayerInfo IsViolationLayer { get; set; } = new NodeLayerInfo("True", "vcSymbolLayer6", Color.Red, 1, true, -50, 0);


        /// <summary>
        /// job 작업설명 레이어
        /// </summary>
        public NodeLayerInfo DescriptionLayer { get; set; } = new NodeLayerInfo("", "vcSymbolLayer24", Color.Red, 2, true, 0, 160);

        /// <summary>
        /// Parallel marker uses a summary bar layer offset to -225, further out than the other
        /// symbols.
        /// </summary>
        public NodeLayerInfo IsParallelLayer { get; set; } = new NodeLayerInfo("True", "vcSummaryBar1", Color.Red, 1, true, 0, -225);

        public CampaignDisplayInfo CampaignDisplayLayer { get; set; } = new CampaignDisplayInfo();

        /// <summary>
        /// 라이브 업데이트 여부
        /// </summary>
        public bool IsLiveUpdate { get; set; }

        public string ActivityFilterColumn { get; set; } = "DemandCode";

        /// <summary>
        /// Normalizes every NodeLayerInfo layer; CampaignDisplayLayer is not included. Always
        /// returns true.
        /// </summary>
        public bool Formatting ()
        {
            FixedLayer.Formatting();

            FixedStartTimeLayer.Formatting();

            IsViolationLayer.Formatting();

            DescriptionLayer.Formatting();

            IsParallelLayer.Formatting();
            return true;
        }
    }
}
