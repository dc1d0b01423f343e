/*
 * Defines the default context menus for nodes, the diagram and groups, each a ContextMenuArg with
 * a visibility flag and an array of MenuArg entries. Validation runs top-down: the configuration
 * asks each of the three ContextMenuArg objects, and each visible one asks every MenuArg it holds.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration
{
	public class GanttContextMenuConfiguration
	{
		public bool IsValid()
		{
			// Each of the three menus must be hidden, or visible with valid items.
			return NodeContextMenu.IsValid() && DiagramContextMenu.IsValid() && GroupContextMenu.IsValid();
		}

		/// <summary>
		/// Only ActivityBatchSelectMenu passes a nested MenuArg array as its last argument; every
		/// other entry here passes null there.
		/// </summary>
		public ContextMenuArg NodeContextMenu { get; set; } = new ContextMenuArg
		{
			Visible = true,
			Menus = new MenuArg[]
			{
				new MenuArg("ActivityEditMenu", "edit", true, true, false, null),
				new MenuArg("ActivityUnassignedMenu", "edit", true, true, false, null),
				new MenuArg("ActivityDeleteMenu", "edit", true, false, false, null),
				new MenuArg("ActivityCropMenu", "edit", true, false, false, null),
				new MenuArg("ActivitySwitchMenu", "manage", true, false, false, null),
				new MenuArg("ActivityFixedMenu", "manage", true, false, false, null),
				new MenuArg("ActivityUnfixedMenu", "manage", true, false, false, null),
				new MenuArg("ActivityPreviousFixedMenu", "manage", true, false, false, null),
				new MenuArg("ActivityPreviousUnfixedMenu", "manage", true, false, false, null),
				new MenuArg("ActivityDivisionMenu", "split", true, false, false, null),
				new MenuArg("ActivityMergeMenu", "split", true, false, false, null),
				new MenuArg("ActivityMergeTargetMenu", "split", true, false, false, null),
				new MenuArg("ActivityMergeCriterionMenu", "split", true, false, false, null),
				new MenuArg("ActivityQuantityMoveMenu", "split", true, false, false, null),
				new MenuArg("CampaignDivisionMenu", "campaign", false, false, false, null),
				new MenuArg("CampaignMergeMenu", "campaign", false, false, false, null),
				new MenuArg("ActivityFilterMenu", "filter", true, false, false, null),
				new MenuArg("ActivityBatchSelectMenu", "filter", true, false, false, new MenuArg[]
				{
					new MenuArg("ItemCode", "", true, false, false, null),
					new MenuArg("MoCode", "", true, false, false, null),
					new MenuArg("DemandCode", "", true, false, false, null),
					new MenuArg("ResourceCode", "", true, false, false, null),
					new MenuArg("OperationCode", "", true, false, false, null),
				}),
				new MenuArg("NodeBreakEditMenu", "break", true, false, false, null),
				new MenuArg("NodeDailyWorktimeMenu", "break", true, false, false, null),
			}
		};
		/// <summary>
		/// The diagram and group menus hold only plain entries with no nested items.
		/// </summary>
		public ContextMenuArg DiagramContextMenu { get; set; } = new ContextMenuArg
		{
			Visible = true,
			Menus = new MenuArg[]
			{
				new MenuArg("BreakEditMenu", "edit", true, false, false, null),
				new MenuArg("DailyWorktimeMenu", "edit", true, false, false, null),
			}
		};
		public ContextMenuArg GroupContextMenu { get; set; } = new ContextMenuArg
		{
			Visible = true,
			Menus = new MenuArg[]
			{
				new MenuArg("ResourceQuantityEditMenu", "edit", true, false, false, null),
			}
		};
	}

	/// <summary>
	/// A ContextMenuArg made with new and no initializer is visible with a null Menus array, so
	/// IsValid returns false until Menus is set or Visible is cleared.
	/// </summary>
	public class ContextMenuArg
	{
		public bool Visible { get; set; } = true;
		public MenuArg[] Menus { get; set; }
		public bool IsValid()
		{
			if (Visible)
			{
				var menus = Menus;
				if(menus == null)
				{
					return false;
				}
				// All returns true for an empty array, so a visible menu with no items is valid.
				return menus.All(m => m.IsValid());
			}
			// A hidden menu is valid whatever its items.
			return true;
		}
	}
}
