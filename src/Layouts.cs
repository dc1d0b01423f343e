/*
 * Holds a layout's id, name and optional ordered list of strings, and can copy it without sharing
 * that list.
 */
using System;
using System.Collections.Generic;

namespace SmartGanttConfiguration
{
    public class Layouts
    {
        public int LayoutId { get; set; }

        public string Name { get; set; } = String.Empty;

        public List<string>? DisplayOrder { get; set; }

        public virtual object Clone()
        {
            return new Layouts
            {
                LayoutId = LayoutId,
                Name = Name,
                DisplayOrder = DisplayOrder?.ConvertAll(d => d) ?? new List<string>()
            };
        }
    }
}
