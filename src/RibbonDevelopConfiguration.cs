/*
 * Controls which ribbon buttons and groups are shown, and holds the palettes behind three of the
 * groups: move-work, colour and highlight. Every visibility flag defaults to true. IsValid checks
 * a palette's CodeNameInfo entries only when the group using that palette is visible, so hidden
 * groups may hold entries that would not pass validation.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration
{
    public class RibbonDevelopConfiguration
    {
        #region 속성값들

        /// <summary>
        /// Plain show/hide flags, all defaulting to true. OpenLatestScenarioBtnCriteria is the one
        /// non-bool setting and starts at its enum's default value.
        /// </summary>
        public bool ScheduleBtnVisible { get; set; } = true;
        public bool RescheduleBtnVisible { get; set; } = true;

        /// <summary>
        /// 최근 시나리오 불러오기 버튼 표시 여부
        /// </summary>
        public bool OpenLatestScenarioBtnVisible { get; set; } = true;

        /// <summary>
        /// 최근 시나리오 불러오기 기준
        /// </summary>
        public OpenLatestScenarioBtnCriteria OpenLatestScenarioBtnCriteria { get; set; }
        /// <summary>
        /// 시나리오배포 버튼 표시 여부
        /// </summary>
        public bool ScenarioPublishBtnVisible { get; set; } = true;
        /// <summary>
        /// 시나리오 배포 확정 버튼 표시 여부
        /// </summary>
        public bool ScenarioConfirmBtnVisible { get; set; } = true;
        public bool SaveLayoutBtnVisible { get; set; } = true;
        public bool SkinPaletteDropDownButtonItemVisible { get; set; } = true;
        public bool SkinDropDownButtonItemVisible { get; set; } = true;
        public bool GridViewBtnVisible { get; set; } = true;
        public bool ViewAllBtnVisible { get; set; } = true;
        public bool CurveSearchGroupVisible { get; set; } = true;
        public bool HistogramBtnVisible { get; set; } = true;
        public bool InvChartBtnVisible { get; set; } = true;
        public bool InvGridBtnVisible { get; set; } = true;
        /// <summary>
        /// 가상재고영향분석 실행 버튼
        /// </summary>
        public bool CalcInvBtnVisible { get; set; } = true;
        public bool HumanChartBtnVisible { get; set; } = true;
        public bool HumanResourceGroupVisible { get; set; } = true;
        public bool AccessUserListBtnVisible { get; set; } = true;
        public bool DataAccessRightBtnVisible { get; set; } = true;
        public bool MoveDateGroupVisible { get; set; } = true;
        public bool MovePreviousDayBtnVisible { get; set; } = true;
        public bool MoveNextDayBtnVisible { get; set; } = true;
        public bool MoveDatePickerVisible { get; set; } = true;
        public bool MoveTodayBtnVisible { get; set; } = true;
        public bool MoveBtnVisible { get; set; } = true;
        public bool ColorButtonGroupVisible { get; set; } = true;
        public bool ActivityEditBtnVisible { get; set; } = true;
        public bool ActivityUnassignedBtnVisible { get; set; } = true;
        public bool ActivityDeleteBtnVisible { get; set; } = true;
        public bool ResourceQuantityEditBtnVisible { get; set; } = true;
        public bool ActivityDivisionBtnVisible { get; set; } = true;
        public bool ActivityMergeBtnVisible { get; set; } = true;
        public bool ActivityMergeTargetBtnVisible { get; set; } = true;
        public bool ActivityMergeCriterionBtnVisible { get; set; } = true;
        public bool ActivityQuantityMoveBtnVisible { get; set; } = true;
        public bool ActivityFilterBtnVisible { get; set; } = true;
        public bool ActivityBatchSelectBtnVisible { get; set; } = true;
        public bool ActivityRefreshBtnVisible { get; set; } = true;
        public bool HighlightBarButtonGroupVisible { get; set; } = true;
        public bool ZoomInBtnVisible { get; set; } = true;
        public bool ZoomInTimeBtnVisible { get; set; } = true;
        public bool ZoomInitBtnVisible { get; set; } = true;
        public bool ZoomInHeightBtnVisible { get; set; } = true;
        public bool ZoomOutHeightBtnVisible { get; set; } = true;
        public bool ZoomOutTimeBtnVisible { get; set; } = true;
        public bool ZoomOutBtnVisible { get; set; } = true;
        /// <summary>
        /// This flag, ColorButtonGroupVisible and HighlightBarButtonGroupVisible are the only flags
        /// IsValid reads. They decide which palette arrays get checked.
        /// </summary>
        public bool MoveWorkButtonGroupVisible { get; set; } = true;

        #endregion 속성값들

        #region 팔레트 구성값

        /// <summary>
        /// 전진/후진 팔레트값
        /// </summary>
        public CodeNameInfo[] MoveWorkInfos { get; set; } =
        [
            new ("ItemCode", "", "Activity"),
            new ("ItemName", "", "Activity"),
            new ("DemandCode", "", "Activity"),
            new ("MoCode", "", "Activity"),
            new ("SoCode", "", "Activity")
        ];

        /// <summary>
        /// 색상 팔레트값
        /// </summary>
        public CodeNameInfo[] ColorInfos { get; set; } =
        [
            new ("ColorCode", "Default", "Activity"),
            new ("DivisionCode", "", "Resource"),
            new ("MoCode", "", "Activity"),
            new ("IsDelay", "", "Activity"),
            new ("DemandType", "", "Activity"),
            new ("OperationCode", "", "Activity"),
            new ("ItemCode", "", "Activity"),
            new ("CampaignId", "", "Activity"),
            new ("ItemGroup", "", "Activity"),
            new ("OperationType", "", "Activity")
        ];

        /// <summary>
        /// 형광펜 팔레트값
        /// </summary>
        public CodeNameInfo[] HighlightInfos { get; set; } =
        [
            new ("None", "", "Activity"),
            new ("DivisionCode", "", "Resource"),
            new ("MoCode", "", "Activity"),
            new ("DemandType", "", "Activity"),
            new ("OperationCode", "", "Activity"),
            new ("ItemCode", "", "Activity"),
            new ("ItemGroup", "", "Activity"),
            new ("OperationType", "", "Activity")
        ];

        #endregion 팔레트 구성값

        /// <summary>
        /// Example: MoveWork hidden, Color visible with all entries passing, Highlight hidden. The
        /// MoveWork block is skipped, result becomes true in the Color block, the Highlight block
        /// is skipped, and the method returns true. If any Color entry failed, it would return
        /// false at once.
        /// </summary>
        public bool IsValid()
        {
            // With all three groups hidden, no palette is inspected and the ribbon counts as
            // valid.
            if (!MoveWorkButtonGroupVisible && !ColorButtonGroupVisible && !HighlightBarButtonGroupVisible)
                return true;

            // Starts false, but at least one group is visible past the early return, so one of the
            // blocks below always overwrites it.
            bool result = false;
            if (MoveWorkButtonGroupVisible)
            {
                // FirstOrDefault returns null only when no entry fails IsValid(true), so null
                // means the whole array passed. A null MoveWorkInfos throws ArgumentNullException
                // here.
                result = MoveWorkInfos.FirstOrDefault(i => i.IsValid(true)==false)==null;
                if (!result)
                    return result;
            }

            if (ColorButtonGroupVisible)
            {
                result = ColorInfos.FirstOrDefault(i => i.IsValid(true) == false) == null;

                if (!result)
                    return result;
            }

            // This is the last check, so its outcome is returned directly.
            if (HighlightBarButtonGroupVisible)
            {
                result = HighlightInfos.FirstOrDefault(i => i.IsValid(true) == false) == null;
                return result;
            }
           
                
            // Reached only when the highlight group is hidden. Every failure returned earlier, so
            // result is true here.
            return result;
        }
    }
}
