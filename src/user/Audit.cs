/*
 * Keeps a set of table names. Clone hands the same set to the copy, so adding to either one shows
 * in both.
 */
using System.Collections.Generic;

namespace SmartGanttConfiguration.user
{
    public class Audit
    {
        public Audit()
        {
        }

        public HashSet<string> Tables { get; set; } = new();

        public virtual object Clone()
        {
            var result = new Audit();
            result.Tables = Tables;
            return result;
        }
    }
}
