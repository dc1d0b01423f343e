using System;
using System.Collections.Generic;
using System.Linq;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system;

/// <summary>Merge a freshly queried column schema into saved columns, matching by <c>Code</c> case-insensitively. Saved codes that differ from the new schema by case are reported in <see cref="MergeResult.RenamedCodes"/> so callers can update filter/highlight references. New columns are appended; saved formula columns the new schema does not redefine are kept, and their dependencies follow renamed codes.</summary>
public static class ColumnSchemaMerger
{
    /// <summary>
    /// RenamedCodes maps each saved code to the schema's casing of it. Its key comparison ignores
    /// case, so a lookup with either casing finds the entry.
    /// </summary>
    public record MergeResult(List<ColumnInfo> Columns, Dictionary<string, string> RenamedCodes);

    /// <summary>
    /// Output order is schema columns in schema order, followed by saved formula columns that the
    /// schema does not claim. Saved non-formula columns that are missing from the schema are
    /// dropped.
    /// </summary>
    public static MergeResult MergeColumns(List<ColumnInfo> existing, List<ColumnInfo> newSchema)
    {
        var byInsensitive = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
        foreach (var c in existing)
        {
            // TryAdd keeps the first saved column when codes collide by case. Later duplicates are
            // never matched against the schema.
            byInsensitive.TryAdd(c.Code, c);
        }

        var merged = new List<ColumnInfo>(newSchema.Count + existing.Count);
        var claimedNew = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var renamedCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Formula columns and blank table names are excluded. An update table can only be inferred
        // when exactly one real table remains.
        var distinctExistingTables = existing.Where(c => !c.IsFormula && !string.IsNullOrWhiteSpace(c.TableName))
                                             .Select(c => c.TableName)
                                             .Distinct(StringComparer.OrdinalIgnoreCase)
                                             .ToList();
        // With zero tables, or with two or more, this is null, and new columns keep whatever table
        // name they arrived with.
        var soleExistingTable = distinctExistingTables.Count == 1 ? distinctExistingTables[0] : null;

        foreach (var fresh in newSchema)
        {
            claimedNew.Add(fresh.Code);

            // A saved formula column with the same code is not treated as a match. The fresh
            // schema column is added instead and the formula column is dropped, because the code
            // is already claimed.
            if (byInsensitive.TryGetValue(fresh.Code, out var local) && !local.IsFormula)
            {
                // The clone keeps the user's saved layout settings, and only type and casing are
                // taken from the schema.
                var kept = local.Clone();
                kept.Type = fresh.Type;    // DB schema wins on type drift
                // An ordinal comparison is used here because the dictionary lookup above matched
                // ignoring case. For example, a saved "qty" against a fresh "QTY" records qty→QTY.
                if (!string.Equals(local.Code, fresh.Code, StringComparison.Ordinal))
                {
                    renamedCodes[local.Code] = fresh.Code;
                    kept.Code = fresh.Code;   // schema casing is canonical
                }
                merged.Add(kept);
            }
            else
            {
                if (soleExistingTable != null && string.IsNullOrWhiteSpace(fresh.TableName))
                {
                    // This mutates the caller's newSchema object in place. The fresh instance is
                    // added to the result without being cloned.
                    fresh.TableName = soleExistingTable;
                }
                merged.Add(fresh);
            }
        }

        foreach (var c in existing)
        {
            // Survivors are cloned so that the dependency rewrite below never touches the caller's
            // existing list.
            if (c.IsFormula && !claimedNew.Contains(c.Code))
            {
                merged.Add(c.Clone());
            }
        }

        // Dependencies are rewritten only after every column is in place, so formulas appended at
        // the end also follow the renames.
        if (renamedCodes.Count > 0)
        {
            foreach (var c in merged)
            {
                if (c.IsFormula)
                {
                    for (var i = 0; i < c.Dependencies.Count; i++)
                    {
                        // The lookup ignores case, so a dependency written in any casing of the
                        // old code is mapped to the schema's casing.
                        if (renamedCodes.TryGetValue(c.Dependencies[i], out var renamed))
                        {
                            c.Dependencies[i] = renamed;
                        }
                    }
                }
            }
        }

        return new MergeResult(merged, renamedCodes);
    }

    /// <summary>Rewrite filter/highlight references to renamed codes. Must run before cleanup so renamed references aren't classified as orphans by their stale codes.</summary>
    public static void ApplyColumnRenames(string gridId, IReadOnlyDictionary<string, string> renames, List<FilterConditionInfo> filters, List<HighlightConditionInfo> highlights)
    {
        // A blank grid id returns early, because otherwise it would match every condition whose
        // grid field is empty.
        if (renames.Count == 0 || string.IsNullOrEmpty(gridId))
        {
            return;
        }

        foreach (var f in filters)
        {
            // The grid id is compared exactly (ordinal). Only the column lookup ignores case,
            // through the renames dictionary's own comparer.
            if (f.CriterionGrid == gridId && renames.TryGetValue(f.CriterionColumn, out var newCriterion))
            {
                f.CriterionColumn = newCriterion;
            }

            if (f.TargetGrid == gridId && renames.TryGetValue(f.TargetColumn, out var newTarget))
            {
                f.TargetColumn = newTarget;
            }
        }

        foreach (var h in highlights)
        {
            if (h.CriterionGrid == gridId && renames.TryGetValue(h.CriterionColumn, out var newCriterion))
            {
                h.CriterionColumn = newCriterion;
            }

            if (h.TargetGrid == gridId && renames.TryGetValue(h.TargetColumn, out var newTarget))
            {
                h.TargetColumn = newTarget;
            }
        }
    }

    /// <summary>Drop filters/highlights whose target column, or whose criterion grid (and criterion column when no criterion value is set), is missing from the configured grids. Should run after <see cref="ApplyColumnRenames"/> so renamed references aren't removed by their stale codes.</summary>
    public static CleanupResult CleanupOrphanedConditions(
        Dictionary<string, GridSettings> gridSettings,
        List<FilterConditionInfo> filters,
        List<HighlightConditionInfo> highlights)
    {
        // Grid ids are matched ordinally and column codes ignoring case, the same rules
        // ApplyColumnRenames uses.
        var columnsByGrid = new Dictionary<string, HashSet<string>>(StringComparer.Ordinal);
        foreach (var (gridId, settings) in gridSettings)
        {
            columnsByGrid[gridId] = new HashSet<string>(
                settings.Columns.Select(c => c.Code),
                StringComparer.OrdinalIgnoreCase);
        }

        bool IsColumnKept(string grid, string column)
        {
            // An empty grid or the "Activity" grid is never validated against columns, so
            // conditions referring to them are always kept.
            if (string.IsNullOrEmpty(grid))
            {
                return true;
            }

            if (grid == "Activity")
            {
                return true;
            }

            return columnsByGrid.TryGetValue(grid, out var set) && set.Contains(column);
        }

        bool IsGridKept(string grid)
        {
            return string.IsNullOrEmpty(grid) || grid == "Activity" || columnsByGrid.ContainsKey(grid);
        }

        bool IsCriterionKept(string grid, string column, string criterionValue)
        {
            // When a literal criterion value is set, only the criterion grid has to exist. The
            // criterion column is not required.
            if (string.IsNullOrEmpty(criterionValue))
            {
                return IsColumnKept(grid, column);
            }

            return IsGridKept(grid);
        }

        // RemoveAll mutates the caller's lists in place, and the returned counts are only what was
        // removed.
        var removedFilters = filters.RemoveAll(f =>
            !IsCriterionKept(f.CriterionGrid, f.CriterionColumn, f.CriterionValue) ||
            !IsColumnKept(f.TargetGrid, f.TargetColumn));
        var removedHighlights = highlights.RemoveAll(h =>
            !IsCriterionKept(h.CriterionGrid, h.CriterionColumn, h.CriterionValue) ||
            !IsColumnKept(h.TargetGrid, h.TargetColumn));

        return new CleanupResult(removedFilters, removedHighlights);
    }

    public record CleanupResult(int RemovedFilterCount, int RemovedHighlightCount);
}
