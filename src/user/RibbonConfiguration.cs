/*
 * Holds a ribbon layout choice and a minimized flag. The layout defaults to Classic because that
 * member has the value 0.
 */
namespace SmartGanttConfiguration.user
{
    public class RibbonConfiguration
    {
        public enum RibbonLayout
        {
            Classic = 0, Simplified = 1
        }

        public RibbonLayout CommandLayout { get; set; }

        public bool Minimized { get; set; }
    }
}
