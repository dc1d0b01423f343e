/*
 * Holds the rows of an access-right grid; IsValid passes when there are no rows or every row
 * passes its own IsValid.
 */
using SmartGanttConfiguration.info;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    public class AccessRightFormConfiguration
    {
        public RowArg[] AccessRightGridRows { get; set; }

        public bool IsValid()
        {
            return AccessRightGridRows is not {Length: >0} || AccessRightGridRows.FirstOrDefault(f => !f.IsValid()) == null;
        }
    }
}
