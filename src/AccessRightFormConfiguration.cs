/*
 * Holds the access-right grid rows and reports the configuration as valid when there are no rows
 * or when every row passes its own IsValid check.
 */
using SmartGanttConfiguration.info;
using System.Linq;
namespace SmartGanttConfiguration
{
    public class AccessRightFormConfiguration
    {
        public RowArg[]? AccessRightGridRows { get; set; }

        public bool IsValid()
        {
            if (this.AccessRightGridRows == null || this.AccessRightGridRows.Length == 0)
            {
                return true;
            }

            return this.AccessRightGridRows.FirstOrDefault(f => !f.IsValid()) == null;
        }
    }
}
