using System.Drawing;

namespace SmartGanttConfiguration.util
{
    /// <summary>
    /// Default start and end colours of the two highlight gradients of the multi data grid.
    /// </summary>
    public static class HighlightColors
    {
        public static readonly (Color Start, Color End) DefaultPrimary = (Color.FromArgb(255, 249, 196), Color.FromArgb(255, 236, 179));
        public static readonly (Color Start, Color End) DefaultSecondary = (Color.FromArgb(227, 242, 253), Color.FromArgb(187, 222, 251));
    }
}
