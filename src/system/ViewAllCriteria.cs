namespace SmartGanttConfiguration.system;

public enum ViewAllCriteria
{
    /// <summary>
    /// 排定開始時間
    /// </summary>
    PlanStartTime = 0,
    OperationScheduleStartTime = 1, // 工序營運開工時間
    /// <summary>
    /// Same start time as above, but read-only work stations are excluded.
    /// </summary>
    OperationScheduleStartTimeExceptReadOnly = 2, // 工序營運開工時間
}
