using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system
{
    public class ContextMenuConfiguration
    {
        public MenuArg[] Menus { get; set; } = null;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// A hidden menu is valid whatever its items. A visible one is invalid when Menus is null;
        /// an empty array counts as valid.
        /// </summary>
        public bool IsValid()
        {
            if (Visible)
            {
                if (Menus == null)
                    return false;
                return Menus.All(m => m.IsValid());
            }
            return true;
        }
    }
}
