/*
 * Setting enums are read and written as member names through EnumNameJsonConverter, so an
 * unrecognised stored name loads as -1 rather than failing; string constants name custom UI column
 * types, grid ids and the formula language.
 */
using System.Text.Json.Serialization;
using SmartGanttConfiguration.info;

namespace SmartGanttConfiguration.system;

/// <summary>
/// The attribute takes effect wherever System.Text.Json serializes this type, without registering
/// the converter in options.
/// </summary>
[JsonConverter(typeof(EnumNameJsonConverter<MultiDataGridAutoView>))]
public enum MultiDataGridAutoView
{
    None,
    Grid,
    CustomUI
}

[JsonConverter(typeof(EnumNameJsonConverter<TimeScaleFocusDateCriteria>))]
public enum TimeScaleFocusDateCriteria
{
    PlanStartTime,
    OperationScheduleStartTime,
    OperationScheduleStartTimeExceptReadOnly,
    LatestDate
}

[JsonConverter(typeof(EnumNameJsonConverter<TimeSnapModeCriteria>))]
public enum TimeSnapModeCriteria
{
    Inactive,
    ConditionalActive,
    Active
}

[JsonConverter(typeof(EnumNameJsonConverter<DefaultTimeScaleCriteria>))]
public enum DefaultTimeScaleCriteria
{
    Default,
    ViewAll
}

/// <summary>
/// Adding or reordering members shifts the numbers, but stored names keep resolving because the
/// converter writes names.
/// </summary>
[JsonConverter(typeof(EnumNameJsonConverter<TimeAdjustmentModeCriteria>))]
public enum TimeAdjustmentModeCriteria
{
    NoAdjustment,
    NearestTenMinutes,
    NearestQuarterHour,
    NearestHalfHour,
}

[JsonConverter(typeof(EnumNameJsonConverter<RoundingModeCriteria>))]
public enum RoundingModeCriteria
{
    Round,
    Ceiling,
    Floor
}

[JsonConverter(typeof(EnumNameJsonConverter<OpenLatestScenarioBtnCriteria>))]
public enum OpenLatestScenarioBtnCriteria
{
    LatestOperationSchedule,
    LatestRunPlan,
}

[JsonConverter(typeof(EnumNameJsonConverter<MonitorScenarioCriteria>))]
public enum MonitorScenarioCriteria
{
    ScenarioName,
    SegmentLatestScenario
}

[JsonConverter(typeof(EnumNameJsonConverter<RightResizeQuantityModeCriteria>))]
public enum RightResizeQuantityModeCriteria
{
    RecalculateQuantity,
    PreserveQuantity,
}

public static class CustomUIColumnTypes
{
    /// <summary>
    /// Values are Korean words, so stored column types must match these exact strings, not the
    /// constant names.
    /// </summary>
    public const string Query = "쿼리";
    public const string Formula = "수식";
}

public static class CustomUIGridIds
{
    public const string Activity = "Activity";
}

public static class FormulaExpressionLanguages
{
    public const string NCalc = "NCalc";
}
