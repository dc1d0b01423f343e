/*
 * Maps division names to color strings and keeps a fallback default. GetColor resolves a name to a
 * Color, and Clone copies the map into a new dictionary so the two maps can change independently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SmartGanttConfiguration.util;

namespace SmartGanttConfiguration.user
{
    public class DivisionColorConfiguration: ICloneable
    {
        public string Default { get; set; } = "192,192,192";

        public Dictionary<string, string> DivisionColors { get; set; } = new ();

        public Color GetColor(string divisionName)
        {
            // An unknown name, or a key stored with a null value, leaves color null, so the
            // Default is used instead. A null divisionName makes the dictionary throw.
            DivisionColors.TryGetValue(divisionName, out string color);
            color ??= Default;
            return ColorUtil.GetColor(color);
        }

        public virtual object Clone()
        {
            return new DivisionColorConfiguration
            {
                Default = Default,
                DivisionColors = new Dictionary<string, string>(DivisionColors)
            };
        }
    }
}
