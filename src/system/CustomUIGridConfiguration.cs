/*
 * Groups a UI grid's saved state: raw layout bytes, per-grid settings keyed by grid id, and the
 * filter, highlight and activity lists. Every collection starts empty rather than null.
 */
using System.Collections.Generic;

namespace SmartGanttConfiguration.system
{
    public class CustomUIGridConfiguration
    {
        public byte[] LayoutStream { get; set; }

        public Dictionary<string, GridSettings> GridSettings { get; set; } = new Dictionary<string, GridSettings>();

        public List<FilterConditionInfo> FilterSettings { get; set; } = new List<FilterConditionInfo>();

        public List<HighlightConditionInfo> HighlightSettings { get; set; } = new List<HighlightConditionInfo>();

        public List<ActivityFilterColumnInfo> ActivitySettings { get; set; } = new List<ActivityFilterColumnInfo>();
    }
}
