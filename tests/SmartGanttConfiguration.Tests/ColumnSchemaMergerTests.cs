/*
 * Tests ColumnSchemaMerger: merging a saved column layout with a fresh schema, carrying code
 * renames into the filter and highlight conditions of one grid, removing conditions whose grid or
 * column no longer exists, and the rule for comparing a column against a constant value.
 */
using SmartGanttConfiguration.info;
using SmartGanttConfiguration.system;
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class ColumnSchemaMergerTests
{
    [Fact]
    public void MergeKeepsTheSavedLayoutAndTakesTheSchemasTypeAndCasing()
    {
        // The saved layout holds a column whose casing changes in the schema (qty), one the schema
        // lacks (old), and a formula column that depends on qty.
        var saved = new List<ColumnInfo>
        {
            new("qty", "수량", "orders", "Int32", "n0", null, 120, visible: true),
            new("old", "옛", "orders", "String"),
            new ColumnInfo("total", "합계") { IsFormula = true, Dependencies = ["qty", "price"] },
        };
        var schema = new List<ColumnInfo> { new("QTY", null, null, "Decimal"), new("due", null, null, "DateTime") };

        var result = ColumnSchemaMerger.MergeColumns(saved, schema);

        // Schema order comes first and the saved formula column is appended, while "old" is
        // dropped. The schema's casing and type win, but the saved name, width and visibility are
        // kept, and the old code is recorded as renamed.
        Assert.Equal(["QTY", "due", "total"], result.Columns.Select(c => c.Code));
        var qty = result.Columns[0];
        Assert.Equal(("수량", 120, true, "Decimal"), (qty.Name, qty.Width, qty.Visible, qty.Type));
        Assert.Equal("QTY", result.RenamedCodes["qty"]);
        // The new column "due" takes the table name "orders", which every saved column shares.
        Assert.Equal("orders", result.Columns[1].TableName);
        // The formula's dependencies follow the rename in the result only; the saved columns keep
        // their own lists and codes.
        Assert.Equal(["QTY", "price"], result.Columns[2].Dependencies);
        Assert.Equal(["qty", "price"], saved[2].Dependencies);
        Assert.Equal("qty", saved[0].Code);

        // Once the saved columns name two different tables, a new column is expected to get no
        // table name.
        saved.Add(new ColumnInfo("x", null, "stock", "String"));
        Assert.Null(ColumnSchemaMerger.MergeColumns(saved, [new ColumnInfo("new1")]).Columns[0].TableName);
    }

    [Fact]
    public void RenamesAreFollowedInTheNamedGridOnly()
    {
        // The rename map ignores case, so "Qty" is renamed as well.
        var renames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { ["qty"] = "QTY" };
        var filters = new List<FilterConditionInfo>
        {
            new() { CriterionGrid = "g1", CriterionColumn = "Qty", TargetGrid = "g1", TargetColumn = "qty" },
            new() { CriterionGrid = "g2", CriterionColumn = "qty", TargetGrid = "g2", TargetColumn = "qty" },
        };
        var highlights = new List<HighlightConditionInfo> { new() { CriterionGrid = "g2", CriterionColumn = "qty", TargetGrid = "g1", TargetColumn = "qty" } };

        // Each side of a condition is renamed only when its own grid is g1, as the highlight with
        // a g2 criterion shows; an empty grid name is expected to change nothing.
        ColumnSchemaMerger.ApplyColumnRenames("g1", renames, filters, highlights);
        ColumnSchemaMerger.ApplyColumnRenames("", renames, filters, highlights);

        Assert.Equal(("QTY", "QTY"), (filters[0].CriterionColumn, filters[0].TargetColumn));
        Assert.Equal(("qty", "qty"), (filters[1].CriterionColumn, filters[1].TargetColumn));
        Assert.Equal(("qty", "QTY"), (highlights[0].CriterionColumn, highlights[0].TargetColumn));
    }

    [Fact]
    public void CleanupRemovesAndCountsOrphanedConditions()
    {
        // Only grid g1 is known, and it has the single column Qty.
        var grids = new Dictionary<string, GridSettings> { ["g1"] = new() { Columns = [new ColumnInfo("Qty")] } };
        // The Activity criterion is kept unchecked and the target "qty" matches Qty ignoring case;
        // of the two "gone" criteria only the one with a constant value survives, and the unknown
        // grid g9 is removed.
        var filters = new List<FilterConditionInfo>
        {
            new() { CriterionGrid = "Activity", CriterionColumn = "Anything", TargetGrid = "g1", TargetColumn = "qty" },
            new() { CriterionGrid = "g1", CriterionColumn = "gone", CriterionValue = "5", TargetGrid = "g1", TargetColumn = "QTY" },
            new() { CriterionGrid = "g1", CriterionColumn = "gone", TargetGrid = "g1", TargetColumn = "Qty" },
            new() { CriterionGrid = "g9", CriterionValue = "5", TargetGrid = "g1", TargetColumn = "Qty" },
        };
        var highlights = new List<HighlightConditionInfo>
        {
            new() { CriterionGrid = "g1", CriterionColumn = "Qty", TargetGrid = "g1", TargetColumn = "gone" },
            new() { TargetGrid = "Activity", TargetColumn = "x" },
        };

        var result = ColumnSchemaMerger.CleanupOrphanedConditions(grids, filters, highlights);

        Assert.Equal((2, 1), (result.RemovedFilterCount, result.RemovedHighlightCount));
        Assert.Equal(["Activity", "g1"], filters.Select(f => f.CriterionGrid));
        Assert.Equal("Activity", Assert.Single(highlights).TargetGrid);
    }

    [Fact]
    public void ConstantComparisonNeedsOneGridAValueAndATarget()
    {
        // A constant comparison needs both sides on the same named grid, a CriterionValue and a
        // TargetColumn; with no grids set the check fails.
        Assert.True(new HighlightConditionInfo { CriterionGrid = "g1", TargetGrid = "g1", CriterionValue = "5", TargetColumn = "Qty" }.UsesConstantComparison());
        Assert.False(new HighlightConditionInfo { CriterionGrid = "g1", TargetGrid = "g2", CriterionValue = "5", TargetColumn = "Qty" }.UsesConstantComparison());
        Assert.False(new HighlightConditionInfo { CriterionGrid = "g1", TargetGrid = "g1", TargetColumn = "Qty" }.UsesConstantComparison());
        Assert.False(new HighlightConditionInfo { CriterionValue = "5", TargetColumn = "Qty" }.UsesConstantComparison());
    }
}
