/*
 * Defines the default right-click menus for gantt nodes, the diagram background and resource
 * groups. Each menu is a ContextMenuArg holding MenuArg entries. IsValid passes only when all
 * three menus pass their own validation.
 */
using SmartGanttConfiguration.info;
namespace SmartGanttConfiguration
{
    public class GanttContextMenuDevelopConfiguration
    {
        /// <summary>
        /// Node menu entries are grouped by their second argument ("edit", "split", "campaign",
        /// "filter", "break"). The two campaign entries pass false as the third argument, while
        /// every other entry passes true. ActivityBatchSelectMenu carries nested two-argument
        /// MenuArg children, one per column name it can select by.
        /// </summary>
        public ContextMenuArg NodeContextMenu { get; set; } = new ContextMenuArg()
        {
            Visible=true,
            Menus = new MenuArg[]
            {
                new MenuArg("ActivityEditMenu",            "edit",   true, true),
                new MenuArg("ActivityUnassignedMenu",      "edit",   true, true),
                new MenuArg("ActivityDeleteMenu",          "edit",   true, false),
                new MenuArg("ActivityCropMenu",            "edit",   true, false),
                
                new MenuArg("ActivityDivisionMenu",        "split",  true, false),
                new MenuArg("ActivityMergeMenu",           "split",  true, false),
                new MenuArg("ActivityMergeTargetMenu",     "split",  true, false),
                new MenuArg("ActivityMergeCriterionMenu",  "split",  true, false),
                new MenuArg("ActivityQuantityMoveMenu",    "split",  true, false),

                new MenuArg("CampaignDivisionMenu",        "campaign",  false, false),
                new MenuArg("CampaignMergeMenu",           "campaign",  false, false),
                
                new MenuArg("ActivityFilterMenu",          "filter", true, false),
                new MenuArg("ActivityBatchSelectMenu",     "filter", true, false)
                {
                    Menus =new MenuArg[]
                    {
                        new MenuArg("ItemCode", ""),
                        new MenuArg("MoCode", ""),
                        new MenuArg("DemandCode", ""),
                        new MenuArg("ResourceCode", ""),
                        new MenuArg("OperationCode", "")
                    }
                },

                new MenuArg("NodeBreakEditMenu", "break",true, false)
            }
        };
        /// <summary>
        /// The diagram menu holds a single entry, BreakEditMenu, in the edit group.
        /// </summary>
        public ContextMenuArg DiagramContextMenu { get; set; } = new ContextMenuArg()
        {
            Visible=true,
            Menus = new MenuArg[]
            {
                new MenuArg("BreakEditMenu", "edit", true, false),
            }
        };
        public ContextMenuArg GroupContextMenu { get; set; } = new ContextMenuArg()
        {
            Visible=true,
            Menus = new MenuArg[]
            {
                new MenuArg("ResourceQuantityEditMenu", "edit", true ,false),
            }
        };

        /// <summary>
        /// The &amp;&amp; chain checks the menus from node to group and stops at the first false. A
        /// null menu assigned through a setter throws NullReferenceException instead of returning
        /// false.
        /// </summary>
        public bool IsValid()
        {
            return NodeContextMenu.IsValid() && DiagramContextMenu.IsValid() && GroupContextMenu.IsValid();
        }
    }
}
