/*
 * Option enums for chart styling: fill patterns, border and guide-line dashes, docking, colour
 * choice, task icon placement and how non-working time is drawn.
 */
using System.ComponentModel;

namespace SmartGanttConfiguration.info;

public enum FillPatternType
{
    Solid,
    HorizontalStripe,
    VerticalStripe,
    DiagonalStripeDown,
    DiagonalStripeUp,
    Grid,
    Checker,
    Dot,
    Hatching,
    CrossHatching,
    Zigzag,
    Wave,
    Diamond,
    HorizontalGradient,
    VerticalGradient
}

public enum BorderDashStyle
{
    Solid,
    Dashed,
    Dotted,
    DashDot
}

/// <summary>
/// Members follow a different order than BorderDashStyle, so Dotted and DashDot have swapped
/// numeric values; convert between the two by name, not by number.
/// </summary>
public enum GuideLineDashStyle
{
    Solid,
    Dashed,
    DashDot,
    Dotted
}

/// <summary>
/// Explicit values leave 0 unnamed, so default(Dock) is not a defined member.
/// </summary>
public enum Dock
{
    Top = -350,
    Bottom = 350
}

public enum ColorType
{
    /// <summary>단색</summary>
    Solid,

    /// <summary>랜덤 색상</summary>
    Random,
}

/// <summary>
/// Each Description attribute carries the Korean display label for its placement.
/// </summary>
public enum TaskIconPlacement
{
    [Description("내부 좌측")]
    InsideLeft,

    [Description("내부 중앙")]
    InsideCenter,

    [Description("내부 우측")]
    InsideRight,

    [Description("외부 상단")]
    OutsideTop,

    [Description("외부 하단")]
    OutsideBottom,

    [Description("외부 좌측")]
    OutsideLeft,

    [Description("외부 우측")]
    OutsideRight,

    [Description("내부 좌측 상단")]
    InsideLeftTop,

    [Description("내부 좌측 하단")]
    InsideLeftBottom,

    [Description("내부 중앙 상단")]
    InsideCenterTop,

    [Description("내부 중앙 하단")]
    InsideCenterBottom,

    [Description("내부 우측 상단")]
    InsideRightTop,

    [Description("내부 우측 하단")]
    InsideRightBottom
}

public enum NonWorkingDisplayMode
{
    None,
    Line,
    Gap,
    Outline,
    LowHeight
}
