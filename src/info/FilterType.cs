/*
 * Filter control kinds as string constants, matched as text rather than enum values.
 */
namespace SmartGanttConfiguration.info;

public static class FilterType
{
    public const string TextBox = "TextBox";
    public const string ComboBox = "ComboBox";
    public const string CheckBox = "CheckBox";
}
