/*
 * Holds display settings for four data grids: each has a visibility flag, a caption, an array of
 * ColumnInfo entries and four colour texts for two highlight pairs. The colours are stored as
 * strings and turned into Color values on demand by getter methods that call ColorUtil.GetColor.
 * Each call passes the stored string together with the HighlightColors value it was first derived
 * from. Visibility is read through the Is…Visible methods, which keep grid 1 shown when every flag
 * is off. IsValid combines the per-column checks of all four column arrays into one result.
 */
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.util;
using System.Drawing;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SmartGanttConfiguration.system
{
    /// <summary>
    /// Every grid-specific member repeats the same pattern for indices 1 to 4, so a change to one
    /// grid's getters, defaults or columns usually has to be mirrored in the other three.
    /// </summary>
    public class GanttMultiDataGridConfiguration
    {
        /// <summary>
        /// Highlight 1 is a pair: "Color" pairs with the DefaultPrimary Start value and "Color2"
        /// with the End value. Highlight 2 uses DefaultSecondary in the same way. Each getter hands
        /// ColorUtil.GetColor the stored text and the matching default Color.
        /// </summary>
        public Color GetDataGrid1Highlight1Color()
        {
            return ColorUtil.GetColor(DataGrid1Highlight1Color, HighlightColors.DefaultPrimary.Start);
        }
        public Color GetDataGrid1Highlight1Color2()
        {
            return ColorUtil.GetColor(DataGrid1Highlight1Color2, HighlightColors.DefaultPrimary.End);
        }
        public Color GetDataGrid1Highlight2Color()
        {
            return ColorUtil.GetColor(DataGrid1Highlight2Color, HighlightColors.DefaultSecondary.Start);
        }
        public Color GetDataGrid1Highlight2Color2()
        {
            return ColorUtil.GetColor(DataGrid1Highlight2Color2, HighlightColors.DefaultSecondary.End);
        }
        /// <summary>
        /// The four default texts are computed once, when the type is initialised, by formatting
        /// the HighlightColors defaults with ColorUtil.GetColorText. Static initialisation finishes
        /// before any instance property initialiser reads these fields, so every new instance
        /// starts with the same four strings per grid.
        /// </summary>
        private static readonly string DefaultHighlight1Start =  ColorUtil.GetColorText(HighlightColors.DefaultPrimary.Start);
        private static readonly string DefaultHighlight1End = ColorUtil.GetColorText(HighlightColors.DefaultPrimary.End);
        private static readonly string DefaultHighlight2Start = ColorUtil.GetColorText(HighlightColors.DefaultSecondary.Start);
        private static readonly string DefaultHighlight2End = ColorUtil.GetColorText(HighlightColors.DefaultSecondary.End);


        /// <summary>
        /// Grid 2's getters differ from grid 1's only in which stored string they read. The default
        /// passed for each slot is identical across all four grids.
        /// </summary>
        public Color GetDataGrid2Highlight1Color()
        {
            return ColorUtil.GetColor(DataGrid2Highlight1Color, HighlightColors.DefaultPrimary.Start);
        }
        public Color GetDataGrid2Highlight1Color2()
        {
            return ColorUtil.GetColor(DataGrid2Highlight1Color2, HighlightColors.DefaultPrimary.End);
        }
        public Color GetDataGrid2Highlight2Color()
        {
            return ColorUtil.GetColor(DataGrid2Highlight2Color, HighlightColors.DefaultSecondary.Start);
        }
        public Color GetDataGrid2Highlight2Color2()
        {
            return ColorUtil.GetColor(DataGrid2Highlight2Color2, HighlightColors.DefaultSecondary.End);
        }

        /// <summary>
        /// Grid 3 follows the same slot-to-default mapping: Highlight1 uses Primary Start/End and
        /// Highlight2 uses Secondary Start/End.
        /// </summary>
        public Color GetDataGrid3Highlight1Color()
        {
            return ColorUtil.GetColor(DataGrid3Highlight1Color, HighlightColors.DefaultPrimary.Start);
        }
        public Color GetDataGrid3Highlight1Color2()
        {
            return ColorUtil.GetColor(DataGrid3Highlight1Color2, HighlightColors.DefaultPrimary.End);
        }
        public Color GetDataGrid3Highlight2Color()
        {
            return ColorUtil.GetColor(DataGrid3Highlight2Color, HighlightColors.DefaultSecondary.Start);
        }
        public Color GetDataGrid3Highlight2Color2()
        {
            return ColorUtil.GetColor(DataGrid3Highlight2Color2, HighlightColors.DefaultSecondary.End);
        }
        /// <summary>
        /// Grid 4 completes the set. A new grid index would need its own four getters and four
        /// string properties in this same shape.
        /// </summary>
        public Color GetDataGrid4Highlight1Color()
        {
            return ColorUtil.GetColor(DataGrid4Highlight1Color, HighlightColors.DefaultPrimary.Start);
        }
        public Color GetDataGrid4Highlight1Color2()
        {
            return ColorUtil.GetColor(DataGrid4Highlight1Color2, HighlightColors.DefaultPrimary.End);
        }
        public Color GetDataGrid4Highlight2Color()
        {
            return ColorUtil.GetColor(DataGrid4Highlight2Color, HighlightColors.DefaultSecondary.Start);
        }
        public Color GetDataGrid4Highlight2Color2()
        {
            return ColorUtil.GetColor(DataGrid4Highlight2Color2, HighlightColors.DefaultSecondary.End);
        }
        /// <summary>
        /// Grid 1 doubles as a fallback. If all four flags are false, AnyDataGridVisible returns
        /// false and grid 1 still reports visible, while grids 2 to 4 report their raw flags. For
        /// example, with all flags false only IsDataGrid1Visible returns true.
        /// </summary>
        public bool IsDataGrid1Visible() { return DataGrid1Visible || !AnyDataGridVisible(); }
        public bool IsDataGrid2Visible() { return DataGrid2Visible; }
        public bool IsDataGrid3Visible() { return DataGrid3Visible; }
        public bool IsDataGrid4Visible() { return DataGrid4Visible; }
        /// <summary>
        /// This reads the raw properties, not the Is…Visible methods, so the fallback in
        /// IsDataGrid1Visible cannot feed back into itself.
        /// </summary>
        private bool AnyDataGridVisible() { return DataGrid1Visible || DataGrid2Visible || DataGrid3Visible || DataGrid4Visible; }

        /// <summary>
        /// The result is true only when no column in any of the four arrays fails
        /// IsValidColumnInfo. An empty array counts as valid, since FirstOrDefault then returns
        /// null.
        /// </summary>
        public bool IsValid()
        {
            // FirstOrDefault with a predicate returns the first failing column, or null when none
            // fails, so comparing to null means "all columns pass". A null array makes the LINQ
            // call throw ArgumentNullException instead of returning false.
            bool result1 = DataGrid1Columns.FirstOrDefault(c => !c.IsValidColumnInfo()) == null;
            bool result2 = DataGrid2Columns.FirstOrDefault(c => !c.IsValidColumnInfo()) == null;
            bool result3 = DataGrid3Columns.FirstOrDefault(c => !c.IsValidColumnInfo()) == null;
            bool result4 = DataGrid4Columns.FirstOrDefault(c => !c.IsValidColumnInfo()) == null;
            // All four arrays are scanned before the results are combined, so a failure in grid 1
            // does not skip the scans of grids 2 to 4.
            return result1 && result2 && result3 && result4;
        }
        /// <summary>
        /// All four grids start visible. With the default flags, IsDataGrid1Visible never needs its
        /// fallback.
        /// </summary>
        public bool DataGrid1Visible { get; set; } = true;
        public string DataGrid1Caption { get; set; } = "주문정보";

        /// <summary>
        /// The default column list for grid 1. Entries are matched by the first string, and the
        /// "Group", "highlight" and "highlight2" entries share one argument pattern that differs
        /// from the data columns. Only the "Id" entry uses the two-argument constructor, so its
        /// remaining settings come from whatever ColumnInfo supplies.
        /// </summary>
        public ColumnInfo[] DataGrid1Columns { get; set; } = new ColumnInfo[]{
            new ColumnInfo("Id",    "ID"),
            new ColumnInfo("Group", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("item_code", "품목", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("due_date", "납기일", null, "String", null, null, 70, false, true, false, false),
            new ColumnInfo("origin_quantity", "주문수량", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("quantity", "남은수량", null, "Int32", "n0", null, 80, false, true, false, false),
            new ColumnInfo("inv_quantity", "재고소진", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("fix_quantity", "확정생산량", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("new_quantity", "생산량", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("min_start_time", "생산시작", null, "String", null, null, 70, false, true, false, false),
            new ColumnInfo("max_end_time", "생산종료", null, "String", null, null, 70, false, true, false, false),
            new ColumnInfo("customer_name", "고객명", null, "String", null, null, 100, false, true, false, false),
            new ColumnInfo("demand_code", "주문번호", null, "String", null, null, 200, false, true, false, false),
            new ColumnInfo("highlight", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("highlight2", "", null, "String", null, null, 1, false, false, false, false)
        };
        /// <summary>
        /// The four colour strings start as copies of the static default texts. Replacing one
        /// changes only the string later passed to ColorUtil.GetColor for that slot.
        /// </summary>
        public string DataGrid1Highlight1Color { get; set; } = DefaultHighlight1Start;
        public string DataGrid1Highlight1Color2 { get; set; } = DefaultHighlight1End;
        public string DataGrid1Highlight2Color { get; set; } = DefaultHighlight2Start;
        public string DataGrid1Highlight2Color2 { get; set; } = DefaultHighlight2End;

        /// <summary>
        /// Grid 2's caption and visibility behave like grid 1's, except that grid 2 has no
        /// fallback: it is hidden whenever this flag is false.
        /// </summary>
        public bool DataGrid2Visible { get; set; } = true;
        public string DataGrid2Caption { get; set; } = "스케줄정보";

        /// <summary>
        /// Grid 2 is the only grid whose default columns include an Int64 column ("act_id"). Its
        /// "quantity" entry carries both an "n0" argument and a "{0:n0}" argument, while grid 1's
        /// "quantity" entry passes null in the second of those positions.
        /// </summary>
        public ColumnInfo[] DataGrid2Columns { get; set; } = new ColumnInfo[]{
            new ColumnInfo("Id",    "ID"),
            new ColumnInfo("Group", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("act_id", "act_id", null, "Int64", null, null, 80, false, false, false, false),
            new ColumnInfo("mo_code", "지시코드", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("item_code", "품목", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("item_name", "품목명", null, "String", null, null, 220, false, true, false, false),
            new ColumnInfo("operation_name", "공정", null, "String", null, null, 50, false, true, false, false),
            new ColumnInfo("resource_name", "설비명", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("operation_status", "상태", null, "String", null, null, 50, false, true, false, false),
            new ColumnInfo("start_time", "작업시작", null, "String", null, null, 100, false, true, false, false),
            new ColumnInfo("end_time", "작업종료", null, "String", null, null, 100, false, true, false, false),
            new ColumnInfo("quantity", "수량", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("highlight", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("highlight2", "", null, "String", null, null, 1, false, false, false, false)
        };
        /// <summary>
        /// These strings are independent of grid 1's, even though they start from the same static
        /// defaults.
        /// </summary>
        public string DataGrid2Highlight1Color { get; set; } = DefaultHighlight1Start;
        public string DataGrid2Highlight1Color2 { get; set; } = DefaultHighlight1End;
        public string DataGrid2Highlight2Color { get; set; } = DefaultHighlight2Start;
        public string DataGrid2Highlight2Color2 { get; set; } = DefaultHighlight2End;

        /// <summary>
        /// Grid 3's flag is read directly by IsDataGrid3Visible, with no dependency on the other
        /// grids.
        /// </summary>
        public bool DataGrid3Visible { get; set; } = true;
        public string DataGrid3Caption { get; set; } = "품목정보";

        /// <summary>
        /// Grid 3's defaults have no date or time columns. The three quantity columns all use the
        /// Int32 type with both "n0" arguments.
        /// </summary>
        public ColumnInfo[] DataGrid3Columns { get; set; } = new ColumnInfo[]{
            new ColumnInfo("Id",    "ID"),
            new ColumnInfo("Group", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("item_code", "품목", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("item_name", "품목명", null, "String", null, null, 220, false, true, false, false),
            new ColumnInfo("item_type", "품목구분", null, "String", null, null, 60, false, true, false, false),
            new ColumnInfo("operation_code", "공정", null, "String", null, null, 50, false, true, false, false),
            new ColumnInfo("operation_name", "공정명", null, "String", null, null, 60, false, true, false, false),
            new ColumnInfo("inventory_quantity", "재고", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("reservation_quantity", "고정", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("wait_quantity", "대기", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("highlight", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("highlight2", "", null, "String", null, null, 1, false, false, false, false)
        };
        /// <summary>
        /// Grid 3's highlight colour texts start equal to the shared static defaults.
        /// </summary>
        public string DataGrid3Highlight1Color { get; set; } = DefaultHighlight1Start;
        public string DataGrid3Highlight1Color2 { get; set; } = DefaultHighlight1End;
        public string DataGrid3Highlight2Color { get; set; } = DefaultHighlight2Start;
        public string DataGrid3Highlight2Color2 { get; set; } = DefaultHighlight2End;

        /// <summary>
        /// Grid 4's flag, like grids 2 and 3, only affects whether grid 1's fallback applies when
        /// all four flags are false.
        /// </summary>
        public bool DataGrid4Visible { get; set; } = true;
        public string DataGrid4Caption { get; set; } = "제품정보";

        /// <summary>
        /// In grid 4, "item_type" is declared as Int32, whereas grid 3 declares the same key as
        /// String. Also, "item_name" here uses false in the position where the other grids' data
        /// columns use true, and "prod_quantity" passes null for the format-string argument.
        /// </summary>
        public ColumnInfo[] DataGrid4Columns { get; set; } = new ColumnInfo[]{
            new ColumnInfo("Id",    "ID"),
            new ColumnInfo("Group", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("item_code", "품목", null, "String", null, null, 150, false, true, false, false),
            new ColumnInfo("item_name", "품목명", null, "String", null, null, 220, false, false, false, false),
            new ColumnInfo("item_type", "품목구분", null, "Int32", null, null, 80, false, true, false, false),
            new ColumnInfo("safety_quantity", "안전재고", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("quantity", "현재고", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("inv_pegg_quantity", "재고패킹", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("fixed_new_pegg_quantity", "확정생산패킹", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("new_pegg_quantity", "생산패킹", null, "Int32", "n0", "{0:n0}", 80, false, true, false, false),
            new ColumnInfo("prod_quantity", "주문", null, "Int32", "n0", null, 80, false, true, false, false),
            new ColumnInfo("highlight", "", null, "String", null, null, 1, false, false, false, false),
            new ColumnInfo("highlight2", "", null, "String", null, null, 1, false, false, false, false)
        };
        /// <summary>
        /// These are the last per-grid settings. Grid 4's highlight texts default to the same
        /// static values as the other grids.
        /// </summary>
        public string DataGrid4Highlight1Color { get; set; } = DefaultHighlight1Start;
        public string DataGrid4Highlight1Color2 { get; set; } = DefaultHighlight1End;
        public string DataGrid4Highlight2Color { get; set; } = DefaultHighlight2Start;
        public string DataGrid4Highlight2Color2 { get; set; } = DefaultHighlight2End;

    }
}
