/*
 * Holds one context-menu item and its optional sub-items, filled by deserialization through the
 * parameterless constructor or built in code through the full one. IsValid walks the whole tree:
 * an item passes when its Code has text and every sub-item, recursively, passes too; a null Menus
 * counts as having no sub-items.
 */
using System.Linq;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// A context menu item; Menus holds its sub-items.
    /// </summary>
    public class MenuArg
    {
        public string Code { get; set; } = string.Empty;
        public string Group { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public bool ReadOnlyActivityEnabled { get; set; }
        public MenuArg[] Menus { get; set; }

        /// <summary>
        /// 역직렬화에 필요함
        /// </summary>
        public MenuArg()
        {
        }

        public MenuArg(string code, string group = "", bool visible = true, bool readOnlyActivityEnabled = false, MenuArg[] menus = null)
        {
            this.Code = code;
            this.Group = group;
            this.Visible = visible;
            this.ReadOnlyActivityEnabled = readOnlyActivityEnabled;
            this.Menus = menus;
        }

        public bool IsValid()
        {
            // An empty Menus array also passes, since All is true when there are no elements.
            return !string.IsNullOrWhiteSpace(this.Code) && (Menus == null || Menus.All(m => m.IsValid()));
        }
    }
}
