namespace SmartGanttConfiguration.info;

/// <summary>
/// Horizontal alignment of a bar caption; any other stored text, such as "center", reads as Left.
/// </summary>
public enum CaptionHorizontalAlignment
{
    Left,
    Right
}
