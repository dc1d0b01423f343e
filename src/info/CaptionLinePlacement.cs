namespace SmartGanttConfiguration.info;

/// <summary>
/// How the lines of a bar caption are placed.
/// </summary>
public enum CaptionLinePlacement
{
    Together
}
