/*
 * Two-value enum telling a directory entry apart from a plain file entry.
 */
namespace SmartGanttConfiguration;

public enum FileType
{
    Directory,
    File
}
