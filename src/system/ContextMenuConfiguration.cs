using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    public class ContextMenuConfiguration
    {
        public MenuArg[] Menus { get; set; } = null;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Returns false whenever the menu is hidden, even if its items are valid, and also when
        /// Menus is null. An empty array counts as valid.
        /// </summary>
        public bool IsValid()
        {
            if (Visible)
            {
                if (Menus == null)
                    return false;
                return Menus.All(m => m.IsValid());
            }
            return false;
        }
    }
}
