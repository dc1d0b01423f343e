/*
 * Supplies the default layout of the activity grid: a height ratio and a fixed table of column
 * definitions. Each column names a property, its source entity, a type name, a display format, a
 * width, edit and visibility flags and an optional filter. Both properties have public setters as
 * well as initializers, so these defaults hold only until a caller or deserializer replaces them.
 * IsValid is the check to run after loading: it repairs a non-positive height ratio in place, then
 * reports whether every column passes its own IsValid.
 */
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration;

/// <summary>
/// Plain settings object with no constructor logic; every default comes from the property
/// initializers below.
/// </summary>
public class ActivityDataGridConfiguration
{
    /// <summary>
    /// Defaults to 0.5. IsValid replaces any value at or below zero with 0.5, so 0 or -1 becomes
    /// 0.5. Values above 1 are left unchanged and are not checked here.
    /// </summary>
    public double HeightRatio { get; set; } = 0.5;

    /// <summary>
    /// DivisionName, ResourceCode and ResourceName use the Resource entity; every other row uses
    /// Activity. Id (width 0), ResourceCode, OperationStatus, SchMode and IsDelay are hidden, yet
    /// OperationStatus and IsDelay still carry CheckBox filters. IsFixed has a ComboBox filter
    /// using "=" with options keyed "", "1" and "0". nameof(Boolean) and nameof(DateTime) produce
    /// the same strings as the literals used in other rows. The formats are .NET custom strings:
    /// "#,##0" shows 12345 as 12,345, "#,##0.##" shows 1234.5 as 1,234.5, and "yy-MM-dd" uses a
    /// two-digit year.
    /// </summary>
    public ActivityDataGridColumn[] Columns { get; set; } = {
        new(propName: "Id",                 headerName: "ID",            entityName: "SyncPlanLite.entity.Activity",  type: null,        format: null, width:    0,   readOnly: false,  visible: false,   filter: null),
        new(propName: "DemandCode",                                     entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "MoCode",                                         entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "MfgNo",                                          entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "CampaignId",                                     entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:null),
        new(propName: "ItemCode",                                       entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "ItemName",                                       entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "OperationCode",                                  entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: true,   visible: true,   filter:null),
        new(propName: "OperationName",                                  entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   70,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "DivisionName",                                   entityName: "SyncPlanLite.entity.Resource",  type: "String",    format: null, width:   60,   readOnly: false,  visible: true,   filter:new FilterInfo()),
        new(propName: "ResourceCode",                                   entityName: "SyncPlanLite.entity.Resource",  type: "String",    format: null, width:   80,   readOnly: true,   visible: false,  filter:null),
        new(propName: "ResourceName",                                   entityName: "SyncPlanLite.entity.Resource",  type: "String",    format: null, width:   70,   readOnly: true,   visible: true,   filter:new FilterInfo()),
        new(propName: "IsFixed",                                        entityName: "SyncPlanLite.entity.Activity",  type: nameof(Boolean), format: null, width:   37,   readOnly: false,  visible: true,   filter: new FilterInfo("IsFixed", "ComboBox", "=", null, new Dictionary<string, string>{ { "", "" }, { "1" , "고정"}, { "0", "비고정"}}, false)),
        new(propName: "ApplyFixStartTime",                              entityName: "SyncPlanLite.entity.Activity",  type: nameof(Boolean), format: null, width:   65,  readOnly: false,  visible: true,   filter:null),
        new(propName: "FixStartTime",                                   entityName: "SyncPlanLite.entity.Activity",  type: nameof(DateTime),  format: "yy-MM-dd HH:mm", width:    90,  readOnly: false,  visible: true,   filter: null),
        new(propName: "SetupTime",                                      entityName: "SyncPlanLite.entity.Activity",  type: "Double",    format: null, width:   40,   readOnly: false,  visible: true,   filter:null),
        new(propName: "PrepareTime",                                    entityName: "SyncPlanLite.entity.Activity",  type: "Double",    format: null, width:   40,   readOnly: false,  visible: true,   filter:null),
        new(propName: "StartTime",                                      entityName: "SyncPlanLite.entity.Activity",  type: nameof(DateTime),  format: "yy-MM-dd HH:mm", width:    90,  readOnly: true,   visible: true,   filter:null),
        new(propName: "EndTime",                                        entityName: "SyncPlanLite.entity.Activity",  type: nameof(DateTime),  format: "yy-MM-dd HH:mm", width:    90,  readOnly: true,   visible: true,   filter:null),
        new(propName: "ProcessTime",                                    entityName: "SyncPlanLite.entity.Activity",  type: "Double",    format: null, width:   40,   readOnly: false,  visible: true,   filter:null),
        new(propName: "TeardownTime",                                   entityName: "SyncPlanLite.entity.Activity",  type: "Double",    format: null, width:   40,   readOnly: false,  visible: true,   filter:null),
        new(propName: "ReleaseDate",                                    entityName: "SyncPlanLite.entity.Activity",  type: nameof(DateTime),  format: "yy-MM-dd",     width:    80,  readOnly: true,   visible: true,   filter:null),
        new(propName: "DueDate",                                        entityName: "SyncPlanLite.entity.Activity",  type: nameof(DateTime),  format: "yy-MM-dd",     width:    80,  readOnly: true,   visible: true,   filter:null),
        new(propName: "Quantity",                                       entityName: "SyncPlanLite.entity.Activity",  type: "Int32",     format: "#,##0",        width:    70,  readOnly: true,   visible: true,   filter:null),
        new(propName: "ResourceCnt",                                    entityName: "SyncPlanLite.entity.Activity",  type: "Double",    format: "#,##0.##",     width:    70,  readOnly: false,  visible: true,   filter:null),
        new(propName: "OperationStatus",                                entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   65,   readOnly: false,  visible: false,   filter: new FilterInfo(columnName: "ExcludeCompletion", columnType: "CheckBox", comparisonOperator: "<>", checkedValue: "9", null, true)),
        new(propName: "OperationStatusName",            "OperationStatus",entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   65,   readOnly: false,  visible: true,   filter:null),
        new(propName: "Description",                    "Description",  entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   200,  readOnly: false,  visible: true,   filter:null),
        new(propName: "SoCode",                                         entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   60,   readOnly: false,  visible: true,   filter:null),
        new(propName: "SoNum",                                          entityName: "SyncPlanLite.entity.Activity",  type: "String",    format: null, width:   80,   readOnly: false,  visible: true,   filter:null),
        new(propName: "PrepareManCnt",                                  entityName: "SyncPlanLite.entity.Activity",  type: "Decimal",     format: "#,##0",         width:    65,  readOnly: false,  visible: true,   filter:null),
        new(propName: "ProcessManCnt",                                  entityName: "SyncPlanLite.entity.Activity",  type: "Decimal",     format: "#,##0",         width:    65,  readOnly: false,  visible: true,   filter:null),
        new(propName: "TeardownManCnt",                                 entityName: "SyncPlanLite.entity.Activity",  type: "Decimal",     format: "#,##0",         width:    65,  readOnly: false,  visible: true,   filter:null),
        new(propName: "SchMode",                                        entityName: "SyncPlanLite.entity.Activity",  type: "String",     format: null,     width:    45,  readOnly: false,  visible: false,   filter:null),
        new(propName: "IsDelay",                                        entityName: "SyncPlanLite.entity.Activity",  type: "Int32",     format: null,     width:    45,  readOnly: false,  visible: false,   filter:new FilterInfo(columnType: "CheckBox", comparisonOperator: "<", checkedValue: "0")),
        new(propName: "IsParallel",                                     entityName: "SyncPlanLite.entity.Activity",  type: "Boolean",     format: null,     width:    45,  readOnly: false,  visible: true,   filter:null),
        new(propName: "MoStartDate",                                    entityName: "SyncPlanLite.entity.Activity",  type: "DateTime",     format: "yy-MM-dd HH:mm",     width:    80,  readOnly: false,  visible: true,   filter:null),
    };

    /// <summary>
    /// Has a side effect: the height-ratio repair runs first, even when a column later fails.
    /// Calling IsValid can therefore change HeightRatio whatever it returns.
    /// </summary>
    public bool IsValid()
    {
        // Only non-positive values are reset. NaN compares false against 0, so a NaN ratio passes
        // through unchanged.
        if (HeightRatio <= 0)
        {
            HeightRatio = 0.5;
        }

        // FirstOrDefault stops at the first column whose IsValid returns false, and null means
        // none failed. An empty Columns array yields true, while a null Columns makes LINQ throw
        // ArgumentNullException instead of returning false.
        return Columns.FirstOrDefault(c => c.IsValid() == false) == null;
    }
}
