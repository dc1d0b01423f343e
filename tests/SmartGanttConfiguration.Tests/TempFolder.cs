namespace SmartGanttConfiguration.Tests;

/// <summary>A new folder under the system temp folder, deleted with everything in it on Dispose.</summary>
public sealed class TempFolder : IDisposable
{
    public string Path { get; } = Directory.CreateTempSubdirectory("sgc-").FullName;

    public void Dispose() => Directory.Delete(Path, true);
}
