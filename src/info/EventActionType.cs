/*
 * Enum of the two kinds of action an event can carry.
 */
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.info;

public enum EventActionType
{
    ShowMessage,
    ExecuteSql
}
