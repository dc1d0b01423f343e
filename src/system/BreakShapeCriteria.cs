namespace SmartGanttConfiguration.system;

/// <summary>
/// Members take implicit values 0 to 3 in declaration order, so reordering them changes their
/// numbers.
/// </summary>
public enum BreakShapeCriteria
{
    /// <summary>Kein Umbruch aufgrund des Shapes</summary>
    vcNo,
    /// <summary>Die Linie, deren Mittelpunkt am weitesten unten liegt, ist die Umbruchlinie</summary>
    vcLine,
    ///<summary>Die leere Fläche (Abstand des leeren Bereichs > BreakCutWidth), deren Mittelpunkt am weitesten unten liegt, ist die Umbruchlinie</summary>
    vcEmptyArea,
    /// <summary>Die kleinste, unterste Fläche ist die Umbruchlinie</summary>
    vcRectangle,
}
