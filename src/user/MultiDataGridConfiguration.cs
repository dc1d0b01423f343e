/*
 * Serializable set of four integer splitter positions, 300 for the first and 600 for the others by
 * default.
 */
using System;

namespace SmartGanttConfiguration.user
{
    [Serializable]
    public class MultiDataGridConfiguration
    {
        public int SplitterPosition { get; set; } = 300;

        public int SplitterPosition1 { get; set; } = 600;

        public int SplitterPosition2 { get; set; } = 600;

        public int SplitterPosition3 { get; set; } = 600;
        
        /// <summary>
        /// Copies each position into a new instance. Every field is an int, so the copy shares
        /// nothing with the original.
        /// </summary>
        public MultiDataGridConfiguration Clone()
        {
            return new MultiDataGridConfiguration
            {
                SplitterPosition = SplitterPosition,
                SplitterPosition1 = SplitterPosition1,
                SplitterPosition2 = SplitterPosition2,
                SplitterPosition3 = SplitterPosition3
            };
        }
    }
}
