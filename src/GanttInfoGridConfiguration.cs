using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SmartGanttConfiguration
{
    /// <summary>
    /// Every collection starts empty rather than null, so code that reads a new configuration can
    /// enumerate or add without null checks. A setter can still replace a collection, including
    /// with null, so that guarantee only holds until something assigns.
    /// </summary>
    public class GanttInfoGridConfiguration
    {
        /// <summary>
        /// Gets or sets the grid settings.
        /// </summary>
        /// <value>
        /// The grid settings.
        /// </value>
        public Dictionary<string, GridSettings> GridSettings { get; set; } = new Dictionary<string, GridSettings>();

        /// <summary>
        /// Gets or sets the filter settings.
        /// </summary>
        /// <value>
        /// The filter settings.
        /// </value>
        public List<FilterConditionInfo> FilterSettings { get; set; } = new List<FilterConditionInfo>();

        /// <summary>
        /// Gets or sets the highlight settings.
        /// </summary>
        /// <value>
        /// The highlight settings.
        /// </value>
        public List<HighlightConditionInfo> HighlightSettings { get; set; } = new List<HighlightConditionInfo>();

        /// <summary>
        /// Gets or sets the activity settings.
        /// </summary>
        /// <value>
        /// The activity settings.
        /// </value>
        public List<ActivityFilterColumnInfo> ActivitySettings { get; set; } = new List<ActivityFilterColumnInfo>();
    }
}
