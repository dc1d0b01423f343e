/*
 * Carries a list of grid column descriptions, each holding an id, a code, a name and a width.
 */
using System.Collections.Generic;

namespace SmartGanttConfiguration.system
{
    public class ActivityChangeItemCodeFormConfiguration
    {
        public List<GridColumnInfo> GridColumns { get; set; }

        public class GridColumnInfo
        {
            /// <summary>
            /// The int id widens into the long Id property. The parameterless constructor leaves
            /// Code and Name as empty strings.
            /// </summary>
            public GridColumnInfo(int id, string code, string name, int width)
            {
                Id = id;
                Code = code;
                Name = name;
                Width = width;
            }

            public GridColumnInfo() { }

            public long Id { get; set; }

            public string Code { get; set; } = string.Empty;

            public string Name { get; set; } = string.Empty;

            public int Width { get; set; }
        }
    }
}
