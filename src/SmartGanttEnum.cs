/*
 * Declares the enums, grouped by region, that select rounding, time snapping, Gantt focus and
 * view-all anchors, the default time scale, the break drawing shape and monitoring scenario
 * choices.
 */
namespace SmartGanttConfiguration
{
    #region Common

    /// <summary>
    /// Round is member zero, so a property of this type with no initializer starts as Round, as
    /// ActivityRightXResizeConfiguration.RoundingMode does.
    /// </summary>
    public enum RoundingModeCriteria
    {
        Round,
        Ceiling,
        Floor
    }

    /// <summary>
    /// Inactive is member zero, so a default or unset value means that time snapping is off.
    /// </summary>
    public enum TimeSnapModeCriteria
    {
        Inactive,
        ConditionalActive,
        Active,
    }

    #endregion Common

    #region Gantt

    public enum TimeScaleFocusDateCriteria
    {
        PlanStartTime,
        OperationScheduleStartTime,
        OperationScheduleStartTimeExceptReadOnly,
        LatestDate
    }

    public enum ViewAllCriteria
    {
        PlanStartTime,
        OperationScheduleStartTime,
        OperationScheduleStartTimeExceptReadOnly,
    }

    public enum DefaultTimeScaleCriteria
    {
        Default,
        ViewAll,
    }

    public enum BreakShapeCriteria
    {
        vcNo,

        vcLine,

        vcEmptyArea,

        vcRectangle,
    }

    #endregion Gantt

    #region Monitoring

    public enum OpenLatestScenarioBtnCriteria
    {
        LatestOperationSchedule,
        LatestRunPlan,
    }

    public enum MonitorScenarioCriteria
    {
        ScenarioName,
        SegmentLatestScenario
    }

    #endregion Monitoring
}
