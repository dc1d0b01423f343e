/*
 * Defines the default context menus for activity nodes, the diagram background and resource
 * groups. Each menu is visible by default and lists entries tagged with a category such as edit,
 * manage, split, campaign, filter or break. The configuration is valid when all three menus pass
 * their own checks.
 */
using SmartGanttConfiguration.info;
namespace SmartGanttConfiguration.system;

public class GanttContextMenuConfiguration
{
    /// <summary>
    /// Entries are ordered by category. The two campaign entries pass false as their third
    /// argument, and ActivityBatchSelectMenu also carries a nested list of five column codes.
    /// </summary>
    public ContextMenuConfiguration NodeContextMenu { get; set; } = new()
    {
        Visible = true,
        Menus =
        [
            new("ActivityEditMenu", "edit", true, true),
            new("ActivityUnassignedMenu", "edit", true, true),
            new("ActivityDeleteMenu", "edit"),
            new("ActivityCropMenu", "edit"),

            new("ActivitySwitchMenu", "manage"),
            new("ActivityFixedMenu", "manage"),
            new("ActivityUnfixedMenu", "manage"),
            new("ActivityPreviousFixedMenu", "manage"),
            new("ActivityPreviousUnfixedMenu", "manage"),

            new("ActivityDivisionMenu", "split"),
            new("ActivityMergeMenu", "split"),
            new("ActivityMergeTargetMenu", "split"),
            new("ActivityMergeCriterionMenu", "split"),
            new("ActivityQuantityMoveMenu", "split"),

            new("CampaignDivisionMenu", "campaign", false),
            new("CampaignMergeMenu", "campaign", false),

            new("ActivityFilterMenu", "filter"),
            new("ActivityBatchSelectMenu", "filter", true, false,
            [
                new("ItemCode"), new("MoCode"), new("DemandCode"),
                new("ResourceCode"), new("OperationCode"),
            ]),

            new("NodeDailyWorktimeMenu", "break"),
        ],
    };

    public ContextMenuConfiguration DiagramContextMenu { get; set; } = new()
    {
        Visible = true,
        Menus =
        [
            new("BreakAddMenu", "edit"),
            new("DailyWorktimeMenu", "edit"),
        ],
    };

    public ContextMenuConfiguration GroupContextMenu { get; set; } = new()
    {
        Visible = true,
        Menus =
        [
            new("ResourceQuantityEditMenu", "edit"),
            new("ResourceFilterMenu", "edit"),
        ],
    };

    /// <summary>
    /// Short-circuits: once one menu fails, the later menus are not checked. A null menu property
    /// raises a NullReferenceException here.
    /// </summary>
    public bool IsValid() =>
        NodeContextMenu.IsValid()
            && DiagramContextMenu.IsValid()
            && GroupContextMenu.IsValid();
}
