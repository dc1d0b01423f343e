namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// 수주단위 Gantt Chart 표시 방식
    /// </summary>
    public enum ColorType
    {
        /// <summary>
        /// Random is the first member, so it is the default when a value is not set.
        /// </summary>
        Random,
        Solid,
    }
}
