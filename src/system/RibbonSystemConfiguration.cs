/*
 * Holds the ribbon's visibility switches, the rule for the open-latest-scenario button, and three
 * default code lists for the move-work, color and highlight groups. The entries in each list name
 * a member of ActivityItem or ResourceInfo, with "Activity" or "Resource" as the third argument.
 * IsValid checks a list only while its button group is shown.
 */
using SmartGanttConfiguration.info;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class RibbonSystemConfiguration
    {
        public bool SkinDropDownButtonItemVisible { get; set; }
        public bool SkinPaletteDropDownButtonItemVisible { get; set; }
        public bool FontVisible { get; set; }
        /// <summary>
        /// Unassigned, this starts at the enum's zero value, and the three flags above start false.
        /// </summary>
        public OpenLatestScenarioBtnCriteria OpenLatestScenarioBtnCriteria { get; set; }

        #region 설정파일 누락속성
        /// <summary>
        /// Every flag in this block starts true, unlike the three flags above.
        /// </summary>
        public bool AccessUserListBtnVisible { get; set; } = true;
        public bool AllActivityStartShiftBtnVisible { get; set; } = true;
        public bool ActivityRefreshBtnVisible { get; set; } = true;
        public bool CalcInvBtnVisible { get; set; } = true;
        public bool ColorButtonGroupVisible { get; set; } = true;
        public bool CurveSearchGroupVisible { get; set; } = true;
        public bool DataAccessRightBtnVisible { get; set; } = true;
        public bool GridViewBtnVisible { get; set; } = true;
        public bool HighlightBarButtonGroupVisible { get; set; } = true;
        public bool HistogramBtnVisible { get; set; } = true;
        public bool HumanChartBtnVisible { get; set; } = true;
        public bool HumanResourceGroupVisible { get; set; } = true;
        public bool InvChartBtnVisible { get; set; } = true;
        public bool InvLogScaleToggleSwitchItemVisible { get; set; } = true;
        public bool InvGridToggleSwitchVisible { get; set; } = true;
        public bool MoveDateGroupVisible { get; set; } = true;
        public bool MoveNextDayBtnVisible { get; set; } = true;
        public bool MovePreviousDayBtnVisible { get; set; } = true;
        public bool MoveTodayBtnVisible { get; set; } = true;
        public bool MoveWorkButtonGroupVisible { get; set; } = true;
        public bool MonitoringModeBtnVisible { get; set; } = true;
        public bool OpenLatestScenarioBtnVisible { get; set; } = true;
        public bool PropertyComboVisible { get; set; } = true;
        public bool PropertyViewBtnVisible { get; set; } = true;
        public bool RescheduleBtnVisible { get; set; } = true;
        public bool ScenarioConfirmBtnVisible { get; set; } = true;
        public bool ScenarioPublishBtnVisible { get; set; } = true;
        public bool ScheduleBtnVisible { get; set; } = true;
        public bool SubResourceChartBtnVisible { get; set; } = true;
        public bool ViewAllBtnVisible { get; set; } = true;
        public bool ZoomInBtnVisible { get; set; } = true;
        public bool ZoomInHeightBtnVisible { get; set; } = true;
        public bool ZoomInitBtnVisible { get; set; } = true;
        public bool ZoomInTimeBtnVisible { get; set; } = true;
        public bool ZoomOutBtnVisible { get; set; } = true;
        public bool ZoomOutHeightBtnVisible { get; set; } = true;
        public bool ZoomOutTimeBtnVisible { get; set; } = true;
        /// <summary>
        /// nameof keeps each code equal to the member's current name. Renaming an ActivityItem
        /// member therefore changes the code this default list carries.
        /// </summary>
        public CodeNameInfo[] MoveWorkInfos { get; set; } = new[]
        {
            new CodeNameInfo(nameof(ActivityItem.ItemCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.ItemName), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.DemandCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.MoCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.SoCode), "", "Activity"),
        };
        /// <summary>
        /// The first entry is the only one given as a literal code with a non-empty second
        /// argument, "Default". DivisionName is the one entry tied to "Resource".
        /// </summary>
        public CodeNameInfo[] ColorInfos { get; set; } = new[]
        {
            new CodeNameInfo("ColorCode", "Default", "Activity"),
            new CodeNameInfo(nameof(ResourceInfo.DivisionName), "", "Resource"),
            new CodeNameInfo(nameof(ActivityItem.MoCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.IsDelay), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.DemandType), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.OperationCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.ItemCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.CampaignId), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.ItemGroup), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.OperationType), "", "Activity"),
        };
        /// <summary>
        /// "None" is a literal code heading the list. The other entries mirror ColorInfos, except
        /// that the color list's ColorCode, IsDelay and CampaignId entries are absent.
        /// </summary>
        public CodeNameInfo[] HighlightInfos { get; set; } = new[]
        {
            new CodeNameInfo("None", "", "Activity"),
            new CodeNameInfo(nameof(ResourceInfo.DivisionName), "", "Resource"),
            new CodeNameInfo(nameof(ActivityItem.MoCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.DemandType), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.OperationCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.ItemCode), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.ItemGroup), "", "Activity"),
            new CodeNameInfo(nameof(ActivityItem.OperationType), "", "Activity"),
        };
        #endregion

        public bool IsValid()
        {
            // When none of the three groups is shown, no list is examined and the result is true.
            if(MoveWorkButtonGroupVisible || ColorButtonGroupVisible || HighlightBarButtonGroupVisible)
            {
                // This starts false, but it is always overwritten before any return below, because
                // the block is entered only when at least one group is shown.
                bool isValid = false;
                if(MoveWorkButtonGroupVisible)
                {
                    // A list passes when no entry fails IsValid(isUsedColumn: true). The first
                    // failing shown group ends the method with false.
                    isValid = MoveWorkInfos.FirstOrDefault(i => !i.IsValid(isUsedColumn: true)) == null;
                    if (!isValid) return isValid;
                }

                if (ColorButtonGroupVisible)
                {
                    isValid = ColorInfos.FirstOrDefault(i => !i.IsValid(isUsedColumn: true)) == null;
                    if (!isValid) return isValid;
                }

                if(HighlightBarButtonGroupVisible)
                {
                    isValid = HighlightInfos.FirstOrDefault(i => !i.IsValid(isUsedColumn: true)) == null;
                    return isValid;
                }

                // This is reached only when the highlight group is hidden, so it returns the last
                // checked group's result. For example, move-work shown and valid with the other
                // two hidden gives true.
                return isValid;
            }
            return true;
        }
    }
}
