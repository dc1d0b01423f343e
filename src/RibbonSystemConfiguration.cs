/*
 * Controls which ribbon buttons and groups are shown and supplies option lists for three of the
 * groups. Every visibility flag defaults to true, and OpenLatestScenarioBtnCriteria defaults to
 * null. IsValid ties the flags to the lists: it checks the move-work, color and highlight lists
 * only when their group is visible, in that order, calling IsValid(true) on each entry. The first
 * failing list ends the check with false.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

public class RibbonSystemConfiguration
{
    /// <summary>
    /// Nullable with no initializer, so it is null unless set; IsValid does not inspect it.
    /// </summary>
    public OpenLatestScenarioBtnCriteria? OpenLatestScenarioBtnCriteria { get; set; }
    public bool AccessUserListBtnVisible { get; set; } = true;
    public bool ActivityRefreshBtnVisible { get; set; } = true;
    public bool CalcInvBtnVisible { get; set; } = true;
    public bool ColorButtonGroupVisible { get; set; } = true;
    public bool CurveSearchGroupVisible {get; set;} = true;
    public bool DataAccessRightBtnVisible {get;set;} = true;
    public bool GridViewBtnVisible { get; set; } = true;
    public bool HighlightBarButtonGroupVisible { get; set; } = true;
    public bool HistogramBtnVisible { get; set; } = true;
    public bool HumanChartBtnVisible { get; set; } = true;
    public bool HumanResourceGroupVisible { get; set; } = true;
    public bool InvChartBtnVisible { get; set; } = true;
    public bool InvRealValueToggleSwitchItemVisible { get; set; } = true;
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
    public bool SkinDropDownButtonItemVisible {get; set; } = true;
    public bool SkinPaletteDropDownButtonItemVisible {get; set;} = true;
    public bool SubResourceChartBtnVisible {get; set; } = true;
    public bool ViewAllBtnVisible { get; set; } = true;
    public bool ZoomInBtnVisible { get; set; } = true;
    public bool ZoomInHeightBtnVisible { get; set; } = true;
    public bool ZoomInitBtnVisible { get; set; } = true;
    public bool ZoomInTimeBtnVisible { get; set; } = true;
    public bool ZoomOutBtnVisible { get; set; } = true;
    public bool ZoomOutHeightBtnVisible { get; set; } = true;
    public bool ZoomOutTimeBtnVisible { get; set; } = true;
    
    /// <summary>
    /// Checked only while MoveWorkButtonGroupVisible is true. All five entries pass an empty second
    /// value and Activity as the third.
    /// </summary>
    public CodeNameInfo[] MoveWorkInfos { get; set; } = {
        new CodeNameInfo("ItemCode",        "",                                         "Activity"),
        new CodeNameInfo("ItemName",        "",                                         "Activity"),
        new CodeNameInfo("DemandCode",      "",                                         "Activity"),
        new CodeNameInfo("MoCode",          "",                                         "Activity"),
        new CodeNameInfo("SoCode",          "",                                         "Activity"),
    };
    
    /// <summary>
    /// Checked only while ColorButtonGroupVisible is true. ColorCode is the only entry with a
    /// non-empty second value, Default. DivisionName is the only entry tagged Resource, matching
    /// that column's entity in the grid table.
    /// </summary>
    public CodeNameInfo[] ColorInfos { get; set; } = {
        new CodeNameInfo("ColorCode",       "Default",                                  "Activity"),
        new CodeNameInfo("DivisionName",    "",                                         "Resource"),
        new CodeNameInfo("MoCode",          "",                                         "Activity"),
        new CodeNameInfo("IsDelay",          "",                                         "Activity"),
        new CodeNameInfo("DemandType",      "",                                         "Activity"),
        new CodeNameInfo("OperationCode",   "",                                         "Activity"),
        new CodeNameInfo("ItemCode",        "",                                         "Activity"),
        new CodeNameInfo("CampaignId",      "",                                         "Activity"),
        new CodeNameInfo("ItemGroup",       "",                                         "Activity"),
        new CodeNameInfo("OperationType",   "",                                         "Activity"),
    };
    
    /// <summary>
    /// Checked only while HighlightBarButtonGroupVisible is true. It starts with None and, like
    /// ColorInfos, tags only DivisionName as Resource.
    /// </summary>
    public CodeNameInfo[] HighlightInfos { get; set; } = {
        new CodeNameInfo("None",            "",                                         "Activity"),
        new CodeNameInfo("DivisionName",    "",                                         "Resource"),
        new CodeNameInfo("MoCode",          "",                                         "Activity"),
        new CodeNameInfo("DemandType",      "",                                         "Activity"),
        new CodeNameInfo("OperationCode",   "",                                         "Activity"),
        new CodeNameInfo("ItemCode",        "",                                         "Activity"),
        new CodeNameInfo("ItemGroup",       "",                                         "Activity"),
        new CodeNameInfo("OperationType",   "",                                         "Activity"),
    };

    /// <summary>
    /// Button flags such as ZoomInBtnVisible never affect the result; only the three group flags
    /// decide which lists are checked.
    /// </summary>
    public bool IsValid()
    {
        // With all three groups hidden, no list is checked, so even invalid entries pass.
        if (MoveWorkButtonGroupVisible == false
            && ColorButtonGroupVisible == false
            && HighlightBarButtonGroupVisible == false)
        { return true; }

        // Every visible group overwrites flag before it is returned. The final return is reached
        // only after some earlier group was visible and passed, so the false start value is never
        // the result.
        bool flag = false;

        if (MoveWorkButtonGroupVisible == true)
        {
            // A failing list returns false at once and skips the groups after it.
            flag = MoveWorkInfos.FirstOrDefault(i => i.IsValid(true) == false) == null;
            if (flag == false) { return flag; }
        }

        if (ColorButtonGroupVisible == true)
        {
            flag = ColorInfos.FirstOrDefault(i => i.IsValid(true) == false) == null;
            if (flag == false) { return flag; }
        }
        
        // Returns this group's own result once the earlier groups have passed. Example: move-work
        // visible and valid, color hidden, highlight visible with one failing entry gives false.
        if (HighlightBarButtonGroupVisible == true)
        {
            flag = HighlightInfos.FirstOrDefault(i => i.IsValid(true) == false) == null;
            return flag;
        }

        // Reached only when the highlight group is hidden. For example, move-work hidden and color
        // visible and valid leaves flag true here.
        return flag;
    }
}
