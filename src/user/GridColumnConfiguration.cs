/*
 * Maps activity grid column keys to integer indexes and starts empty.
 */
using System.Collections.Generic;

namespace SmartGanttConfiguration.user
{
    public class GridColumnConfiguration
    {
        public Dictionary<string, int> ActivityGridColumnVisibleIndexes { get; set; } = new ();
    }
}
