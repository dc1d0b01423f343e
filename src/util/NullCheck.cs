/*
 * Two checks over params arrays: one that every string is non-null and non-empty, so
 * whitespace-only strings pass, and one that every object is non-null.
 */
using System.Linq;

namespace SmartGanttConfiguration.util
{
    public static class NullCheck
    {
        public static bool StringAllNotNullOrWhiteSpace(params string[] strings)
        {
            return strings.ToList().TrueForAll(a => !string.IsNullOrEmpty(a));
        }

        public static bool ObjectNotNull(params object[] param)
        {
            return param.All(a => a != null);
        }
    }
}
