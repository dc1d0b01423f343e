/*
 * Contract for a column that has a settable code and can check its own validity.
 */
namespace SmartGanttConfiguration.info;

public interface IColumn
{
    string Code { get; set; }

    bool IsValid();
}
