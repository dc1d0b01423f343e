/*
 * Tests the text helpers (URL completion, placeholder filling, table-name and trailing-number
 * extraction, enum parsing and null checks) and the column metadata types. The column tests cover
 * ColumnInfo type resolution, equality, cloning and validity rules, the ActivityDataGridColumn and
 * CodeNameInfo rules, BaseColumn lookups, and Layouts cloning alongside the resize flags.
 * ActivityRow supplies the property values that EntityColumnMessage fills placeholders from.
 */
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.system;
using SmartGanttConfiguration.util;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class ColumnAndTextTests
{
    private sealed class ActivityRow
    {
        public string ItemCode { get; set; } = "I-1";
        public int Quantity { get; set; } = 7;
        public string Note { get; set; }
    }

    [Fact]
    public void TextHelpers()
    {
        Assert.Equal("http://host.local:81/a", GeneralRegex.UrlFormatting("host.local:81/a b"));
        Assert.Equal("https://secure.local/x?q=1", GeneralRegex.UrlFormatting("https://secure.local/x?q=1"));
        Assert.Throws<FormatException>(() => GeneralRegex.UrlFormatting(""));
        Assert.Throws<FormatException>(() => GeneralRegex.UrlFormatting("!!!"));

        // Each {Type.Property} placeholder is filled, between the given brackets, from the entity
        // of that type name, and the null entity in the array is tolerated. A null property value
        // (Note) or an unknown type (Resource) leaves the placeholder as written, and a repeated
        // placeholder is filled every time.
        Assert.Equal("[I-1] x[7] {ActivityRow.Note} {Resource.Name} [I-1]",
            GeneralRegex.EntityColumnMessage("{ActivityRow.ItemCode} x{ActivityRow.Quantity} {ActivityRow.Note} {Resource.Name} {ActivityRow.ItemCode}",
                [null, new ActivityRow()], "[", "]"));
        // Matching is case-sensitive: with a lower-case "from" no table name is found and the
        // result is an empty string.
        Assert.Equal("orders", GeneralRegex.GetTableName("SELECT * FROM `orders` AS o"));
        Assert.Equal("", GeneralRegex.GetTableName("select * from `orders` as o"));
        // Only digits at the very end count, so "Line12a" gives null.
        Assert.Equal("12", GeneralRegex.GetEndNumber("Line12"));
        Assert.Null(GeneralRegex.GetEndNumber("Line12a"));
        // A dotted name such as {Item.Code} is not matched; only plain names are captured in group
        // 1.
        Assert.Equal(["MoCode", "ItemName"], GeneralRegex.Columns("{MoCode} {Item.Code}\n{ItemName}").Select(m => m.Groups[1].Value));

        // Parsing is case-sensitive unless the ignore-case flag is passed, and IntToEnum maps 1 to
        // Ceiling.
        Assert.Equal(RoundingModeCriteria.Floor, StringEnum.StringToEnum<RoundingModeCriteria>("Floor"));
        Assert.Throws<ArgumentException>(() => StringEnum.StringToEnum<RoundingModeCriteria>("floor"));
        Assert.Equal(RoundingModeCriteria.Floor, StringEnum.StringToEnum<RoundingModeCriteria>("floor", true));
        Assert.Equal(RoundingModeCriteria.Ceiling, StringEnum.IntToEnum<RoundingModeCriteria>(1));

        // These checks expect a single space to pass and only the empty string to fail, and
        // ObjectNotNull to fail when any argument is null.
        Assert.True(NullCheck.StringAllNotNullOrWhiteSpace("a", " "));
        Assert.False(NullCheck.StringAllNotNullOrWhiteSpace("a", ""));
        Assert.False(NullCheck.ObjectNotNull(1, null));
        Assert.True(NullCheck.ObjectNotNull(1, "a"));
    }

    [Fact]
    public void ColumnInfoTypesEqualityAndClone()
    {
        // Type names resolve with or without the System prefix, an unknown name resolves to
        // object, and Int16 is not counted as numeric.
        var column = new ColumnInfo("Qty", "수량", "orders", "Int32", width: 80) { Dependencies = ["a"] };
        Assert.Equal(typeof(int), column.GetColumnType());
        Assert.Equal(TypeCode.Int32, column.GetColumnTypeCode());
        Assert.Equal(typeof(object), new ColumnInfo("x", type: "Nope").GetColumnType());
        Assert.Equal(typeof(decimal), new ColumnInfo("x", type: "System.Decimal").GetColumnType());
        Assert.True(column.IsNumericType());
        Assert.False(new ColumnInfo("x", type: "Int16").IsNumericType());

        // Equality and hash code are expected to ignore the table name, the width and the System
        // prefix, while a different type (Int64) makes the columns unequal.
        var same = new ColumnInfo("Qty", "수량", "stock", "System.Int32", width: 10);
        Assert.Equal(column, same);
        Assert.Equal(column.GetHashCode(), same.GetHashCode());
        Assert.NotEqual(column, new ColumnInfo("Qty", "수량", "orders", "Int64"));

        // Clone copies the width and the table name but gives the copy its own Dependencies list,
        // so adding to the clone leaves the original unchanged.
        var clone = column.Clone();
        Assert.Equal((column, 80, "orders"), (clone, clone.Width, clone.TableName));
        clone.Dependencies.Add("b");
        Assert.Equal(["a"], column.Dependencies);

        // PhysicalColumn falls back on Code until UpdateColumn is set, and GetName falls back on
        // Code when no name is given.
        Assert.Equal("Qty", column.PhysicalColumn);
        column.UpdateColumn = "qty_col";
        Assert.Equal("qty_col", column.PhysicalColumn);
        Assert.Equal("Qty", new ColumnInfo("Qty").GetName());
    }

    [Fact]
    public void ColumnValidityRules()
    {
        // IsValidColumnInfo needs a type, the editable check needs only a code, and the
        // activity-grid check passes "Id" with a table but not "Qty" with either a table or a
        // type.
        Assert.True(new ColumnInfo("Qty", type: "Int32").IsValidColumnInfo());
        Assert.False(new ColumnInfo("Qty").IsValidColumnInfo());
        Assert.True(new ColumnInfo("Qty").IsValidEditableColumnInfo());
        Assert.False(new ColumnInfo("").IsValidEditableColumnInfo());
        Assert.True(new ColumnInfo("Id", tableName: "t").IsValidActivityGridColumnInfo());
        Assert.False(new ColumnInfo("Qty", tableName: "t").IsValidActivityGridColumnInfo());
        Assert.False(new ColumnInfo("Qty", type: "Int32").IsValidActivityGridColumnInfo());

        // An ActivityDataGridColumn needs a class name; "Id" passes without a type, while other
        // codes also need one.
        Assert.True(new ActivityDataGridColumn("Id", className: "Activity").IsValid());
        Assert.False(new ActivityDataGridColumn("Id").IsValid());
        Assert.False(new ActivityDataGridColumn("Qty", className: "Activity").IsValid());
        Assert.True(new ActivityDataGridColumn("Qty", className: "Activity", type: "Int32").IsValid());

        // Find on the default columns returns null for an unknown code, and the first default
        // column resolves to object.
        var columns = new ActivityDataGridConfiguration().Columns;
        Assert.Equal("Quantity", ActivityDataGridColumn.Find(columns, "Quantity").GetName());
        Assert.Null(ActivityDataGridColumn.Find(columns, "Nope"));
        Assert.Equal(typeof(DateTime), ActivityDataGridColumn.Find(columns, "StartTime").GetColumnType());
        Assert.Equal(typeof(object), columns[0].GetColumnType());
        Assert.Equal(FilterType.ComboBox, ActivityDataGridColumn.Find(columns, "IsFixed").Filter.Type);

        // Name falls back on Code, and IsValid with isUsedColumn set is expected to reject MoCode.
        var info = new CodeNameInfo("ItemCode");
        Assert.Equal("ItemCode", info.Name);
        var blank = new CodeNameInfo { Code = "MoCode" };
        Assert.True(blank.IsValid());
        Assert.Equal("MoCode", blank.Name);
        Assert.False(blank.IsValid(isUsedColumn: true));

        // DivisionName sits at index 9 of the default resource columns, Exist on a null array is
        // false, and FindIndex accepts a list and returns -1 on a miss.
        BaseColumn[] table = new GanttDataTableConfiguration().ResourceColumns;
        Assert.True(BaseColumn.Exist(table, "DivisionName"));
        Assert.False(BaseColumn.Exist(null, "DivisionName"));
        Assert.Equal(9, BaseColumn.FindIndex(table, "DivisionName"));
        Assert.Equal(-1, BaseColumn.FindIndex(table.ToList(), "Nope"));
    }

    [Fact]
    public void LayoutCloneAndResizeRule()
    {
        // Clone gives DisplayOrder its own list, so reversing the clone's order leaves the
        // original unchanged; a default layout clones to an empty order.
        var layout = new Layouts { LayoutId = 3, Name = "main", DisplayOrder = ["a", "b"] };
        var clone = (Layouts)layout.Clone();
        clone.DisplayOrder.Reverse();
        Assert.Equal((3, "main"), (clone.LayoutId, clone.Name));
        Assert.Equal(["a", "b"], layout.DisplayOrder);
        Assert.Empty(((Layouts)new Layouts().Clone()).DisplayOrder);

        // Resizing is allowed by default, is lost once ReadOnlyActivityEnabled is turned off, and
        // returns when ActivityEnabled is turned on, so either flag is expected to suffice.
        var resize = new ActivityRightXResizeConfiguration();
        Assert.True(resize.IsResizeable);
        resize.ReadOnlyActivityEnabled = false;
        Assert.False(resize.IsResizeable);
        resize.ActivityEnabled = true;
        Assert.True(resize.IsResizeable);
    }
}
